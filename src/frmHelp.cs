/*
 * A help page whose only content is a text panel; instead of showing itself as a window, it moves
 * that panel into a host panel given by the caller, at the given position and size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// 这是啥也没有的帮助界面，里面有一个说明的文档
    /// </summary>
    public partial class frmHelp : Form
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
            // Empties the host first, so after the move this panel is the only control inside it.
            parentPanel.Controls.Clear();

            this.mainPanel.Location = this.panelPoint;
            this.mainPanel.Size = this.panelSize;
            // Setting Parent takes mainPanel out of this form and places it in the host panel.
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
            // Keeps the host and geometry in fields so the private overload can use them.
            this.parentPanel = parentPanel;
            this.panelPoint = panelPoint;
            this.panelSize = panelSize;
            this.reloadPane();
        }

        #endregion
        public frmHelp()
        {
            InitializeComponent();
        }
    }
}
