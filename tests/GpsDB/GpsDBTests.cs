/*
 * Checks that the LINQ data context stores and reads back 地圖物件 rows with their image links and
 * 一般地點, and 任務清單 rows with their 玩家資料, against a SQLite file rebuilt for each test. The
 * constructor calls CreateDatabase, which first points the settings' GpsDBConnectionString at the
 * test config's value and then replaces GpsDB.sdf with a fresh file built from GpsDB.sql. The test
 * inserts through one context and queries through a second, so every read goes to the file and not
 * to objects the first context already tracks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using GOGServer;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests.GpsDB
{
    // Each test starts from an empty GpsDB.sdf made from the shipped schema, the file that the
    // test config's GpsDBConnectionString names.
    [Collection("GpsDB")]
    public class GpsDBTests
    {
        public GpsDBTests() { CreateDatabase(); }


        public static void CreateDatabase()
        {
            // Under the test host Mono's settings provider finds no entry assembly and keeps the
            // default, so the value of the test config's applicationSettings is handed on here.
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/GOGServer.Properties.Settings");
            var settings = typeof(myLinqDataContext).Assembly.GetType("GOGServer.Properties.Settings");
            var current = (SettingsBase)settings.GetProperty("Default").GetValue(null);
            current["GpsDBConnectionString"] = section.Settings.Get("GpsDBConnectionString").Value.ValueXml.InnerText;

            // File.Delete does nothing when the file is absent, so the first run needs no file;
            // deleting before opening means each test sees only what the schema script creates.
            File.Delete("GpsDB.sdf");
            using (var connection = new SqliteConnection("Data Source=GpsDB.sdf"))
            {
                connection.Open();
                var create = connection.CreateCommand();
                create.CommandText = File.ReadAllText("GpsDB.sql");
                create.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Y is always twice X, so ordering by Y gives the same order as ordering by X. Each place
        /// gets its own 地圖物件圖片 pointing at the given image id and an empty 一般地點.
        /// </summary>
        static 地圖物件 Place(string name, int x, Guid imageId)
        {
            var place = new 地圖物件 { 地圖物件id = Guid.NewGuid(), 名稱 = name, X = x, Y = 2 * x, Width = 32, Height = 32, 經度 = 121.5, 緯度 = 25.0 };
            place.地圖物件圖片 = new 地圖物件圖片 { 圖片id = imageId };
            place.一般地點 = new 一般地點();
            return place;
        }

        [Fact]
        public void MapObjectsAndTasksAreStoredAndQueried()
        {
            var image = new 圖片清單 { 圖片id = Guid.NewGuid(), 名稱 = "樹", 圖片路徑 = "images/樹.png", 上傳時間 = DateTime.Now };
            var first = new 任務清單 { 任務id = Guid.NewGuid(), 任務主旨 = "送信", 任務說明 = "把信送到車站" };
            var second = new 任務清單 { 任務id = Guid.NewGuid(), 任務主旨 = "尋寶", 任務說明 = "找到寶箱" };
            first.玩家資料 = new 玩家資料 { 玩家id = Guid.NewGuid(), UserId = Guid.NewGuid(), 玩家名稱 = "阿明" };
            using (var db = new myLinqDataContext())
            {
                db.圖片清單.InsertOnSubmit(image);
                db.地圖物件.InsertOnSubmit(Place("老樹", 30, image.圖片id));
                db.地圖物件.InsertOnSubmit(Place("車站", 10, image.圖片id));
                db.地圖物件.InsertOnSubmit(Place("公園", 20, image.圖片id));
                db.任務清單.InsertOnSubmit(first);
                db.SubmitChanges();
                // second is given the 玩家資料 object that the first submit already saved, so both
                // tasks point at one player row.
                second.玩家資料 = first.玩家資料;
                db.任務清單.InsertOnSubmit(second);
                db.SubmitChanges();
            }
            // The test never sets 任務編號, so after SubmitChanges it holds the value the database
            // generated, and the two submits must yield consecutive numbers.
            Assert.True(first.任務編號 > 0);
            Assert.Equal(first.任務編號 + 1, second.任務編號);

            using (var db = new myLinqDataContext())
            {
                var tree = db.地圖物件.Single(o => o.名稱 == "老樹");
                Assert.Equal("樹", tree.地圖物件圖片.圖片清單.名稱);
                Assert.NotNull(tree.一般地點);
                // All three places were inserted with the same image id, so the single 圖片清單 row
                // has three 地圖物件圖片 children.
                Assert.Equal(3, db.圖片清單.Single().地圖物件圖片.Count);
                // X > 15 leaves 公園 (20) and 老樹 (30), in that order; 車站 at X = 10 has the smallest
                // Y (20) and comes first below.
                Assert.Equal(new[] { "公園", "老樹" }, db.地圖物件.Where(o => o.X > 15).OrderBy(o => o.X).Select(o => o.名稱).ToArray());
                Assert.Equal("車站", db.地圖物件.OrderBy(o => o.Y).First().名稱);
                Assert.Equal(second.任務編號, db.任務清單.Single(t => t.任務主旨 == "尋寶").任務編號);
                // Reading the publisher while the task query is still being read.
                var lines = new List<string>();
                foreach (var t in db.任務清單.OrderBy(t => t.任務編號))
                    lines.Add(t.任務主旨 + " " + t.玩家資料.玩家名稱);
                Assert.Equal(new[] { "送信 阿明", "尋寶 阿明" }, lines);
            }
        }
    }
}
