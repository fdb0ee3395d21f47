/*
 * Runs a three-step setup wizard inside a panel that belongs to another form: start URL and
 * download kind, then local save path, then a summary page with a start button. Each step is one
 * designer panel. The current step is held in mainPanel, and the private reloadPane fills that
 * panel's controls from cwsConfig and moves it onto the host panel at the stored position and
 * size. The public reloadPane must run first, because it sets the host panel, position and size
 * that every later switch reuses. Next buttons store input in cwsConfig and move on only when its
 * setter returns true; Previous buttons only switch panels.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CWS
{
    public partial class frmWebDownLoad : Form
    {
        /// <summary>
        /// Host panel that receives the current step panel; set only by the public reloadPane.
        /// </summary>
        private Panel parentPanel;
        private Point panelPoint;
        private Size panelSize;

        public frmWebDownLoad()
        { InitializeComponent(); }

        /// <summary>
        /// Shows the panel held in mainPanel. Anything that is not one of the three step panels,
        /// such as the designer's initial mainPanel, falls back to the URL step.
        /// </summary>
        private void reloadPane()
        {
            //清空当前panel上的所有控件
            parentPanel.Controls.Clear();
            //对当前需要展示的面板的赋值
            if (mainPanel == panelURL)
            {
                // Setting Checked can raise the radio buttons' CheckedChanged handlers, so showing
                // this step can write downKind back to cwsConfig.
                txtURL.Text = cwsConfig.startURL;
                if (cwsConfig.downKind == webDownK.domainDown)
                    rbnK1.Checked = true;
                else
                    rbnK2.Checked = true;
            }
            else if (mainPanel == panelPath)
            {
                txtPath.Text = cwsConfig.rootNav;
            }
            else if (mainPanel == panelInfoList)
            {
                // Saves the current colour so each red value below can be switched back to it once
                // it has been appended.
                Color colorStore = rtbInfoList.SelectionColor ;
                rtbInfoList.Clear();
                rtbInfoList.AppendText("基本信息：" + "\n");
                rtbInfoList.AppendText("　　" + "起始URL：" + cwsConfig.startURL + "\n");
                // Reports rootURL, which setRootUrl derived when the first step was accepted, not
                // the radio button text.
                rtbInfoList.AppendText("　　" + "下载方式：仅下载" + cwsConfig.rootURL + " 下的文件" + "\n");
                rtbInfoList.AppendText("　　" + "所有下载到的文件将被存储到：");
                rtbInfoList.SelectionColor = Color.Red;
                rtbInfoList.AppendText(cwsConfig.rootNav);
                rtbInfoList.SelectionColor = colorStore;
                rtbInfoList.AppendText("\n");

                // The autosave line appears only when autosave is on and a project file name is
                // set.
                if (cwsConfig.autoSaveProj && (!cwsConfig.strProjFile.Equals("")))
                {
                    rtbInfoList.AppendText("　　" + "参数信息将自动保存到：");
                    rtbInfoList.SelectionColor = Color.Red;
                    rtbInfoList.AppendText(cwsConfig.strProjFile);
                    rtbInfoList.SelectionColor = colorStore;
                    rtbInfoList.AppendText("\n");
                }
                // A value of -1 leaves this line out; the same test applies to the depth and size
                // lines below.
                if (cwsConfig.fileCount != -1)
                { 
                    rtbInfoList.AppendText("　　" + "下载到：");
                    rtbInfoList.SelectionColor = Color.Red;
                    rtbInfoList.AppendText(cwsConfig.fileCount.ToString());
                    rtbInfoList.SelectionColor = colorStore;
                    rtbInfoList.AppendText("个文件后将自动停止下载" + "\n");
                }
                if (cwsConfig.pathDeap != -1)
                {
                    rtbInfoList.AppendText("　　" + "目录深度大于：");
                    rtbInfoList.SelectionColor = Color.Red;
                    rtbInfoList.AppendText(cwsConfig.pathDeap.ToString());
                    rtbInfoList.SelectionColor = colorStore;
                    rtbInfoList.AppendText("的文件将自动丢弃" + "\n");
                }
                if (cwsConfig.fileSize != -1)
                {
                    rtbInfoList.AppendText("　　" + "文件大小大于：");
                    rtbInfoList.SelectionColor = Color.Red;
                    rtbInfoList.AppendText(cwsConfig.fileSize.ToString());
                    rtbInfoList.SelectionColor = colorStore;
                    rtbInfoList.AppendText("M的文件将自动丢弃" + "\n");
                }
                // An empty database name leaves the line out.
                if (!cwsConfig.dbName.Equals(""))
                {
                    rtbInfoList.AppendText("　　" + "数据库：");
                    rtbInfoList.SelectionColor = Color.Red;
                    rtbInfoList.AppendText(cwsConfig.dbName);
                    rtbInfoList.SelectionColor = colorStore;
                    rtbInfoList.AppendText("\n");
                }
                rtbInfoList.AppendText("\n");
                rtbInfoList.AppendText("其它信息：" + "\n");
                rtbInfoList.AppendText("　　" + "web下载线程上限：" + cwsConfig.threadNum + "\n");
                rtbInfoList.AppendText("　　" + "web文件解析时限：" + cwsConfig.waitTime.ToString() + "\n");
                rtbInfoList.AppendText("　　" + "下载失败重试次数：" + cwsConfig.failureLimit + "\n");
                rtbInfoList.AppendText("　　" + "文件更新线程上限：" + cwsConfig.fileupdateThreadNum + "\n");
                rtbInfoList.AppendText("　　" + "文件更新时限：" + cwsConfig.updateTime + "\n");
                rtbInfoList.AppendText("　　" + "更新失败次数：" + cwsConfig.updateFailureLimit + "\n");
            }
            else
            {
                // Reached on the first display, because the designer's mainPanel is none of the
                // step panels, so the wizard starts at the URL step.
                mainPanel = panelURL;
                txtURL.Text = cwsConfig.startURL;
                if (cwsConfig.downKind == webDownK.domainDown)
                    rbnK1.Checked = true;
                else
                    rbnK2.Checked = true;
            }
            // 将面板放置到parenPanel上，替换掉之前的面板
            mainPanel.Location = panelPoint;
            mainPanel.Size = panelSize;
            // Setting Parent adds the panel to parentPanel.Controls. After the Clear above, the
            // new panel is the only step shown.
            mainPanel.Parent = parentPanel;
        }

        /// <summary>
        /// 切换显示面板
        /// </summary>
        /// <param name="parentPanel">用于显示具体内容的父面板</param>
        /// <param name="panelPoint">面板的位置</param>
        /// <param name="panelSize">面板的大小</param>
        public void reloadPane(ref Panel parentPanel, Point panelPoint, Size panelSize)
        {
            //对父面板赋值，该面板用于显示具体的内容
            this.parentPanel = parentPanel;
            this.panelPoint = panelPoint;
            this.panelSize = panelSize;
            reloadPane();
        }

        private void rbnK1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on any change of the button's Checked state and does not read Checked.
            cwsConfig.downKind = webDownK.domainDown;
        }
        private void rbnK2_CheckedChanged(object sender, EventArgs e)
        {
            cwsConfig.downKind = webDownK.urlPahtDown;
        }

        private void btnNext1_Click(object sender, EventArgs e)
        {
            // startURL is stored before it is validated, so a rejected URL still stays in
            // cwsConfig.
            cwsConfig.startURL = txtURL.Text;
            // The wizard moves to the path step only when setRootUrl accepts the URL.
            if (cwsConfig.setRootUrl(cwsConfig.startURL))
            {
                mainPanel = panelPath;
                reloadPane();
            }
        }

        private void btnViewPath_Click(object sender, EventArgs e)
        {
            // Only an OK result copies the chosen folder into the text box. cwsConfig is not
            // changed until Next is pressed.
            FolderDialog objFolderDialog = new FolderDialog();

            if (objFolderDialog.DisplayDialog() == DialogResult.OK)
            {
                txtPath.Text = objFolderDialog.Path;
            }
        }
        private void btnPrv2_Click(object sender, EventArgs e)
        {
            mainPanel = panelURL;
            reloadPane();
        }

        private void btnNext2_Click(object sender, EventArgs e)
        {
            // setRootNav both checks and stores the path; on false the wizard stays on this step.
            if (cwsConfig.setRootNav(txtPath.Text))
            {
                mainPanel = panelInfoList;
                reloadPane();
            }
        }

        private void btnPrv3_Click(object sender, EventArgs e)
        {
            mainPanel = panelPath;
            reloadPane();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // mainPanel.Parent is the host panel set in reloadPane, and its parent must be a
            // frmMain, or the cast throws InvalidCastException.
            frmMain frm_Main = (frmMain)this.mainPanel.Parent.Parent;
            frm_Main.Visible = false;
            frm_Main.frm_DownLoad.Show();
            // frm_DownLoad is read and shown before the main form is disposed.
            frm_Main.Dispose();
        }
    }
}
