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
    /// The client as its README start runs it, against the game server stand-in and the map service
    /// stand-in on the test config's ports, with the site's image.aspx played by ImageSite.
    /// </summary>
    public class OnlineClient : IDisposable
    {
        readonly List<Process> servers = new List<Process>();
        readonly Thread ui;
        readonly ImageSite images = new ImageSite();
        public Form1 Form;

        public OnlineClient()
        {
            // Walks up from the test assembly's folder until one holds GPSGame.sln; TrimEnd('/')
            // makes GetDirectoryName drop the last folder rather than only a trailing slash, and
            // if no folder matches, repo becomes null and Path.Combine throws.
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "GPSGame.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            servers.Add(Process.Start(new ProcessStartInfo("mono", Path.Combine(repo, "stubs/GameServer/bin/Debug/GameServer.exe") + " 18021") { UseShellExecute = false }));
            servers.Add(Process.Start(new ProcessStartInfo("mono", Path.Combine(repo, "stubs/MapService/bin/Debug/MapService.exe") + " 18090") { UseShellExecute = false }));
            // Only these three ids get a PNG from the image site; any other id gets 404.
            images.Known.AddRange(new[] { "00000000-0000-0000-0000-000000000001", "00000000-0000-0000-0000-000000000002", "00000000-0000-0000-0000-000000000003" }.Select(Guid.Parse));
            Gps.Latitude = "25.0478";
            Gps.Longitude = "121.517";
            Thread.Sleep(1500);
            GV.isRun = true;
            GDI.currentSceneState = GDI.SceneState.GameMenu;
            GV.remoteHostIP = System.Net.IPAddress.Loopback;
            GV.remoteHostPort = 18021;
            GV.keyboardLngLatPoint = Point.Empty;
            // Form is assigned on the UI thread, so it stays null for a while after Start; the
            // test class constructor waits for it.
            ui = new Thread(() => { Form = new Form1(); Application.Run(Form); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public void Dispose()
        {
            // Join waits at most 5 s; afterwards any server process still running is killed either
            // way.
            GV.isRun = false;
            ui.Join(5000);
            foreach (var server in servers)
                if (!server.HasExited)
                    server.Kill();
            images.Dispose();
        }
    }

    /// <summary>
    /// The Client collection keeps these tests from running beside ClientTests, which change the
    /// same client statics; IClassFixture gives every test here one OnlineClient, and so one form
    /// and one connection.
    /// </summary>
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
            // Looks only at non-public instance fields of the owner's runtime type; for any other
            // field GetField gives null and the cast call throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        Control Find(string text)
        {
            Control found = null;
            // Returns the first visible control on the form whose text matches exactly, or null;
            // controls nested inside panels are not searched.
            UI(() => found = form.Controls.Cast<Control>().FirstOrDefault(c => c.Text == text && c.Visible));
            return found;
        }

        void Click(string text)
        {
            // BeginInvoke returns at once, so a message box opened by the click does not block the
            // test; the inner Find runs on the UI thread, where Invoke calls the delegate
            // directly.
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
                // The account box is the visible TextBox whose PasswordChar is not '*', and the
                // password box is the one whose PasswordChar is.
                var boxes = form.Controls.OfType<TextBox>().Where(b => b.Visible).ToList();
                boxes.First(b => b.PasswordChar != '*').Text = account;
                boxes.First(b => b.PasswordChar == '*').Text = password;
            });
            Click("登入");
        }

        void Play(string character)
        {
            LogIn("test", "test");
            ClientTests.WaitFor(() => CharacterScene != null && Find(character) != null);
            form.BeginInvoke(new Action(() => ((Button)Find(character)).PerformClick()));
            // 確認 enters the map with the selected character; the scene and side bar may take up to
            // 10 s to appear.
            Click("確認");
            ClientTests.WaitFor(() => Scene1.me != null && SiderBar.me != null, 10000);
        }

        T Read<T>(Func<T> value)
        {
            T read = default(T);
            UI(() => read = value());
            return read;
        }

        /// <summary>Leaves the scene only once its tiles are in, so no download is cut off.</summary>
        static void WaitForTiles(Scene1 scene)
        {
            // Every slot of the scene's mapImage array must be filled; 20 s allows time for the
            // tile downloads.
            ClientTests.WaitFor(() => Field<Bitmap[]>(scene, "mapImage").All(tile => tile != null), 20000, "map tiles");
        }

        static readonly MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo onMouseMove = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Taps one of the side bar's words on the picture box.</summary>
        void Tap(SiderBar.siderBarTexts word)
        {
            // destRectF is where the word is drawn; the tap lands 5 px inside its top-left corner,
            // so (200.6, 30.2) gives (205, 35), and it reaches the picture box as a mouse-up.
            RectangleF at = Field<FontText[]>(SiderBar.me, "siderBarText")[(int)word].destRectF;
            var e = new MouseEventArgs(MouseButtons.Left, 1, (int)at.X + 5, (int)at.Y + 5, 0);
            form.BeginInvoke(new Action(() => onMouseUp.Invoke(GDI.pictureBox1, new object[] { e })));
        }

        [Fact]
        public void LoginGoesToTheCharactersOrSaysTheAccountIsWrong()
        {
            // A wrong password leaves the client on the login screen, with the server's refusal as
            // its network text.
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
            // A first click selects the character (yellow, properties shown); a second click
            // deselects it and restores the previous colour.
            Color unselected = hero.BackColor;
            UI(hero.PerformClick);
            Assert.Equal(Color.Yellow, hero.BackColor);
            Assert.Contains("力量:10", Field<FontText>(CharacterScene, "playerProperties").message);
            UI(hero.PerformClick);
            Assert.Equal(unselected, hero.BackColor);

            // The same name is created twice: the first attempt appears as a new button, and the
            // second fails with 創造失敗.
            UI(() => form.Controls.OfType<TextBox>().Single(b => b.Visible).Text = "新角色");
            Click("確認");
            ClientTests.WaitFor(() => Find("新角色") != null);
            UI(() => form.Controls.OfType<TextBox>().Single(b => b.Visible).Text = "新角色");
            Click("確認");
            Assert.Equal("創造失敗", ClientTests.ShownMessage());

            // Deleting needs a selection; once 新角色 is selected and deleted, its button disappears
            // while 勇者0000 stays.
            Click("刪除");
            Assert.Equal("未選取任何角色!", ClientTests.ShownMessage());
            UI(((Button)Find("新角色")).PerformClick);
            Click("刪除");
            ClientTests.WaitFor(() => Find("新角色") == null && Find("勇者0000") != null);

            Click("返回");
            ClientTests.WaitFor(() => GameMenu.me != null);
        }

        [Fact]
        public void MapSceneShowsTilesObjectsAndFollowsThePlayerAndTheServer()
        {
            Play("勇者test");
            Scene1 scene = Scene1.me;
            WaitForTiles(scene);
            Assert.Single(scene.mapObjObj);
            Assert.Equal(2, scene.locationObj.Count);
            Assert.Equal(2, scene.playerObj.Count);
            // preload_Img starts the loads of the ids it names.
            ClientTests.WaitFor(() => WebImage.webGuidImageDic.ContainsKey(Guid.Parse("00000000-0000-0000-0000-000000000001")), 5000, "preload");

            // The task place's name is blue.
            ClientTests.WaitFor(() => Read(() => Field<Dictionary<Guid, FontText>>(scene, "nameLocationObj").Values.Any(n => n.message == "任務地點" && ((SolidBrush)n.brush).Color == Color.Blue)), 5000, "blue");

            // Counts the Update_LatLng packets the client sends; the hook runs on the sending
            // thread, hence Interlocked, and keeps the last text for the position check.
            int sent = 0;
            string lastSent = null;
            Action<string> count = text => { if (text.StartsWith("myProtocol.ClientPacket.Update_LatLng")) { Interlocked.Increment(ref sent); lastSent = text; } };
            GV.tcp.server.debug_Send_Msg += count;
            scene.isMining = true;
            Point offset = GV.offset;
            int passer = GV.tcp.playerList.Values.Single(p => p.名稱 == "路人").X;
            var started = DateTime.Now;
            var onKeyDown = typeof(Form1).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // Ten Right presses, 300 ms apart, move the player for about 3 s.
            for (int i = 0; i < 10; i++)
            {
                UI(() => onKeyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.Right) }));
                Thread.Sleep(300);
            }
            Assert.NotEqual(offset, GV.offset);
            // The position reached last goes out too, once the delay has passed.
            ClientTests.WaitFor(() => lastSent != null && lastSent.Contains("<NowLng>" + System.Xml.XmlConvert.ToString(GV.fakeLongitude) + "</NowLng>"), 5000, "last position");
            // At most one position is sent per 2 s, plus one: after 3.9 s, (int)(3900 / 2000) + 1
            // = 2, so sent must be 1 or 2.
            Assert.InRange(sent, 1, (int)((DateTime.Now - started).TotalMilliseconds / 2000) + 1);

            // Reaching the task place (80 px east): the server removes it, adds the treasure and
            // ends the mining.
            ClientTests.WaitFor(() => scene.locationObj.Count == 1 && scene.mapObjObj.Count == 2, 5000, "arrival");
            ClientTests.WaitFor(() => !scene.isMining, 5000, "mining");
            Assert.True(GV.tcp.playerList.Values.Single(p => p.名稱 == "路人").X > passer);
            ClientTests.WaitFor(() => SiderBar.me.communicationText.message == "到達任務地點" || SiderBar.me.lastText.message == "到達任務地點", 5000, "message");
            GV.tcp.server.debug_Send_Msg -= count;

            // A tile width further east the columns shift: the centre tile is the old east one.
            double centre = Field<double[]>(scene, "mapLong")[4];
            for (int i = 0; i < 31; i++)
            {
                UI(() => onKeyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.Right) }));
                Thread.Sleep(40);
            }
            ClientTests.WaitFor(() => Field<double[]>(scene, "mapLong")[4] > centre, 5000, "tile shift");
            WaitForTiles(scene);
        }

        [Fact]
        public void SideBarShowsTasksAttributesAndSettingsAndLeaves()
        {
            Play("勇者test");
            SiderBar bar = SiderBar.me;
            Panel[] panels = Field<Panel[]>(bar, "panel1");

            Tap(SiderBar.siderBarTexts.AllMission);
            ListView all = bar.listView1[(int)SiderBar.siderBarTexts.AllMission];
            ClientTests.WaitFor(() => Read(() => all.Items.Count) == 10, 5000, "posted tasks");
            Assert.Equal("1/12", Read(() => bar.issueMissionLabel1.Text));
            // Accepting with nothing selected shows 未選取任務 in a modal box, hence BeginInvoke.
            Button accept = Read(() => panels[1].Controls.OfType<Button>().Single(b => b.Text == "接任務"));
            form.BeginInvoke(new Action(accept.PerformClick));
            Assert.Equal("未選取任務", ClientTests.ShownMessage());
            UI(() => all.Items[2].Selected = true);
            ClientTests.WaitFor(() => Read(() => bar.allMissionDetail.Text).Contains("任務名稱：任務3"), 5000, "detail");
            Assert.Equal("3/12", Read(() => bar.issueMissionLabel1.Text));
            // With a task selected the click opens no message box, so Invoke can wait for it; the
            // reply appears in the side bar's text lines.
            UI(accept.PerformClick);
            // The server's message shows in the message box.
            ClientTests.WaitFor(() => bar.lastText.message == "已接受任務3" || bar.communicationText.message == "已接受任務3", 5000, "server message");

            Tap(SiderBar.siderBarTexts.myMission);
            ListView mine = bar.listView1[(int)SiderBar.siderBarTexts.myMission];
            ClientTests.WaitFor(() => Read(() => mine.Items.Count == 1 && mine.Items[0].SubItems[1].Text == "任務3"), 5000, "accepted tasks");
            UI(() => mine.Items[0].Selected = true);
            ClientTests.WaitFor(() => Read(() => bar.myMissionDetail.Text).Contains("[2] [撿物] 尋寶：挖出寶物"), 5000, "my detail");

            ListView attributes = bar.listView1[(int)SiderBar.siderBarTexts.attrib];
            // Clearing the list first ensures the three rows counted come from this tap.
            UI(attributes.Items.Clear);
            Tap(SiderBar.siderBarTexts.attrib);
            ClientTests.WaitFor(() => Read(() => attributes.Items.Count == 3 && attributes.Items[0].SubItems[1].Text == "10"), 5000, "attributes");

            // 系統: the half-transparent bar shows the map darkened, and black again when turned off.
            Tap(SiderBar.siderBarTexts.system);
            // The system panel holds exactly one inner panel with one CheckBox; Single throws
            // otherwise.
            CheckBox blend = Read(() => panels[(int)SiderBar.siderBarTexts.system].Controls.OfType<Panel>().Single().Controls.OfType<CheckBox>().Single());
            // A tap sets CheckState (Mono raises CheckStateChanged for that, not for Checked).
            UI(() => blend.CheckState = CheckState.Checked);
            // Sums R, G and B at pixel (120, 12) of the bar's image: 0 means black, and anything
            // above 0 means the darkened map.
            Func<int> shade = () => Read(() => { Color c = bar.siderBarImage.GetPixel(120, 12); return c.R + c.G + c.B; });
            ClientTests.WaitFor(() => shade() > 0, 5000, "half-transparent");
            UI(() => blend.CheckState = CheckState.Unchecked);
            // There is no wait here: the bar must already be black when Invoke returns from the
            // unchecking.
            Assert.Equal(0, shade());

            // 物品: its menu has nothing yet; its panel drags and closes.
            Tap(SiderBar.siderBarTexts.item);
            Panel items = panels[(int)SiderBar.siderBarTexts.item];
            ClientTests.WaitFor(() => Read(() => items.Visible));
            // The first item of the first list's context menu answers with 暫無此功能 in a modal box.
            form.BeginInvoke(new Action(() => bar.listView1[0].ContextMenu.MenuItems[0].PerformClick()));
            Assert.Equal("暫無此功能", ClientTests.ShownMessage());
            Point before = Read(() => items.Location);
            UI(() =>
            {
                // Pressing at (10, 10) and moving to (30, 25) should move the panel by (20, 15).
                onMouseDown.Invoke(items, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                onMouseMove.Invoke(items, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0) });
            });
            Assert.Equal(new Point(before.X + 20, before.Y + 15), Read(() => items.Location));
            UI(items.Controls.OfType<Button>().Single(b => b.Text == "X").PerformClick);
            Assert.False(Read(() => items.Visible));

            WaitForTiles(Scene1.me);
            // Exit asks for confirmation; setting DialogResult on the modal box closes it with
            // Yes, and the client must then return to the login screen with the map scene gone.
            Tap(SiderBar.siderBarTexts.exit);
            ClientTests.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox")));
            Form box = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name.Contains("MessageBox"));
            box.Invoke(new Action(() => box.DialogResult = DialogResult.Yes));
            ClientTests.WaitFor(() => GameMenu.me != null && Scene1.me == null, 5000, "login screen");
        }
    }
}
