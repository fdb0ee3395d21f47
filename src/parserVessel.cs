/*
 * Drives a whole download from one controlling thread in two phases. First it keeps a fixed-size
 * array of parser threads filled while the database still has unfinished URLs. Then it starts the
 * file update threads and waits until every file is updated. Both loops poll the database through
 * dbAcc and stop as soon as cwsConfig.runState is no longer run. The array sizes come from
 * cwsConfig's thread counts when the arrays are built, so reInitThreadArray must follow any change
 * to those counts. The form also calls killParserThread when pausing.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// parserVessel 类用于启动控制所有解析数据库线程
    /// </summary>
    class parserVessel
    {
        // threadArray 线程数组
        public Thread[] parserArray;
        public Thread[] updatefileArray;//文件下载线程
        
        /// <summary>
        /// Sizes both arrays from the thread counts as they stand when the object is constructed.
        /// </summary>
        public parserVessel()
        {
            parserArray = new Thread[cwsConfig.threadNum];
            updatefileArray = new Thread[cwsConfig.fileupdateThreadNum];

        }
        /// <summary>
        /// 重新生成线程池  parserArray or updatefileArray
        /// </summary>
        /// <param name="sk">包含想重新生成的数组名称</param>
        public void reInitThreadArray(String sk)
        {
            // sk is matched by substring, so one string that names both arrays rebuilds both. A
            // rebuilt array starts empty and no longer tracks threads started before.
            if (sk.Contains("parserArray"))
            {
                parserArray = new Thread[cwsConfig.threadNum];
            }
            if (sk.Contains("updatefileArray"))
            {
                updatefileArray = new Thread[cwsConfig.fileupdateThreadNum];
            }
        }
        public void threadProc()
        {
            {
                // The state is set to run here, because both loops below test for it.
                cwsConfig.runState = cwsRunState.run;           
                cwsConfig.cwsAllUrlCount = dbAcc.getAllCount();
                cwsConfig.cwsFinishUrlCount = dbAcc.getFinishCount();
                cwsConfig.setUrlInfo("开始下载");
                cwsConfig.reflushProgressBarUrl();

                // The crawl phase ends on pause or end, on reaching the file-count limit, or when
                // the database reports that all URLs are finished.
                while (cwsConfig.runState== cwsRunState.run && cwsConfig.continueDown_fileCount() && dbAcc.IsAllURLFinish()==false)
                {
                    int runCount = getRunningThreadCount();
                    // A parser is started when none is running, even if getLeftCount is 0, or when
                    // a slot is free and URLs are left. Only one thread is added per pass.
                    if (runCount == 0 || ((runCount < parserArray.Length)&&(dbAcc.getLeftCount() > 0)))
                    {                  
                        newThreadbyID(getIdelThreadIdx());
                        // After starting a parser the loop waits 10 seconds; when nothing is
                        // started it waits 20.
                        Thread.Sleep(new TimeSpan(0, 0, 10));//10秒后再次检测解析进程是否已全部完成
                    }else
                    {
                        Thread.Sleep(new TimeSpan(0, 0, 20));
                    }
                    
                    // Runs on every pass, so URLs stuck in processing past their timeout are reset
                    // on each cycle.
                    dbAcc.resetTimeoutUrl();//设置处理中超时的需要处理的URL
                }
                cwsConfig.setUrlInfo("等待所有分析进程结束");
                // Any parser threads still running are aborted before the update phase starts.
                killParserThread();
                cwsConfig.setUrlInfo("下载结束，总文件数 " + cwsConfig.cwsAllUrlCount + ", 已下载"+ cwsConfig.cwsFinishUrlCount);

                cwsConfig.cwsAllFileCount = dbAcc.getAllUpdateFile();
                cwsConfig.cwsLeftFileCount = dbAcc.getLeftUpdateFile();
                cwsConfig.setFileInfo("开始更新下载文件");
                cwsConfig.reflushProgressBarFile();

                // Uses updatefileArray as currently sized, so its length sets how many update
                // threads start.
                initUpdateThread();
                
                while (cwsConfig.runState== cwsRunState.run && dbAcc.IsAllFilesUpdated()==false )
                {
                    dbAcc.resetTimeOutFileUpdate();//重置超时文件更新线程
                    // Only slot 0 is replaced when its thread has died, so at least one updater
                    // keeps running.
                    checkUpdateThread0();//也可能线程0死了。 保持一个线程库存。
                    Thread.Sleep(new TimeSpan(0, 0, 10));//暂定每10秒检测一次。
                }
                cwsConfig.setFileInfo("文件更新结束");
                // The message box blocks this thread until the user closes it.
                MessageBox.Show("下载结束!");
            }
        }

        #region 文件更新线程控制

        /// <summary>
        /// 初始化文件更新线程组
        /// </summary>
        private void initUpdateThread()
        {
            for (int i = 0; i < updatefileArray.Length; i++)
            {
                updateFiles uf = new updateFiles();
                updatefileArray[i] = new Thread(uf.procUpdate);
                updatefileArray[i].Name = "updatefileThread__" + i.ToString();
                updatefileArray[i].IsBackground = true;
                updatefileArray[i].Start();
            }
        }

        private void checkUpdateThread0()
        {
            // A null slot or a finished thread both count as dead.
            if (updatefileArray[0] == null || (updatefileArray[0].IsAlive == false))
            {
                updateFiles uf = new updateFiles();
                updatefileArray[0] = new Thread(uf.procUpdate);
                updatefileArray[0].Name = "updatefileThread__0";
                updatefileArray[0].IsBackground = true;
                updatefileArray[0].Start();
            }
        }
        #endregion

        #region   解析线程控制

        public void killParserThread()
        {

            for (int i = 0; i < parserArray.Length; i++)
            {
                if (parserArray[i] != null && parserArray[i].IsAlive)
                {
                    // Abort raises ThreadAbortException inside the target thread, and null slots
                    // are skipped.
                    parserArray[i].Abort();
                }
            }            
        }
        /// <summary>
        /// 查询处于活动状态的线程数
        /// </summary>
        private int getRunningThreadCount()
        {
            int count = 0;
            for (int i = 0; i < parserArray.Length; i++)
            {
                if (parserArray[i] != null && parserArray[i].IsAlive)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// 取数组中的空闲线程索引
        /// </summary>
        private int getIdelThreadIdx()
        {
            int threadIdx;
            for (threadIdx = 0; threadIdx < parserArray.Length; threadIdx++)
            {
                // A slot is free when it is null or its thread has finished. The first free slot
                // wins.
                if (parserArray[threadIdx] == null || (!parserArray[threadIdx].IsAlive))
                {
                    break;
                }
            }
            // If every slot is busy, this returns parserArray.Length, which newThreadbyID rejects.
            return threadIdx;
        }
        /// <summary>
        /// 在指定线程数处创建线程运行解析函数
        /// </summary>
        private void newThreadbyID(int threadIdx)
        {
            // An index out of range, such as Length when every slot is busy, starts nothing.
            if (threadIdx < 0 || threadIdx >= parserArray.Length)
                return;
            
            // The parser is given the thread that creates it, which is the controlling thread
            // running threadProc.
            parserHtml aParser = new parserHtml(Thread.CurrentThread);
            parserArray[threadIdx] =
                new Thread(aParser.threadProc);

            parserArray[threadIdx].Name = "parserThread__" + threadIdx.ToString();
            parserArray[threadIdx].IsBackground = true;
            parserArray[threadIdx].Start();
        }

        #endregion
    }
}
