/*
 * Runs the main window only after the login dialog returns OK; any other result ends Main without
 * starting a message loop.
 */
using System;
using System.Windows.Forms;
using selmeDor.win.UI;

namespace selmeDor.win
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This call comes before the login form is created, as it does in the other entry
            // point.
            telteZo.MonoLabels.Install();
            // 先登录：只有登录窗口返回 OK（帐号密码正确）才打开主窗口；退出或关闭登录窗口就结束程序
            Refo_FormLogin login = new Refo_FormLogin();
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new LandaNix_FormMain());
            }
        }
    }
}
