/*
 * Crawls queued addresses page by page. threadProc pulls each URL from dbAcc and fetches it
 * through cwsHttp. doParser then saves the response to disk and, for a 200 answer with an HTML or
 * CSS media type, collects the links it contains. HTML is read by a state machine that takes one
 * character at a time: travelHtml dispatches on nowTagStatus to one handler per state, and each
 * handler classifies the next character with getNextChar, records inclusive start and end indices
 * in the tag fields and chooses the next state. Finished attribute values go to parserAttu and
 * finished tags to parserTag, both of which hand CSS text to parserCSS. dealURLs then resolves the
 * collected links against the page address and stores them in the database with their offsets; all
 * of this works on instance fields that doParser resets for each page.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.Cache;
using System.Threading;
using System.Text.RegularExpressions;


namespace CWS
{
    class parserHtml
    {
        /// <summary>
        /// Thread handed to the second constructor; the shown code only stores it.
        /// </summary>
        private Thread threadVessel;

        /// <summary>
        /// Text of the page being parsed; every offset stored in urlList and in the index fields
        /// below is a position in this string.
        /// </summary>
        private string htmlContent;
      
        private string baseUrl;

        /// <summary>
        /// Last path segment of the page address without query or fragment, used to turn a link
        /// such as "?p=2" into "list.php?p=2".
        /// </summary>
        private string fileName;

        /// <summary>
        /// Links found in the current page, each with inclusive start and end indices into
        /// htmlContent; cleared at the start of every doParser so one page's links never spill into
        /// the next.
        /// </summary>
        private List<UrlClass> urlList;
       
        /* 相关变量定义 start */
        private tagStatus nowTagStatus;

        /**
         * 根据txt存储的字符，进行处理
         */
        private int travelStele;

        /**
         * 游动游标，指向下一个序列的字符
         */
        private int travelCursor;
        
        /// <summary>
        /// Inclusive bounds of the tag name being read; both are set by the state handlers before
        /// tagName is cut out.
        /// </summary>
        private int tagStart;
        private int tagEnd;

        /// <summary>
        /// Inclusive bounds of the attribute name; tagAttiStart is set when its first character is
        /// read, tagAttiEnd when the following space, newline or '=' arrives.
        /// </summary>
        private int tagAttiStart;
        private int tagAttiEnd;

        /// <summary>
        /// Inclusive bounds of the attribute value, excluding surrounding quotes; these are the
        /// offsets recorded with a link.
        /// </summary>
        private int tagAttiValStart;
        private int tagAttiValEnd;

        /// <summary>
        /// Inclusive bounds of the body of a comment or &lt;! declaration.
        /// </summary>
        private int tagContentStart;
        private int tagContentEnd;

        /// <summary>
        /// Strings cut out of htmlContent from the bounds above; tagName and tagAtti keep their
        /// value until the next tag or attribute, so a value handler always sees the name of the
        /// attribute it belongs to.
        /// </summary>
        private string tagName;
        private string tagAtti;
        private string tagAttiVal;
        private string tagContent;
        /* 相关变量定义 end */
        

        public parserHtml()
        {
            // Parsing starts at the first character in the plain-text state; doParser sets the
            // same values again for each page.
            travelStele = 0;
            travelCursor = 0;
            nowTagStatus = tagStatus.s_start;
            htmlContent = "";
            baseUrl = "";
            urlList = new List<UrlClass>();
        }

        /// <summary>
        /// Chains to the default constructor so the parse state exists before the thread is stored.
        /// </summary>
        public parserHtml(Thread t)
            : this()
        {
            threadVessel = t;
        }

        /// <summary>
        /// 解析线程入口：从数据库逐个取出待解析的URL，下载成功后进行分析与保存。
        /// </summary>
        public void threadProc()
        {
            string url = "";
            cwsHttp httpReturn = new cwsHttp();
            // Because of the &&, getNextURL is not called once cwsConfig.continueDown_fileCount()
            // returns false, so no further address is taken; getNextURL fills url through ref and
            // its false return also ends the loop. One cwsHttp object is reused for every address.
            while (cwsConfig.continueDown_fileCount() && dbAcc.getNextURL(ref url))
            {
                // Only a fetch for which webView returns true is parsed and saved; otherwise the
                // address is dropped and the loop moves on.
                if (httpReturn.webView(url))
                {
                    doParser(httpReturn);
                }
            }
        }

        #region "分析"

        private void saveRedirectHtml(cwsHttp httpReturn)
        {
            // The placeholder $redirectURL$ appears three times: in the refresh meta tag, inside
            // the onLoad script and in the link.
            string htmlForward = "<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML 2.0//EN\">\r\n<HTML><HEAD>\r\n<TITLE>302 Found</TITLE>\r\n<META HTTP-EQUIV=\"Refresh\" CONTENT='2;URL=$redirectURL$'>\r\n</HEAD><BODY onLoad=document.location.href=\"$redirectURL$\">\r\n<H1>Found</H1>\r\nThe document has moved <A HREF=\"$redirectURL$\">here</A>.<P>\r\n</BODY></HTML>";
            string location = httpReturn.redirectLocation ?? "";
            // This Replace must run before the general one below: it matches the exact script text
            // containing the placeholder, which would no longer exist once the placeholder had
            // been HTML-encoded, and the script context needs JavaScript escaping rather than HTML
            // entities. A null redirect location has already become an empty string.
            htmlForward = htmlForward.Replace("document.location.href=\"$redirectURL$\"", "document.location.href=\"" + encodeJsString(location) + "\"");
            // Fills the two remaining placeholders, in the meta content and the link href, with
            // the HTML-encoded location.
            htmlForward = htmlForward.Replace("$redirectURL$", WebUtility.HtmlEncode(location));
            // The generated page is what gets saved for a 301 or 302 response; no links are
            // collected from it.
            httpReturn.savetoDisc(htmlForward);
        }

        private static string encodeJsString(string s)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(s.Length);
            foreach (char c in s)
            {
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'))
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
            }
            return sb.ToString();
        }

        public void doParser(cwsHttp httpReturn)
        {
            // The scan state and the link list are instance fields left over from the previous
            // page, so they are reset before anything else.
            travelStele = 0;
            travelCursor = 0;
            nowTagStatus = tagStatus.s_start;

            if(urlList == null)
            {
                urlList = new List<UrlClass>();
            }
            else
            {
                urlList.Clear();
            }
   
            // htmlContent, baseUrl and fileName are all set before the switch, since the scanners
            // read htmlContent and dealURLs resolves links against baseUrl and fileName.
            htmlContent = httpReturn.contentHtml;
            initBasefromUrl(httpReturn.Url);
            initFileName(httpReturn.Url);

            // Only 200 responses are scanned and saved as received; 301 and 302 save a generated
            // forwarding page, and every other status, 403 included, saves nothing and collects no
            // links.
            switch (httpReturn.status)
            {
                case HttpStatusCode.OK:
                    parser_ok(httpReturn);
                    // Saving comes after parser_ok, so the page's links are already stored by the
                    // time it is written.
                    httpReturn.savetoDisc();
                    break;
                case HttpStatusCode.MovedPermanently:
                case HttpStatusCode.Found:
                    saveRedirectHtml(httpReturn);
                    break;
                case HttpStatusCode.Forbidden:
                    /*
                     * Webserver configuration may prohibit the output. */
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only "text/html" and "text/css" are scanned. content_type holds the media type alone,
        /// without parameters such as charset.
        /// </summary>
        private void parser_ok(cwsHttp httpReturn)
        {
            switch (httpReturn.content_type)
            {
                case "text/html":
                    // travelHtml fills urlList with raw link text and dealURLs resolves and stores
                    // it afterwards; any other media type leaves urlList empty and stores nothing.
                    travelHtml();
                    dealURLs(httpReturn);
                    break;
                case "text/css":
                    // A CSS file is scanned as one CSS block starting at offset 0, so the offsets
                    // parserCSS records are already positions in the file.
                    parserCSS(htmlContent, 0, htmlContent.Length - 1);
                    dealURLs(httpReturn);
                    break;
                default:
                    break;
            }
        }

        private void initFileName(string tURL)
        {
            this.fileName = tURL.Substring(tURL.LastIndexOf("/") + 1);
            if (this.fileName.Contains("#"))
            {
                this.fileName = this.fileName.Substring(0, this.fileName.IndexOf("#"));
            }
            if (this.fileName.Contains("?"))
            {
                this.fileName = this.fileName.Substring(0, this.fileName.IndexOf("?"));
            }
        }

        /// <summary>
        /// Sets baseUrl only for an address cwsConfig.IsValidURL accepts; otherwise the previous
        /// value stays, whether from the last page or an earlier &lt;base href&gt;.
        /// </summary>
        private void initBasefromUrl(string tURL)
        {
            if (cwsConfig.IsValidURL(tURL))
            {
                this.baseUrl = tURL.Substring(0, tURL.LastIndexOf("/") + 1);
                // In a bare host address such as "http://host" the last '/' belongs to the scheme,
                // so the whole address is the base.
                if (tURL.LastIndexOf("/") < "http://".Length) this.baseUrl = tURL;
                while(this.baseUrl.EndsWith(@"/"))
                {
                    this.baseUrl = this.baseUrl.Substring(0, this.baseUrl.Length - 1);
                }
            }
        }

        /// <summary>
        /// Turns each raw link in urlList into an absolute address and stores the valid ones; the
        /// UrlClass entries are rewritten in place while this runs.
        /// </summary>
        private void dealURLs(cwsHttp httpReturn)
        {
            string t;
            for (int i = 0; i < this.urlList.Count; i++)
            {
                // Backslashes count as path separators, so "img\a.gif" is handled as "img/a.gif".
                this.urlList[i].url = this.urlList[i].url.Replace("\\", "/");
                // Fragment-only links and javascript: and mailto: links are skipped without being
                // resolved or stored; the scheme checks ignore case.
                if (!this.urlList[i].url.StartsWith("#")
                    && !this.urlList[i].url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)
                     && !this.urlList[i].url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                {
                    // A query-only link refers to the current file, so the file name is put in
                    // front and it then resolves as a relative link: "?p=2" on ".../list.php"
                    // becomes "list.php?p=2" and then baseUrl + "/list.php?p=2".
                    if (this.urlList[i].url.StartsWith("?"))
                    {
                        this.urlList[i].url = this.fileName + this.urlList[i].url;
                    }

                    // Links with the http or https scheme are absolute; an https one lies outside
                    // the http rootURL and is left to IsValidURL to reject.
                    if (this.urlList[i].url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                        || this.urlList[i].url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    {
                        t = this.urlList[i].url;
                    }
                    else if (this.urlList[i].url.StartsWith("/"))
                    {
                        // A root-relative link is appended to cwsConfig.domainName as it stands,
                        // so "/img/a.gif" yields domainName + "/img/a.gif".
                        t = cwsConfig.domainName + this.urlList[i].url;
                    }
                    else
                    {
                        t = this.baseUrl;
                        while (this.urlList[i].url.StartsWith("./") || this.urlList[i].url.StartsWith("../"))
                        {
                            if (this.urlList[i].url.StartsWith("./"))
                            {
                                this.urlList[i].url = this.urlList[i].url.Substring("./".Length);
                            }
                            else
                            {
                                if (t.LastIndexOf("/") > "http://".Length)
                                {
                                    t = t.Substring(0, t.LastIndexOf("/"));
                                }
                                this.urlList[i].url = this.urlList[i].url.Substring("../".Length);
                            }
                        }
                        // Whatever follows the leading "./" and "../" prefixes is appended
                        // unchanged, so inner ones such as "a/../b" are kept.
                        t = t + "/" + this.urlList[i].url;
                    }
                    // The fragment is cut from the resolved address, so "a.html#top" and "a.html"
                    // lead to the same address; the query is kept.
                    if (t.Contains("#"))
                    {
                        t = t.Substring(0, t.IndexOf("#"));
                    }

                    // Only addresses cwsConfig.IsValidURL accepts are recorded: AddNewUpdatefile
                    // gets the page address, the resolved link and the link's offsets in the page,
                    // and the link then goes to addNew or, when cwsConfig.pathDeap_OK rejects it,
                    // to addInvalid_PathDeap, both with the page's charset.
                    if (cwsConfig.IsValidURL(t))
                    {
                        //添加新的文件更新关系表
                        dbAcc.AddNewUpdatefile(httpReturn.Url, t, this.urlList[i].startpoint, this.urlList[i].endpoint);
                        //如果合法，则添加新的网址
                        if (cwsConfig.pathDeap_OK(t))
                        {
                            dbAcc.addNew(t, httpReturn.content_charset);
                        }
                        else
                        {
                            dbAcc.addInvalid_PathDeap(t, httpReturn.content_charset);
                        }
                    }
                }
            }
        }
        #endregion

        #region "解析"

        /**
              * 解析CSS的内容
              */
        private void parserCSS(string strCSS, int startPoint, int endPoint)
        {
            /*
             * Background: url("151729-1DOCL15541.jpg") no-repeat scroll 439px 12px #FFFFFF;
             * background:url(152806-16111VRM.jpg) no-repeat; 这个的url后面是直接接"("
             * background: url(bg_article.gif) repeat-y fixed 0 0 #span align=center><DIV align=center>
             * background:url(img2/1.jpg) center repeat-x; 
             * background-position: {x-pos} {y-pos}
             * background:url(img2/h1-bg.gif) repeat-x top right ;
             * background:url(images/arrow_IT.gif) 5px 2px no-repeat;
             */

            Regex regexURL = new Regex("url\\([^\\(\\)]*\\)", RegexOptions.IgnoreCase);
            // Matches url(...) with no parentheses inside, ignoring case. Each match's inner text
            // becomes a link whose offsets are shifted by startPoint, the position of strCSS
            // inside htmlContent, so a style attribute or <style> block records document offsets.
            // Whitespace inside the parentheses stays part of the link text.
            Match matchURL = regexURL.Match(strCSS);
            int t1 = 0;
            int t2 = 0;
            while (matchURL.Success)
            {
                // The inner text lies between "url(" and ")": its length is the match length minus
                // the five characters of "url()".
                string t = matchURL.Value.Substring("url(".Length, matchURL.Value.Length - "url()".Length);
                
                // The search starts at the end of the previous match, so a url(...) text that
                // occurs twice maps to its own second occurrence rather than the first; t2 starts
                // at 0.
                t1 = strCSS.IndexOf(matchURL.Value, t2, StringComparison.OrdinalIgnoreCase);
                // t2 becomes the index of the closing ')' and then of the last inner character,
                // while t1 moves from the 'u' to the first inner character. For
                // "a{background:url('x.gif')}" the match starts at 13, giving t1 = 17 and t2 = 23
                // before the quotes are handled.
                t2 = t1 + matchURL.Value.Length-1;
                t1 = t1 + "url(".Length;
                t2 = t2 - ")".Length;
                
                // A quote right inside the parenthesis is dropped and its bound moved with it; in
                // the example the link becomes "x.gif" at 18 to 22. Opening and closing quotes are
                // checked separately, so each is removed even if they differ.
                if (t.StartsWith("'")
                    ||
                    t.StartsWith("\""))
                {
                    t = t.Substring(1);
                    t1++;
                }
                if (t.EndsWith("'")
                    ||
                    t.EndsWith("\""))
                {
                    t = t.Substring(0, t.Length - 1);
                    t2--;
                }

                // The recorded offsets are the inclusive indices of the first and last character
                // of the link text.
                urlList.Add(new UrlClass(t, startPoint + t1, startPoint + t2));

                matchURL = matchURL.NextMatch();
            }
        }

        private void parserComment(string strComment)
        {
        }

        private void parserDeclare(string strdeclare)
        {

        }

        /// <summary>
        /// 分析标签的属性
        /// </summary>
        /// <param name="tagN"></param>
        /// <param name="attiN"></param>
        /// <param name="attiVal"></param>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        private void parserAttu(string tagN, string attiN, string attiVal, int startPoint, int endPoint)
        {
            // A style attribute is handled first whatever the tag and returns after CSS scanning;
            // startPoint is the index of the value's first character, so the CSS offsets come out
            // as document positions.
            if (attiN.Equals("style", StringComparison.OrdinalIgnoreCase))
            {
                /*
                 * 形式： <P style=background:url(images/arrow_IT.gif) no-repeat>
                 */
                parserCSS(attiVal, startPoint, endPoint);
                return;
            }

            // Each remaining tag and attribute pair, compared without case, records the whole
            // value as one link with the value's inclusive bounds; pairs not listed here are
            // ignored.
            if (tagN.Equals("a", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("href", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }
            if (tagN.Equals("img", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }
            if (tagN.Equals("input", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }
            if (tagN.Equals("body", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("background", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("form", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("action", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("script", StringComparison.OrdinalIgnoreCase)
                  && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("frame", StringComparison.OrdinalIgnoreCase)
                  && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("iframe", StringComparison.OrdinalIgnoreCase)
                  && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("link", StringComparison.OrdinalIgnoreCase)
                  && attiN.Equals("href", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            // A <base href> resets baseUrl before being recorded, so only links found after it in
            // the page resolve against it; an address IsValidURL rejects leaves baseUrl as it was.
            if (tagN.Equals("base", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("href", StringComparison.OrdinalIgnoreCase))
            {
                initBasefromUrl(attiVal);
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("embed", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("bgsound", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("src", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("object", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("codebase", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }

            if (tagN.Equals("area", StringComparison.OrdinalIgnoreCase)
                && attiN.Equals("href", StringComparison.OrdinalIgnoreCase))
            {
                urlList.Add(new UrlClass(attiVal, startPoint, endPoint));
                return;
            }
        }

        /// <summary>
        /// 分析标签tag
        /// </summary>
        /// <param name="tagName"></param>
        private void parserTag(string tagName)
        {
            // Runs right after the '>' of an opening tag, with travelCursor on the first character
            // after it. Script and style bodies are skipped in one jump so a '<' or quote inside
            // them cannot start a tag; the callers copy travelCursor into travelStele afterwards,
            // so the jump also decides when travelHtml stops.
            if (tagName.Equals("style", StringComparison.OrdinalIgnoreCase))
            {
                int p1 = this.travelCursor;
                // The closing tag is found without regard to case; the text in between is the
                // body.
                int p2 = htmlContent.IndexOf("</style>", p1, StringComparison.OrdinalIgnoreCase);
                // Without a closing tag the rest of the page is skipped and scanning ends.
                if(p2<0)
                {
                    this.travelCursor = this.htmlContent.Length;
                }
                else
                {
                    // The CSS body runs from p1 to p2 - 1 and p1 is passed as its offset in
                    // htmlContent; for "<style>x</style>" at the very start, p1 = 7 and p2 = 8.
                    parserCSS(htmlContent.Substring(p1,  p2 - p1), p1, p2 - 1);
                    this.travelCursor = p2 + "</style>".Length;
                }
            }
            else if (tagName.Equals("script", StringComparison.OrdinalIgnoreCase))
            {
                // Script bodies are skipped without scanning; a src attribute on the tag itself
                // was already handled by parserAttu.
                int p1 = this.travelCursor;
                int p2 = htmlContent.IndexOf("</script>", p1, StringComparison.OrdinalIgnoreCase);
                if (p2 < 0)
                {
                    this.travelCursor = this.htmlContent.Length;
                }
                else
                {
                    this.travelCursor = p2 + "</script>".Length;
                }
            }
        }

        /// <summary>
        /// Runs the state machine over htmlContent from offset 0, filling urlList through
        /// parserAttu and parserCSS.
        /// </summary>
        private void travelHtml()
        {
            travelStele = 0;
            travelCursor = 0;
            nowTagStatus = tagStatus.s_start;

            // Each pass calls one handler, which normally reads exactly one character. travelStele
            // moves only when text is taken as plain text or a construct ends or is abandoned, and
            // every handler sets it to the length on EOF, which ends the loop; s_end is never
            // dispatched because the loop stops first.
            while (travelStele < htmlContent.Length)
            {
                switch (nowTagStatus)
                {
                    case tagStatus.s_start:
                        s_start_Travel();
                        break;
                    case tagStatus.s_leftanglebracket: /* < */
                        s_leftanglebracket_Travel();
                        break;
                    case tagStatus.s_tag_begin: /* <T */
                        s_tag_begin_Travel();
                        break;
                    case tagStatus.s_exclamation: /* <! */
                        s_exclamation_Travel();
                        break;
                    case tagStatus.s_declare_begin: /* <!D */
                        s_declare_begin_Travel();
                        break;
                    case tagStatus.s_exclamation_1:  /* <!- */
                        s_exclamation_1_Travel();
                        break;
                    case tagStatus.s_comment_begin: /* <!-- */
                        s_comment_begin_Travel();
                        break;
                    case tagStatus.s_comment_begin_1: /* <!-- - */
                        s_comment_begin_1_Travel();
                        break;
                    case tagStatus.s_comment_begin_2: /* <!-- -- */
                        s_comment_begin_2_Travel();
                        break;
                    case tagStatus.s_tagname_ok: /* <Tag  */
                        s_tagname_ok_Travel();
                        break;
                    case tagStatus.s_tag_attu: /* <Tag attu */
                        s_tag_attu_Travel();
                        break;
                    case tagStatus.s_tag_attu_ready: /* <Tag attu ready */
                        s_tag_attu_ready_Travel();     
                        break;
                    case tagStatus.s_tag_attuVal: /* <Tag attu =/"/' */
                        s_tag_attuVal_Travel();
                        break;
                    case tagStatus.s_tag_attuVal_0: /* <Tag attuVal_0 = A */
                        s_tag_attuVal_0_Travel();
                        break;
                    case tagStatus.s_tag_attuVal_1: /* <Tag attuVal_1 = 'A  */
                        s_tag_attuVal_1_Travel();
                        break;
                    case tagStatus.s_tag_attuVal_2: /* <Tag attuVal_2 = "A  */
                        s_tag_attuVal_2_Travel();
                        break;
                    case tagStatus.s_tag_end: /* < > or </> */
                        s_tag_end_Travel();
                        break;
                    // A state with no handler here returns to plain text.
                    default:
                        /* 出现了异常情况，重来*/
                        nowTagStatus = tagStatus.s_start;
                        break;
                }
            }
        }

        /**
         * tagStatus.s_tag_end: /* < > or </>
         */
        private void s_tag_end_Travel()
        {
            // Consumes no character; it only returns to plain text after a tag's '>' has been
            // handled, taking one loop pass.
            nowTagStatus = tagStatus.s_start;
        }

        /**
           * tagStatus.s_tag_attuVal_2: /* <Tag attuVal_2 = "A 双引号出现状态 , 这是开状态
           */
        private void s_tag_attuVal_2_Travel()
        {
            // Inside a double-quoted value every character other than '"' belongs to the value,
            // '<' and '>' included; EOF ends the scan without recording the value.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.doubleequotes:
                    // The closing quote is at travelCursor - 1, so the value ends one before it.
                    // For href="a.htm" with the opening quote at 10, tagAttiValStart is 11; the
                    // closing quote at 16 leaves travelCursor at 17 and the end at 15, giving
                    // "a.htm". An empty "" yields an empty string.
                    tagAttiValEnd = travelCursor - 2;
                    tagAttiVal = htmlContent.Substring(tagAttiValStart, tagAttiValEnd - tagAttiValStart + 1);
                    parserAttu(tagName, tagAtti, tagAttiVal, tagAttiValStart, tagAttiValEnd);
                    // After a quoted value the scan goes back to waiting for the next attribute or
                    // the '>'.
                    nowTagStatus = tagStatus.s_tagname_ok;
                    break;
                default:
                    break;

            }
        }


        /**
         * tagStatus.s_tag_attuVal_1: /* <Tag attuVal_1 = 'A 单引号出现状态 , 这是开状态
         */
        private void s_tag_attuVal_1_Travel()
        {
            // Same as the double-quoted case, with '\'' as the only closing character; a '"'
            // inside is part of the value.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.singlequotes:
                    tagAttiValEnd = travelCursor - 2;
                    tagAttiVal = htmlContent.Substring(tagAttiValStart, tagAttiValEnd - tagAttiValStart + 1);
                    parserAttu(tagName, tagAtti, tagAttiVal, tagAttiValStart, tagAttiValEnd);
                    nowTagStatus = tagStatus.s_tagname_ok;
                    break;
                default:
                    break;

            }
        }

        /**
         * tagStatus.s_tag_attuVal_0: /* <Tag attu = A 没有符号出现，这是开状态
         */
        private void s_tag_attuVal_0_Travel()
        {
            // An unquoted value runs to the next space, newline or '>'; quotes, '=' and '/' inside
            // it are part of the value.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                // A '<' abandons the tag: the value is not passed to parserAttu, and the '<'
                // itself is consumed as plain text, so it cannot start a new tag. The other in-tag
                // states treat '<' the same way.
                case tagChar.leftanglebracket:  // 后面始终不会出现< ，结束到此！
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.rightanglebracket:
                    // The value's end is taken before parserTag runs, because parserTag may move
                    // travelCursor past a script or style body.
                    tagAttiValEnd = travelCursor - 2;
                    tagAttiVal = htmlContent.Substring(tagAttiValStart, tagAttiValEnd - tagAttiValStart + 1);
                    parserAttu(tagName, tagAtti, tagAttiVal, tagAttiValStart, tagAttiValEnd);
                    parserTag(tagName);
                    nowTagStatus = tagStatus.s_tag_end;
                    travelStele = travelCursor;
                    break;
                case tagChar.space:
                case tagChar.newline:
                    // For <P style=background:url(images/arrow_IT.gif) no-repeat> the value ends
                    // at the space, so parserCSS receives "background:url(images/arrow_IT.gif)"
                    // and "no-repeat" is then read as an attribute name without a value.
                    tagAttiValEnd = travelCursor - 2;
                    tagAttiVal = htmlContent.Substring(tagAttiValStart, tagAttiValEnd - tagAttiValStart + 1);
                    parserAttu(tagName, tagAtti, tagAttiVal, tagAttiValStart, tagAttiValEnd);
                    nowTagStatus = tagStatus.s_tagname_ok;
                    break;
                default:
                    break;

            }
        }


        /**
         * tagStatus.s_tag_attuVal: /* <Tag attu =
            */
        private void s_tag_attuVal_Travel()
        {
            // After '=', spaces and newlines are skipped, so "href = 'a'" works; a '>' straight
            // after '=' closes the tag with no value recorded.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.leftanglebracket:  // 后面始终不会出现< ，结束到此！
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.rightanglebracket:// 后面始终不会出现> ，结束到此！
                    parserTag(tagName);
                    nowTagStatus = tagStatus.s_tag_end;
                    travelStele = travelCursor;
                    break;
                case tagChar.space:
                    break;
                case tagChar.newline:
                    break;
                case tagChar.singlequotes:
                    // The value starts at the character after the quote, which travelCursor
                    // already points to.
                    tagAttiValStart = travelCursor;
                    nowTagStatus = tagStatus.s_tag_attuVal_1;
                    break;
                case tagChar.doubleequotes:
                    tagAttiValStart = travelCursor;
                    nowTagStatus = tagStatus.s_tag_attuVal_2;
                    break;
                case tagChar.exclamation:
                case tagChar.horizontalline:
                case tagChar.slash:
                case tagChar.equalsign:
                default: // 无属性号在引号中，则以空格结束
                    // Any other character starts an unquoted value and is its first character,
                    // hence travelCursor - 1.
                    tagAttiValStart = travelCursor - 1;
                    nowTagStatus = tagStatus.s_tag_attuVal_0;
                    break;
            }
        }

        /**
          * tagStatus.s_tag_attu_ready: /* <Tag attu ready /*<Tag attu
          */
        private void s_tag_attu_ready_Travel()
        {
            // Reached after an attribute name followed by whitespace: an '=' still attaches a
            // value to that name, while a new letter starts the next attribute and the previous
            // name gets no value.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.leftanglebracket:  // 后面始终不会出现< ，结束到此！
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.rightanglebracket:
                    parserTag(tagName);
                    nowTagStatus = tagStatus.s_tag_end;
                    travelStele = travelCursor;
                    break;
                case tagChar.equalsign:
                    nowTagStatus = tagStatus.s_tag_attuVal;
                    break;
                case tagChar.exclamation: //这里先不判断合法属性的 ! / - 等
                case tagChar.horizontalline:
                case tagChar.slash:
                    nowTagStatus = tagStatus.s_tag_attu;
                    break;
                case tagChar.space:
                    break;
                case tagChar.newline:
                    break;
                default:
                    /* 下一个属性开始 */
                    tagAttiStart = travelCursor - 1;
                    nowTagStatus = tagStatus.s_tag_attu;
                    break;
            }

        }



        /**
         * tagStatus.s_tag_attu: /* <Tag attu /* <Tag att
         */
        private void s_tag_attu_Travel()
        {
            // Reading an attribute name; every character other than space, newline, '=', '<' and
            // '>' belongs to it.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.leftanglebracket:  // 后面始终不会出现< ，结束到此！
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.rightanglebracket:// 后面始终不会出现> ，结束到此！
                    // A '>' right after a name closes the tag; the name gets no value and
                    // parserAttu is not called.
                    parserTag(tagName);
                    nowTagStatus = tagStatus.s_tag_end;
                    travelStele = travelCursor;
                    break;
                case tagChar.space:
                case tagChar.newline:
                    // The delimiter is at travelCursor - 1, so the name ends one before it: in "<a
                    // href=" with 'h' at 3, reading '=' at 7 leaves travelCursor at 8 and cuts
                    // "href" from 3 to 6.
                    tagAttiEnd = travelCursor - 2;
                    tagAtti = htmlContent.Substring(tagAttiStart, tagAttiEnd - tagAttiStart + 1);
                    nowTagStatus = tagStatus.s_tag_attu_ready;
                    break;
                case tagChar.equalsign:
                    tagAttiEnd = travelCursor - 2;
                    tagAtti = htmlContent.Substring(tagAttiStart, tagAttiEnd - tagAttiStart + 1);
                    nowTagStatus = tagStatus.s_tag_attuVal;
                    break;
                default: //这里先不判断合法属性的 / - 等
                    break;
            }
        }

        /**
         * tagStatus.s_tagname_ok:  //------  tag已经获取  <tag
         */
        private void s_tagname_ok_Travel()
        {
            // Waiting between attributes: whitespace is skipped, and any other character except
            // '<' and '>' starts an attribute name, '/' included; in "<br />" the name "/" is then
            // closed by '>' with no attribute handled.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.leftanglebracket:  // 后面始终不会出现< ，结束到此！
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.rightanglebracket:// 后面始终不会出现> ，结束到此！
                    parserTag(tagName);
                    nowTagStatus = tagStatus.s_tag_end;
                    travelStele = travelCursor;
                    break;
                case tagChar.space: //------  开始获取属性，除了 空格和 换行
                case tagChar.newline:
                    break;
                default:
                    tagAttiStart = travelCursor - 1;
                    nowTagStatus = tagStatus.s_tag_attu;
                    break;
            }
        }

        /**
         * tagStatus.s_comment_begin_2: /* <!--  <!-- --
            */
        private void s_comment_begin_2_Travel()
        {
            // "--" seen inside a comment: '>' closes it, further '-' keep this state as in "--->",
            // and anything else goes back to the comment body.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.rightanglebracket:
                    // The '>' is at travelCursor - 1 and the two dashes at -2 and -3, so the body
                    // ends at -4. For "<!---->", tagContentStart is 4, travelCursor is 7 after the
                    // '>', the end is 3 and the body is empty.
                    tagContentEnd = travelCursor - 4;
                    tagContent = htmlContent.Substring(tagContentStart, tagContentEnd - tagContentStart + 1);
                    parserComment(tagContent);
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.horizontalline:
                    break;
                default:
                    nowTagStatus = tagStatus.s_comment_begin;
                    break;
            }
        }

        /**
         * tagStatus.s_comment_begin_1: /* <!-- -
         */
        private void s_comment_begin_1_Travel()
        {
            // One '-' seen inside a comment: a second '-' may lead to the end, and anything other
            // than '>' returns to the body.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.rightanglebracket:
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.horizontalline:
                    nowTagStatus = tagStatus.s_comment_begin_2;
                    break;
                default:
                    // 如果后面不等于-
                    nowTagStatus = tagStatus.s_comment_begin;
                    break;
            }
        }

        /**
         * tagStatus.s_comment_begin: /* <!--注释开始
         */
        private void s_comment_begin_Travel()
        {
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                // A bare '>' in the body already ends the comment without parserComment, so in
                // "<!-- <a href=x> -->" scanning resumes after "x>", the <a> inside is never read
                // as a tag and " -->" is read as plain text.
                case tagChar.rightanglebracket:
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.horizontalline:
                    nowTagStatus = tagStatus.s_comment_begin_1;
                    break;
                case tagChar.exclamation:
                    break;
                default:
                    break;
            }
        }


        /**
        * tagStatus.s_exclamation_1: /* <!- 
        */
        private void s_exclamation_1_Travel()
        {
            // "<!-" seen.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.rightanglebracket:
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.horizontalline:
                    // "<!--": the comment body starts at the next character, where travelCursor
                    // already points.
                    tagContentStart = travelCursor;
                    nowTagStatus = tagStatus.s_comment_begin;
                    break;
                default:
                    // "<!-" followed by anything else is read as a declaration whose text starts
                    // at the '-' (travelCursor - 2).
                    tagContentStart = travelCursor - 2;
                    nowTagStatus = tagStatus.s_declare_begin;
                    break;
            }
        }

        /**
          * tagStatus.s_declare_begin: /* <!D
          */
        private void s_declare_begin_Travel()
        {
            // Everything up to the next '>' is the declaration; quotes are not tracked here.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.rightanglebracket:
                    // The body runs from the character after "<!" to the one before '>':
                    // "<!DOCTYPE html>" gives "DOCTYPE html".
                    tagContentEnd = travelCursor - 2;
                    tagContent = htmlContent.Substring(tagContentStart, tagContentEnd - tagContentStart + 1);
                    parserDeclare(tagContent);
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                default:
                    break;
            }
        }

        /**
         * tagStatus.s_exclamation: /* <!
         */
        private void s_exclamation_Travel()
        {
            // "<!" seen: '-' may begin a comment, '>' closes an empty "<!>", and anything else
            // starts a declaration at that character.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.horizontalline:
                    nowTagStatus = tagStatus.s_exclamation_1;
                    break;
                case tagChar.rightanglebracket:
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                default:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_declare_begin;
                    tagContentStart = travelCursor - 1;
                    break;
            }
        }

        /**
         * tagStatus.s_tag_begin: /* <T
         */
        private void s_tag_begin_Travel()
        {
            // Reading a tag name: only ASCII letters continue it.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                case tagChar.space:
                case tagChar.newline:  //----- tag 获取  换行 和空格
                case tagChar.slash:
                    // The delimiter is at travelCursor - 1, so the name ends one before it: for
                    // "<img src" with '<' at 0, tagStart is 1, and reading the space at 4 gives
                    // tagEnd 3 and "img". A '/' ends the name too, so "<br/>" yields "br".
                    tagEnd = travelCursor - 2;
                    tagName = htmlContent.Substring(tagStart, tagEnd - tagStart + 1);
                    nowTagStatus = tagStatus.s_tagname_ok;
                    break;
                case tagChar.rightanglebracket:
                    tagEnd = travelCursor - 2;
                    tagName = htmlContent.Substring(tagStart, tagEnd - tagStart + 1);
                    parserTag(tagName);
                    nowTagStatus = tagStatus.s_tag_end;
                    travelStele = travelCursor;
                    break;
                // A second '<' discards the name and continues as if just after that '<'.
                case tagChar.leftanglebracket:
                    nowTagStatus = tagStatus.s_leftanglebracket;
                    travelStele = travelCursor;
                    break;
                // A digit or any other non-letter abandons the tag, so names with digits such as
                // h1 are never recorded and their attributes, style included, yield no links.
                case tagChar.number: // <T1
                case tagChar.exclamation: // <T!
                case tagChar.horizontalline: // <T-
                default: //<T@
                    nowTagStatus = tagStatus.s_start;
                    travelStele = travelCursor;
                    break;
                case tagChar.englishchar:
                    break;
            }
        }


        /**
           * tagStatus.s_leftanglebracket  " < "
         */
        private void s_leftanglebracket_Travel()
        {
            // Just after '<': a letter starts a tag name, '!' a comment or declaration, and '/' a
            // closing tag whose text is then read as plain text; a further '<' stays in this
            // state, so "<<a" still reads the tag.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.slash:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_start;
                    break;
                case tagChar.englishchar:
                    nowTagStatus = tagStatus.s_tag_begin;
                    // The letter just read is the first character of the name.
                    tagStart = travelCursor - 1;
                    break;
                case tagChar.leftanglebracket:
                    travelStele = travelCursor;
                    break;
                case tagChar.exclamation:
                    nowTagStatus = tagStatus.s_exclamation;
                    break;
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                default:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_start;
                    break;
            }
        }

        /**
         * tagStatus.s_start
         */
        private void s_start_Travel()
        {
            // Plain text: each character is taken by moving travelStele, until a '<' moves on to
            // tag reading.
            tagChar tChar = getNextChar();
            switch (tChar)
            {
                case tagChar.leftanglebracket:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_leftanglebracket;
                    break;
                case tagChar.EOF:
                    travelStele = travelCursor;
                    nowTagStatus = tagStatus.s_end;
                    break;
                default:
                    travelStele = travelCursor;
                    break;
            }
        }

        /**
         * 获取下一个字符，使用正则表达式进行匹配，看到底是啥类型，然后返回一个标签类型
         */
        private tagChar getNextChar()
        {
            // travelCursor is the index of the next character to read; it advances by one per
            // character read and stays put at the end, so repeated calls there keep returning EOF.
            if (travelCursor >= htmlContent.Length)
            {
                return tagChar.EOF;
            }
            string t = htmlContent.Substring(travelCursor, 1); /* get a char here */
            travelCursor++;

            if (t.Equals(string.Empty))
            {
                return tagChar.EOF;
            }


            // Only ASCII letters count as englishchar and only 0-9 as number; letters outside
            // ASCII fall through to otherChar.
            Regex regex1 = new Regex("[a-zA-Z]");
            Match match = regex1.Match(t);
            if (match.Success)
            {
                return tagChar.englishchar;
            }

            Regex regex2 = new Regex("[0-9]");
            Match match2 = regex2.Match(t);
            if (match2.Success)
            {
                return tagChar.number;
            }

            // Only ' ' counts as space and only '\r' and '\n' as newline; a tab is otherChar, so
            // "<a\thref=x>" is abandoned at the tab in s_tag_begin.
            if (t.Equals(" "))
            {
                return tagChar.space;
            }
            else if (t.Equals("\r") || t.Equals("\n"))
            {
                return tagChar.newline;
            }
            else if (t.Equals("<"))
            {
                return tagChar.leftanglebracket;
            }
            else if (t.Equals(">"))
            {
                return tagChar.rightanglebracket;
            }
            else if (t.Equals("!"))
            {
                return tagChar.exclamation;
            }
            else if (t.Equals("-"))
            {
                return tagChar.horizontalline;
            }
            else if (t.Equals("/"))
            {
                return tagChar.slash;
            }
            else if (t.Equals("="))
            {
                return tagChar.equalsign;
            }
            else if (t.Equals("\'"))
            {
                return tagChar.singlequotes;
            }
            else if (t.Equals("\""))
            {
                return tagChar.doubleequotes;
            }
            else if (t.Equals(":"))
            {
                return tagChar.colon;
            }
            else if (t.Equals("("))
            {
                return tagChar.leftbracket;
            }
            else if (t.Equals(")"))
            {
                return tagChar.rightbracket;
            }
            
            // Characters not listed above, such as a tab, '.', '#' or any non-ASCII character, are
            // otherChar.
            return tagChar.otherChar;
        }
        #endregion

    }
}
