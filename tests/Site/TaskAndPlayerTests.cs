/*
 * Drives the admin task list, draft publishing and first sign-in through Browser against the
 * shared site. Rows are seeded straight into the database, and both the returned HTML and the
 * tables are checked. The whole collection shares the database and never resets it, so each test
 * works with fresh GUIDs and looks for its own rows rather than exact totals.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Site
{
    [Collection("Site")]
    public class TaskAndPlayerTests
    {
        readonly SiteHost site;

        public TaskAndPlayerTests(SiteHost site) { this.site = site; }

        void Execute(string sql, params object[] values)
        {
            using (var db = site.Database())
            {
                var command = db.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter("@p" + i, values[i]));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds a task with the given subject and an empty 任務說明 and returns its new 任務id; 任務編號 is
        /// not set here, and tests read it back from the table.
        /// </summary>
        Guid Task(string subject)
        {
            Guid id = Guid.NewGuid();
            Execute("INSERT INTO 任務清單 (任務id, 任務主旨, 任務說明) VALUES (@p0, @p1, '')", id, subject);
            return id;
        }

        /// <summary>
        /// Fetches the login page first so PostBack has its hidden fields and address, then posts
        /// the login fields. The result is not checked, so a wrong password still returns a
        /// browser, just not signed in.
        /// </summary>
        static Browser SignIn(string user, string password)
        {
            var browser = new Browser();
            browser.Get("login.aspx");
            browser.PostBack("", "Login1$UserName=" + user, "Login1$Password=" + password, "Login1$LoginButton=Log In");
            return browser;
        }

        [Fact]
        public void TaskListListsAllTasksAndDeletesOne()
        {
            Guid kept = Task("送信"), deleted = Task("巡邏");
            var browser = new Browser();
            browser.Get("admin/tasklist.aspx");
            Assert.Contains("<td>" + kept + "</td>", browser.Html);
            // Collects the GUID cells in page order, so the position of deleted is the row index
            // GridView expects: if it is the second row, the argument is Delete$1.
            var rows = Regex.Matches(browser.Html, "<td>([0-9a-f-]{36})</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            browser.PostBack("GridView1", "__EVENTARGUMENT=Delete$" + rows.IndexOf(deleted.ToString()));
            Assert.DoesNotContain("<td>" + deleted + "</td>", browser.Html);
            Assert.Contains("<td>" + kept + "</td>", browser.Html);
            // The row is gone from the table as well as from the page.
            Assert.Equal(0L, site.Scalar("SELECT COUNT(*) FROM 任務清單 WHERE 任務id = '" + deleted + "'"));

            // The three links list all, published and draft tasks with the publisher's 玩家名稱.
            Guid posted = Task("護送"), draft = Task("採集"), player = Guid.NewGuid();
            Execute("INSERT INTO 玩家資料 (玩家id, UserId, 玩家名稱) VALUES (@p0, @p1, '阿明')", player, Guid.NewGuid());
            Execute("UPDATE 任務清單 SET 發布者id = @p0 WHERE 任務id IN (@p1, @p2, @p3)", player, kept, posted, draft);
            // posted gets a 發布任務 row with both times equal, 發布數量 5 and 剩餘數量 -1, and draft gets a
            // 暫存任務 row; kept has neither, so it should appear only under the first link.
            Execute("INSERT INTO 發布任務 (任務id, 發布時間, 發布截止時間, 發布數量, 剩餘數量) VALUES (@p0, @p1, @p1, 5, -1)", posted, DateTime.Now);
            Execute("INSERT INTO 暫存任務 (任務id, 更新日期) VALUES (@p0, @p1)", draft, DateTime.Now);
            // Builds the four adjacent cells expected for a task: id, its stored 任務編號, subject and
            // the publisher's 玩家名稱.
            Func<Guid, string, string> row = (id, subject) => "<td>" + id + "</td><td>" + site.Scalar("SELECT 任務編號 FROM 任務清單 WHERE 任務id = '" + id + "'") + "</td><td>" + subject + "</td><td>阿明</td>";
            browser.PostBack("LinkButton1");
            Assert.Contains(row(kept, "送信"), browser.Html);
            Assert.Contains(row(posted, "護送"), browser.Html);
            Assert.Contains(row(draft, "採集"), browser.Html);
            browser.PostBack("LinkButton2");
            Assert.Contains(row(posted, "護送"), browser.Html);
            Assert.DoesNotContain("<td>" + kept + "</td>", browser.Html);
            Assert.DoesNotContain("<td>" + draft + "</td>", browser.Html);
            browser.PostBack("LinkButton3");
            Assert.Contains(row(draft, "採集"), browser.Html);
            Assert.DoesNotContain("<td>" + kept + "</td>", browser.Html);
            Assert.DoesNotContain("<td>" + posted + "</td>", browser.Html);
        }

        [Fact]
        public void PublishingADraftAddsAPostedTaskAndRemovesTheDraft()
        {
            Guid draft = Task("尋寶"), others = Task("送信"), player = Guid.NewGuid(), other = Guid.NewGuid();
            Execute("INSERT INTO 玩家資料 (玩家id, UserId, 玩家名稱) VALUES (@p0, @p1, '阿華')", player, new Guid("7a2d3b4f-2222-4d2e-8b66-1c2d3e4f5061"));
            Execute("INSERT INTO 玩家資料 (玩家id, UserId, 玩家名稱) VALUES (@p0, @p1, '阿明')", other, Guid.NewGuid());
            Execute("UPDATE 任務清單 SET 發布者id = @p0 WHERE 任務id = @p1", player, draft);
            Execute("UPDATE 任務清單 SET 發布者id = @p0 WHERE 任務id = @p1", other, others);
            Execute("INSERT INTO 暫存任務 (任務id, 更新日期) VALUES (@p0, @p1)", draft, DateTime.Now);
            Execute("INSERT INTO 暫存任務 (任務id, 更新日期) VALUES (@p0, @p1)", others, DateTime.Now);
            var browser = SignIn("player2", "player2pass");

            // Without an id, or with an id that matches no task, the page redirects to
            // /user/Default.aspx.
            browser.Get("user/posttask.aspx");
            Assert.EndsWith("/user/Default.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            browser.Get("user/posttask.aspx?id=" + Guid.NewGuid());
            Assert.EndsWith("/user/Default.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);

            // Another player's draft is neither shown nor published.
            browser.Get("user/posttask.aspx?id=" + others);
            Assert.EndsWith("/user/Default.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);

            browser.Get("user/posttask.aspx?id=" + draft);
            long number = Convert.ToInt64(site.Scalar("SELECT 任務編號 FROM 任務清單 WHERE 任務id = '" + draft + "'"));
            // The legend shows the task's 任務編號 in parentheses before its subject, for example
            // (3)尋寶.
            Assert.Matches("<legend>\\s*\\(" + number + "\\)尋寶\\s*</legend>", browser.Html);
            // The draft's form is kept so each publish call replays its hidden fields. Pointing
            // RequestUri at another id posts that same form against a different task, which is how
            // publishing another player's draft is tried.
            string form = browser.Html;
            Func<Guid, string> publish = id =>
            {
                browser.Html = form;
                browser.Last.RequestMessage.RequestUri = new Uri(SiteHost.Url + "user/posttask.aspx?id=" + id);
                browser.PostBack("", "DropDownList2=7", "DropDownList1=5", "Button1=發布");
                return browser.Last.RequestMessage.RequestUri.AbsolutePath;
            };
            // A refused publish redirects to /user/Default.aspx and leaves the other draft in 暫存任務
            // with no 發布任務 row.
            Assert.Equal("/user/Default.aspx", publish(others));
            Assert.Equal(0L, site.Scalar("SELECT COUNT(*) FROM 發布任務 WHERE 任務id = '" + others + "'"));
            Assert.Equal(1L, site.Scalar("SELECT COUNT(*) FROM 暫存任務 WHERE 任務id = '" + others + "'"));

            // A successful publish redirects to /Default.aspx instead.
            Assert.Equal("/Default.aspx", publish(draft));
            // The deadline falls seven days after the publish time, which the rounded julianday
            // difference turns into 7, so 發布數量 5 and 剩餘數量 -1 come back joined as 5|-1|7.
            Assert.Equal("5|-1|7", site.Scalar("SELECT 發布數量 || '|' || 剩餘數量 || '|' || CAST(ROUND(julianday(發布截止時間) - julianday(發布時間)) AS INTEGER) FROM 發布任務 WHERE 任務id = '" + draft + "'"));
            Assert.Equal(0L, site.Scalar("SELECT COUNT(*) FROM 暫存任務 WHERE 任務id = '" + draft + "'"));
            // The same form sent again finds no draft.
            Assert.Equal("/user/Default.aspx", publish(draft));
        }

        [Fact]
        public void SignedInPlayerWithoutAProfileCreatesOneThenGetsItsIdInTheSession()
        {
            // Overwrites any copy already there, since the collection shares the site folder; the
            // page is read at the end to see the session value.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "session.aspx"), Path.Combine(site.Root, "user", "session.aspx"), true);
            // A wrong password leaves the browser signed out, so the user page sends it to
            // login.aspx.
            var stranger = SignIn("player1", "wrong");
            stranger.Get("user/Default.aspx");
            Assert.EndsWith("/login.aspx", stranger.Last.RequestMessage.RequestUri.AbsolutePath);

            var browser = SignIn("player1", "player1pass");
            // A signed-in account with no 玩家資料 row is sent to newPlayer.aspx to create one.
            browser.Get("user/Default.aspx");
            Assert.EndsWith("/user/newPlayer.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            browser.PostBack("", "ctl00$ContentPlaceHolder1$TextBox1=小明", "ctl00$ContentPlaceHolder1$Button1=建立");
            Assert.EndsWith("/user/Default.aspx", browser.Last.RequestMessage.RequestUri.AbsolutePath);
            // The new 玩家資料 row holds the expected UserId together with the name entered.
            Assert.Equal("6f1c2a3e-1111-4c1d-9a55-0b1c2d3e4f50", site.Scalar("SELECT UserId FROM 玩家資料 WHERE 玩家名稱 = '小明'").ToString());
            string player = site.Scalar("SELECT 玩家id FROM 玩家資料 WHERE 玩家名稱 = '小明'").ToString();
            // session.aspx prints 玩家Id= followed by the new 玩家id and a semicolon, showing that the
            // id is now in the session.
            Assert.StartsWith("玩家Id=" + player + ";", browser.Get("user/session.aspx"));
        }
    }
}
