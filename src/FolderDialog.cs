using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// 选择本地保存目录的对话框，使用 Windows 窗体的目录浏览框。
    /// </summary>
    class FolderDialog
    {
        private FolderBrowserDialog fbdPath = new FolderBrowserDialog();

        /// <summary>
        /// 选中的目录
        /// </summary>
        public string Path
        {
            get { return fbdPath.SelectedPath; }
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        public DialogResult DisplayDialog()
        {
            fbdPath.Description = "选择本地保存路径";
            return fbdPath.ShowDialog();
        }
    }
}
