/*
 * Rewrites downloaded pages so that recorded link spans point at the local copies through relative
 * paths. procUpdate asks dbAcc for the next file and its spans, and reads the file with its
 * recorded encoding. It then replaces the spans in text order when the target has a local path,
 * copies the remaining text, strips base tags, writes the file back and reports it done. Per-file
 * state lives in fields reset by initArg on every loop turn. getNextTargUrlInfo loads the current
 * span into the targ and point fields that getCorrectUrl and the loop then read. UrlClass holds
 * one span.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace CWS
{
    class updateFiles
    {
        string sourceUrl; //当前待更新文件的url
        string sourcePath; //当前待更新文件的路径（不含文件名）
        string sourceFileName; //当前待更新文件的文件名
        List<UrlClass> targUrlList = new List<UrlClass>();
        string txtContent; //当前待更新文件的内容
        string updatedContent; //已经更新后的文本内容

        string targUrl; //待更新的下级url
        string targPath; //待更新的下级文件的路径（不含文件名）
        string targFileName; //待更新的下级文件的文件名
        int startpoint; //待更新的绝对路径在大字符串中的起始点
        /// <summary>
        /// Inclusive: the span's text runs from startpoint to endpoint, so its length is endpoint -
        /// startpoint + 1.
        /// </summary>
        int endpoint; //待更新的绝对路径在大字符串中的结束点
        /// <summary>
        /// Working from the code, this is the first offset in txtContent not yet copied into
        /// updatedContent.
        /// </summary>
        int stelepoint; //指向已经处理的点（含）

        /// <summary>
        /// Set from dbAcc for each file before reading, and used for both reading and writing back.
        /// </summary>
        string myEncording = "";

        public updateFiles()
        {
            stelepoint = 0;
            updatedContent = "";
            this.targUrlList = new List<UrlClass>();
        }

        //每次开始处理一个新的文件之前，使用此函数初始化相关变量
        private void initArg()
        {
            this.stelepoint = 0;
            this.updatedContent = "";
            if (this.targUrlList == null)
                this.targUrlList = new List<UrlClass>();
            else
                this.targUrlList.Clear();
        }

        //读入原始内容，为txtContent赋值
        private bool getFileContent(string fileaddress)
        {
            string s;
            // The encoding name comes from dbAcc for each file. Writing back with the same name
            // keeps the characters intact. A file that is missing or cannot be read gives false.
            try
            {
                StreamReader sr = new StreamReader(fileaddress, Encoding.GetEncoding(myEncording));
                s = sr.ReadToEnd();
                sr.Close();
            }
            catch
            {
                return false;
            }
            this.txtContent = s;
            return true;
        }

        //保存更新后的内容
        private void setFileContent(string fileaddress)
        {
            // The file is overwritten. finishUpdate runs only after the write and Close succeed;
            // an exception from the writer leaves procUpdate before finishUpdate is called.
            StreamWriter sr = new StreamWriter(fileaddress, false, Encoding.GetEncoding(myEncording));
            sr.Write(this.updatedContent);
            sr.Close();
            dbAcc.finishUpdate(sourceUrl);
        }

        //获取下个处理的绝对路径的url
        private bool getNextTargUrlInfo()
        {
            // An empty list ends the span walk for the current file.
            if (this.targUrlList.Count == 0)
                return false;

            // A linear scan picks the span with the smallest startpoint, and ties keep the earlier
            // index. For spans starting at 40, 12 and 25, they are taken in the order 12, 25, 40,
            // one per call.
            int getIndex = 0;
            if (this.targUrlList.Count > 1)
            {
                for (int i = 1; i < this.targUrlList.Count; i++)
                {
                    if (this.targUrlList[i].startpoint < this.targUrlList[getIndex].startpoint)
                        getIndex = i;
                }
            }
            this.startpoint = this.targUrlList[getIndex].startpoint;
            this.endpoint = this.targUrlList[getIndex].endpoint;
            this.targUrl = this.targUrlList[getIndex].url;
            this.targUrlList.RemoveAt(getIndex);

            // A span starting before stelepoint overlaps text already replaced, so it is dropped
            // and the next one is tried. Example: after a span at 10..30, a span starting at 20 is
            // skipped.
            if (this.startpoint < this.stelepoint)
            {
                if (getNextTargUrlInfo())
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        //构造相对路径
        private string getCorrectUrl()
        {
            string oldUrl = this.txtContent.Substring(this.startpoint, this.endpoint - this.startpoint + 1);

            //提取书签
            string bookmark;
            // The bookmark keeps everything from the first '#', including it: "x/p.htm#top" gives
            // "#top".
            if (oldUrl.Contains("#"))
                bookmark = oldUrl.Substring(oldUrl.IndexOf("#"));
            else
                bookmark = "";

            // Both are directory paths whose segments end in backslashes. Leading segments that
            // match case-insensitively are removed. Example: source "s\a\b\" and target "s\c\"
            // reduce to "a\b\" and "c\".
            string partPath1 = this.sourcePath;
            string partPath2 = this.targPath;
            while (partPath1.Contains("\\") && partPath2.Contains("\\"))
            {
                string str1 = partPath1.Substring(0, partPath1.IndexOf("\\"));
                string str2 = partPath2.Substring(0, partPath2.IndexOf("\\"));
                if (!str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    break;
                else
                {
                    partPath1 = partPath1.Substring(partPath1.IndexOf("\\") + 1);
                    partPath2 = partPath2.Substring(partPath2.IndexOf("\\") + 1);
                }
            }

            string partNav = "";
            // Each segment left in the source climbs one level. In the example, "a\b\" gives
            // "../../", and with "c/" added this becomes "../../c/" plus the file name. Two
            // identical paths give just the file name.
            while (partPath1.Contains("\\"))
            {
                partNav = partNav + "../";
                partPath1 = partPath1.Substring(partPath1.IndexOf("\\") + 1);
            }
            partNav = partNav + partPath2.Replace("\\", "/");

            return partNav + this.targFileName + bookmark;
        }
        
        public void procUpdate()
        {
            while (true)
            {
                initArg();
                //取得待更新文件
                bool IsUpdating = dbAcc.getNextUpdateFile(ref sourceUrl, ref targUrlList);
                // The outer loop ends only when dbAcc reports no further file to update.
                if (!IsUpdating)
                    break;
                // An invalid source is flagged and skipped without being read or written.
                if (!dbAcc.IsValidSource(sourceUrl))
                {
                    dbAcc.setInvalidDownFile(sourceUrl);
                    continue;
                }

                //取得sourceUrl的本地存储路径并读取其中内容
                 if (dbAcc.getFileInfo(sourceUrl, ref sourcePath, ref sourceFileName))
                {
                    // 获取文件编码
                    myEncording = dbAcc.getMyEncording(sourceUrl);

                    //读取文件
                    if (!getFileContent(cwsConfig.rootNav + this.sourcePath + this.sourceFileName))
                        continue;

                    // A target without a local path keeps its text; it is copied later because
                    // stelepoint does not move.
                    while (getNextTargUrlInfo())
                    {
                        //取得targUrl的本地存储路径
                        if (dbAcc.getFileInfo(this.targUrl, ref targPath, ref targFileName))
                        {
                            //拼出待更新的url
                            try
                            {
                                // Copies the untouched text up to this URL, then the relative
                                // form, and advances past the URL. Both are built before
                                // updatedContent changes, so if either throws nothing is added,
                                // stelepoint stays put, and that text is copied once by a later
                                // step or the tail append.
                                this.updatedContent = this.updatedContent + this.txtContent.Substring(this.stelepoint, this.startpoint - this.stelepoint)
                                    + getCorrectUrl();
                                this.stelepoint = this.endpoint + 1;
                            }
                            catch { }
                        }
                    }

                    // Appends the text after the last replaced span. If no span was replaced,
                    // stelepoint is still 0 and the whole file is copied unchanged.
                    this.updatedContent = this.updatedContent + txtContent.Substring(this.stelepoint);

                    // 将文本中出现的<base xxx>这种指向本地tmp文件夹的base标签删除掉，否则浏览器无法显示下级文件
                    Regex regexBase = new Regex(@"<base[^<>]*>", RegexOptions.IgnoreCase);
                    // 查询<base...>
                    for (Match m = regexBase.Match(updatedContent); m.Success; m = m.NextMatch())
                    {
                        // The matches come from the string before any removal, so m.Index can be
                        // out of date. The same text is looked up again in the current string.
                        int getIndex = updatedContent.IndexOf(m.Value, StringComparison.OrdinalIgnoreCase);
                        int endIndex = getIndex + m.Value.Length - 1;
                        updatedContent = updatedContent.Substring(0, getIndex) + updatedContent.Substring(endIndex + 1);
                    }
                    // The file is written back even when no span or base tag changed.
                    setFileContent(cwsConfig.rootNav + this.sourcePath + this.sourceFileName);
                }
            }
        }
    }

    /// <summary>
    /// One link occurrence: the URL and its inclusive start and end offsets in the source file's
    /// text.
    /// </summary>
    class UrlClass
    {
        public string url;
        public int startpoint;
        public int endpoint;
        public UrlClass(string Url, int SPoint, int EPoint)
        {
            this.url = Url;
            this.startpoint = SPoint;
            this.endpoint = EPoint;
        }
    }
}
