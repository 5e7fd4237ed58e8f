/*
 * Edits one dictionary record. The host sets strID and ParentFromTree, then calls LoadAddData or
 * LoadUpdateData to fill the name, spell code, directory combo and disabled box. Saving first
 * validates with check. It then builds a Dictionary_Par, whose array properties add the user id,
 * and runs the insert or update procedure. The add-child button only raises btnAddnewChild, so the
 * host decides how to open a value panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using Category_list.DA;
using welviRa;

namespace Category_list.UI
{
	/// <summary>
	/// 字典信息面板（开发人员）：新建、修改字典，并可为字典新建字典值
	/// </summary>
	public partial class Refo_usrCategory_info : UserControl
	{
		public Refo_usrCategory_info( ) {
			InitializeComponent( );
		}

		#region 公用字段

		private string _strID;
		private string _CategoryID = "";
		private bool _isAddorUpdate;
		private Pridavex_FormCategory_list _ParentFromTree;

		/// <summary>
		/// 修改时为字典的guid
		/// </summary>
		public string strID {
			get { return _strID; }
			set { _strID = value; }
		}

		/// <summary>
		/// 当前字典的guid，新建字典值时作为其所属字典；新建字典时为 ""
		/// </summary>
		public string CategoryID {
			get { return _CategoryID; }
			set { _CategoryID = value; }
		}

		/// <summary>
		/// 保存按钮的文字
		/// </summary>
		public string btnValue {
			get { return btnSave.Text; }
			set { btnSave.Text = value; }
		}

		/// <summary>
		/// true: 新建字典；false: 修改字典
		/// </summary>
		public bool isAddorUpdate {
			get { return _isAddorUpdate; }
			set { _isAddorUpdate = value; }
		}

		/// <summary>
		/// 字典管理主窗体，保存后刷新它的树
		/// </summary>
		public Pridavex_FormCategory_list ParentFromTree {
			get { return _ParentFromTree; }
			set { _ParentFromTree = value; }
		}

		/// <summary>
		/// "新建字典值"按钮
		/// </summary>
		public event EventHandler btnAddnewChild;

		#endregion

		#region 加载

		/// <summary>
		/// 新建字典：清空各项
		/// </summary>
		public void LoadAddData( ) {
			try {
				isAddorUpdate = true;
				strID = "";
				CategoryID = "";
				// The combo is rebound on every load, so its items reflect the current directory
				// dictionary.
				BindDirectory( );
				chinaname.Text = "";
				spellcode.Text = "";
				isaction.Checked = false;
				// There is no saved dictionary yet to attach values to, so the add-child button
				// stays off until a record is loaded for editing.
				btnAddChild.Enabled = false;
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：LoadAddData() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 修改字典：读出字典 strID
		/// </summary>
		public void LoadUpdateData( ) {
			try {
				isAddorUpdate = false;
				BindDirectory( );
				DataSet ds = Dictionary_Par.query( "up_CategoryAll_query", GeneralMethod.conn );
				ds.Tables[0].DefaultView.RowFilter = " guid='" + Common.safeFilter( strID ) + "'";
				if ( ds.Tables[0].DefaultView.Count == 0 ) {
					MessageBox.Show( "对不起，此字典已不存在!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}
				DataRowView row = ds.Tables[0].DefaultView[0];
				chinaname.Text = row["chinaname"].ToString( );
				spellcode.Text = row["spellcode"].ToString( );
				cboDirectory.SelectedValue = row["directorylists"].ToString( );
				// Any isaction other than "0" checks the disabled box. Saving maps the box back to
				// 1 or 0.
				isaction.Checked = !row["isaction"].ToString( ).Equals( "0" );
				btnAddChild.Enabled = true;
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：LoadUpdateData() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 所处目录：字典"字典所处目录"的各项
		/// </summary>
		private void BindDirectory( ) {
			GeneralMethod gm = new GeneralMethod( );
			// check treats the value "0" given here for the placeholder as meaning no directory
			// was chosen.
			gm.BindComboBox( "请选择...", "0", "字典所处目录", cboDirectory );
		}

		#endregion

		#region 事件

		/// <summary>
		/// 保存字典
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e ) {
			try {
				if ( !check( ) ) return;
				Dictionary_Par par = new Dictionary_Par( );
				par.chinaname.Value = Common.safeFilter( chinaname.Text.Trim( ) );
				// The spell code is stored in upper case, so "zd" and "ZD" are saved the same way.
				par.spellcode.Value = Common.safeFilter( spellcode.Text.Trim( ) ).ToUpper( );
				// check has already rejected a null or "0" selection. A non-numeric value would
				// still throw here and be shown by the catch.
				par.directorylists.Value = int.Parse( cboDirectory.SelectedValue.ToString( ) );
				par.isaction.Value = isaction.Checked ? 1 : 0;
				int ret;
				if ( isAddorUpdate ) {
					ret = Dictionary_Par.insert( "up_Category_info_insert", par.up_Category_info_insert_Para, GeneralMethod.conn );
				} else {
					// guid is needed only by the update set; the insert set does not include it.
					par.guid.Value = strID;
					ret = Dictionary_Par.update( "up_Category_info_update", par.up_Category_info_update_Para, GeneralMethod.conn );
				}
				if ( ret > 0 ) {
					MessageBox.Show( ( isAddorUpdate ? "新建" : "修改" ) + "字典成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Information );
					if ( isAddorUpdate ) {
						// After a successful add, the form is cleared for the next new dictionary.
						// After an update the entries stay as they are.
						LoadAddData( );
					}
					if ( ParentFromTree != null ) {
						ParentFromTree.FlushTree( );
					}
				} else {
					MessageBox.Show( ( isAddorUpdate ? "新建" : "修改" ) + "字典失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：btnSave_Click() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 新建字典值：交给主窗体打开字典值面板
		/// </summary>
		private void btnAddChild_Click( object sender, EventArgs e ) {
			// If nothing has subscribed to the event, the button does nothing.
			if ( btnAddnewChild != null ) {
				btnAddnewChild( this, e );
			}
		}

		/// <summary>
		/// 名称、所处目录必填；字典名称不能与其他字典相同
		/// </summary>
		private bool check( ) {
			System.Text.StringBuilder stb = new System.Text.StringBuilder( );
			string name = Common.safeFilter( chinaname.Text ).Trim( );
			if ( name.Length <= 0 ) {
				stb.Append( "-请填写[字典名称]!\r\n" );
			} else {
				DataSet ds = Dictionary_Par.query( "up_CategoryAll_query", GeneralMethod.conn );
				// In edit mode the record's own guid is excluded, so keeping its current name is
				// allowed. No isaction filter is applied, so a disabled dictionary's name still
				// counts as taken.
				ds.Tables[0].DefaultView.RowFilter = " chinaname='" + name + "'" + ( isAddorUpdate ? "" : " and guid<>'" + Common.safeFilter( strID ) + "'" );
				if ( ds.Tables[0].DefaultView.Count > 0 ) {
					stb.Append( "-此[字典名称]已经存在!\r\n" );
				}
			}
			// Equals compares SelectedValue with the string "0" as objects. A null value means
			// nothing is selected.
			if ( cboDirectory.SelectedValue == null || cboDirectory.SelectedValue.Equals( "0" ) ) {
				stb.Append( "-请选择[所处目录]!\r\n" );
			}
			if ( stb.Length > 0 ) {
				stb.Insert( 0, "瑞锋提示:\r\n" );
				MessageBox.Show( stb.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			return true;
		}

		#endregion
	}
}
