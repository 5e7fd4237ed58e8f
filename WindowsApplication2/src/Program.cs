/*
 * Starts the print-title settings form after enabling visual styles and calling
 * telteZo.MonoLabels.Install.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication2
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：打印标题设置。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            telteZo.MonoLabels.Install();
            Application.Run(new Form1());
        }
    }
}
