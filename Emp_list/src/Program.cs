/*
 * Starts the Windows Forms application, takes an operator from the users query and opens the
 * employee list form. The operator's id, account, code and name are stored in Common before
 * Application.Run, so they are set before the form exists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Emp_list.UI;
using telteZo;
using welviRa;

namespace Emp_list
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
            telteZo.MonoLabels.Install();
            // 没有登录窗口：以第一个启用的用户作为操作员（员工的添加、修改、删除都记录 Common.PostID）
            DataSet dataSet = Store_CommonUsers_Par.query("up_Store_CommonUsers_query", GeneralMethod.conn);
            dataSet.Tables[0].DefaultView.RowFilter = " 是否启用 = 0";
            DataView view = dataSet.Tables[0].DefaultView;
            if (view.Count <= 0)
            {
                GeneralMethod.WinShowPrompt("-对不起，没有可用的用户!", 1);
                // Returning here ends Main, so the program exits without opening any form.
                return;
            }
            // The order of the filtered view decides the operator. When several rows match, only
            // view[0] is used.
            Common.PostID = view[0]["id"].ToString();
            Common.PostName = view[0]["用户帐号"].ToString();
            Common.EmpCode = view[0]["工号"].ToString();
            Common.EmpName = view[0]["用户姓名"].ToString();
            Application.Run(new Pridavex_FormEmp_list());
        }
    }
}
