/*
 * Two-page wizard for resuming a saved download project, shown by moving one page panel at a time
 * into a host panel supplied by the caller. The first page picks a project file; Next passes it to
 * cwsConfig.loadProjXML and, on success, swaps in the second page, a summary rebuilt from
 * cwsConfig on each visit. Back returns to the first page, and Continue hides and disposes the
 * main form and shows its download form. The mainPanel field always names the page to attach next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CWS
{
    public partial class frmLoadProj : Form
    {
        #region embd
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
            // Detaches whatever the host shows; the removed page is still held by this form's
            // fields, so it can be attached again later.
            parentPanel.Controls.Clear();
            // On the first call mainPanel is still the designer's empty placeholder, which matches
            // neither page, so the else branch replaces it with panelFile.
            if (this.mainPanel != this.panelFile)
            {
                if (this.mainPanel == this.panelInfoList)
                {
                    // SelectionColor applies to text appended after it is set, so each value is
                    // set red, appended, and the saved colour is restored before the next label.
                    Color colorStore = rtbInfoList.SelectionColor; //保存前色

                    // The summary is rebuilt from cwsConfig every time this page is attached, so
                    // it reflects the values loaded most recently.
                    rtbInfoList.Clear();
                    rtbInfoList.AppendText("基本信息：\n");
                    rtbInfoList.AppendText("　　起始URL：" + cwsConfig.startURL + "\n");
                    rtbInfoList.AppendText("　　下载方式：仅下载" + cwsConfig.rootURL + " 下的文件\n");
                    rtbInfoList.AppendText("　　所有下载到的文件将被存储到：");
                    rtbInfoList.SelectionColor = Color.Red; //下面变色
                    rtbInfoList.AppendText(cwsConfig.rootNav);
                    rtbInfoList.SelectionColor = colorStore; //恢复前色
                    rtbInfoList.AppendText("\n");
                    // The auto-save line appears only when auto-save is on and a project file path
                    // is set.
                    if (cwsConfig.autoSaveProj && !cwsConfig.strProjFile.Equals(""))
                    {
                        rtbInfoList.AppendText("　　参数信息将自动保存到：");
                        rtbInfoList.SelectionColor = Color.Red; //下面变色
                        rtbInfoList.AppendText(cwsConfig.strProjFile);
                        rtbInfoList.SelectionColor = colorStore; //恢复前色
                        rtbInfoList.AppendText("\n");
                    }
                    // A value of -1 leaves this line out; any other value, e.g. 500, is printed as
                    // the file count after which downloading stops. pathDeap and fileSize below
                    // follow the same rule.
                    if (cwsConfig.fileCount != -1)
                    {
                        rtbInfoList.AppendText("　　下载到：");
                        rtbInfoList.SelectionColor = Color.Red; //下面变色
                        rtbInfoList.AppendText(cwsConfig.fileCount.ToString());
                        rtbInfoList.SelectionColor = colorStore; //恢复前色
                        rtbInfoList.AppendText("个文件后将自动停止下载\n");
                    }
                    if (cwsConfig.pathDeap != -1)
                    {
                        rtbInfoList.AppendText("　　目录深度大于：");
                        rtbInfoList.SelectionColor = Color.Red; //下面变色
                        rtbInfoList.AppendText(cwsConfig.pathDeap.ToString());
                        rtbInfoList.SelectionColor = colorStore; //恢复前色
                        rtbInfoList.AppendText("的文件将自动丢弃\n");
                    }
                    if (cwsConfig.fileSize != -1)
                    {
                        rtbInfoList.AppendText("　　文件大小大于：");
                        rtbInfoList.SelectionColor = Color.Red; //下面变色
                        rtbInfoList.AppendText(cwsConfig.fileSize.ToString());
                        rtbInfoList.SelectionColor = colorStore; //恢复前色
                        rtbInfoList.AppendText("M的文件将自动丢弃\n");
                    }

                    if (!cwsConfig.dbName.Equals(""))
                    {
                        rtbInfoList.AppendText("　　数据库：");
                        rtbInfoList.SelectionColor = Color.Red; //下面变色
                        rtbInfoList.AppendText(cwsConfig.dbName);
                        rtbInfoList.SelectionColor = colorStore; //恢复前色
                        rtbInfoList.AppendText("\n");
                    }

                    rtbInfoList.AppendText("\n");

                    rtbInfoList.AppendText("其它信息：\n");
                    rtbInfoList.AppendText("　　web下载线程上限：" + cwsConfig.threadNum + "\n");
                    rtbInfoList.AppendText("　　web文件解析时限：" + cwsConfig.waitTime + "\n");
                    rtbInfoList.AppendText("　　下载失败重试次数：" + cwsConfig.failureLimit + "\n");
                    rtbInfoList.AppendText("　　文件更新线程上限：" + cwsConfig.fileupdateThreadNum + "\n");
                    rtbInfoList.AppendText("　　文件更新时限：" + cwsConfig.updateTime + "\n");
                    rtbInfoList.AppendText("　　更新失败次数：" + cwsConfig.updateFailureLimit + "\n");

                }
                else
                    this.mainPanel = this.panelFile;
            }

            // The current page is moved into the host and sized to the slot the caller gave.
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
            // Stores the host and geometry so button clicks can redraw later through the private
            // overload.
            this.parentPanel = parentPanel;
            this.panelPoint = panelPoint;
            this.panelSize = panelSize;
            this.reloadPane();
        }
        #endregion
        public frmLoadProj()
        {
            InitializeComponent();
        }

        #region button
        private void btnProjFile_Click(object sender, EventArgs e)
        {
            if (this.ofdProjFile.ShowDialog() == DialogResult.OK)
            {
                txtProjFile.Text = ofdProjFile.FileName;
            }
        }

        private void btnNext1_Click(object sender, EventArgs e)
        {
            // On false the user stays on the file page and nothing is redrawn; on true the summary
            // page is built from cwsConfig.
            if (!cwsConfig.loadProjXML(txtProjFile.Text))
            {
                MessageBox.Show("加载信息失败!");
                return;
            }
            this.mainPanel = this.panelInfoList;
            this.reloadPane();
        }

        private void btnPrv2_Click(object sender, EventArgs e)
        {
            this.mainPanel = this.panelFile;
            this.reloadPane();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // The page's parent is the host panel, and the host's parent must be the frmMain
            // itself; any other layout makes this cast throw.
            frmMain frm_Main = (frmMain)this.mainPanel.Parent.Parent;
            frm_Main.Visible = false;
            frm_Main.frm_DownLoad.Show();
            // frm_DownLoad is read and shown before frm_Main is disposed.
            frm_Main.Dispose();
        }

        #endregion

        private void frmLoadProj_Load(object sender, EventArgs e)
        {

        }
    }
}
