/*
 * Edits one dictionary value inside a host panel. The host sets strID and ParentFromTree, then
 * calls LoadAddData or LoadUpdateData. Each load method fills the text boxes and keeps the owning
 * category's guid and the value's state in private fields. The Save and Delete handlers read those
 * fields back, build a Dictionaryvalue_Par, run the insert or update procedure, and then call
 * FlushTree on the parent. Every lookup rereads the whole value or category list through a stored
 * procedure and narrows it with a DataView RowFilter.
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
	/// 字典值面板：新建、修改、删除字典值
	/// </summary>
	public partial class Refo_usrCategoryValue_info : UserControl
	{
		public Refo_usrCategoryValue_info( ) {
			InitializeComponent( );
		}

		#region 公用字段

		private string _strID;
		private string _CategoryValueID = "";
		private bool _isAddorUpdate;
		private Pridavex_FormCategory_list _ParentFromTree;
		//字典值所属字典的guid
		private string _categoryGUID = "";
		//字典值的状态：0 启用
		private int _isaction = 0;

		/// <summary>
		/// 新建时为所属字典的guid，修改时为字典值的GUID
		/// </summary>
		public string strID {
			get { return _strID; }
			set { _strID = value; }
		}

		/// <summary>
		/// 修改的字典值的GUID；新建时为 ""
		/// </summary>
		public string CategoryValueID {
			get { return _CategoryValueID; }
			set { _CategoryValueID = value; }
		}

		/// <summary>
		/// 保存按钮的文字
		/// </summary>
		public string btnValue {
			get { return btnSave.Text; }
			set { btnSave.Text = value; }
		}

		/// <summary>
		/// true: 新建字典值；false: 修改字典值
		/// </summary>
		public bool isAddorUpdate {
			get { return _isAddorUpdate; }
			set { _isAddorUpdate = value; }
		}

		/// <summary>
		/// 字典管理主窗体，保存、删除后刷新它的树
		/// </summary>
		public Pridavex_FormCategory_list ParentFromTree {
			get { return _ParentFromTree; }
			set { _ParentFromTree = value; }
		}

		#endregion

		#region 加载

		/// <summary>
		/// 新建字典值：字典 strID 下，编号取下一个数字编号
		/// </summary>
		public void LoadAddData( ) {
			try {
				isAddorUpdate = true;
				CategoryValueID = "";
				_categoryGUID = strID;
				_isaction = 0;
				lblCategory.Text = GetCategoryName( _categoryGUID );
				// The next number is one above the largest numeric serial number in the category,
				// including deleted values. For example, serials 1, 3 and "A2" give 4: 1 raises
				// next to 2, 3 raises it to 4, and "A2" does not parse. An empty category gives 1.
				int next = 1;
				DataView dv = GetValues( );
				foreach ( DataRowView v in dv ) {
					int n;
					if ( int.TryParse( v["serialnumber"].ToString( ), out n ) && n >= next ) {
						next = n + 1;
					}
				}
				serialnumber.Text = next.ToString( );
				itemvalue.Text = "";
				// The sort order starts equal to the new serial number. The user can change either
				// one before saving.
				sortorder.Text = next.ToString( );
				remark.Text = "";
				// A value that has not been saved yet has no GUID to delete.
				btnDelete.Enabled = false;
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：LoadAddData() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 修改字典值：读出字典值 strID
		/// </summary>
		public void LoadUpdateData( ) {
			try {
				isAddorUpdate = false;
				CategoryValueID = strID;
				DataSet ds = Dictionaryvalue_Par.query( "up_CategoryvalueAll_query", GeneralMethod.conn );
				// The id goes through Common.safeFilter before it is placed between the quotes of
				// the filter expression.
				ds.Tables[0].DefaultView.RowFilter = " GUID='" + Common.safeFilter( CategoryValueID ) + "'";
				if ( ds.Tables[0].DefaultView.Count == 0 ) {
					MessageBox.Show( "对不起，此字典值已不存在!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}
				DataRowView row = ds.Tables[0].DefaultView[0];
				_categoryGUID = row["categoryGUID"].ToString( );
				// int.Parse throws if isaction is empty or non-numeric. The catch below then
				// reports the error, and the text boxes keep whatever they held before.
				_isaction = int.Parse( row["isaction"].ToString( ) );
				lblCategory.Text = GetCategoryName( _categoryGUID );
				serialnumber.Text = row["serialnumber"].ToString( );
				itemvalue.Text = row["itemvalue"].ToString( );
				sortorder.Text = row["sortorder"].ToString( );
				remark.Text = row["remark"].ToString( );
				// Only an active value (isaction 0) can be deleted. A value already marked deleted
				// can still be edited, and saving keeps its state.
				btnDelete.Enabled = _isaction == 0;
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：LoadUpdateData() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 字典的名称
		/// </summary>
		private string GetCategoryName( string guid ) {
			DataSet ds = Dictionary_Par.query( "up_CategoryAll_query", GeneralMethod.conn );
			ds.Tables[0].DefaultView.RowFilter = " guid='" + Common.safeFilter( guid ) + "'";
			// Returns "" when no category has that guid, so the label is left blank.
			return ds.Tables[0].DefaultView.Count == 0 ? "" : ds.Tables[0].DefaultView[0]["chinaname"].ToString( );
		}

		/// <summary>
		/// 所属字典的字典值（含已删除的）
		/// </summary>
		private DataView GetValues( ) {
			DataSet ds = Dictionaryvalue_Par.query( "up_CategoryvalueAll_query", GeneralMethod.conn );
			// There is no isaction filter here, so deleted values are included. LoadAddData relies
			// on this so it does not reuse their numbers, while check skips them.
			ds.Tables[0].DefaultView.RowFilter = " categoryGUID='" + Common.safeFilter( _categoryGUID ) + "'";
			return ds.Tables[0].DefaultView;
		}

		#endregion

		#region 事件

		/// <summary>
		/// 保存字典值
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e ) {
			try {
				if ( !check( ) ) return;
				Dictionaryvalue_Par par = new Dictionaryvalue_Par( );
				// int.Parse throws FormatException on an empty or non-numeric PostID, and the
				// catch below shows the error.
				par.inputempid.Value = int.Parse( Common.PostID );
				par.modifyempid.Value = int.Parse( Common.PostID );
				// _isaction carries the loaded state forward, so saving an edit neither
				// reactivates nor deletes a value. Only btnDelete_Click writes 1.
				par.isaction.Value = _isaction;
				par.categoryGUID.Value = _categoryGUID;
				par.serialnumber.Value = Common.safeFilter( serialnumber.Text.Trim( ) );
				par.itemvalue.Value = Common.safeFilter( itemvalue.Text.Trim( ) );
				par.sortorder.Value = Common.safeFilter( sortorder.Text.Trim( ) );
				par.remark.Value = Common.safeFilter( remark.Text.Trim( ) );
				int ret;
				if ( isAddorUpdate ) {
					ret = Dictionaryvalue_Par.insert( "up_Categoryvalue_info_insert", par.getAllPara( ), GeneralMethod.conn );
				} else {
					// GUID is set only on the update path, because a new value has no GUID yet.
					par.GUID.Value = CategoryValueID;
					ret = Dictionaryvalue_Par.update( "up_Categoryvalue_info_update", par.getUpdatePara( ), GeneralMethod.conn );
				}
				if ( ret > 0 ) {
					MessageBox.Show( ( isAddorUpdate ? "新建" : "修改" ) + "字典值成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Information );
					// After a successful add, the panel reloads for another new value in the same
					// category, because strID is unchanged, and the serial number moves up. After
					// an update the fields stay as entered.
					if ( isAddorUpdate ) {
						LoadAddData( );
					}
					if ( ParentFromTree != null ) {
						ParentFromTree.FlushTree( );
					}
				} else {
					MessageBox.Show( ( isAddorUpdate ? "新建" : "修改" ) + "字典值失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：btnSave_Click() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 删除字典值：置为已删除（isaction=1），树中不再显示
		/// </summary>
		private void btnDelete_Click( object sender, EventArgs e ) {
			try {
				// There is nothing to delete in add mode or before a value is loaded.
				if ( isAddorUpdate || CategoryValueID.Trim( ).Length <= 0 ) {
					return;
				}
				if ( MessageBox.Show( "真的要删除吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No ) {
					return;
				}
				Dictionaryvalue_Par par = new Dictionaryvalue_Par( );
				par.GUID.Value = CategoryValueID;
				par.inputempid.Value = int.Parse( Common.PostID );
				par.modifyempid.Value = int.Parse( Common.PostID );
				// Deleting is an update that sets isaction to 1, so the row stays in the table.
				// The other fields are sent with the current text box contents, so any unsaved
				// edits are written as well.
				par.isaction.Value = 1;
				par.categoryGUID.Value = _categoryGUID;
				par.serialnumber.Value = Common.safeFilter( serialnumber.Text.Trim( ) );
				par.itemvalue.Value = Common.safeFilter( itemvalue.Text.Trim( ) );
				par.sortorder.Value = Common.safeFilter( sortorder.Text.Trim( ) );
				par.remark.Value = Common.safeFilter( remark.Text.Trim( ) );
				int ret = Dictionaryvalue_Par.update( "up_Categoryvalue_info_update", par.getUpdatePara( ), GeneralMethod.conn );
				if ( ret > 0 ) {
					// Keeping _isaction at 1 means a later Save on this panel leaves the value
					// deleted.
					_isaction = 1;
					btnDelete.Enabled = false;
					MessageBox.Show( "删除成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Information );
					if ( ParentFromTree != null ) {
						ParentFromTree.FlushTree( );
					}
				} else {
					MessageBox.Show( "删除失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：btnDelete_Click() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// 编号、字典值必填；同一字典中编号、字典值不能重复
		/// </summary>
		private bool check( ) {
			System.Text.StringBuilder stb = new System.Text.StringBuilder( );
			string code = Common.safeFilter( serialnumber.Text ).Trim( );
			string text = Common.safeFilter( itemvalue.Text ).Trim( );
			if ( code.Length <= 0 ) {
				stb.Append( "-请填写[编号]!\r\n" );
			}
			if ( text.Length <= 0 ) {
				stb.Append( "-请填写[字典值]!\r\n" );
			}
			// Duplicates are looked up only when both fields are filled, so an input already
			// rejected causes no database read.
			if ( stb.Length == 0 ) {
				foreach ( DataRowView v in GetValues( ) ) {
					// Two kinds of row are skipped: the value being edited, matched by GUID, and
					// any value whose isaction is not "0". So a deleted value's number or text may
					// be reused.
					if ( v["GUID"].ToString( ).Equals( CategoryValueID ) || !v["isaction"].ToString( ).Equals( "0" ) ) {
						continue;
					}
					// The comparison is exact and case-sensitive, after trimming the stored value.
					// Each matching row appends its own message, so several duplicates repeat the
					// line.
					if ( v["serialnumber"].ToString( ).Trim( ).Equals( code ) ) {
						stb.Append( "-此[编号]已经存在!\r\n" );
					}
					if ( v["itemvalue"].ToString( ).Trim( ).Equals( text ) ) {
						stb.Append( "-此[字典值]已经存在!\r\n" );
					}
				}
			}
			if ( stb.Length > 0 ) {
				// All messages are collected first and shown together in one box under a heading
				// line.
				stb.Insert( 0, "瑞锋提示:\r\n" );
				MessageBox.Show( stb.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return false;
			}
			return true;
		}

		#endregion
	}
}
