/*
 * Holds the downloader's settings, counters and status codes as static fields, which the download
 * form, the parser threads and the update threads all read and write. getdbName copies a template
 * database beside the executable once per run and caches its path in dbName. The stop checks (file
 * count, file size, path depth) and the URL helpers all measure against rootURL, which setRootUrl
 * derives from an address together with domainName. saveProjXML and loadProjXML write and read the
 * same elements under CopyWebStation/Configuration. The progress and info methods forward the
 * counters to the form held in frm_DownLoad.
 */
using System;
using System.Windows.Forms;
using  Microsoft.VisualBasic.FileIO;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Data.OleDb;

namespace CWS
{
    public static class cwsConfig
    {
        #region 系统参数
        /// <summary>
        /// cwsAllUrlCount and cwsFinishUrlCount feed the URL progress bar, and
        /// continueDown_fileCount compares the finished count with fileCount.
        /// </summary>
        public static int cwsAllUrlCount = 0;
        public static int cwsFinishUrlCount = 0;
        /// <summary>
        /// cwsAllFileCount and cwsLeftFileCount feed the update progress bar, which shows done as
        /// total minus left: 10 total with 4 left shows 6 done.
        /// </summary>
        public static int cwsAllFileCount = 0;
        public static int cwsLeftFileCount = 0;
        /// <summary>
        /// Set by the download form when it loads. Every progress and info method calls through it,
        /// so calling one while it is still null throws.
        /// </summary>
        public static frmDownLoad frm_DownLoad;
        #endregion

        #region URL与文件状态值  数据库中保存的状态
        /// <summary>
        /// Database status values for URLs, taken as ints from urlStatus so they can be compared
        /// with the stored column values.
        /// </summary>
        public const int URL_IS_NOT_PARSER = (int)urlStatus.wait;    //等待解析
        public const int URL_IS_PARSER = (int)urlStatus.start;    //正在解析
        public const int URL_IS_FINISH = (int)urlStatus.end;    //已下载
        public const int URL_IS_IGNORE = (int)urlStatus.fail;    //失败次数过多，放弃
        public const int URL_IS_OUT_PATH = (int)urlStatus.invalid_pathdeap;    //超过目录深度
        public const int URL_IS_OUT_SIZE = (int)urlStatus.invalid_filesize;    //超过文件大小

        /// <summary>
        /// The same for downloaded files, taken from fileStatus.
        /// </summary>
        public const int NOT_UPDATED = (int)fileStatus.wait;    //等待更新
        public const int UPDATING = (int)fileStatus.start;    //正在更新
        public const int UPDATED = (int)fileStatus.end;    //已更新
        public const int FAILED_UPDATE = (int)fileStatus.fail;    //更新失败
        public const int INVALID_FILE = (int)fileStatus.invalid_downfail;    //文件未下载，无法更新
        #endregion

        #region 运行参数配置

        public static int failureLimit = 3;    //下载失败的最大次数
        /// <summary>
        /// The constructor arguments are hours, minutes and seconds, so this is one minute. The
        /// project file saves it as a tick count.
        /// </summary>
        public static TimeSpan waitTime = new TimeSpan(0,1,0);  //解析线程最大等待时间，异常处理与重新初始化数组。

        public static String rootURL = "";   //下载URL限制路径  addr+path
        public static String startURL = "http://www.baidu.com/" ;  // 起始Url
        public static String rootNav = "c:\\cwsFiles\\";    //本地根路径，文件都将下载至此路径
        public static String domainName = "";   //域名或IP

        /// <summary>
        /// Shared run state. The crawl and update loops keep going only while it is run, and the
        /// form sets it to pause or end.
        /// </summary>
        public static cwsRunState runState = cwsRunState.ready;
    
        /// <summary>
        /// Read only when the thread arrays are built, so a new value takes effect when
        /// reInitThreadArray next runs.
        /// </summary>
        public static int threadNum = 20;   //解析线程数
        public static int fileupdateThreadNum = 3;  //文件更新线程
        public static TimeSpan updateTime = new TimeSpan(0, 1, 0);   //文件更新线程最大等待时间，异常处理与重新初始化数组。
        public static int updateFailureLimit = 2;   //文件更新下载失败的最大次数
                
        /// <summary>
        /// webDownK 供选用的下载级别。
        /// </summary>
        public static webDownK  downKind = webDownK.urlPahtDown;

        #region 下载停止条件

        /// <summary>
        /// A value of -1 in any of these three limits turns off the matching check.
        /// </summary>
        public static int fileCount = -1;   //下载文件数限制数 
        public static int pathDeap = -1;    //向下解析页面路径层次限制
        public static int fileSize = -1;    //允许下载的文件大小限制  M
        #endregion

        #region 项目文件

        public static bool autoSaveProj = true;     //保存项目文件开关  采用改变状态即保存方式。
        public static string strProjFile = "";     //工程文件路径
        /// <summary>
        /// Empty until getdbName creates this run's database copy. The empty value is what makes
        /// getdbName create the copy.
        /// </summary>
        public static string dbName = "";       //正在使用的数据库文件名
        #endregion

        #endregion


        #region 方法

        /// <summary>
        /// 读取配置信息 数据库文件名
        /// </summary>
        public static String getdbName()
        {
            //每次运行情景建立新数据库。

            if (dbName.Equals(""))
            {
                // The template #db.mdb is looked for in the folder of the running executable, and
                // the copy is placed beside it.
                string fDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The current time in the name gives each run its own database copy. Spaces,
                // colons and the date separator '/' are removed, because colons are invalid in
                // Windows file names and '/' would make the name a path into missing folders.
                string fName = "#cws" + DateTime.Now.ToString() + ".mdb";

                fName = fName.Replace(" ", "");
                fName = fName.Replace(":", "");
                fName = fName.Replace("/", "");

                try
                {
                    // The overwrite flag is true, so a file with the same generated name is
                    // replaced rather than causing a failure.
                    FileSystem.CopyFile(fDir  + "\\#db.mdb", fDir + "\\" + fName, true);
                    // Set only after the copy exists; a failed copy leaves dbName empty.
                    dbName = fDir + "\\" + fName;
                   }
                catch
                {
                    // Application.Exit only asks the message loop to end and then returns, so this
                    // method still returns the empty dbName to its caller.
                    MessageBox.Show("文件复制失败");
                    Application.Exit();
                }
        
            }
            
            return dbName;
        }

    #region  进度条与信息label 更新

        /// <summary>
        /// 更新显示 url进度
        /// </summary>
        public static void reflushProgressBarUrl()
        {
            // The form handles marshalling onto the UI thread, so this can be called from worker
            // threads.
            frm_DownLoad.reflushURLProgress(cwsAllUrlCount, cwsFinishUrlCount);
        }
        /// <summary>
        /// 更新显示 url进度消息 
        /// </summary>
        public static void setUrlInfo(String msg)
        {
            frm_DownLoad.setUrlInfo(msg);
        }

        /// <summary>
        /// 更新显示 更新进度
        /// </summary>
        public static void reflushProgressBarFile()
        {
            frm_DownLoad.reflushFileProgress(cwsAllFileCount, cwsAllFileCount - cwsLeftFileCount);
        }
        /// <summary>
        /// 更新显示 更新进度消息 
        /// </summary>
        public static void setFileInfo(String msg)
        {
            frm_DownLoad.setFileInfo(msg);
        }

        #endregion

     #region 下载停止条件检测

        /// <summary>
        /// 继续下载条件检测
        /// </summary>
        public static Boolean continueDown_fileCount()
        {
            // The crawl stops once finished URLs reach the limit: with fileCount 100, the 100th
            // finished URL makes this return false.
            if (fileCount == -1) return true;
            if (cwsFinishUrlCount >= fileCount) return false;
 
            return true;
        }

        /// <summary>
        /// 在保存文件之前检测文件大小是否允许。
        /// </summary>
        /// <param name="s">待检测文件大小 必须以byte为单位表示</param>
        public static bool fileSize_OK(int s)
        {
            if (fileSize == -1) return true;
            // fileSize is in megabytes, while s is in bytes. A limit of 2 allows up to 2,097,152
            // bytes. The multiplication is done in long, so limits of 2048 MB or more do not overflow.
            if (s > (long)fileSize * 1024 * 1024) return false;
            return true;
        }

        /// <summary>
        /// 限制路径页面路径层次检测。
        /// </summary>
        /// <param name="httpUrl">Http开头的路径</param>
        /// <returns>深度是否符合需求。</returns>
        public static bool pathDeap_OK(String httpUrl)
        {
            // With the limit off, every URL passes without being examined.
            if (pathDeap == -1) return true;

            int p;
            // The search is case-insensitive and finds rootURL anywhere in the address. A URL that
            // does not contain it is not depth-limited and passes at the end.
            p = httpUrl.IndexOf(rootURL,StringComparison.OrdinalIgnoreCase);             
            if (p >= 0)
            {
                // The remainder is everything after the first rootURL.Length characters, which is
                // the path below the root when the URL starts with rootURL.
                String tt = httpUrl.Substring(rootURL.Length );

                int deap=0;
                int pt= tt.IndexOf("/");
                while (pt >= 0)
                {
                    deap++;
                    tt = tt.Substring(pt + 1 );
                    pt = tt.IndexOf("/");
                }

                // A depth equal to the limit passes: with pathDeap 2 the example above is allowed,
                // and one more folder level is refused.
                if (deap > pathDeap) return false;
                return true;
            }
            return true; 
        }

        #endregion

        #region  项目文件

        /// <summary>
        /// 更改已知项目文件
        /// </summary>
        public static bool setProjFile(String fileName)
        {
            Boolean rt = false;
            try
            {
                FileInfo fi = new FileInfo(fileName);
                // The extension is compared case-sensitively, with its dot, so only names ending
                // exactly in .cws2007 are kept. An invalid path makes FileInfo throw, the empty
                // catch swallows it, and false is returned.
                if (".cws2007".Equals(fi.Extension))
                {
                    strProjFile = fileName;                
                    rt = true;
                }
            }
            catch { }
         return rt;
        }

        /// <summary>
        /// 保存工程文件  主程序可以调用  //采用变更状态即自动保存，防止程序崩溃后没有安全保存项目文件。
        /// </summary>
        public static Boolean saveProjXML()
        {
            // Any exception, including one from an empty or unwritable strProjFile, is swallowed,
            // and the method returns false.
            Boolean rt = false;
            
            try
            {
                //copyWebStation/Configuration
                XmlTextWriter xw = new XmlTextWriter(strProjFile, null);
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                // These element names must match the XPath paths that loadProjXML selects. A
                // renamed element makes later loads fail.
                xw.WriteStartElement("CopyWebStation");
                xw.WriteAttributeString("version", "cws2007");
                xw.WriteAttributeString("right", "all,free");
                xw.WriteAttributeString("author", "author@mail.example");
                xw.WriteStartElement("Configuration");

                xw.WriteElementString("rootNav", rootNav);
                xw.WriteElementString("rootURL", rootURL);
                xw.WriteElementString("startURL", startURL);
                xw.WriteElementString("domainName", domainName);

                // downKind is written as its enum name. On load, domainDown is recognised and any
                // other text becomes urlPahtDown.
                xw.WriteElementString("downKind", downKind.ToString());
                // TimeSpans are stored as tick counts, and loadProjXML rebuilds them with new
                // TimeSpan(long).
                xw.WriteElementString("waitTime", waitTime.Ticks.ToString());
                xw.WriteElementString("failureLimit", failureLimit.ToString());
                xw.WriteElementString("threadNum", threadNum.ToString());
                xw.WriteElementString("fileupdateThreadNum", fileupdateThreadNum.ToString());
                xw.WriteElementString("updateTime", updateTime.Ticks.ToString());
                xw.WriteElementString("updateFailureLimit", updateFailureLimit.ToString());

                // Booleans are written as True or False, which Convert.ToBoolean reads back.
                xw.WriteElementString("autoSaveProj", autoSaveProj.ToString());
                xw.WriteElementString("strProjFile", strProjFile);
                xw.WriteElementString("fileCount", fileCount.ToString());
                xw.WriteElementString("pathDeap",pathDeap.ToString());
                xw.WriteElementString("fileSize", fileSize.ToString());
                xw.WriteElementString("dbName", dbName);

                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.WriteEndDocument();
                xw.Flush();
                xw.Close();
                
                rt = true;
            }catch{}

          return rt;
        }


        /// <summary>
        /// 从xml文件中读取配置信息
        /// </summary>
        public static Boolean loadProjXML(String xmlPath)
        {
            // Returns true only when every value was found and parsed.
            Boolean rt = false;
            
            try
            {
                XmlDocument xd = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the
                // project file refers to.
                xd.XmlResolver = null;
                xd.Load(xmlPath);
                XmlNode xnode;

                // Values are read into locals, several of which shadow the static fields. The
                // statics therefore change only after every node has been parsed. A missing node
                // or a bad number throws, and the catch returns false with the old configuration
                // left as it was.
                int  failure = 0;   //下载失败的最大次数
                TimeSpan time=new TimeSpan(0,0,0);  //解析线程最大等待时间，异常处理与重新初始化数组。
                String rootURL;   //下载URL限制路径  addr+path
                String startURL ;  // 起始Url
                String rootNav;    //本地根路径，文件都将下载至此路径
                String domainName;   //域名或IP            
                int threadNum;   //解析线程数
                int fileupdateThreadNum;  //文件更新线程数
                TimeSpan updateTime;   //文件更新线程最大等待时间，异常处理与重新初始化数组。
                int updateFailureLimit;   //文件更新下载失败的最大次数          
                webDownK  dc = webDownK.urlPahtDown; //下载级别             
                int fileCount;   //下载文件数限制数 
                int pathDeap;    //向下解析页面路径层次限制
                int fileSize;    //允许下载的文件大小限制  M
                bool autoSaveProj;     //保存项目文件开关  采用改变状态即保存方式。
                String strProjFile;     //工程文件路径
                string dbName ;       //正在使用的数据库文件名

                // SelectSingleNode returns null for a missing element, so reading InnerText then
                // throws and the whole load fails.
                xnode = xd.SelectSingleNode("CopyWebStation/Configuration/rootNav");              
                rootNav = xnode.InnerText;

                xnode = xd.SelectSingleNode("CopyWebStation/Configuration/rootURL");
                rootURL = xnode.InnerText;

                xnode = xd.SelectSingleNode("CopyWebStation/Configuration/startURL");
                startURL = xnode.InnerText;

                xnode = xd.SelectSingleNode("CopyWebStation/Configuration/domainName");
                domainName = xnode.InnerText;

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/downKind");

               // Only an exact, case-sensitive match of the name domainDown selects domain-wide
               // download.
               if ( webDownK.domainDown.ToString().Equals( xnode.InnerText ))
               {
                   dc =  webDownK.domainDown;
               }else
               {
                   dc =  webDownK.urlPahtDown;
               }
 
               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/waitTime");
               time = new TimeSpan(Convert.ToInt64(xnode.InnerText));

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/failureLimit");
               failure= Convert.ToInt32(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/threadNum");
               threadNum = Convert.ToInt32(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/fileupdateThreadNum");
               fileupdateThreadNum = Convert.ToInt32(xnode.InnerText);
                
               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/updateTime");
               updateTime = new TimeSpan(Convert.ToInt64(xnode.InnerText));

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/updateFailureLimit");
               updateFailureLimit = Convert.ToInt32(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/autoSaveProj");
               autoSaveProj = Convert.ToBoolean(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/strProjFile");
               strProjFile = xnode.InnerText;

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/fileCount");
               fileCount = Convert.ToInt32(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/pathDeap");
               pathDeap = Convert.ToInt32(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/fileSize");
               fileSize = Convert.ToInt32(xnode.InnerText);

               xnode = xd.SelectSingleNode("CopyWebStation/Configuration/dbName");
               dbName = xnode.InnerText;


               // This point is reached only after all parsing has succeeded. Fields whose names
               // clash with locals need the cwsConfig prefix to reach the statics.
               failureLimit=failure ;  //下载失败的最大次数
               waitTime=time ;  //解析线程最大等待时间，异常处理与重新初始化数组。
               cwsConfig.rootURL=rootURL ;   //下载URL限制路径  addr+path
               cwsConfig.startURL=startURL ;  // 起始Url
               cwsConfig.rootNav=rootNav ;    //本地根路径，文件都将下载至此路径
               cwsConfig.domainName=domainName ;   //域名或IP            
               cwsConfig.threadNum =threadNum ;   //解析线程数
               cwsConfig.fileupdateThreadNum=fileupdateThreadNum;  //文件更新线程数
               cwsConfig.updateTime=updateTime ;   //文件更新线程最大等待时间，异常处理与重新初始化数组。
               cwsConfig.updateFailureLimit=updateFailureLimit;   //文件更新下载失败的最大次数          
               cwsConfig.downKind=dc ; //下载级别             
               cwsConfig.fileCount=fileCount;   //下载文件数限制数 
               cwsConfig.pathDeap=pathDeap;    //向下解析页面路径层次限制
               cwsConfig.fileSize=fileSize;    //允许下载的文件大小限制  M
               cwsConfig.autoSaveProj=autoSaveProj;     //保存项目文件开关  采用改变状态即保存方式。
               cwsConfig.strProjFile=strProjFile;     //工程文件路径
               cwsConfig.dbName=dbName;       //正在使用的数据库文件名

              rt = true;
            }catch{}

          return rt;
        }

        #endregion
 
    #region URL Nav 相关

        /// <summary>
        /// 设置限制下载URL根路径   http://www.baidu.com/x1/ or http://www.baidu.com/
        /// </summary>
        public static bool setRootUrl(String url)
        {
            if (!url.StartsWith("http://",StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("无效URL!");
                return false; 
            }

            // Backslashes are turned into slashes first, so that the slash searches below also see
            // them.
            url = url.Replace("\\", "/");
            if (url.LastIndexOf("/") > ("http://".Length))
            {
                cwsConfig.rootURL = url.Substring(0, url.LastIndexOf("/"));
            }else{
                cwsConfig.rootURL = url;
            }
           
            while (cwsConfig.rootURL.EndsWith("/"))
            {
                cwsConfig.rootURL = cwsConfig.rootURL.Substring(0, cwsConfig.rootURL.Length - 1);            
            }

            if (cwsConfig.rootURL.IndexOf("/", "http://".Length) > 0) 
            {
                cwsConfig.domainName = rootURL.Substring(0, rootURL.IndexOf("/",  "http://".Length));
            }else{
                cwsConfig.domainName = cwsConfig.rootURL;
            }

            // For domain-wide download the root widens to the host, so any path on it passes
            // IsValidURL.
            if (cwsConfig.downKind == webDownK.domainDown) cwsConfig.rootURL = cwsConfig.domainName;

           return true;
        }

        /// <summary>
        /// 设置磁盘保存路径，进行有效性检查。
        /// </summary>
        public static bool setRootNav(String nav)
        {
            // A trailing backslash is ensured, so file paths can be appended to rootNav directly.
            // rootNav is set before validation, so it keeps the new value even when false is
            // returned.
            if (!nav.EndsWith("\\")) nav += "\\";
            cwsConfig.rootNav = nav;

            // A path without ':' has no drive letter and is refused.
            if (!rootNav.Contains(":")){
               MessageBox.Show("无效目录");
                return false;
            }

            DirectoryInfo di = new DirectoryInfo(rootNav);
            if (!di.Exists)
            {
                // If the user declines, false is returned and nothing is created.
                DialogResult dr = MessageBox.Show("目录不存在，是否创建", "磁盘目录信息", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    di.Create();
                    return true; //改为新目录
                }
                else return false;

            }else{
                // FullName is the normalised absolute form of the path. If it differs from the
                // input, the user is told and the normalised form is stored.
                if (!di.FullName.Equals(nav))
                {
                    MessageBox.Show("本地保存路径将被设置为：" + di.FullName);
                    cwsConfig.rootNav = di.FullName; //若不带\，则返回带\目录路径
                }
           }
            return true;
        }

        /// <summary>
        /// 按URL计算下载文件相对路径
        /// </summary>
        /// <param name="url">http://addr/nav1/nav2/file.htm</param>
        /// <returns>相对地址  \nav1\nav2\  也就是没有rootURL的Url路径， 都没有前后\</returns>
        public static string getNavPath(string url)
        {
           // The first rootURL.Length characters are cut off, so the URL must start with rootURL
           // and be at least that long, or Substring throws.
           url= url.Replace("\\", "/");
           url = url.Substring(rootURL.Length);

            String tt = "";
            if( url.Contains("/"))
            {
                tt = url.Substring(url.IndexOf("/"), url.LastIndexOf("/") - url.IndexOf("/") + 1);
                tt = tt.Replace( "/","\\");
             
                while (tt.StartsWith("\\")) tt = tt.Substring(1);           
            }
             // A remainder with no '/' returns an empty string, which means the file sits directly
             // under the root.
             return tt;
        }


        /// <summary>
        /// 检查URL是否符合要求， 是否包含限制的目录。
        /// </summary>
        public static bool IsValidURL(string url)
        {
            // A case-insensitive prefix test against the current root. After setRootUrl with
            // domain-wide download, the root is the domain.
            if (url.StartsWith(rootURL, StringComparison.OrdinalIgnoreCase)) return true; 
            return false;
        }

        #endregion
    #endregion
    }
}
