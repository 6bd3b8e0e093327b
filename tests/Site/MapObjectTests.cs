/*
 * Tests the map-object admin page, its page methods, the app settings page, and the map helpers
 * from the site assembly reached through the site alias. Map objects are made by posting the
 * newmapobj.aspx form with a latlng, name, icon and size, then checked in the redirect, in the
 * 地圖物件 row and its typed side rows, and in the JSON that getMapObj returns. MapHelperTests checks
 * latlng and pixel conversions against the tile Mercator formula, and serves the map service URL
 * from a local HttpListener to see which requests GMap.getGmap makes and when its picture changes.
 */
extern alias site;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;
using GMap = site::GMap;
using latlng = site::latlng;
using pixel = site::pixel;

namespace Tests.Site
{
    [Collection("Site")]
    public class MapObjectTests
    {
        readonly SiteHost site;

        public MapObjectTests(SiteHost site) { this.site = site; }

        string UploadIcon(Browser browser)
        {
            // An 8x8 icon is uploaded as is; the returned id is the value the form's icons field
            // takes.
            return browser.Upload(ImagePagesTests.Png(8, 8, Color.Gray), "img_csize=false").Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void NewMapObjectSavesItsRowsOnlyWithAPointAndAName()
        {
            var browser = new Browser();
            string icon = UploadIcon(browser);
            browser.Get("admin/newmapobj.aspx");
            // An empty event target with Button1=建立 posts the form as a press of Button1.
            browser.PostBack("", "latlng=25.0478,121.517", "objname=東門", "icons=" + icon, "img_width=40", "img_height=30", "RadioButtonList1=一般地點", "Button1=建立");
            // A successful create redirects to mapobjlist.aspx, which then lists the new name.
            Assert.EndsWith("/admin/mapobjlist.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("<td>東門</td>", browser.Html);
            pixel point = new latlng(25.0478, 121.517).getPoint();
            // The stored X and Y must equal latlng.getPoint for the same coordinates; joining X, Y
            // and 類別 as text lets one query check all three.
            Assert.Equal(point.X + "|" + point.Y + "|一般地點", site.Scalar("SELECT X || '|' || Y || '|' || 類別 FROM 地圖物件 WHERE 名稱 = '東門'"));
            Assert.Equal(1L, site.Scalar("SELECT COUNT(*) FROM 一般地點 JOIN 地圖物件 USING (地圖物件id) WHERE 名稱 = '東門'"));
            Assert.Equal(icon, site.Scalar("SELECT 圖片id FROM 地圖物件圖片 JOIN 地圖物件 USING (地圖物件id) WHERE 名稱 = '東門'").ToString());

            browser.Get("admin/newmapobj.aspx");
            browser.PostBack("", "latlng=25.05,121.52", "objname=古井", "icons=" + icon, "img_width=20", "img_height=20", "RadioButtonList1=任務地圖物件", "Button1=建立");
            // Choosing 任務地圖物件 must add one row to that table for the new object.
            Assert.Equal(1L, site.Scalar("SELECT COUNT(*) FROM 任務地圖物件 JOIN 地圖物件 USING (地圖物件id) WHERE 名稱 = '古井'"));

            // Three bad posts follow, with no point, no name and an empty width; none may add a
            // 地圖物件 row, and the last page must still answer 200.
            long count = (long)site.Scalar("SELECT COUNT(*) FROM 地圖物件");
            browser.Get("admin/newmapobj.aspx");
            browser.PostBack("", "latlng=", "objname=無點", "icons=" + icon, "Button1=建立");
            browser.Get("admin/newmapobj.aspx");
            browser.PostBack("", "latlng=25.0,121.0", "objname=", "icons=" + icon, "Button1=建立");
            browser.Get("admin/newmapobj.aspx");
            browser.PostBack("", "latlng=25.0,121.0", "objname=無寬", "icons=" + icon, "img_width=", "img_height=20", "Button1=建立");
            Assert.Equal(HttpStatusCode.OK, browser.Last.StatusCode);
            Assert.Equal(count, (long)site.Scalar("SELECT COUNT(*) FROM 地圖物件"));

            // 東門 must appear with its size and icon id, while 古井, made as a 任務地圖物件 at 25.05, must
            // not appear.
            string places = browser.PageMethod("admin/newmapobj.aspx/getMapObj", "{\"latlng\":null}");
            Assert.Contains("{\"lat\":25.0478,\"lng\":121.517,\"img_width\":40,\"img_height\":30,\"img_id\":\"" + icon + "\"}", places);
            Assert.DoesNotContain("25.05", places);
        }

        [Fact]
        public void TestPageMethodAnswersEveryMapObjectsLatitudeAndLongitude()
        {
            var browser = new Browser();
            string icon = UploadIcon(browser);
            browser.Get("admin/newmapobj.aspx");
            browser.PostBack("", "latlng=24.5,120.25", "objname=南站", "icons=" + icon, "img_width=10", "img_height=10", "RadioButtonList1=任務地圖物件", "Button1=建立");
            string answer = browser.PageMethod("TEST.aspx/test", "{\"test\":\"\"}");
            Assert.Contains("{\"Key\":24.5,\"Value\":120.25}", answer);
            // Splitting on "Key" gives one more piece than there are pairs, so that count minus
            // one must equal the number of 地圖物件 rows.
            Assert.Equal((long)site.Scalar("SELECT COUNT(*) FROM 地圖物件"), answer.Split(new[] { "\"Key\"" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void AppSettingsLoadSaveAndGet()
        {
            // appsettings.aspx is copied from the test output into the site root, overwriting any
            // earlier copy, before it is requested.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.aspx"), Path.Combine(site.Root, "appsettings.aspx"), true);
            var browser = new Browser();
            // The page answers its settings joined by |; given an Email query it writes that value
            // into web.config, where Google_Key must appear with an empty value.
            Assert.Equal("||||http://127.0.0.1:8090", browser.Get("appsettings.aspx"));
            Assert.Equal("admin@site.example||||http://127.0.0.1:8090", browser.Get("appsettings.aspx?Email=admin@site.example"));
            string saved = File.ReadAllText(Path.Combine(site.Root, "web.config"));
            Assert.Contains("<add key=\"Email\" value=\"admin@site.example\" />", saved);
            Assert.Contains("<add key=\"Google_Key\" value=\"\" />", saved);
        }
    }

    // GMap's test serves the test config's MapServiceUrl port, which the online client's tests use too.
    [Collection("Client")]
    public class MapHelperTests
    {
        [Fact]
        public void ConversionsAgreeWithTheTilesMercatorProjection()
        {
            var taipei = new latlng(25.0478, 121.517);
            pixel point = taipei.getPoint();
            // (121.517 + 180) / 360 * 256 * 2^19
            Assert.Equal(112413685, point.X);
            // Index is the tile holding the point: each pixel coordinate divided by the 256-pixel
            // tile size.
            Assert.Equal(point.X / 256, taipei.Index.X);
            Assert.Equal(point.Y / 256, taipei.Index.Y);
            latlng back = latlng.getLatLngFromPoint(point);
            // Converting back may round, so a difference of one pixel either way is allowed.
            Assert.InRange(back.getPoint().X - point.X, -1, 1);
            Assert.InRange(back.getPoint().Y - point.Y, -1, 1);

            var north = new latlng(25.05, 121.52);
            pixel offset = north.getPixelFromLatLng(taipei);
            // north lies further east and further north than taipei, and pixel Y grows southwards,
            // so the offset has X > 0 and Y < 0.
            Assert.True(offset.X > 0 && offset.Y < 0);
            pixel there = taipei.getLatLngFromPixel(offset).getPoint();
            Assert.InRange(there.X - north.getPoint().X, -1, 1);
            Assert.InRange(there.Y - north.getPoint().Y, -1, 1);
            // A pixel made from two arguments must equal one given 19 as its third.
            Assert.Equal(new pixel(3, 4, 19), new pixel(3, 4));
        }

        [Fact]
        public void GMapAnswersAtOnceAndDrawsEachTileOnceItArrives()
        {
            // The map service as the test config's MapServiceUrl names it: a green image of the asked size.
            int requests = 0;
            string zoom = null;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18090/");
            listener.Start();
            // The listener thread raises requests with Interlocked and keeps the zoom of the
            // latest request for the test to check.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        Interlocked.Increment(ref requests);
                        zoom = context.Request.QueryString["zoom"];
                        string[] size = context.Request.QueryString["size"].Split('x');
                        using (var image = new Bitmap(int.Parse(size[0]), int.Parse(size[1])))
                        using (var g = Graphics.FromImage(image))
                        {
                            g.Clear(Color.Green);
                            image.Save(context.Response.OutputStream, ImageFormat.Png);
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                var center = new latlng(25.0478, 121.517);
                // The first call must come back at once with the asked size but without the green
                // tiles, which arrive later.
                Bitmap first = GMap.getGmap(center, 300, 200);
                Assert.Equal(new Size(300, 200), first.Size);
                Assert.NotEqual(Color.Green.ToArgb(), first.GetPixel(150, 100).ToArgb());
                var until = DateTime.Now.AddSeconds(20);
                Bitmap later;
                // Polls for up to 20 seconds until the centre pixel turns green, that is, until
                // the fetched tiles have been drawn.
                while ((later = GMap.getGmap(center, 300, 200)).GetPixel(150, 100).ToArgb() != Color.Green.ToArgb())
                {
                    Assert.True(DateTime.Now < until);
                    Thread.Sleep(200);
                }
                // Tiles are asked for at the zoom they are drawn at.
                Assert.Equal(center.zoom.ToString(), zoom);
                // The count is taken after a pause for late requests; a second getGmap for the
                // same view must then make no new request.
                Thread.Sleep(500);
                int fetched = requests;
                GMap.getGmap(center, 300, 200);
                Thread.Sleep(500);
                Assert.Equal(fetched, requests);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
