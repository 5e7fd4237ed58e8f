/*
 * A static panel whose constructor only lays out the title and help labels.
 */
using System;
using System.Windows.Forms;

namespace Category_list.UI
{
	/// <summary>
	/// 字典管理的欢迎面板：选中目录时显示
	/// </summary>
	public partial class Refo_usrWelcome : UserControl
	{
		public Refo_usrWelcome( ) {
			InitializeComponent( );
		}
	}
}
