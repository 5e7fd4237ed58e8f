/*
 * Starts the Windows Forms app by setting visual styles and text rendering, making one library
 * setup call, and then running FormPower as the main window.
 */
using System;
using System.Windows.Forms;

namespace FenvaLia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：在线授权。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This call must come before any window is created, or it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            telteZo.MonoLabels.Install();
            // Run blocks until FormPower closes, and then the process exits.
            Application.Run(new FormPower());
        }
    }
}
