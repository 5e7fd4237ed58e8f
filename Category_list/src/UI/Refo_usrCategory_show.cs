/*
 * Shows one dictionary record and its active values as read-only text, and passes the request for
 * a new value to whoever listens. The host sets strID and then calls LoadUpdateData, which fetches
 * all dictionaries and all values, narrows both to strID with DataView filters, and fills the
 * labels and the grid. The add button raises btnAddnewChild with this panel as sender; the panel
 * opens nothing itself.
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
	/// 字典查看面板：字典的名称、拼音码、所处目录和各字典值，可为字典新建字典值
	/// </summary>
	public partial class Refo_usrCategory_show : UserControl
	{
		public Refo_usrCategory_show( ) {
			InitializeComponent( );
		}

		#region 公用字段

		/// <summary>
		/// Guid of the shown dictionary; it must be set before LoadUpdateData, which filters on it.
		/// </summary>
		private string _strID;
		private string _CategoryID = "";
		private string _btnValue;
		private bool _isAddorUpdate;
		private Pridavex_FormCategory_list _ParentFromTree;

		/// <summary>
		/// 字典的guid
		/// </summary>
		public string strID {
			get { return _strID; }
			set { _strID = value; }
		}

		/// <summary>
		/// 当前字典的guid，新建字典值时作为其所属字典
		/// </summary>
		public string CategoryID {
			get { return _CategoryID; }
			set { _CategoryID = value; }
		}

		/// <summary>
		/// 主窗体给出的按钮文字（查看面板无保存按钮）
		/// </summary>
		public string btnValue {
			get { return _btnValue; }
			set { _btnValue = value; }
		}

		public bool isAddorUpdate {
			get { return _isAddorUpdate; }
			set { _isAddorUpdate = value; }
		}

		/// <summary>
		/// 字典管理主窗体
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
		/// 读出字典 strID 和它的字典值
		/// </summary>
		public void LoadUpdateData( ) {
			try {
				isAddorUpdate = false;
				DataSet ds = Dictionary_Par.query( "up_CategoryAll_query", GeneralMethod.conn );
				// The whole list is filtered on the client; strID goes through Common.safeFilter
				// before it is quoted into the filter expression.
				ds.Tables[0].DefaultView.RowFilter = " guid='" + Common.safeFilter( strID ) + "'";
				if ( ds.Tables[0].DefaultView.Count == 0 ) {
					MessageBox.Show( "对不起，此字典已不存在!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					// Returns without touching the labels or the grid, so whatever an earlier load
					// showed stays on screen.
					return;
				}
				DataRowView row = ds.Tables[0].DefaultView[0];
				lblName.Text = row["chinaname"].ToString( );
				lblSpellcode.Text = row["spellcode"].ToString( );
				GeneralMethod gm = new GeneralMethod( );
				lblDirectory.Text = gm.GetItemvalue( row["directorylists"].ToString( ), "字典所处目录" );
				// Only the text "0" reads as enabled; any other value, including an empty one,
				// shows as disabled.
				lblState.Text = row["isaction"].ToString( ).Equals( "0" ) ? "启用" : "禁用";

				DataSet dsValue = Dictionaryvalue_Par.query( "up_CategoryvalueAll_query", GeneralMethod.conn );
				DataView dv = dsValue.Tables[0].DefaultView;
				dv.RowFilter = " categoryGUID='" + Common.safeFilter( strID ) + "' and isaction=0";
				// Ties on sortorder fall back to serialnumber, e.g. sortorder 1 with serial 002
				// comes before sortorder 2 with serial 001.
				dv.Sort = " sortorder ASC, serialnumber ASC";
				// Copying into a fresh three-column table limits the grid to number, value and
				// remark; the column indexes 0 to 2 used below follow this order.
				DataTable dt = new DataTable( );
				dt.Columns.Add( "编号" );
				dt.Columns.Add( "字典值" );
				dt.Columns.Add( "备注" );
				foreach ( DataRowView v in dv ) {
					dt.Rows.Add( v["serialnumber"].ToString( ), v["itemvalue"].ToString( ), v["remark"].ToString( ) );
				}
				dgdValues.DataSource = dt;
				// Widths can only be set after binding, because the grid builds its columns when
				// DataSource is assigned.
				dgdValues.Columns[0].Width = 80;
				dgdValues.Columns[1].Width = 180;
				dgdValues.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				btnAddChild.Enabled = true;
			} catch ( Exception ex ) {
				MessageBox.Show( "错误位置：LoadUpdateData() \r\n错误内容：" + ex.Message.ToString( ), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		#endregion

		#region 事件

		/// <summary>
		/// 新建字典值：交给主窗体打开字典值面板
		/// </summary>
		private void btnAddChild_Click( object sender, EventArgs e ) {
			// With no subscriber the click does nothing.
			if ( btnAddnewChild != null ) {
				btnAddnewChild( this, e );
			}
		}

		#endregion
	}
}
