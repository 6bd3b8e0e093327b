extern alias client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using client::GPSProject1;
using Xunit;
using Gps = Microsoft.WindowsMobile.Samples.Location.Gps;

namespace Tests.GameClient
{
    /// <summary>
    /// The client as its README start runs it, against the game server stand-in on the test
    /// config's port.
    /// </summary>
    public class OnlineClient : IDisposable
    {
        readonly List<Process> servers = new List<Process>();
        readonly Thread ui;
        public Form1 Form;

        public OnlineClient()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "GPSGame.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            servers.Add(Process.Start(new ProcessStartInfo("mono", Path.Combine(repo, "stubs/GameServer/bin/Debug/GameServer.exe") + " 18021") { UseShellExecute = false }));
            Gps.Latitude = "25.0478";
            Gps.Longitude = "121.517";
            Thread.Sleep(1500);
            GV.isRun = true;
            GDI.currentSceneState = GDI.SceneState.GameMenu;
            GV.remoteHostIP = System.Net.IPAddress.Loopback;
            GV.remoteHostPort = 18021;
            GV.keyboardLngLatPoint = Point.Empty;
            ui = new Thread(() => { Form = new Form1(); Application.Run(Form); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public void Dispose()
        {
            GV.isRun = false;
            ui.Join(5000);
            foreach (var server in servers)
                server.Kill();
        }
    }

    [Collection("Client")]
    public class OnlineClientTests : IClassFixture<OnlineClient>
    {
        readonly Form1 form;

        public OnlineClientTests(OnlineClient client)
        {
            ClientTests.WaitFor(() => client.Form != null && client.Form.IsHandleCreated);
            form = client.Form;
        }

        void UI(Action action) { form.Invoke(action); }

        // The character scene's class is internal to the client.
        static object CharacterScene
        {
            get { return typeof(GV).Assembly.GetType("GPSProject1.InputPlayerName").GetField("me").GetValue(null); }
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        Control Find(string text)
        {
            Control found = null;
            UI(() => found = form.Controls.Cast<Control>().FirstOrDefault(c => c.Text == text && c.Visible));
            return found;
        }

        void Click(string text)
        {
            ClientTests.WaitFor(() => Find(text) != null);
            form.BeginInvoke(new Action(() => ((Button)Find(text)).PerformClick()));
        }

        /// <summary>Goes back to the login screen, waits for the connection and a GPS fix, and logs in.</summary>
        void LogIn(string account, string password)
        {
            GDI.currentSceneState = GDI.SceneState.GameMenu;
            // A new login screen clears the GPS position and reconnects on its first update: wait
            // for the next fix and for that connection.
            ClientTests.WaitFor(() => GameMenu.me != null);
            Thread.Sleep(1500);
            ClientTests.WaitFor(() => GameMenu.me != null && !GV.isRequireReStartConnect && GV.tcp.server != null && form.RxThread != null && GV.Latitude != 0, 15000);
            UI(() =>
            {
                var boxes = form.Controls.OfType<TextBox>().Where(b => b.Visible).ToList();
                boxes.First(b => b.PasswordChar != '*').Text = account;
                boxes.First(b => b.PasswordChar == '*').Text = password;
            });
            Click("登入");
        }

        [Fact]
        public void LoginGoesToTheCharactersOrSaysTheAccountIsWrong()
        {
            LogIn("test", "wrong");
            ClientTests.WaitFor(() => GV.tcp.networkText.message == "帳號或密碼錯誤!");
            Assert.NotNull(GameMenu.me);
            LogIn("test", "test");
            ClientTests.WaitFor(() => CharacterScene != null && Find("勇者test") != null);
            Assert.Equal(GDI.SceneState.InputPlayerName, GDI.currentSceneState);
        }

        [Fact]
        public void CharactersAreShownCreatedDeletedAndLeft()
        {
            LogIn("0000", "0000");
            ClientTests.WaitFor(() => CharacterScene != null && Find("勇者0000") != null);
            var hero = (Button)Find("勇者0000");
            Color unselected = hero.BackColor;
            UI(hero.PerformClick);
            Assert.Equal(Color.Yellow, hero.BackColor);
            Assert.Contains("力量:10", Field<FontText>(CharacterScene, "playerProperties").message);
            UI(hero.PerformClick);
            Assert.Equal(unselected, hero.BackColor);

            UI(() => form.Controls.OfType<TextBox>().Single(b => b.Visible).Text = "新角色");
            Click("確認");
            ClientTests.WaitFor(() => Find("新角色") != null);
            UI(() => form.Controls.OfType<TextBox>().Single(b => b.Visible).Text = "新角色");
            Click("確認");
            Assert.Equal("創造失敗", ClientTests.ShownMessage());

            Click("刪除");
            Assert.Equal("未選取任何角色!", ClientTests.ShownMessage());
            UI(((Button)Find("新角色")).PerformClick);
            Click("刪除");
            ClientTests.WaitFor(() => Find("新角色") == null && Find("勇者0000") != null);

            Click("返回");
            ClientTests.WaitFor(() => GameMenu.me != null);
        }
    }
}
