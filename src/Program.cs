/*
 * Creates the download form, passes it by reference to the main form, shows the main form, then
 * runs a message loop tied to no form, so closing the main form alone does not end it.
 */
using System;
using System.Windows.Forms;

namespace CWS
{
    /// <summary>
    /// 程序启动
    /// </summary>
    static class startProgram
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmDownLoad downLoadForm = new frmDownLoad();
            frmMain mainForm = new frmMain(ref downLoadForm);
            mainForm.Show();
            Application.Run();
        }
    }

}
