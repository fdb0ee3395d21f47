/*
 * Hosts one pane at a time inside mainPanel. Each menu item hands mainPanel, an origin of (0,0)
 * and the panel's size to one of four pane forms created with this window, and that form places
 * its own panel there. The new-download wizard is placed on Load. Closing this window ends the
 * application only while the download form passed to the constructor is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// 主窗体：顶部的菜单切换嵌入主面板的各个界面，打开时显示新建下载向导。
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// 下载窗体，“开始下载”或“继续下载”时显示。
        /// </summary>
        public frmDownLoad frm_DownLoad;
        frmWebDownLoad frm_WebDownLoad = new frmWebDownLoad();
        frmLoadProj frm_LoadProj = new frmLoadProj();
        frmRunArgs frm_RunArgs = new frmRunArgs();
        frmHelp frm_Help = new frmHelp();
        Point panelPoint;
        Size panelSize;

        public frmMain(ref frmDownLoad downLoadForm)
        {
            InitializeComponent();
            frm_DownLoad = downLoadForm;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Origin (0,0) is in mainPanel's own coordinates, so each pane fills the host panel
            // exactly, and the size captured here is reused by every menu click.
            panelPoint = new Point(0, 0);
            panelSize = mainPanel.Size;
            frm_WebDownLoad.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 下载窗体未显示时关闭主窗体即结束程序；“开始下载”与“继续下载”先显示下载窗体再释放本窗体。
            if (!frm_DownLoad.Visible)
            {
                Application.Exit();
            }
        }

        #region 菜单

        private void 新建下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_WebDownLoad.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        private void 载入进度ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_LoadProj.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        private void 运行参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_RunArgs.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_Help.reloadPane(ref mainPanel, panelPoint, panelSize);
        }

        #endregion
    }
}
