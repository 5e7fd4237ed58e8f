using System;
using System.Windows.Forms;

namespace DaySalesRankings_list
{
    static class Program
    {
        /// <summary>
        /// WinForms controls require a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
