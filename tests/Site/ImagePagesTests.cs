/*
 * Drives the admin image pages of the site that SiteHost runs, through a Browser: adding image
 * tags, uploading PNGs that Png makes in memory, serving them from image.aspx, and listing,
 * filtering and deleting them. Results are checked in the returned HTML, in the database through
 * site.Scalar, and in the files under the site's uploadimage folder. Listed pulls the image ids
 * out of a page, so the list tests compare ids and not markup.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Site
{
    [Collection("Site")]
    public class ImagePagesTests
    {
        readonly SiteHost site;

        public ImagePagesTests(SiteHost site) { this.site = site; }

        /// <summary>
        /// The image is one solid colour, so a pixel read back from a stored image tells whether it
        /// came from the upload or from padding.
        /// </summary>
        public static byte[] Png(int width, int height, Color color)
        {
            using (var image = new Bitmap(width, height))
            using (var g = Graphics.FromImage(image))
            using (var png = new MemoryStream())
            {
                g.Clear(color);
                image.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        static void AddTag(Browser browser, string tag)
        {
            browser.Get("admin/imagetag.aspx");
            // The form is posted as if LinkButton1 had been clicked, with TextBox1 holding the
            // tag.
            browser.PostBack("LinkButton1", "TextBox1=" + tag);
        }

        static string[] Listed(string html)
        {
            // Matches a lowercase GUID alone in a table cell: 8 hex digits, then 27 characters of
            // hex and dashes, 36 in all.
            return Regex.Matches(html, "<td>([0-9a-f]{8}-[0-9a-f-]{27})</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void TagsAreAddedAndListedAndEmptyTextAddsNothing()
        {
            var browser = new Browser();
            AddTag(browser, "樹木");
            Assert.Contains("<td>樹木</td>", browser.Html);
            // Scalar hands back COUNT(*) as a long, hence the cast.
            long before = (long)site.Scalar("SELECT COUNT(*) FROM 圖片標籤清單");
            AddTag(browser, "");
            Assert.Equal(before, (long)site.Scalar("SELECT COUNT(*) FROM 圖片標籤清單"));
        }

        [Fact]
        public void UploadStoresTheImageAsIsOrScaledOnBlackWithItsTags()
        {
            var browser = new Browser();
            AddTag(browser, "車站");
            var plain = browser.Upload(Png(120, 60, Color.Orange), "img_csize=false", "img_tags=車站");
            string id = plain.Content.ReadAsStringAsync().Result;
            Assert.Equal(HttpStatusCode.OK, plain.StatusCode);
            // The upload's response body is the new image's id, which keys its 圖片標籤 row and its
            // file name.
            Assert.Equal("車站", site.Scalar("SELECT 標籤名稱 FROM 圖片標籤 WHERE 圖片id = '" + id + "'"));
            using (var stored = new Bitmap(Path.Combine(site.Root, "uploadimage", id + ".png")))
                Assert.Equal(new Size(120, 60), stored.Size);

            // With img_csize=true the 50x100 upload must come back as 80x80: scaled to the full
            // height it is 40 wide, so centring it leaves black strips at the sides (x = 2) and
            // blue down the middle (x = 40), top row included.
            string scaled = browser.Upload(Png(50, 100, Color.Blue), "img_csize=true", "img_width=80", "img_height=80").Content.ReadAsStringAsync().Result;
            using (var stored = new Bitmap(new WebClient().OpenRead(SiteHost.Url + "image.aspx?id=" + scaled)))
            {
                Assert.Equal(new Size(80, 80), stored.Size);
                Assert.Equal(Color.Black.ToArgb(), stored.GetPixel(2, 40).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), stored.GetPixel(40, 40).ToArgb());
                Assert.True(stored.GetPixel(40, 1).B > 200);
            }

            // An upload without an image must fail with status 500 and a fixed message.
            var refused = browser.Upload(null, "img_csize=false");
            Assert.Equal(HttpStatusCode.InternalServerError, refused.StatusCode);
            Assert.Equal("An error occured", refused.Content.ReadAsStringAsync().Result);
            Assert.Equal(HttpStatusCode.NotFound, browser.GetStatus("image.aspx?id=" + Guid.NewGuid()));
        }

        [Fact]
        public void ImageListShowsNewestFirstUntaggedOrOneTagAndDeletes()
        {
            var browser = new Browser();
            AddTag(browser, "公園");
            string tagged = browser.Upload(Png(10, 10, Color.Green), "img_csize=false", "img_tags=公園").Content.ReadAsStringAsync().Result;
            string untagged = browser.Upload(Png(10, 10, Color.Red), "img_csize=false").Content.ReadAsStringAsync().Result;

            var all = Listed(browser.Get("admin/imagelist.aspx"));
            // Newest first: the untagged image was uploaded later, so it sits above the tagged
            // one.
            Assert.True(Array.IndexOf(all, untagged) < Array.IndexOf(all, tagged));
            // LinkButton3 must list the untagged image and leave out the tagged one.
            Assert.Contains(untagged, Listed(browser.PostBack("LinkButton3")));
            Assert.DoesNotContain(tagged, Listed(browser.Html));

            // The 公園 tag button is found by its visible text; its control id inside DataList1 is
            // read from the HTML-encoded __doPostBack call.
            string tagButton = Regex.Match(browser.Html, "__doPostBack\\(&#39;(DataList1[^&]*)&#39;,&#39;&#39;\\)\">公園<").Groups[1].Value;
            Assert.Equal(new[] { tagged }, Listed(browser.PostBack(tagButton)));

            var rows = Listed(browser.Get("admin/imagelist.aspx"));
            // Delete buttons appear in row order, so the one at the untagged image's row index
            // deletes that image.
            string deleteButton = Regex.Matches(browser.Html, "__doPostBack\\(&#39;(GridView1\\$ctl\\d+\\$ctl\\d+)&#39;").Cast<Match>().Select(m => m.Groups[1].Value).ElementAt(Array.IndexOf(rows, untagged));
            // The page is kept before the delete so the same postback can be sent again
            // afterwards.
            string listed = browser.Html;
            Assert.DoesNotContain(untagged, Listed(browser.PostBack(deleteButton)));
            Assert.Equal(0L, (long)site.Scalar("SELECT COUNT(*) FROM 圖片清單 WHERE 圖片id = '" + untagged + "'"));
            Assert.False(File.Exists(Path.Combine(site.Root, "uploadimage", untagged + ".png")));
            Assert.Equal(HttpStatusCode.NotFound, browser.GetStatus("image.aspx?id=" + untagged));
            // The same delete from the list as it was: the list shows the image gone and says the delete failed.
            browser.Html = listed;
            Assert.DoesNotContain(untagged, Listed(browser.PostBack(deleteButton)));
            Assert.Contains("alert('刪除失敗')", browser.Html);
        }
    }
}
