/*
 * Starts the dictionary management form after turning on visual styles and recording, as the
 * current user, the first user row whose 是否启用 column is 0.
 */
using System;
using System.Windows.Forms;

namespace Category_list
{
	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main( )
		{
			Application.EnableVisualStyles( );
			Application.SetCompatibleTextRenderingDefault( false );
			telteZo.MonoLabels.Install( );
			// 没有登录窗口：与主程序登录后一样，以第一个启用的用户作为当前用户
			System.Data.DataRow user = Store_CommonUsers_Par.query("up_Store_CommonUsers_query", welviRa.GeneralMethod.conn).Tables[0].Select("是否启用 = 0")[0];
			telteZo.Common.PostID = user["id"].ToString();
			Application.Run(new UI.Pridavex_FormCategory_list());
		}
	}
}
