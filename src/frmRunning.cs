using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace CWS
{
    public partial class frmRunning : Form
    {
        #region 嵌入界面
        /// <summary>
        /// 进入父控件（主面板）
        /// </summary>
        Panel parentPanel;
        /// <summary>
        /// 嵌入控件（主面板）的位置
        /// </summary>
        Point panelPoint;
        /// <summary>
        /// 嵌入控件（主面板）的大小
        /// </summary>
        Size panelSize;

        /// <summary>
        /// 将主面板的参数赋给父控件（主面板）
        /// </summary>
        private void reloadPane()
        {
            parentPanel.Controls.Clear();

            this.mainPanel.Location = this.panelPoint;
            this.mainPanel.Size = this.panelSize;
            this.mainPanel.Parent = parentPanel;
        }

        /// <summary>
        /// 非空函数。为了主面板的调用。
        /// </summary>
        /// <param name="parentPanel">主面板</param>
        /// <param name="panelPoint">位置</param>
        /// <param name="panelSize">大小</param>
        public void reloadPane(ref Panel parentPanel, Point panelPoint, Size panelSize)
        {
            this.parentPanel = parentPanel;
            this.panelPoint = panelPoint;
            this.panelSize = panelSize;
            this.reloadPane();
        }

        #endregion
        public frmRunning()
        {
            InitializeComponent();

        }

        private void frmRunning_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Has the same signature as reflushProgressBar, so the method can be marshalled back to
        /// itself.
        /// </summary>
        private delegate void myInvoker(int maxVal, int nowVal);

        /// <summary>
        /// 改变进度条的值
        /// </summary>
        /// <param name="maxVal"></param>
        /// <param name="nowVal"></param>
        public void reflushProgressBar(int MaxVal, int nowVal)
        {

            // Progress can be reported from download threads. Off the UI thread the call is
            // re-posted with BeginInvoke, which returns without waiting for the bar to change.
            if (prgBarUrl.InvokeRequired)
            {//使用委托机制
                myInvoker invoker = new myInvoker(reflushProgressBar);
                this.BeginInvoke(invoker, new object[] { MaxVal, nowVal });
            }
            else
            {
                // Maximum is set before Value so that a value above the old maximum is accepted.
                // Value must still lie between 0 and the new Maximum, or the setter throws.
                this.prgBarUrl.Maximum = MaxVal;
                this.prgBarUrl.Value = nowVal;
                this.Update();
            }
        }

        #region Button事件响应

        private void btnViewFiles_Click(object sender, EventArgs e)
        {
            // Opens Explorer on the local folder where downloaded files are stored. The folder goes in
            // double quotes without its trailing '\', which Mono would read as an unfinished escape.
            System.Diagnostics.Process.Start("Explorer.exe", "\"" + cwsConfig.rootNav.TrimEnd('\\') + "\"");
        }

        private void btnViewWeb_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", cwsConfig.startURL);
        }

        #endregion

    }
}
