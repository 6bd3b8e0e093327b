/*
 * Starts one shared copy of the site for the tests and gives them a client that acts like a
 * browser. The constructor copies the site into a fresh temp folder and builds an empty SQLite
 * database from the schema script. It then rewrites the nginx config to test ports and paths,
 * starts the FastCGI server and nginx, and polls until a page answers. Browser keeps cookies, the
 * last response and its HTML, so PostBack can replay the last page's hidden fields to the address
 * that page was finally served from. Database and Scalar open the same database file the site
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests.Site
{
    /// <summary>
    /// xUnit builds one SiteHost for every test class marked [Collection("Site")], shares it among
    /// them and disposes it after the last one, so all of them see the same running site and
    /// database.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteHost> { }

    /// <summary>
    /// The site as start-site.sh brings it up (nginx with the shipped nginx.conf in front of
    /// fastcgi-mono-server4), on a copy of NorsaVex/site with an empty GpsDB and other ports.
    /// </summary>
    public class SiteHost : IDisposable
    {
        /// <summary>
        /// nginx listens here once the config rewrite below swaps the listen address, and Browser
        /// builds all its request URLs from it.
        /// </summary>
        public const string Url = "http://127.0.0.1:18088/";
        public readonly string Root;
        readonly Process fastcgi;
        readonly string prefix;

        public SiteHost()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "GPSGame.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            // A new GUID per run keeps each run's site copy, database and nginx files apart from
            // those of earlier runs.
            prefix = Path.Combine(Path.GetTempPath(), "norsavex-test-" + Guid.NewGuid().ToString("N"));
            Root = Path.Combine(prefix, "site");
            Copy(Path.Combine(repo, "NorsaVex", "site"), Root);
            // Copy skips App_Data, so the folder is made here, empty, and the database below is
            // the only file in it.
            Directory.CreateDirectory(Path.Combine(Root, "App_Data"));
            // Opening the connection creates the database file, and the whole schema script runs
            // as one command text, leaving every table empty.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "App_Data", "GpsDB.sdf")))
            {
                connection.Open();
                var create = connection.CreateCommand();
                create.CommandText = File.ReadAllText(Path.Combine(repo, "GOGServer", "GpsDB.sql"));
                create.ExecuteNonQuery();
            }
            // The three replacements move nginx to 18088, point it at the FastCGI server on 19000,
            // and put paths that start with the shipped temp prefix under this run's folder
            // instead.
            string conf = File.ReadAllText(Path.Combine(repo, "NorsaVex", "nginx.conf"))
                .Replace("127.0.0.1:8080", "127.0.0.1:18088").Replace("127.0.0.1:9000", "127.0.0.1:19000")
                .Replace("/tmp/norsavex-", Path.Combine(prefix, "nginx-"));
            File.WriteAllText(Path.Combine(prefix, "nginx.conf"), conf);

            var start = new ProcessStartInfo("fastcgi-mono-server4", "/applications=/:" + Root + " /socket=tcp:127.0.0.1:19000") { UseShellExecute = false, RedirectStandardOutput = true };
            fastcgi = Process.Start(start);
            // The empty handler together with BeginOutputReadLine keeps draining the redirected
            // output, so the server does not stall on a full pipe.
            fastcgi.OutputDataReceived += (s, e) => { };
            fastcgi.BeginOutputReadLine();
            // -p makes nginx resolve nginx.conf and its relative paths against the run folder; the
            // wait covers only this command, and the loop below checks readiness.
            Process.Start(new ProcessStartInfo("nginx", "-p " + prefix + "/ -c nginx.conf") { UseShellExecute = false }).WaitForExit();

            // Polls every 500 ms for up to 90 seconds and swallows errors such as refused
            // connections while the servers start; only a 200 from this page counts as up.
            var until = DateTime.Now.AddSeconds(90);
            while (true)
            {
                try
                {
                    if (new HttpClient().GetAsync(Url + "admin/imagetag.aspx").Result.StatusCode == HttpStatusCode.OK)
                        break;
                }
                catch (Exception) { }
                if (DateTime.Now > until) throw new TimeoutException("the site did not start");
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Copies recursively and leaves out any folder named App_Data or uploadimage at every
        /// depth. File.Copy would throw on an existing file, which the fresh destination rules out.
        /// </summary>
        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string folder in Directory.GetDirectories(from))
                if (Path.GetFileName(folder) != "App_Data" && Path.GetFileName(folder) != "uploadimage")
                    Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        public SqliteConnection Database()
        {
            // BinaryGUID=False stores and compares Guid parameters as text, so rows written
            // through parameters match the quoted GUID strings the tests put in WHERE clauses. The
            // caller owns the open connection and must dispose it.
            var connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "App_Data", "GpsDB.sdf") + ";BinaryGUID=False");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is none; SQLite counts
        /// come back as long, hence the 0L and 1L in assertions.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var db = Database())
            {
                var command = db.CreateCommand();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            // Sends stop to the nginx started with the same prefix and config, then kills the
            // FastCGI server, ignoring errors such as the process having already exited.
            Process.Start(new ProcessStartInfo("nginx", "-p " + prefix + "/ -c nginx.conf -s stop") { UseShellExecute = false }).WaitForExit();
            try { fastcgi.Kill(); } catch (Exception) { }
        }
    }

    /// <summary>
    /// A browser's side of a page: it keeps the cookies and posts a page back with its hidden
    /// fields, as a click on a control does.
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// The handler shares this container, so the sign-in cookie from one request goes with
        /// every later one.
        /// </summary>
        public readonly CookieContainer Cookies = new CookieContainer();
        readonly HttpClient client;
        /// <summary>
        /// Last and Html hold the newest response from Get or PostBack, and PostBack needs both, so
        /// a page must be fetched first; GetStatus, PageMethod and Upload leave them alone.
        /// </summary>
        public HttpResponseMessage Last;
        public string Html;

        public Browser()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
        }

        public string Get(string path)
        {
            // HttpClient follows redirects, so Last.RequestMessage.RequestUri is the final page's
            // address, which tests check and PostBack posts to.
            Last = client.GetAsync(SiteHost.Url + path).Result;
            return Html = Last.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the current page back: target is the __EVENTTARGET, or "" for a plain button.</summary>
        public string PostBack(string target, params string[] fields)
        {
            var form = new Dictionary<string, string>();
            // Picks up only hidden inputs written with type, name, id and value in exactly this
            // order and quoting; values are HTML-decoded because FormUrlEncodedContent encodes
            // them again.
            foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            form["__EVENTTARGET"] = target;
            // Each field is split at its first '=', so "__EVENTARGUMENT=Delete$1" gives key
            // __EVENTARGUMENT and value Delete$1, and a value may itself hold '='. A field with no
            // '=' makes Substring throw, and the fields override hidden values of the same name.
            foreach (string field in fields)
                form[field.Substring(0, field.IndexOf('='))] = field.Substring(field.IndexOf('=') + 1);
            Last = client.PostAsync(Last.RequestMessage.RequestUri, new FormUrlEncodedContent(form)).Result;
            return Html = Last.Content.ReadAsStringAsync().Result;
        }

        public HttpStatusCode GetStatus(string path)
        {
            return client.GetAsync(SiteHost.Url + path).Result.StatusCode;
        }

        public string PageMethod(string path, string json)
        {
            var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            return client.PostAsync(SiteHost.Url + path, content).Result.Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Upload(byte[] png, params string[] fields)
        {
            // The file part is named Filedata with file name upload.png and is left out when png
            // is null; the other fields are split at their first '=' as in PostBack.
            var form = new MultipartFormDataContent();
            if (png != null)
                form.Add(new ByteArrayContent(png), "Filedata", "upload.png");
            foreach (string field in fields)
                form.Add(new StringContent(field.Substring(field.IndexOf('=') + 1)), field.Substring(0, field.IndexOf('=')));
            return client.PostAsync(SiteHost.Url + "admin/swfupload/ajaxupload.ashx", form).Result;
        }
    }
}
