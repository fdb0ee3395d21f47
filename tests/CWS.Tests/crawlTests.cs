/*
 * Runs the crawler end to end against a local testSite and checks the files written under
 * cwsConfig.rootNav; other tests feed parserHtml, cwsHttp and updateFiles hand-made input. Each
 * page entry maps a path to its content type and body, with an optional third element for the
 * charset, and a "302" type makes the body the redirect target. The parser procedure runs on the
 * test thread and returns before updateFiles rewrites the recorded link positions, so parsing
 * always completes before any rewriting.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace CWS.Tests
{
    /// <summary>
    /// 复制网站：解析线程下载、保存、找链接，更新线程把链接改为本地相对路径。
    /// </summary>
    public class crawlTests
    {
        static string read(params string[] path)
        {
            return File.ReadAllText(Path.Combine(cwsConfig.rootNav, Path.Combine(path)));
        }

        [Fact]
        public void siteCopiedInItsLayoutWithRelativeLinks()
        {
            Dictionary<string, string[]> pages = new Dictionary<string, string[]>();
            pages["/site/index.html"] = new string[] { "text/html; charset=utf-8",
                "<html><head><link rel=\"stylesheet\" href=\"/site/style.css\"></head><body>"
                + "<a href=\"/site/docs/page.html\">p</a> <img src=img/logo.gif> <a href='old.html'>o</a>"
                + " <a href=\"/outside.html\">x</a></body></html>" };
            pages["/site/docs/page.html"] = new string[] { "text/html",
                "<a href=\"../index.html#top\">home</a><img src=\"/site/img/logo.gif\">" };
            pages["/site/style.css"] = new string[] { "text/css", "body{background:url('/site/img/logo.gif')}" };
            pages["/site/img/logo.gif"] = new string[] { "image/gif", "GIF89a" };
            pages["/site/old.html"] = new string[] { "302", "/site/docs/page.html" };
            pages["/outside.html"] = new string[] { "text/html", "out" };

            using (testSite site = new testSite(pages))
            {
                testSupport.freshRun(site.root + "/site/index.html");
                dbAcc.addNew(site.root + "/site/index.html", "");
                // threadProc is called directly on the test thread, so the test goes on only after
                // parsing stops, and procUpdate then rewrites the recorded links in the saved
                // files.
                new parserHtml(Thread.CurrentThread).threadProc();
                new updateFiles().procUpdate();

                // /outside.html lies outside the /site root, so it is neither fetched nor
                // rewritten.
                Assert.DoesNotContain("/outside.html", site.requested);
                Assert.Equal("<html><head><link rel=\"stylesheet\" href=\"style.css\"></head><body>"
                    + "<a href=\"docs/page.html\">p</a> <img src=img/logo.gif> <a href='old.html'>o</a>"
                    + " <a href=\"/outside.html\">x</a></body></html>", read("index.html"));
                // From docs/page.html, /site/img/logo.gif becomes ../img/logo.gif, and the
                // fragment on ../index.html#top survives.
                Assert.Equal("<a href=\"../index.html#top\">home</a><img src=\"../img/logo.gif\">", read("docs", "page.html"));
                Assert.Equal("body{background:url('img/logo.gif')}", read("style.css"));
                Assert.Equal("GIF89a", read("img", "logo.gif"));
                // The redirected old.html is saved as a page whose content holds URL= and the
                // absolute target address followed by a quote.
                Assert.Contains("URL=" + site.root + "/site/docs/page.html'", read("old.html"));
                Assert.True(dbAcc.IsAllURLFinish());
                Assert.True(dbAcc.IsAllFilesUpdated());
            }
        }

        [Fact]
        public void parserStopsTakingAddressesAtFileCountLimit()
        {
            Dictionary<string, string[]> pages = new Dictionary<string, string[]>();
            for (int i = 1; i <= 8; i++)
            {
                pages["/chain/n" + i + ".html"] = new string[] { "text/html", "<a href=\"n" + (i + 1) + ".html\">next</a>" };
            }
            using (testSite site = new testSite(pages))
            {
                testSupport.freshRun(site.root + "/chain/n1.html");
                // With a limit of 5 across the chain n1 to n8, exactly five pages are finished and
                // requested, and n6 onward is never fetched.
                cwsConfig.fileCount = 5;
                cwsConfig.cwsFinishUrlCount = 0;
                dbAcc.addNew(site.root + "/chain/n1.html", "");
                new parserHtml(Thread.CurrentThread).threadProc();

                Assert.Equal(5, dbAcc.getFinishCount());
                Assert.Equal(5, site.requested.Count);
            }
        }

        [Fact]
        public void linksFoundInAttributesStylesAndBase()
        {
            testSupport.freshRun("http://host/site/index.htm");
            // The HTML holds one link each of these kinds: base, unquoted, single-quoted,
            // double-quoted, style url(), query-only and fragment. It also holds five kinds that
            // the expected map leaves out: #top, javascript:, mailto:, another host and https.
            string html = "<base href=\"http://host/site/b/\"><a href=plain.htm>1</a><a href='single.htm'>2</a>"
                + "<img src=\"dbl.gif\"><p style=\"background:url(bg.gif)\">3</p><a href=\"?q=1\">4</a>"
                + "<a href=\"x.htm#frag\">5</a><a href=\"#top\">6</a><a href=\"javascript:go()\">7</a>"
                + "<a href=\"mailto:a@b.c\">8</a><a href=\"http://other/o.htm\">9</a><a href=\"https://host/s.htm\">10</a>";
            cwsHttp page = new cwsHttp();
            page.Url = "http://host/site/list.htm";
            page.status = System.Net.HttpStatusCode.OK;
            page.content_type = "text/html";
            page.content_charset = "utf-8";
            page.contentHtml = html;
            dbAcc.addNew(page.Url, "");
            new parserHtml().doParser(page);

            string source = "";
            List<UrlClass> links = new List<UrlClass>();
            Assert.True(dbAcc.getNextUpdateFile(ref source, ref links));
            Dictionary<string, string> found = new Dictionary<string, string>();
            foreach (UrlClass u in links)
            {
                // startpoint and endpoint are inclusive offsets into the parsed HTML, so the
                // length of each span is end minus start plus one.
                found[u.url] = html.Substring(u.startpoint, u.endpoint - u.startpoint + 1);
            }
            Dictionary<string, string> expected = new Dictionary<string, string>();
            expected["http://host/site/b/"] = "http://host/site/b/";
            expected["http://host/site/b/plain.htm"] = "plain.htm";
            expected["http://host/site/b/single.htm"] = "single.htm";
            expected["http://host/site/b/dbl.gif"] = "dbl.gif";
            expected["http://host/site/b/bg.gif"] = "bg.gif";
            // ?q=1 resolves against the page's file name under the base, giving b/list.htm?q=1.
            expected["http://host/site/b/list.htm?q=1"] = "?q=1";
            // The stored address drops #frag, but the recorded span still covers it.
            expected["http://host/site/b/x.htm"] = "x.htm#frag";
            Assert.Equal(expected, found);
            // doParser also saves the page itself under rootNav.
            Assert.True(File.Exists(Path.Combine(cwsConfig.rootNav, "list.htm")));

            // 只有主机名的地址（如起始URL http://host）是自己的基址
            testSupport.freshRun("http://host");
            page.Url = "http://host";
            page.contentHtml = "<a href=\"a.htm\">a</a>";
            dbAcc.addNew(page.Url, "");
            new parserHtml().doParser(page);
            links.Clear();
            Assert.True(dbAcc.getNextUpdateFile(ref source, ref links));
            Assert.Equal("http://host/a.htm", Assert.Single(links).url);
        }

        [Fact]
        public void savedNamesAndMetaCharset()
        {
            cwsConfig.setRootUrl("http://host/site/index.htm");
            cwsHttp h = new cwsHttp();
            h.content_type = "text/html";
            h.Url = "http://host/site/list.php?id=1";
            // For an HTML page, the ? of a query becomes __ and .htm is appended, and a folder
            // address becomes default.htm. A jpeg keeps its own name, and an unknown type without
            // an extension keeps the bare name.
            Assert.Equal("list.php__id=1.htm", h.getValidateFilename());
            h.Url = "http://host/site/dir/";
            Assert.Equal("default.htm", h.getValidateFilename());
            h.content_type = "image/jpeg";
            h.Url = "http://host/site/pic.jpeg";
            Assert.Equal("pic.jpeg", h.getValidateFilename());
            h.content_type = "application/x-unknown";
            h.Url = "http://host/site/data";
            Assert.Equal("data", h.getValidateFilename());

            Dictionary<string, string[]> pages = new Dictionary<string, string[]>();
            // The third element is the encoding the test site uses, and the check below is that
            // content_charset reports the meta tag's gb2312 and that the Chinese text decodes
            // correctly.
            pages["/site/gb.htm"] = new string[] { "text/html",
                "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\">中文", "gb2312" };
            pages["/site/big.bin"] = new string[] { "application/octet-stream", new string('0', 1024 * 1024 + 1) };
            pages["/site/logo.gif"] = new string[] { "image/gif", "GIF89a" };
            using (testSite site = new testSite(pages))
            {
                testSupport.freshRun(site.root + "/site/gb.htm");
                Assert.True(h.webView(site.root + "/site/gb.htm"));
                Assert.Equal("gb2312", h.content_charset);
                Assert.EndsWith("中文", h.contentHtml);
                Assert.False(h.webView(site.root + "/site/none.htm"));

                // 超过大小限制的回应也被关闭，之后的请求不必等待连接
                cwsConfig.fileSize = 1;
                cwsConfig.waitTime = new System.TimeSpan(0, 0, 5);
                // With fileSize 1, the 1048577-byte body exceeds the 1048576-byte limit. The
                // repeated request and the gif request after it must still get through within the
                // 5-second wait.
                Assert.False(h.webView(site.root + "/site/big.bin"));
                Assert.False(h.webView(site.root + "/site/big.bin"));
                Assert.True(h.webView(site.root + "/site/logo.gif"));

                // 再次保存时，旧的、更长的同名文件被整个替换
                dbAcc.addNew(h.Url, "");
                File.WriteAllText(Path.Combine(cwsConfig.rootNav, "logo.gif"), "GIF89a and an older tail");
                // h still holds logo.gif from the last webView, and the longer existing file is
                // truncated rather than overwritten only at its start.
                Assert.True(h.savetoDisc());
                Assert.Equal("GIF89a", read("logo.gif"));
            }
        }

        [Fact]
        public void linksRewrittenRelativeAcrossFolders()
        {
            testSupport.freshRun("http://host/site/index.htm");
            string source = "http://host/site/a/b/s.htm";
            // Relative to a/b/: a/c/t.htm gives ../c/t.htm, x.htm in the root gives ../../x.htm,
            // and a/b/d/y.htm gives d/y.htm.
            string[] targets = { "http://host/site/a/c/t.htm", "http://host/site/x.htm", "http://host/site/a/b/d/y.htm" };
            StringBuilder html = new StringBuilder();
            dbAcc.addNew(source, "");
            dbAcc.setFileInfo(source, "s.htm");
            dbAcc.finishRes(source);
            foreach (string t in targets)
            {
                dbAcc.addNew(t, "");
                dbAcc.setFileInfo(t, t.Substring(t.LastIndexOf('/') + 1));
                html.Append("<a href=\"");
                // The span starts just after href=" and ends on the URL's last character, matching
                // the inclusive offsets that the parser records.
                dbAcc.AddNewUpdatefile(source, t, html.Length, html.Length + t.Length - 1);
                html.Append(t + "\">x</a>");
            }
            // 记录的位置超出文件（页面已变短）：该处不改，内容也不重复
            dbAcc.AddNewUpdatefile(source, targets[0], html.Length - 2, html.Length + 20);
            // 已记录但磁盘上不存在的页面被跳过，其余照常更新
            dbAcc.addNew("http://host/site/gone.htm", "");
            dbAcc.setFileInfo("http://host/site/gone.htm", "gone.htm");
            dbAcc.finishRes("http://host/site/gone.htm");
            // gone.htm has a recorded link, but no file is ever written for it.
            dbAcc.AddNewUpdatefile("http://host/site/gone.htm", targets[1], 0, 10);
            Directory.CreateDirectory(Path.Combine(cwsConfig.rootNav, "a", "b"));
            // The source file is placed at a\b\s.htm, which is the folder getNavPath gives for
            // /site/a/b/ plus the name set by setFileInfo.
            File.WriteAllText(Path.Combine(cwsConfig.rootNav, "a", "b", "s.htm"), html.ToString());

            new updateFiles().procUpdate();

            Assert.Equal("<a href=\"../c/t.htm\">x</a><a href=\"../../x.htm\">x</a><a href=\"d/y.htm\">x</a>",
                read("a", "b", "s.htm"));
        }
    }
}
