/*
 * Shared helpers for the tests. freshRun resets the static cwsConfig and points dbAcc at a new
 * copy of the template database, in an order that Mono's type initialization needs. testSite is a
 * small HTTP server on a free loopback port. It serves a fixed table of pages and records every
 * path asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// cwsConfig 与 dbAcc 是全局静态状态，测试依次运行。
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CWS.Tests
{
    static class testSupport
    {
        /// <summary>
        /// Created once and reused, so every test shares one form.
        /// </summary>
        static frmDownLoad downLoadForm;

        /// <summary>
        /// 模板数据库的新副本、默认的运行参数，并像 frmDownLoad 的 Load 一样设置 cwsConfig.frm_DownLoad。
        /// </summary>
        public static void freshRun(string rootUrl)
        {
            if (downLoadForm == null) downLoadForm = new frmDownLoad();
            cwsConfig.frm_DownLoad = downLoadForm;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // A new GUID name gives each test its own copy and leaves the #db.mdb template
            // untouched.
            string db = Path.Combine(dir, "test" + Guid.NewGuid().ToString("N") + ".mdb");
            File.Copy(Path.Combine(dir, "#db.mdb"), db);
            // 先设 dbName，dbAcc 初始化时 getdbName 就不再复制模板；Mono 在编译用到 dbAcc 的方法时就初始化它
            cwsConfig.dbName = db;
            useDb(db);
            cwsConfig.failureLimit = 3;
            cwsConfig.waitTime = new TimeSpan(0, 1, 0);
            cwsConfig.fileCount = cwsConfig.pathDeap = cwsConfig.fileSize = -1;
            cwsConfig.downKind = webDownK.urlPahtDown;
            cwsConfig.setRootUrl(rootUrl);
            // A new temporary folder for each run, ending in a slash.
            cwsConfig.rootNav = Path.Combine(Path.GetTempPath(), "cws" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(cwsConfig.rootNav);
        }

        // 单独成方法：若写在 freshRun 中，Mono 编译 freshRun 时就初始化 dbAcc，早于上面设置 dbName
        static void useDb(string db)
        {
            // Uses the Jet 4.0 OleDb provider on the copied file.
            dbAcc.connectionString = "provider=Microsoft.Jet.OLEDB.4.0;data source=" + db;
        }

        public static Control find(Control parent, string name)
        {
            // Searches all nested children; if no control has the name, indexing the empty result
            // throws.
            return parent.Controls.Find(name, true)[0];
        }
    }

    /// <summary>
    /// 测试自己的小网站，在 127.0.0.1 上。每页是 { Content-Type, 内容[, 内容的编码] }，{ "302", 路径 } 为转向。
    /// </summary>
    class testSite : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string[]> pages;
        public readonly string root;
        public readonly List<string> requested = new List<string>();

        public testSite(Dictionary<string, string[]> pages)
        {
            this.pages = pages;
            // Binding to port 0 lets the system choose a free port, which is read and then
            // released for the HttpListener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add(root + "/");
            listener.Start();
            // A background thread, so a test that does not dispose the site does not keep the
            // process alive.
            Thread t = new Thread(serve);
            t.IsBackground = true;
            t.Start();
        }

        void serve()
        {
            while (true)
            {
                HttpListenerContext c;
                // GetContext throws once Dispose closes the listener, and that ends the loop.
                try { c = listener.GetContext(); }
                catch { return; }
                string[] page;
                // Locked because serve runs on its own thread while tests read the list.
                lock (requested) requested.Add(c.Request.Url.PathAndQuery);
                // The key is path plus query, so a page only matches when the query matches
                // exactly too.
                if (!pages.TryGetValue(c.Request.Url.PathAndQuery, out page))
                {
                    c.Response.StatusCode = 404;
                }
                else if (page[0] == "302")
                {
                    c.Response.Redirect(root + page[1]);
                }
                else
                {
                    c.Response.ContentType = page[0];
                    // With page { "text/html", "é", "utf-8" } the body is 2 bytes, and
                    // ContentLength64 is set from that byte count, not the 1 character.
                    byte[] body = Encoding.GetEncoding(page.Length > 2 ? page[2] : "utf-8").GetBytes(page[1]);
                    c.Response.ContentLength64 = body.Length;
                    // 客户端不读完就关闭时，写入失败
                    try { c.Response.OutputStream.Write(body, 0, body.Length); }
                    catch (Exception) { }
                }
                // Ends every response, including a 404 with an empty body.
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
