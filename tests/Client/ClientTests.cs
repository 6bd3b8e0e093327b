extern alias client;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using client::GPSProject1;
using Xunit;
using Gps = Microsoft.WindowsMobile.Samples.Location.Gps;

namespace Tests.GameClient
{
    // The client keeps its state in statics (GV, GDI), so its tests run one at a time.
    [CollectionDefinition("Client", DisableParallelization = true)]
    public class ClientCollection : ICollectionFixture<NoSoundDevice> { }

    /// <summary>
    /// Where ALSA finds no sound device, Mono's SoundPlayer spins for ever and starves the thread
    /// pool that HttpWebRequest needs: the client's sounds go to ALSA's null device.
    /// </summary>
    public class NoSoundDevice
    {
        public NoSoundDevice()
        {
            string config = Path.GetTempFileName();
            File.WriteAllText(config, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", config);
        }
    }

    /// <summary>
    /// The site's image.aspx as the test config's ImageSiteUrl names it: known ids answer a 3 x 3
    /// PNG after a short wait, others 404.
    /// </summary>
    sealed class ImageSite : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly System.Collections.Generic.List<Guid> Known = new System.Collections.Generic.List<Guid>();
        public int Requests;

        public ImageSite()
        {
            listener.Prefixes.Add("http://127.0.0.1:18080/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        Interlocked.Increment(ref Requests);
                        Thread.Sleep(300);
                        Guid id;
                        if (Guid.TryParse(context.Request.QueryString["id"], out id) && Known.Contains(id))
                        {
                            var png = new MemoryStream();
                            new Bitmap(3, 3).Save(png, ImageFormat.Png);
                            context.Response.OutputStream.Write(png.ToArray(), 0, (int)png.Length);
                        }
                        else
                            context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { listener.Close(); }
    }

    [Collection("Client")]
    public class ClientTests
    {
        public static void WaitFor(Func<bool> condition, int milliseconds = 5000, string what = "")
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out " + what);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void GpsFixesReachGVOnlyWhenComplete()
        {
            Gps.Latitude = "25.0478";
            Gps.Longitude = "121.517";
            var gps = new GPSMobile();
            gps.GetData();
            WaitFor(() => GV.Latitude == 25.0478 && GV.Longitude == 121.517);
            Gps.Latitude = null;
            Gps.Longitude = "100";
            Thread.Sleep(1500);
            gps.StopGetData(null, null);
            Assert.Equal(121.517, GV.Longitude);
            Gps.Latitude = "25.0478";
            Gps.Longitude = "121.517";
        }

        [Fact]
        public void WebImgAnswersThePlaceholderThenTheImageFromOneDownload()
        {
            var getImg = typeof(GV).Assembly.GetType("WebImg").GetMethod("getImg");
            using (var site = new ImageSite())
            {
                var id = Guid.NewGuid();
                site.Known.Add(id);
                Assert.Same(Resource1.尚未載入, getImg.Invoke(null, new object[] { id }));
                Assert.Same(Resource1.尚未載入, getImg.Invoke(null, new object[] { id }));
                WaitFor(() => getImg.Invoke(null, new object[] { id }) != Resource1.尚未載入);
                Assert.Equal(3, ((Bitmap)getImg.Invoke(null, new object[] { id })).Width);
                Assert.Equal(1, site.Requests);
            }
        }

        [Fact]
        public void WebImageKeepsADownloadAndNothingOnFailure()
        {
            using (var site = new ImageSite())
            {
                Guid known = Guid.NewGuid(), unknown = Guid.NewGuid();
                site.Known.Add(known);
                Assert.Same(WebImage.getWebImage(known), WebImage.getWebImage(known));
                Assert.Equal(1, site.Requests);
                Assert.Null(WebImage.getWebImage(unknown));
                Assert.False(WebImage.webGuidImageDic.ContainsKey(unknown));
            }
        }

        public static string ShownMessage()
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"))) != null);
            var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // The same message may be shown twice (a commit by the tap and by the lost focus): close every box.
            while (box != null)
            {
                box.Invoke(new Action(box.Close));
                WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(box));
                Thread.Sleep(500);
                box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
            }
            return text;
        }

        static Control Find(Form form, string text)
        {
            return form.Controls.Cast<Control>().First(c => c.Text == text && c.Visible);
        }

        // The first map update that the character scene gets may lack a list: the map scene starts
        // with it empty.
        [Fact]
        public void AMapUpdateWithoutPlayersTakesTheCharacterSceneToTheMap()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            GV.tcp = new TCP();
            Scene1.me = null;
            GDI.currentSceneState = GDI.SceneState.InputPlayerName;
            Assert.True(GV.tcp.Start(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port));
            using (var peer = listener.AcceptTcpClient())
            {
                listener.Stop();
                new client::myProtocol.Server(peer.GetStream()).Send(new client::myProtocol.ServerPacket.Update_Map_Object
                {
                    Map_Object = new[] { new client::myProtocol.ServerPacket.地圖物件 { 物件id = Guid.NewGuid(), 名稱 = "樹" } },
                    Locations = new client::myProtocol.ServerPacket.一般地點[0]
                });
                GV.tcp.server.Read();
            }
            Assert.Equal(GDI.SceneState.Scene1, GDI.currentSceneState);
            Assert.Single(GV.tcp.mapObjList);
            Assert.Empty(GV.tcp.playerList);
            GV.tcp.CloseSocket();
        }

        // The login screen as the program starts it: status line, connecting by itself, editing the
        // remote address, login refused before a GPS fix and before a connection, and 離開.
        [Fact]
        public void LoginScreenConnectsEditsTheAddressRefusesEarlyLoginAndExits()
        {
            GV.isRun = true;
            GDI.currentSceneState = GDI.SceneState.GameMenu;
            GV.remoteHostIP = IPAddress.Loopback;
            GV.remoteHostPort = 18021;
            Form1 form = null;
            var ui = new Thread(() => { form = new Form1(); Application.Run(form); });
            ui.SetApartmentState(ApartmentState.STA);
            Gps.Latitude = null;
            ui.Start();
            WaitFor(() => form != null && GameMenu.me != null && form.IsHandleCreated);
            WaitFor(() => GV.tcp.networkText.message.StartsWith("嘗試連線伺服器"));

            // C3: no GPS fix yet.
            Thread.Sleep(1200);
            form.BeginInvoke(new Action(() => ((Button)Find(form, "登入")).PerformClick()));
            Assert.Equal("等待接收GPS中!請稍候...", ShownMessage());

            // C1: a server starts listening at the address; the client connects by itself.
            var listener = new TcpListener(IPAddress.Loopback, 18021);
            listener.Start();
            WaitFor(() => GV.tcp.networkText.message == "已連接到Server");
            listener.AcceptSocket().Close();
            listener.Stop();
            WaitFor(() => GV.tcp.server == null);

            // C2: tap the remote address, type, tap elsewhere: it is taken, and with no port 21.
            var remote = new RectangleF(0, GV.ScaleHeight / 3 + 40, GV.ScaleWidth, 40);
            form.Invoke(new Action(() =>
            {
                GV.mousePosition = Point.Round(new PointF(remote.X + 20, remote.Y + 10));
                GameMenu.me.OnMouseDown();
                Find(form, "127.0.0.1:18021").Text = "127.0.0.9";
                GV.mousePosition = new Point(5, 5);
                GameMenu.me.OnMouseDown();
            }));
            Assert.Equal("127.0.0.9", GV.remoteHostIP.ToString());
            Assert.Equal(21, GV.remoteHostPort);
            // A tap elsewhere while the editor is closed commits nothing and keeps the connection.
            WaitFor(() => !GV.isRequireReStartConnect);
            bool reconnect = true;
            form.Invoke(new Action(() =>
            {
                GV.mousePosition = new Point(5, 5);
                GameMenu.me.OnMouseDown();
                reconnect = GV.isRequireReStartConnect;
            }));
            Assert.False(reconnect);
            form.BeginInvoke(new Action(() =>
            {
                GV.mousePosition = Point.Round(new PointF(remote.X + 20, remote.Y + 10));
                GameMenu.me.OnMouseDown();
                Find(form, "127.0.0.9:21").Text = "no.such.address:18021";
                GV.mousePosition = new Point(5, 5);
                GameMenu.me.OnMouseDown();
            }));
            Assert.Contains("invalid", ShownMessage());
            Assert.Equal("127.0.0.9", GV.remoteHostIP.ToString());

            // C3: a GPS fix but no connection (nothing listens at 127.0.0.9:18021).
            Gps.Latitude = "25.0478";
            WaitFor(() => GV.Latitude != 0);
            form.BeginInvoke(new Action(() => ((Button)Find(form, "登入")).PerformClick()));
            Assert.Equal("等待連接伺服器!", ShownMessage());

            // C1: 離開 ends the program.
            form.BeginInvoke(new Action(() => ((Button)Find(form, "離開")).PerformClick()));
            Assert.True(ui.Join(5000));
        }
    }
}
