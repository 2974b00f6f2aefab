using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WP.GatherExpert.Tests
{
    /// <summary>
    /// The tests' own database, loaded from stubs/wordpress.sql, and helpers that drive the forms.
    /// </summary>
    static class TestSite
    {
        public const string Database = "wordpress_test";

        /// <summary>
        /// Reloads the tests' database and sets GlobalInstance.Site to it, closed.
        /// </summary>
        public static void Load()
        {
            GlobalInstance.Site.UnInit();
            using (MySqlConnection conn = new MySqlConnection("Server=localhost;Uid=wp;Pwd=wp;Charset=utf8mb4"))
            {
                conn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database +
                    " CHARACTER SET utf8mb4; USE " + Database, conn).ExecuteNonQuery();
                new MySqlScript(conn, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wordpress.sql"))).Execute();
            }
            GSite site = GlobalInstance.Site;
            site.server = "localhost";
            site.port = 3306;
            site.user = "wp";
            site.pass = "wp";
            site.database = Database;
            site.tableHeader = "wp_";
        }

        /// <summary>
        /// Reloads the tests' database and connects GlobalInstance.Site to it, as the program does.
        /// </summary>
        public static void Connect()
        {
            Load();
            GlobalInstance.Site.Init();
        }

        public static object Scalar(string sql)
        {
            return new MySqlCommand(sql, GlobalInstance.Site.Connection).ExecuteScalar();
        }

        public static long Count(string table, string where = "1")
        {
            return Convert.ToInt64(Scalar("select count(*) from wp_" + table + " where " + where));
        }

        public static GTask AddTask(string name, GatherOption option)
        {
            GTask task = new GTask();
            task.name = name;
            task.config = option.ToXmlString();
            Assert.True(task.AddToDatabase().Success);
            return task;
        }

        /// <summary>
        /// Stores a gathered post for the task as gathering does, and returns its post id.
        /// </summary>
        public static int AddPost(GTask task, string title, string url)
        {
            GPost post = new GPost { title = title, url = url, post = "<p>" + title + "</p>", author = 1, catId = 2 };
            Assert.True(WP_Post.Post(post, task.id).Success);
            return Convert.ToInt32(Scalar("select max(ID) from wp_posts"));
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls[name];
        }

        /// <summary>
        /// Runs trigger, which shows a dialog of type T with ShowDialog, and acts on that dialog from
        /// a timer on this thread; a failure closes the dialog and is thrown once trigger returns.
        /// </summary>
        public static void OnDialog<T>(Action trigger, Action<T> act) where T : Form
        {
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            timer.Start();
            trigger();
            timer.Dispose();
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Raises the grid's CellContentClick as a click on a link cell does.
        /// </summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        public static void WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        static string browserDir;

        /// <summary>
        /// Puts a browser of the tests' own first on PATH under the name Tools.VisitURL starts, and
        /// returns a function that lists the addresses it was given.
        /// </summary>
        public static Func<string[]> RecordBrowser()
        {
            if (browserDir == null)
            {
                browserDir = Path.Combine(Path.GetTempPath(), "wpge-browser-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(browserDir);
                string script = Path.Combine(browserDir, "iexplore.exe");
                File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"$(dirname \"$0\")/visited.txt\"\n");
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                Environment.SetEnvironmentVariable("PATH", browserDir + ":" + Environment.GetEnvironmentVariable("PATH"));
            }
            string visited = Path.Combine(browserDir, "visited.txt");
            File.Delete(visited);
            return () => File.Exists(visited) ? File.ReadAllLines(visited) : new string[0];
        }
    }

    /// <summary>
    /// Serves pages, encoded in gb2312, on 127.0.0.1 at a free port; other paths get 404.
    /// </summary>
    sealed class PageServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
        public readonly string Root;

        public PageServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                string page;
                if (Pages.TryGetValue(ctx.Request.Url.AbsolutePath.TrimStart('/'), out page))
                {
                    byte[] body = Encoding.GetEncoding("gb2312").GetBytes(page);
                    ctx.Response.ContentType = "text/html; charset=gb2312";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
