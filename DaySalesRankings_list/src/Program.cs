/*
 * Sets up WinForms, marks the first enabled user from the users query as current, then shows the
 * daily sales rankings window until it closes.
 */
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
            telteZo.MonoLabels.Install();
            // 没有登录窗口：与主程序登录后一样，以第一个启用的用户作为当前用户
            System.Data.DataRow user = Store_CommonUsers_Par.query("up_Store_CommonUsers_query", welviRa.GeneralMethod.conn).Tables[0].Select("是否启用 = 0")[0];
            // If no user row matched, the index above has already thrown, so startup stops before
            // any window opens.
            telteZo.Common.EmpName = user["用户姓名"].ToString();
            Application.Run(new UI.Pridavex_FormDaySalesRankings_list());
        }
    }
}
