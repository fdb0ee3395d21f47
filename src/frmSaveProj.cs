/*
 * Embeds its designer panel into a host panel supplied by the caller and lets the user set the
 * project file name and the auto-save flag, both kept in cwsConfig. The public reloadPane stores
 * the host, origin and size before the private one moves the panel. btnSave checks the name
 * through cwsConfig.setProjFile before writing with saveProjXML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// 保存项目信息：设置项目文件路径与自动保存开关，并写入项目文件。
    /// </summary>
    public partial class frmSaveProj : Form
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
            // Removes whatever pane the host showed before, so only this panel remains in it.
            parentPanel.Controls.Clear();

            // The fields are refilled from cwsConfig each time the pane is shown, so they reflect
            // settings changed elsewhere since it was last shown.
            txtProjFile.Text = cwsConfig.strProjFile;
            cbAutoSave.Checked = cwsConfig.autoSaveProj;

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
        public frmSaveProj()
        {
            InitializeComponent();
        }

        #region button
        private void btnProjFile_Click(object sender, EventArgs e)
        {
            if (this.sfdProjFile.ShowDialog() == DialogResult.OK)
            {
                txtProjFile.Text = sfdProjFile.FileName;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The flag is stored before the name check, so it changes even when the name is
            // rejected below.
            cwsConfig.autoSaveProj = cbAutoSave.Checked;
            if (!cwsConfig.setProjFile(txtProjFile.Text))
            {
                MessageBox.Show("无效的项目文件名，扩展名必须是.cws2007");
                return;
            }
            if (cwsConfig.saveProjXML())
            {
                MessageBox.Show("项目信息已保存到：" + cwsConfig.strProjFile);
            }
            else
            {
                MessageBox.Show("保存项目信息失败!");
            }
        }
        #endregion
    }
}
