/*
 * Fetches one URL without following redirects, buffers the whole body, settles its charset and
 * writes it under cwsConfig.rootNav, reporting outcomes through dbAcc. webView fills the public
 * fields that the savetoDisc overloads and the file-name helpers then read, so webView must
 * succeed first. The charset comes from the stored parent encoding, then the response header, then
 * utf-8, and an HTML meta tag can override it. File names come from the URL's last segment, a MIME
 * table lookup for the extension, and replacement of characters Windows forbids in file names.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace CWS
{
    class cwsHttp
    {
        public String Url;
        public HttpStatusCode status;
        public String content_type;
        public String content_charset;
        public long content_Length;
        public String contentHtml;
        public byte[] contentBytes;
        public String redirectLocation;
        /// <summary>
        /// TimeSpan(long) counts 100 ns ticks, so 600 is 60 microseconds.
        /// </summary>
        public TimeSpan viewLimitTime;
        public Boolean flg_return;

        public String parentEncording;

        public cwsHttp()
        {
            Url = "";
            content_charset = "";
            content_Length = 0;
            redirectLocation = "";
            viewLimitTime = new TimeSpan(600);
            flg_return = false;
        }

        /// <summary>
        /// Returns true only when the body was read and decoded. A failed request or size check
        /// records the URL through dbAcc and returns false; any other exception also gives false
        /// but records nothing.
        /// </summary>
        public Boolean webView(String t)
        {
            content_charset = "";
            content_Length = 0;
            redirectLocation = "";
            contentBytes = null;
            Url = t;

            parentEncording = dbAcc.getParentEncording(Url);

            Boolean flg = false;
            HttpWebResponse HttpWResp = null;
            try
            {
                HttpWebRequest c = (HttpWebRequest)WebRequest.Create(Url);
                // With redirects off, the Location header of a redirect reply is stored in
                // redirectLocation rather than followed.
                c.AllowAutoRedirect = false;
                c.UserAgent = 
                    "Mozilla/6.0 (MSIE 6.0; Windows NT 5.1;)";
                c.KeepAlive = true;
                // The whole wait in milliseconds, so a wait of 2.5 s gives 2500 ms.
                c.Timeout = (int)cwsConfig.waitTime.TotalMilliseconds;

                try
                {
                    HttpWResp = (HttpWebResponse)c.GetResponse();
                }
                catch (System.Net.WebException)
                {
                    // GetResponse throws WebException for timeouts, connection errors and error
                    // status codes; each marks the URL failed.
                    dbAcc.seturlViewFailure(Url);

                    return false;
                }

                status = HttpWResp.StatusCode;
                // Only the media type is kept: "text/html; charset=utf-8" becomes "text/html". The
                // charset parameter is read through CharacterSet below.
                content_type = HttpWResp.ContentType.Split(';')[0].Trim();
                content_charset = parentEncording;
                if (content_charset.Equals(""))
                {
                    content_charset = HttpWResp.CharacterSet;
                }
                if (String.IsNullOrEmpty(content_charset))
                {
                    content_charset = "utf-8";
                }
                // ContentLength is -1 when the header is missing; after decoding, values of zero
                // or less are replaced.
                content_Length = HttpWResp.ContentLength;

                // Checked here against the declared length and again against the bytes actually
                // received, since the header can be absent or differ.
                if (!cwsConfig.fileSize_OK((int)content_Length))
                {
                    dbAcc.setInvalid_FileSize(Url);
                    return false;
                }

                redirectLocation = HttpWResp.Headers["Location"]; 
                Stream dataStream = HttpWResp.GetResponseStream();
                // GetEncoding throws ArgumentException for an unknown header charset, which the
                // outer catch turns into false with nothing recorded; ReadBytes itself ignores the
                // encoding.
                BinaryReader sReader = new BinaryReader(dataStream, Encoding.GetEncoding(content_charset));

                #region //파일을 읽는다
                byte[] readBytes;
                do
                {
                    // ReadBytes returns an empty array only at end of stream, which ends the loop.
                    readBytes = sReader.ReadBytes(1024);

                    if (readBytes.Length > 0)
                    {
                        if (contentBytes == null)
                        {
                            contentBytes = new byte[readBytes.Length];
                            readBytes.CopyTo(contentBytes, 0);
                        }
                        else
                        {
                            // Appends by allocating old length plus chunk length and copying both,
                            // so three full chunks grow the buffer to 1024, 2048 and 3072 bytes.
                            Int32 intLeng = contentBytes.Length;
                            byte[] tempBytes = new byte[intLeng];
                            contentBytes.CopyTo(tempBytes, 0);
                            contentBytes = new byte[intLeng + readBytes.Length];
                            tempBytes.CopyTo(contentBytes, 0);
                            readBytes.CopyTo(contentBytes, intLeng);
                        }
                    }
                } while (readBytes.Length > 0);

                sReader.Close();
                #endregion

                if (contentBytes != null)
                {
                    if (!cwsConfig.fileSize_OK(contentBytes.Length))
                    {
                        dbAcc.setInvalid_FileSize(Url);
                        return false;
                    }

                    contentHtml = Encoding.GetEncoding(content_charset).GetString(contentBytes);
                }
                else
                {
                    contentHtml = "";
                }

                // HTML pages get the meta check.
                if (content_type.Equals("text/html"))
                {
                    // A differing meta charset re-decodes the same bytes; an unknown name throws
                    // in GetEncoding and the header-based text and charset stay. The comparison is
                    // case-sensitive, so UTF-8 against utf-8 also re-decodes.
                    String tempCharset = getCharSetFromContent(contentHtml);
                    if ((!tempCharset.Equals("")) && (!tempCharset.Equals(content_charset)))
                    {
                        try
                        {
                            contentHtml = Encoding.GetEncoding(tempCharset).GetString(contentBytes);
                            content_charset = tempCharset;
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }

                // This stores the decoded character count, not bytes, so a 3-byte UTF-8 character
                // counts as 1.
                if ((content_Length <= 0) && (contentHtml != null))
                {
                    content_Length = contentHtml.Length;
                }

                flg = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing the response frees its connection, also when the size check or an
                // exception ends the call before the reader is closed.
                if (HttpWResp != null) HttpWResp.Close();
            }

            return flg;
        }

        /// <summary>
        /// Registers the computed name with dbAcc, then takes directory and name from
        /// dbAcc.getFileInfo, which may overwrite tempFile. HTML and CSS are written as text in
        /// content_charset, so a meta override from webView sets the file encoding; other types are
        /// written as raw bytes. Any exception gives false and records nothing.
        /// </summary>
        public Boolean savetoDisc()
        {
            Boolean flg = false;
            String tempFile = getValidateFilename();

            try
            {
                dbAcc.setFileInfo(Url, tempFile);

                String tempPath = "";
                dbAcc.getFileInfo(Url, ref tempPath, ref tempFile);

                // Plain concatenation, so rootNav and tempPath must end with a separator.
                DirectoryInfo di = new DirectoryInfo(cwsConfig.rootNav + tempPath);
                if (!di.Exists)
                {
                    di.Create();
                }

                if (content_type.Equals("text/html") || content_type.Equals("text/css"))
                {
                    #region //HTML,CSS 파일은 디코드펑션과(encoding) 함께 파일에 쓴다.

                    StreamWriter sw = new StreamWriter(cwsConfig.rootNav + tempPath + tempFile, false, Encoding.GetEncoding(content_charset));
                    sw.Write(contentHtml);
                    sw.Close();

                    #endregion
                }
                else
                {
                    #region //binary 파일 쓰기

                    // Create truncates an existing file, so an older, longer copy leaves no tail.
                    // An empty body (contentBytes null) gives an empty file.
                    FileStream bw = new FileStream(cwsConfig.rootNav + tempPath + tempFile,
                        FileMode.Create, FileAccess.Write);
                    if (contentBytes != null) bw.Write(contentBytes, 0, contentBytes.Length);
                    bw.Close();

                    #endregion
                }

                // These run only after the file is written, so a write failure leaves the URL
                // unfinished in dbAcc.
                dbAcc.setMyEncording(Url, content_charset);
                dbAcc.finishRes(Url);
                flg = true;
            }
            catch
            {
            }

            return flg;
        }

        /// <summary>
        /// Same steps as the other overload, but writes the caller's text, always with the
        /// StreamWriter default UTF-8 encoding, whatever content_type is.
        /// </summary>
        public Boolean savetoDisc(String contentSave)
        {
            Boolean flg = false;
            String tempFile = getValidateFilename();

            try
            {
                dbAcc.setFileInfo(Url, tempFile);

                String tempPath = "";
                dbAcc.getFileInfo(Url, ref tempPath, ref tempFile);

                DirectoryInfo di;
                try
                {
                    di = new DirectoryInfo(cwsConfig.rootNav + tempPath);
                    if (!di.Exists)
                    {
                        di.Create();
                    }
                }
                catch (NotSupportedException)
                {
                    dbAcc.seturlViewFailure(Url);
                    return false;
                }

                StreamWriter sw = new StreamWriter(cwsConfig.rootNav + tempPath + tempFile, false);
                sw.Write(contentSave);
                sw.Close();

                dbAcc.setMyEncording(Url, content_charset);
                dbAcc.finishRes(Url);
                flg = true;
            }
            catch
            {
            }

            return flg;
        }

        /// <summary>
        /// Drops the first rootURL.Length characters (Url must be at least that long, or Substring
        /// throws), keeps the text after the last slash, and appends the MIME default extension
        /// when the current one is not listed. Example with text/html and a default of htm:
        /// list.php?id=1 has extension php?id=1, gains .htm, then becomes list.php__id=1.htm.
        /// </summary>
        public String getValidateFilename()
        {
            String tempStr = "";
            String fileExt = "";

            tempStr = Url.Substring(cwsConfig.rootURL.Length);
            tempStr = tempStr.Substring(tempStr.LastIndexOf("/") + 1);
            if (tempStr.Equals(""))
                tempStr = "default.htm";


            if (!tempStr.Contains("."))
                fileExt = "";
            else
                fileExt = tempStr.Substring(tempStr.LastIndexOf(".") + 1);

            if (!IsValidExt(fileExt))
            {
                String defaultExt = getDefaultExt();

                if (!defaultExt.Equals(""))
                {
                    tempStr = tempStr + "." + defaultExt;
                }
            }

            // Each forbidden character gets a different number of spaces between two underscores,
            // so distinct characters give distinct names: ? becomes __, backslash _ _, slash _  _,
            // and so on.
            tempStr = tempStr.Replace("?", "__");
            tempStr = tempStr.Replace("\\", "_ _");
            tempStr = tempStr.Replace("/", "_  _");
            tempStr = tempStr.Replace(":", "_   _");
            tempStr = tempStr.Replace("*", "_    _");
            tempStr = tempStr.Replace("\"", "_     _");
            tempStr = tempStr.Replace("<", "_      _");
            tempStr = tempStr.Replace(">", "_       _");
            tempStr = tempStr.Replace("|", "_        _");

            return tempStr;
        }

        /// <summary>
        /// Uses the first mList entry whose Mime is a case-insensitive prefix of content_type, so
        /// table order matters, then looks for |ext| in its allExt case-sensitively; with
        /// |htm|html|, html passes and HTML fails. No matching entry gives false.
        /// </summary>
        public Boolean IsValidExt(String fileExt)
        {
            Boolean flg = false;

            for (int i = 0; i < Mime_fileExt_List.mList.Length; i++)
            {
                if (content_type.StartsWith(Mime_fileExt_List.mList[i].Mime, StringComparison.OrdinalIgnoreCase))
                {
                    if (Mime_fileExt_List.mList[i].allExt.Contains("|" + fileExt + "|"))
                        flg = true;
                    break;
                }
            }

            return flg;
        }

        /// <summary>
        /// Same first-prefix lookup as IsValidExt; empty when no entry matches, and the name then
        /// gets no extension.
        /// </summary>
        public String getDefaultExt()
        {
            String defaultExt = "";

            for (int i = 0; i < Mime_fileExt_List.mList.Length; i++)
            {
                if (content_type.StartsWith(Mime_fileExt_List.mList[i].Mime, StringComparison.OrdinalIgnoreCase))
                {
                    defaultExt = Mime_fileExt_List.mList[i].defaultExt;
                    break;
                }
            }

            return defaultExt;
        }

        /// <summary>
        /// Returns the charset from the first meta tag containing charset, or empty when none
        /// matches, by cutting the text after charset up to the closing bracket and trimming
        /// quotes, equals signs and spaces.
        /// </summary>
        private String getCharSetFromContent(String html)
        {
            String returnStr = "";

            Regex rgx_meta = new Regex(@"<meta[^<>]*charset[^<>]*>", RegexOptions.IgnoreCase);
            Match match_meta = rgx_meta.Match(html);
            if (match_meta.Success)
            {
                // Example: for content="text/html; charset=euc-kr"> the cut gives =euc-kr",
                // trimming gives euc-kr", and the quote cut gives euc-kr; charset=utf-8 /> gives
                // utf-8 / and is cut at the space.
                int startPoint = match_meta.Value.IndexOf("charset", StringComparison.OrdinalIgnoreCase)
                    + "charset".Length;
                returnStr = match_meta.Value.Substring(startPoint, match_meta.Value.IndexOf(">", startPoint) - startPoint);
                returnStr = returnStr.TrimStart('=', ' ', '"', '\'');

                if (returnStr.Contains("'") || returnStr.Contains("\""))
                {
                    int minIdx;

                    int tempIdx1 = returnStr.IndexOf("'");
                    int tempIdx2 = returnStr.IndexOf("\"");

                    // Picks the earlier quote index, skipping one that is -1; a single quote at 4
                    // and a double at 2 give 2.
                    minIdx = tempIdx1;//첫번째인덱스
                    if (minIdx >= 0)
                    {
                        if (tempIdx2 >= 0 && tempIdx2 < tempIdx1)
                            minIdx = tempIdx2;
                    }
                    else
                        minIdx = tempIdx2;

                    returnStr = returnStr.Substring(0, minIdx);
                }
                else
                {
                    int tempIdx = returnStr.IndexOf(" ");
                    if (tempIdx >= 0)
                        returnStr = returnStr.Substring(0, tempIdx);
                }

                // Strips leftover attribute syntax: charset=utf-8/> has no space to cut at and
                // leaves utf-8/, which becomes utf-8.
                returnStr = returnStr.Replace("=", "");
                returnStr = returnStr.Replace("\"", "");
                returnStr = returnStr.Replace("'", "");
                returnStr = returnStr.Replace(" ", "");
                returnStr = returnStr.Replace("/", "");

            }

            return returnStr;
        }



    }
}
