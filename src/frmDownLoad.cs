using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace CWS
{
    public partial class frmDownLoad : Form
    {
        frmRunArgs frm_runArgs = new frmRunArgs();
        frmSaveProj frm_SaveProj = new frmSaveProj();
        frmRunning frm_Running = new frmRunning();
        Point panelPoint;
        Size panelSize;
        parserVessel myParserVessel;
        Thread pV;

        public frmDownLoad()
        {
            InitializeComponent();
            
            myParserVessel = new parserVessel();
            // Building the crawl thread here but starting it only in Load ensures
            // cwsConfig.frm_DownLoad is set and the start URL is queued before threadProc reads
            // them.
            pV = new Thread(myParserVessel.threadProc);
            pV.Name = "pool_parserThreads";
            // Background threads end with the program when the form is closed.
            pV.IsBackground = true;
        }

        private void btnPauseContinue_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the run state: "暂停" is shown while running, so
            // clicking it pauses; any other caption resumes.
            if (btnPauseContinue.Text.Equals("暂停"))
            {
                setstatus_Run_Pause(true);
            }
            else
            {
                setstatus_Run_Pause(false);
            }
            
        }

        private void btnRunArgs_Click(object sender, EventArgs e)
        {
            // The option, project and log forms all reuse mainPanel; panelPoint and panelSize come
            // from Load, so these buttons only place panes correctly after Load has run.
            frm_runArgs.reloadPane(ref mainPanel, panelPoint,panelSize);
        }


        private void btnLoadProj_Click(object sender, EventArgs e)
        {
            frm_SaveProj.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        private void btnRunLog_Click(object sender, EventArgs e)
        {
            frm_Running.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        private void frmDownLoad_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Setting runState to end before exiting lets the crawl and update loops, which test
            // for run, stop at their next check. A crawl thread suspended by pause is resumed, so
            // it reaches that check too and does not hold the process open.
            cwsConfig.runState = cwsRunState.end;
            if ((pV.ThreadState & ThreadState.Suspended) != 0) pV.Resume();
            Application.Exit();
        }

        private void frmDownLoad_Load(object sender, EventArgs e)
        {
            panelPoint = new Point(0, 0);
            panelSize = mainPanel.Size;

            frm_Running.reloadPane(ref mainPanel, panelPoint, panelSize);
            cwsConfig.frm_DownLoad = this;
            // The start URL is queued before the crawl thread starts; otherwise threadProc would
            // find every URL finished and end at once.
            dbAcc.addNew(cwsConfig.startURL, "");

            // The thread counts may have been set after this form was built (run parameters or a
            // loaded project), so the arrays are rebuilt from the current settings.
            myParserVessel.reInitThreadArray("parserArray,updatefileArray");
            pV.Start();
        }


        public void setUrlInfo(string msg)
        {
            try
            {
                myInvokerLable ml = new myInvokerLable(setLblUrl);
                // BeginInvoke queues the update on the UI thread without blocking the worker; an
                // exception, such as when the window handle is gone during shutdown, is dropped so
                // the worker keeps running.
                this.BeginInvoke(ml, msg);

            }
            catch (Exception) { }
        }
        public void setLblUrl(string msg)
        {
            Label lbl=frm_Running.lblURLInfo;
            lbl.Text = msg;
            lbl.Update();
        }
        public void reflushURLProgress(int maxVal,int nowVal)
        {
            try
            {
                // ProgressBar.Value may not exceed Maximum, so a finished count that runs past the
                // total is capped to the total.
                if (nowVal > maxVal) nowVal = maxVal;
                myInvokerPrgBar mpb = new myInvokerPrgBar(setURLProgress);
                // The delegate runs later on the UI thread, so the capped value is passed as an
                // argument rather than read again from shared counters.
                this.BeginInvoke(mpb, maxVal, nowVal);
            }
            catch (Exception) { }
        }
        public void setURLProgress(int maxVal, int nowVal)
        {
            ProgressBar pb=frm_Running.prgBarUrl;
            Label lbl = frm_Running.lblURLInfo;

            // Maximum is set before Value so the new value is checked against the new range. For
            // example, with a total of 120 and 45 done, the label shows 75 remaining.
            pb.Maximum = maxVal;
            pb.Value = nowVal;
            pb.Update();
            lbl.Text = "下载进度：总数 " + maxVal + ", 已完成 " + nowVal + ", 剩余 "
                + (maxVal - nowVal);
            lbl.Update();
        }


        public void setFileInfo(string msg)
        {
            try
            {
                myInvokerLable ml = new myInvokerLable(setLblFile);
                this.BeginInvoke(ml, msg);

            }
            catch (Exception) { }

        }
        public void setLblFile(string msg)
        {
            Label lbl = frm_Running.lblFileInfo;
            lbl.Text = msg;
            lbl.Update();
        }

        public void reflushFileProgress(int maxVal, int nowVal)
        {
            try
            {
                // The same cap as for the URL bar applies to file updates: done is never shown
                // above total.
                if (nowVal > maxVal) nowVal = maxVal;
                myInvokerPrgBar mpb = new myInvokerPrgBar(setFileProgress);
                this.BeginInvoke(mpb, maxVal, nowVal);
            }
            catch (Exception) { }
        }
        public void setFileProgress(int maxVal, int nowVal)
        {
            ProgressBar pb = frm_Running.prgBarFile;
            Label lbl = frm_Running.lblFileInfo;

            // Maximum must be set first, as on the URL bar, or a growing total could reject the
            // new Value.
            pb.Maximum = maxVal;
            pb.Value = nowVal;
            pb.Update();
            lbl.Text = "更新进度：总数 " + maxVal + ", 已完成 " + nowVal + ", 剩余 "
                + (maxVal - nowVal);
            lbl.Update();
        }

        private delegate void myInvokerLable(string msg);

        private delegate void myInvokerPrgBar(int maxVal, int nowVal);

        private void frmDownLoad_SizeChanged(object sender, EventArgs e)
        {
            // Minimising hides the window from the taskbar and shows the tray icon instead; the
            // tray icon is the only way back.
            if (this.WindowState == FormWindowState.Minimized)
            {
               this.Visible = false;
               nfiSys.Visible = true;
            }
        }

        private void nfiSys_DoubleClick(object sender, EventArgs e)
        {
            // Restoring only happens from the minimised state; in any other state the double-click
            // does nothing.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                nfiSys.Visible = false;
            }
        }


        private void 显示主窗体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           nfiSys_DoubleClick(null, null);
        }

        private void 退出程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exiting from the tray menu closes the form, so the close handler sets runState to
            // end in the same way. Calling the handler directly leaves the hidden form open, and
            // Mono then hangs at shutdown.
            this.Close();
        }

        private void 运行信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nfiSys_DoubleClick(null, null);
            btnRunLog_Click(null, null);
        }

        private void 暂停下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setstatus_Run_Pause(true);
        }

        private void 继续下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setstatus_Run_Pause(false);
        }

        private void setstatus_Run_Pause(bool pause)
        {
            // The two tray items and the button caption stay mutually exclusive, and run options
            // can be changed only while paused.
            暂停下载ToolStripMenuItem.Enabled = !pause;
            继续下载ToolStripMenuItem.Enabled = pause;
            this.btnPauseContinue.Text = pause ? "继续" : "暂停";
            btnRunArgs.Enabled = pause;

            if (pause)
            {
                // The crawl thread is suspended first so it cannot start new parser threads while
                // the running ones are aborted below. Once it has ended there is nothing to suspend.
                if (pV.IsAlive) pV.Suspend();
                cwsConfig.runState = cwsRunState.pause;
                // Parser threads are aborted on pause rather than suspended; the crawl loop starts
                // fresh ones after resume.
                myParserVessel.killParserThread();
            }
            else
            {
                // The log pane is shown again on resume, since an options pane may have replaced
                // it while paused.
                frm_Running.reloadPane(ref mainPanel, panelPoint, panelSize);
                cwsConfig.runState = cwsRunState.run;
                // The thread counts may have been changed in the run parameters while paused.
                myParserVessel.reInitThreadArray("parserArray,updatefileArray");
                // runState must be run before resuming, or the crawl loop's condition would fail
                // at once and end the download. A crawl thread that had ended before the pause was
                // not suspended, so it is not resumed.
                if (pV.IsAlive) pV.Resume();
            }

        }

        /// <summary>
        /// 鼠标一采上当前图标之上。
        /// 采用自动更新方式。
        /// </summary>
        private void nfiSys_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is rebuilt from the shared counters on each hover, so it always shows
            // the current totals.
            nfiSys.Text = "总文件数 " + cwsConfig.cwsAllUrlCount + ", 已下载"
                     + cwsConfig.cwsFinishUrlCount;
        }

    }
}
