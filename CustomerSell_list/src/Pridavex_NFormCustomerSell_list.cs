/*
 * Lists active customers (isaction = 0) in a paged grid, narrowed by company name and type. For
 * the selected customer it shows contact fields, paid and balance totals, and three date-bounded
 * views: a paged ledger, a paged payment-type breakdown, and sales orders with a one-row totals
 * grid. Load binds the type combo, sets a 30-day range, fills the customer grid and shows row 0;
 * selection changes and the search button reuse the same loaders. The hidden lblCustomerid is the
 * shared state: CustomerAccountView writes it before the three where-builders read it. Sales
 * totals are summed from dgdSaleslist rows, so LoadSaleslist binds that grid first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using telteZo;
using PridavexPageNav = telteZo.RefoCtrls.RefoPageNav;
using telteZo.PridavexForms;
using System.Drawing;
using welviRa;
using welviRa.DA;
using System.Drawing.Printing;

using CustomerSell_list.UI;

namespace CustomerSell_list.UI
{
	public class Pridavex_NFormCustomerSell_list : telteZo.PridavexForms.PridavexFormOp2
	{
		#region 属性设置..
		public DateTimePicker endT;
		public DateTimePicker startT;
		public Label label3;
		public Label label1;
		public Label label2;
		public Label label4;
		public Label label5;
		private TextBox txtCustomername;
		private ComboBox customertype;
		private GroupBox groupBox1;
		private DataGridView dgdCustomer;
		/// <summary>
		/// Pages dgdCustomer; its connection, table text, order, filter and page size are left
		/// empty by the designer and filled in by LoadDgdcustomer on every reload.
		/// </summary>
		private PridavexPageNav pridavexPageNav;
		private GroupBox group;
		private DataGridView dgdCustomerAccount;
		/// <summary>
		/// Pages dgdCustomerAccount; configured at runtime by LoadDgdcustomerAccount.
		/// </summary>
		private PridavexPageNav pridavexPageNav1;
		public TextBox linkman;
		public Label label6;
		public TextBox linkphone;
		public TextBox companyname;
		public Label label7;
		public Label label16;
		public TextBox txtBalance;
		public Label label8;
		public TextBox txtConsumePrice;
		public Label label9;
		/// <summary>
		/// Hidden label holding the selected customer's id as text; an empty value makes every
		/// where-builder drop its customer filter.
		/// </summary>
		private Label lblCustomerid;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private DataGridView dgdSettleAccountsTypes;
		/// <summary>
		/// Pages dgdSettleAccountsTypes; configured at runtime by LoadDgdSettleAccountsTypes.
		/// </summary>
		private PridavexPageNav pridavexPageNav2;
		public TextBox txtNotConsumePrice;
		public Label label10;
		public Button btnSearch;
		private GroupBox groupBox4;
		private DataGridView dgdSaleslist;
		private DataGridView dgdSaleslistAccount;
		public Label label11;
		public TextBox txtPhone;
		public Label label12;
		public TextBox txtLinkphone;
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Replaced with a fresh one-row table each time InitdgdSaleslistAccount runs, so the
        /// totals never accumulate across customers.
        /// </summary>
        private System.Data.DataTable dtSaleslistAccount = null; 
		#endregion
		/// <summary>
		/// Releases designer-created components only on an explicit dispose, then lets the base
		/// form release its own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 窗体设计..
		/// <summary>
		/// Builds the layout and wires the five handlers that drive the form: Load, name
		/// TextChanged, type SelectedIndexChanged, customer-grid SelectionChanged and search Click.
		/// pUp and pTitleImg are not declared here, so they come from the base form; every control
		/// on this form is added to pUp, which scrolls because the content is taller than its
		/// 621-pixel height.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_NFormCustomerSell_list));
			this.endT = new DateTimePicker();
			this.startT = new DateTimePicker();
			this.label3 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label4 = new Label();
			this.txtCustomername = new TextBox();
			this.label5 = new Label();
			this.customertype = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.dgdCustomer = new DataGridView();
			this.pridavexPageNav = new PridavexPageNav();
			this.group = new GroupBox();
			this.dgdCustomerAccount = new DataGridView();
			this.pridavexPageNav1 = new PridavexPageNav();
			this.linkman = new TextBox();
			this.label6 = new Label();
			this.linkphone = new TextBox();
			this.companyname = new TextBox();
			this.label7 = new Label();
			this.label16 = new Label();
			this.txtBalance = new TextBox();
			this.label8 = new Label();
			this.txtConsumePrice = new TextBox();
			this.label9 = new Label();
			this.lblCustomerid = new Label();
			this.groupBox2 = new GroupBox();
			this.label12 = new Label();
			this.txtLinkphone = new TextBox();
			this.label11 = new Label();
			this.txtPhone = new TextBox();
			this.txtNotConsumePrice = new TextBox();
			this.label10 = new Label();
			this.groupBox3 = new GroupBox();
			this.dgdSettleAccountsTypes = new DataGridView();
			this.pridavexPageNav2 = new PridavexPageNav();
			this.btnSearch = new Button();
			this.groupBox4 = new GroupBox();
			this.dgdSaleslistAccount = new DataGridView();
			this.dgdSaleslist = new DataGridView();
			this.pUp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgdCustomer)).BeginInit();
			this.group.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgdCustomerAccount)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgdSettleAccountsTypes)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgdSaleslistAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgdSaleslist)).BeginInit();
			this.SuspendLayout();
			// 
			// pUp
			// 
			this.pUp.AutoScroll = true;
			this.pUp.Controls.Add(this.groupBox4);
			this.pUp.Controls.Add(this.btnSearch);
			this.pUp.Controls.Add(this.groupBox3);
			this.pUp.Controls.Add(this.groupBox2);
			this.pUp.Controls.Add(this.lblCustomerid);
			this.pUp.Controls.Add(this.group);
			this.pUp.Controls.Add(this.groupBox1);
			this.pUp.Controls.Add(this.customertype);
			this.pUp.Controls.Add(this.label5);
			this.pUp.Controls.Add(this.txtCustomername);
			this.pUp.Controls.Add(this.label4);
			this.pUp.Controls.Add(this.endT);
			this.pUp.Controls.Add(this.startT);
			this.pUp.Controls.Add(this.label3);
			this.pUp.Controls.Add(this.label1);
			this.pUp.Controls.Add(this.label2);
			this.pUp.Font = new Font("宋体", 9F);
			this.pUp.Size = new Size(972, 621);
			// 
			// endT
			// 
			this.endT.Location = new Point(283, 283);
			this.endT.Name = "endT";
			this.endT.Size = new Size(130, 21);
			this.endT.TabIndex = 3;
			// 
			// startT
			// 
			this.startT.Location = new Point(77, 283);
			this.startT.Name = "startT";
			this.startT.Size = new Size(130, 21);
			this.startT.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = Color.Peru;
			this.label3.Location = new Point(424, 288);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 28;
			this.label3.Text = "默认为30天";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(219, 287);
			this.label1.Name = "label1";
			this.label1.Size = new Size(59, 12);
			this.label1.TabIndex = 27;
			this.label1.Text = "结束日期:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(17, 287);
			this.label2.Name = "label2";
			this.label2.Size = new Size(59, 12);
			this.label2.TabIndex = 26;
			this.label2.Text = "起始日期:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(17, 15);
			this.label4.Name = "label4";
			this.label4.Size = new Size(83, 12);
			this.label4.TabIndex = 30;
			this.label4.Text = "客户企业名称:";
			// 
			// txtCustomername
			// 
			this.txtCustomername.Location = new Point(104, 11);
			this.txtCustomername.Name = "txtCustomername";
			this.txtCustomername.Size = new Size(161, 21);
			this.txtCustomername.TabIndex = 0;
			this.txtCustomername.TextChanged += new EventHandler(this.txtCustomername_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(281, 15);
			this.label5.Name = "label5";
			this.label5.Size = new Size(59, 12);
			this.label5.TabIndex = 32;
			this.label5.Text = "客户类型:";
			// 
			// customertype
			// 
			this.customertype.FormattingEnabled = true;
			this.customertype.Location = new Point(345, 11);
			this.customertype.Name = "customertype";
			this.customertype.Size = new Size(168, 20);
			this.customertype.TabIndex = 1;
			this.customertype.SelectedIndexChanged += new EventHandler(this.customertype_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgdCustomer);
			this.groupBox1.Controls.Add(this.pridavexPageNav);
			this.groupBox1.Location = new Point(8, 38);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(944, 235);
			this.groupBox1.TabIndex = 33;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "客户信息";
			// 
			// dgdCustomer
			// 
			dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 224, 192);
			this.dgdCustomer.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgdCustomer.BackgroundColor = Color.WhiteSmoke;
			this.dgdCustomer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdCustomer.Dock = DockStyle.Fill;
			this.dgdCustomer.GridColor = Color.Gray;
			this.dgdCustomer.Location = new Point(3, 17);
			this.dgdCustomer.Name = "dgdCustomer";
			dataGridViewCellStyle2.BackColor = Color.WhiteSmoke;
			this.dgdCustomer.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgdCustomer.RowTemplate.Height = 23;
			this.dgdCustomer.Size = new Size(938, 196);
			this.dgdCustomer.TabIndex = 56;
			this.dgdCustomer.SelectionChanged += new EventHandler(this.dgdCustomer_SelectionChanged);
			// 
			// pridavexPageNav
			// 
			this.pridavexPageNav.BackColor = Color.White;
			this.pridavexPageNav.BackGround = null;
			this.pridavexPageNav.BgColor = Color.White;
			this.pridavexPageNav.ConString = null;
			this.pridavexPageNav.Ctr = null;
			this.pridavexPageNav.CtrType = PridavexPageNav.CtrTypLib.datagridview;
			this.pridavexPageNav.Dock = DockStyle.Bottom;
			this.pridavexPageNav.iColXuHao = -1;
			this.pridavexPageNav.Location = new Point(3, 213);
			this.pridavexPageNav.Name = "pridavexPageNav";
			this.pridavexPageNav.Order = null;
			this.pridavexPageNav.PageSize = 0;
			this.pridavexPageNav.Size = new Size(938, 19);
			this.pridavexPageNav.SplitColor = Color.White;
			this.pridavexPageNav.TabIndex = 57;
			this.pridavexPageNav.Table = null;
			this.pridavexPageNav.TextColor = SystemColors.ControlText;
			this.pridavexPageNav.Where = null;
			// 
			// group
			// 
			this.group.Controls.Add(this.dgdCustomerAccount);
			this.group.Controls.Add(this.pridavexPageNav1);
			this.group.Location = new Point(8, 312);
			this.group.Name = "group";
			this.group.Size = new Size(635, 235);
			this.group.TabIndex = 34;
			this.group.TabStop = false;
			this.group.Text = "客户消费信息";
			// 
			// dgdCustomerAccount
			// 
			dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 224, 192);
			this.dgdCustomerAccount.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgdCustomerAccount.BackgroundColor = Color.WhiteSmoke;
			this.dgdCustomerAccount.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdCustomerAccount.Dock = DockStyle.Fill;
			this.dgdCustomerAccount.GridColor = Color.Gray;
			this.dgdCustomerAccount.Location = new Point(3, 17);
			this.dgdCustomerAccount.Name = "dgdCustomerAccount";
			dataGridViewCellStyle4.BackColor = Color.WhiteSmoke;
			this.dgdCustomerAccount.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgdCustomerAccount.RowTemplate.Height = 23;
			this.dgdCustomerAccount.Size = new Size(629, 196);
			this.dgdCustomerAccount.TabIndex = 56;
			// 
			// pridavexPageNav1
			// 
			this.pridavexPageNav1.BackColor = Color.White;
			this.pridavexPageNav1.BackGround = null;
			this.pridavexPageNav1.BgColor = Color.White;
			this.pridavexPageNav1.ConString = null;
			this.pridavexPageNav1.Ctr = null;
			this.pridavexPageNav1.CtrType = PridavexPageNav.CtrTypLib.datagridview;
			this.pridavexPageNav1.Dock = DockStyle.Bottom;
			this.pridavexPageNav1.iColXuHao = -1;
			this.pridavexPageNav1.Location = new Point(3, 213);
			this.pridavexPageNav1.Name = "pridavexPageNav1";
			this.pridavexPageNav1.Order = null;
			this.pridavexPageNav1.PageSize = 0;
			this.pridavexPageNav1.Size = new Size(629, 19);
			this.pridavexPageNav1.SplitColor = Color.White;
			this.pridavexPageNav1.TabIndex = 57;
			this.pridavexPageNav1.Table = null;
			this.pridavexPageNav1.TextColor = SystemColors.ControlText;
			this.pridavexPageNav1.Where = null;
			// 
			// linkman
			// 
			this.linkman.BackColor = Color.WhiteSmoke;
			this.linkman.BorderStyle = BorderStyle.None;
			this.linkman.ForeColor = Color.Blue;
			this.linkman.Location = new Point(73, 40);
			this.linkman.Name = "linkman";
			this.linkman.ReadOnly = true;
			this.linkman.Size = new Size(72, 14);
			this.linkman.TabIndex = 40;
			this.linkman.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(10, 40);
			this.label6.Name = "label6";
			this.label6.Size = new Size(59, 12);
			this.label6.TabIndex = 39;
			this.label6.Text = "联 系 人:";
			// 
			// linkphone
			// 
			this.linkphone.BackColor = Color.WhiteSmoke;
			this.linkphone.BorderStyle = BorderStyle.None;
			this.linkphone.ForeColor = Color.Blue;
			this.linkphone.Location = new Point(192, 40);
			this.linkphone.Name = "linkphone";
			this.linkphone.ReadOnly = true;
			this.linkphone.Size = new Size(69, 14);
			this.linkphone.TabIndex = 38;
			this.linkphone.TabStop = false;
			this.linkphone.Text = "12345678901";
			// 
			// companyname
			// 
			this.companyname.BackColor = Color.WhiteSmoke;
			this.companyname.BorderStyle = BorderStyle.None;
			this.companyname.ForeColor = Color.Blue;
			this.companyname.Location = new Point(73, 18);
			this.companyname.Name = "companyname";
			this.companyname.ReadOnly = true;
			this.companyname.Size = new Size(188, 14);
			this.companyname.TabIndex = 37;
			this.companyname.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(154, 40);
			this.label7.Name = "label7";
			this.label7.Size = new Size(35, 12);
			this.label7.TabIndex = 36;
			this.label7.Text = "手机:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new Point(10, 18);
			this.label16.Name = "label16";
			this.label16.Size = new Size(59, 12);
			this.label16.TabIndex = 35;
			this.label16.Text = "公司名称:";
			// 
			// txtBalance
			// 
			this.txtBalance.BackColor = Color.WhiteSmoke;
			this.txtBalance.BorderStyle = BorderStyle.None;
			this.txtBalance.ForeColor = Color.MediumVioletRed;
			this.txtBalance.Location = new Point(119, 110);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.ReadOnly = true;
			this.txtBalance.Size = new Size(102, 14);
			this.txtBalance.TabIndex = 44;
			this.txtBalance.TabStop = false;
			this.txtBalance.Text = "0";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new Point(11, 110);
			this.label8.Name = "label8";
			this.label8.Size = new Size(107, 12);
			this.label8.TabIndex = 43;
			this.label8.Text = "客户当前账户余额:";
			// 
			// txtConsumePrice
			// 
			this.txtConsumePrice.BackColor = Color.WhiteSmoke;
			this.txtConsumePrice.BorderStyle = BorderStyle.None;
			this.txtConsumePrice.ForeColor = Color.DarkMagenta;
			this.txtConsumePrice.Location = new Point(119, 135);
			this.txtConsumePrice.Name = "txtConsumePrice";
			this.txtConsumePrice.ReadOnly = true;
			this.txtConsumePrice.Size = new Size(102, 14);
			this.txtConsumePrice.TabIndex = 42;
			this.txtConsumePrice.TabStop = false;
			this.txtConsumePrice.Text = "0";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new Point(11, 135);
			this.label9.Name = "label9";
			this.label9.Size = new Size(107, 12);
			this.label9.TabIndex = 41;
			this.label9.Text = "客户实际支付总额:";
			// 
			// lblCustomerid
			// 
			this.lblCustomerid.AutoSize = true;
			this.lblCustomerid.Location = new Point(593, 287);
			this.lblCustomerid.Name = "lblCustomerid";
			this.lblCustomerid.Size = new Size(0, 12);
			this.lblCustomerid.TabIndex = 45;
			this.lblCustomerid.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.txtLinkphone);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txtPhone);
			this.groupBox2.Controls.Add(this.txtNotConsumePrice);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.companyname);
			this.groupBox2.Controls.Add(this.txtConsumePrice);
			this.groupBox2.Controls.Add(this.txtBalance);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.linkman);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.linkphone);
			this.groupBox2.Location = new Point(686, 553);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(266, 198);
			this.groupBox2.TabIndex = 46;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "客户其它信息";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(10, 86);
			this.label12.Name = "label12";
			this.label12.Size = new Size(71, 12);
			this.label12.TabIndex = 50;
			this.label12.Text = "联系人电话:";
			// 
			// txtLinkphone
			// 
			this.txtLinkphone.BackColor = Color.WhiteSmoke;
			this.txtLinkphone.BorderStyle = BorderStyle.None;
			this.txtLinkphone.ForeColor = Color.Blue;
			this.txtLinkphone.Location = new Point(85, 86);
			this.txtLinkphone.Name = "txtLinkphone";
			this.txtLinkphone.ReadOnly = true;
			this.txtLinkphone.Size = new Size(119, 14);
			this.txtLinkphone.TabIndex = 51;
			this.txtLinkphone.TabStop = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new Point(10, 63);
			this.label11.Name = "label11";
			this.label11.Size = new Size(59, 12);
			this.label11.TabIndex = 48;
			this.label11.Text = "联系电话:";
			// 
			// txtPhone
			// 
			this.txtPhone.BackColor = Color.WhiteSmoke;
			this.txtPhone.BorderStyle = BorderStyle.None;
			this.txtPhone.ForeColor = Color.Blue;
			this.txtPhone.Location = new Point(73, 63);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.ReadOnly = true;
			this.txtPhone.Size = new Size(119, 14);
			this.txtPhone.TabIndex = 49;
			this.txtPhone.TabStop = false;
			// 
			// txtNotConsumePrice
			// 
			this.txtNotConsumePrice.BackColor = Color.WhiteSmoke;
			this.txtNotConsumePrice.BorderStyle = BorderStyle.None;
			this.txtNotConsumePrice.ForeColor = Color.DarkMagenta;
			this.txtNotConsumePrice.Location = new Point(120, 161);
			this.txtNotConsumePrice.Name = "txtNotConsumePrice";
			this.txtNotConsumePrice.ReadOnly = true;
			this.txtNotConsumePrice.Size = new Size(102, 14);
			this.txtNotConsumePrice.TabIndex = 47;
			this.txtNotConsumePrice.TabStop = false;
			this.txtNotConsumePrice.Text = "0";
			this.txtNotConsumePrice.Visible = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new Point(24, 161);
			this.label10.Name = "label10";
			this.label10.Size = new Size(95, 12);
			this.label10.TabIndex = 46;
			this.label10.Text = "客户未支付总额:";
			this.label10.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dgdSettleAccountsTypes);
			this.groupBox3.Controls.Add(this.pridavexPageNav2);
			this.groupBox3.Location = new Point(649, 312);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(303, 235);
			this.groupBox3.TabIndex = 47;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "客户支付明细";
			// 
			// dgdSettleAccountsTypes
			// 
			dataGridViewCellStyle5.BackColor = Color.FromArgb(255, 224, 192);
			this.dgdSettleAccountsTypes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgdSettleAccountsTypes.BackgroundColor = Color.WhiteSmoke;
			this.dgdSettleAccountsTypes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdSettleAccountsTypes.Dock = DockStyle.Fill;
			this.dgdSettleAccountsTypes.GridColor = Color.Gray;
			this.dgdSettleAccountsTypes.Location = new Point(3, 17);
			this.dgdSettleAccountsTypes.Name = "dgdSettleAccountsTypes";
			dataGridViewCellStyle6.BackColor = Color.WhiteSmoke;
			this.dgdSettleAccountsTypes.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.dgdSettleAccountsTypes.RowTemplate.Height = 23;
			this.dgdSettleAccountsTypes.Size = new Size(297, 196);
			this.dgdSettleAccountsTypes.TabIndex = 59;
			// 
			// pridavexPageNav2
			// 
			this.pridavexPageNav2.BackColor = Color.White;
			this.pridavexPageNav2.BackGround = null;
			this.pridavexPageNav2.BgColor = Color.White;
			this.pridavexPageNav2.ConString = null;
			this.pridavexPageNav2.Ctr = null;
			this.pridavexPageNav2.CtrType = PridavexPageNav.CtrTypLib.datagridview;
			this.pridavexPageNav2.Dock = DockStyle.Bottom;
			this.pridavexPageNav2.iColXuHao = -1;
			this.pridavexPageNav2.Location = new Point(3, 213);
			this.pridavexPageNav2.Name = "pridavexPageNav2";
			this.pridavexPageNav2.Order = null;
			this.pridavexPageNav2.PageSize = 0;
			this.pridavexPageNav2.Size = new Size(297, 19);
			this.pridavexPageNav2.SplitColor = Color.White;
			this.pridavexPageNav2.TabIndex = 58;
			this.pridavexPageNav2.Table = null;
			this.pridavexPageNav2.TextColor = SystemColors.ControlText;
			this.pridavexPageNav2.Where = null;
			// 
			// btnSearch
			// 
			this.btnSearch.FlatStyle = FlatStyle.Popup;
			this.btnSearch.Location = new Point(499, 282);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new Size(76, 23);
			this.btnSearch.TabIndex = 48;
			this.btnSearch.Text = "查 询[&S]";
			this.btnSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.dgdSaleslistAccount);
			this.groupBox4.Controls.Add(this.dgdSaleslist);
			this.groupBox4.Location = new Point(9, 551);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(671, 253);
			this.groupBox4.TabIndex = 49;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "销售单核算明细";
			// 
			// dgdSaleslistAccount
			// 
			dataGridViewCellStyle7.BackColor = Color.FromArgb(255, 224, 192);
			this.dgdSaleslistAccount.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.dgdSaleslistAccount.BackgroundColor = Color.WhiteSmoke;
			this.dgdSaleslistAccount.BorderStyle = BorderStyle.None;
			this.dgdSaleslistAccount.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdSaleslistAccount.Dock = DockStyle.Top;
			this.dgdSaleslistAccount.GridColor = Color.Gray;
			this.dgdSaleslistAccount.Location = new Point(3, 200);
			this.dgdSaleslistAccount.Name = "dgdSaleslistAccount";
			dataGridViewCellStyle8.BackColor = Color.WhiteSmoke;
			this.dgdSaleslistAccount.RowsDefaultCellStyle = dataGridViewCellStyle8;
			this.dgdSaleslistAccount.RowTemplate.Height = 23;
			this.dgdSaleslistAccount.Size = new Size(665, 44);
			this.dgdSaleslistAccount.TabIndex = 57;
			// 
			// dgdSaleslist
			// 
			dataGridViewCellStyle9.BackColor = Color.FromArgb(255, 224, 192);
			this.dgdSaleslist.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
			this.dgdSaleslist.BackgroundColor = Color.WhiteSmoke;
			this.dgdSaleslist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdSaleslist.Dock = DockStyle.Top;
			this.dgdSaleslist.GridColor = Color.Gray;
			this.dgdSaleslist.Location = new Point(3, 17);
			this.dgdSaleslist.Name = "dgdSaleslist";
			dataGridViewCellStyle10.BackColor = Color.WhiteSmoke;
			this.dgdSaleslist.RowsDefaultCellStyle = dataGridViewCellStyle10;
			this.dgdSaleslist.RowTemplate.Height = 23;
			this.dgdSaleslist.Size = new Size(665, 183);
			this.dgdSaleslist.TabIndex = 56;
			// 
			// Pridavex_NFormCustomerSell_list
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(994, 684);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Pridavex_NFormCustomerSell_list";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "现金日记帐明细";
			this.Load += new EventHandler(this.Pridavex_NFormCustomerSell_list_Load);
			this.pUp.ResumeLayout(false);
			this.pUp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgdCustomer)).EndInit();
			this.group.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgdCustomerAccount)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgdSettleAccountsTypes)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgdSaleslistAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgdSaleslist)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		public Pridavex_NFormCustomerSell_list()
		{
			InitializeComponent();
			// Title is inherited from the base form and gets the same caption as the window, in
			// bold.
			Title.Text = "现金日记帐明细";
			Title.Font = new Font(this.Font, FontStyle.Bold);
		}
		private void Pridavex_NFormCustomerSell_list_Load(object sender, System.EventArgs e)
		{
			try
			{
				BindcboSource();
				// Must follow BindcboSource, because SelectedValue only matches once the combo has
				// items; the change may raise SelectedIndexChanged, whose CanFocus guard decides
				// whether it reloads.
				customertype.SelectedValue = "2";
				// Gives a 30-day range ending now, which is the default named by label3 beside the
				// pickers.
				startT.Value = System.DateTime.Now.AddDays(-30);
				endT.Value = System.DateTime.Now;
				
				// Reloads the grid explicitly, so the first fill does not depend on the combo
				// handler having fired.
				LoadDgdcustomer(getWhere());
				// An empty first page would make CustomerAccountView(0) index a missing row, so
				// the details are filled only when a row exists.
				if (dgdCustomer != null && dgdCustomer.Rows.Count > 0)
				{
					CustomerAccountView(0);
				}
			}
			catch (Exception ows)
			{
                MessageBox.Show("错误位置：Pridavex_NFormCustomerSell_list_Load() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
        #region 加载客户基本信息...
        /// <summary>
        /// Rejects a start later than the end before touching the grid, leaving the previous page
        /// on screen. Otherwise it resets the columns and lets the page navigator query and bind
        /// one page. Columns can only be hidden or sized by name after initControl has created
        /// them.
        /// </summary>
        private void LoadDgdcustomer(string Where) 
        { 
            try
            {
                if (GeneralMethod.TCompare(startT.Value.ToString(), endT.Value.ToString()) > 0) 
                {
                    MessageBox.Show("-[起始日期]不能大于[结束日期]!", "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                dgdCustomer.Columns.Clear();
                dgdCustomer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdCustomer.AllowUserToAddRows = false; 
                dgdCustomer.ReadOnly = true;
                dgdCustomer.AllowUserToResizeColumns = true;
                dgdCustomer.AllowUserToResizeRows = false;
                dgdCustomer.MultiSelect = false;
                dgdCustomer.RowHeadersVisible = false;
                dgdCustomer.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(192,192,255);
               
                //客户信息.........................................
                System.Text.StringBuilder CustomerSql = new System.Text.StringBuilder();
                // The select list is wrapped as the derived table Customer_tmp, so the navigator's
                // Where and Order can use the Chinese aliases, such as 公司名称 and 客户类型id, that
                // getWhere emits.
                CustomerSql.Append( " (select [id],isaction,customertype as 客户类型id,linkmob as 联系人手机,");
                // 客户类型 is looked up by matching the numeric type, converted to varchar(50),
                // against itemvalue rows of vw_Store_KeyandValue whose chinaname is 客户类型.
                CustomerSql.Append("序号='',companyname as 公司名称,客户类型=(select itemname from vw_Store_KeyandValue where itemvalue=");
                CustomerSql.Append("convert(varchar(50),Store_Customer.customertype) and  chinaname='客户类型'),");
                CustomerSql.Append("address as 联系地址,phone as 联系电话,linkman as 联系人,linkphone as 联系人电话 ");
                CustomerSql.Append( "from Store_Customer) as Customer_tmp ");
                
                pridavexPageNav.ConString = GeneralMethod.conn;
                pridavexPageNav.PageSize = 7;
                pridavexPageNav.Order = " 公司名称 ASC";
                pridavexPageNav.Table = CustomerSql.ToString();
                // Index 4 counts the select list from zero: id 0, isaction 1, 客户类型id 2, 联系人手机 3,
                // 序号 4. It points at the blank 序号 column, so reordering the select list must
                // update this value.
                pridavexPageNav.iColXuHao = 4;
                // An empty filter, as getWhere returns on failure, becomes the always-true " 1=1
                // ".
                pridavexPageNav.Where = Where.Trim().Length <= 0 ? " 1=1 " : Where;
                pridavexPageNav.Ctr = dgdCustomer;
                pridavexPageNav.CtrType = PridavexPageNav.CtrTypLib.datagridview;
                pridavexPageNav.initControl();

                // These columns stay in the grid but are hidden, because CustomerAccountView still
                // reads id and 联系人手机 from the cells.
                dgdCustomer.Columns["id"].Visible = false;
                dgdCustomer.Columns["isaction"].Visible = false;
                dgdCustomer.Columns["客户类型id"].Visible = false;
                dgdCustomer.Columns["联系人手机"].Visible = false;

                dgdCustomer.Columns["序号"].Width = 60;
                dgdCustomer.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgdCustomer.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ows) 
            { 
                MessageBox.Show("错误位置：LoadDgdcustomer() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Always starts with the active-row test; each further clause begins with " and ". With
        /// name abc and type value 2 the result is " isaction = 0  and 公司名称 like '%abc%'  and
        /// 客户类型id =2". With a blank name and type 0 it is just " isaction = 0 ". On an exception it
        /// returns "".
        /// </summary>
        private string getWhere()
        { 
            try
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();

                if (Common.safeFilter(txtCustomername.Text).Trim().Length > 0)
                {
                    // Single quotes are doubled so the typed name stays inside the SQL string
                    // literal.
                    str.Append(" and 公司名称 like '%" + Common.safeFilter(txtCustomername.Text).Replace("'", "''") + "%' ");
                }
                // The value "0" is the 任意 entry added by BindcboSource, so it means no type
                // filter.
                if (customertype.SelectedValue.ToString() != "0")
                {
                    str.Append(" and 客户类型id =" + Common.safeFilter(customertype.SelectedValue.ToString()));
                }
                // Inserted at the front only after the optional clauses are appended, so their
                // leading " and " always follows a condition.
                str.Insert(0, " isaction = 0 ");

                return str.ToString();
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：getWhere() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
        #endregion
        #region 加载下拉控件数据源..
        private void BindcboSource()
        { 
            try
            {
                GeneralMethod getChinaOnly = new GeneralMethod();
                // Passes the display text 任意 with value "0" as the catch-all choice, and the
                // category 客户类型 for the remaining entries.
                getChinaOnly.BindComboBox("任意", "0", "客户类型", customertype);

                
            }
            catch (Exception ows) 
            { 
                MessageBox.Show("错误位置：BindcboSource() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
        #endregion
        #region 查询事件..
        /// <summary>
        /// Refreshes only the three detail views for the customer already held in lblCustomerid and
        /// the current dates. The customer grid, contact fields and paid/balance boxes are not
        /// reloaded here.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                LoadDgdcustomerAccount(getCustomerBillWhere());
                LoadDgdSettleAccountsTypes(getCustomerSettleAccountsTypesWhere());
                LoadSaleslist(getSaleslistWhere());
            }
            catch (Exception ows)
            {
                MessageBox.Show("错误位置：btnSearch_Click() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region 客户企业名称发生改变...
        /// <summary>
        /// Reloads the customer grid on every keystroke. There is no CanFocus guard, unlike the
        /// type combo.
        /// </summary>
        private void txtCustomername_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LoadDgdcustomer(getWhere());
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：txtCustomername_TextChanged() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            
            }
        }
        #endregion
        #region 客户类型发生改变...
        /// <summary>
        /// The CanFocus guard skips reloads while the form cannot take focus, such as while the
        /// combo is being bound during Load.
        /// </summary>
        private void customertype_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!CanFocus)
                {
                    return;
                }
                LoadDgdcustomer(getWhere());
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：customertype_SelectedIndexChanged() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region dgdCustomer_SelectionChanged
        /// <summary>
        /// Maps the grid selection to a row index and shows that customer's details.
        /// SelectedRows[0] throws when nothing is selected, for example while the grid is being
        /// rebuilt, and the inner catch turns that into a silent return.
        /// </summary>
        private void dgdCustomer_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int SelectIndex = 0;
                if (!CanFocus)
                {
                    return;
                }
                try
                {
                    SelectIndex = dgdCustomer.SelectedRows[0].Index;
                }
                catch (Exception) { return; }
                if (dgdCustomer.Rows.Count > 0 && SelectIndex <= dgdCustomer.Rows.Count)
                {
                    CustomerAccountView(SelectIndex);
                }

            }
            catch (Exception ows)
            {
                MessageBox.Show("错误位置：dgdCustomer_SelectionChanged() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region 记录客户基本信息...
        /// <summary>
        /// Copies the selected row's cells into the header fields, then reloads the three detail
        /// views. lblCustomerid is written first because the where-builders read it. A blank 联系人手机
        /// shows as empty; otherwise its text is shown after passing through Common.NumberMD5_D.
        /// Paid total and balance come last from one stored-procedure call.
        /// </summary>
        private void CustomerAccountView(int SelectIndex)
        { 
            try
            {
                //客户id......
                lblCustomerid.Text = dgdCustomer.Rows[SelectIndex].Cells["id"].FormattedValue.ToString();

                //公司名称.......
                companyname.Text = dgdCustomer.Rows[SelectIndex].Cells["公司名称"].FormattedValue.ToString();

                //联系人........
                linkman.Text = dgdCustomer.Rows[SelectIndex].Cells["联系人"].FormattedValue.ToString();

                //联系人手机......
                linkphone.Text = dgdCustomer.Rows[SelectIndex].Cells["联系人手机"].FormattedValue.ToString().Trim().Length <= 0 ? "" :
                                 Common.NumberMD5_D(dgdCustomer.Rows[SelectIndex].Cells["联系人手机"].FormattedValue.ToString());

                //联系电话........
                txtPhone.Text = dgdCustomer.Rows[SelectIndex].Cells["联系电话"].FormattedValue.ToString();

                //联系人电话......
                txtLinkphone.Text = dgdCustomer.Rows[SelectIndex].Cells["联系人电话"].FormattedValue.ToString();

                //载入支付明细..
                LoadDgdcustomerAccount(getCustomerBillWhere());

                //载入支付类型明细...
                LoadDgdSettleAccountsTypes(getCustomerSettleAccountsTypesWhere());

                //载入销售单.....
                LoadSaleslist(getSaleslistWhere());

                //客户实际支付总额...
                DataSet ds = dsGetCustomerConsumeAndBalanceValue(lblCustomerid.Text);        //通过客户的Id来获取客户实际支付总额...
                // Table 0 is expected to hold a single CurMoney row. Any other row count leaves
                // txtConsumePrice showing its previous value.
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    txtConsumePrice.Text = ds.Tables[0].Rows[0]["CurMoney"].ToString();
                }
                //客户余额值.....
                if (ds.Tables[1] != null && ds.Tables[1].Rows.Count == 1)
                {
                    // Table 1 is expected to hold a single balance row; as above, other shapes
                    // keep the old text.
                    txtBalance.Text = ds.Tables[1].Rows[0]["balance"].ToString();
                }
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：CustomerAccountView() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region 加载客户消费表..
        /// <summary>
        /// Binds the first page of the ledger view, seven rows at a time with the newest date
        /// first, for the filter built by getCustomerBillWhere.
        /// </summary>
        private void LoadDgdcustomerAccount(string Where) 
        { 
            try
            {
                dgdCustomerAccount.Columns.Clear();
                
                pridavexPageNav1.ConString = GeneralMethod.conn;
                pridavexPageNav1.PageSize = 7;
                pridavexPageNav1.Order = " 日期 desc";
                pridavexPageNav1.Table = "vw_Store_CustomerBookOfAccount_Query";
                // An empty filter, as the where-builders return on failure, becomes " 1=1 " and
                // lists every row of the view.
                pridavexPageNav1.Where = Where.Trim().Length <= 0 ? " 1=1 " : Where;
                pridavexPageNav1.Ctr = dgdCustomerAccount;
                pridavexPageNav1.CtrType = PridavexPageNav.CtrTypLib.datagridview;
                pridavexPageNav1.initControl();

                dgdCustomerAccount.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
                dgdCustomerAccount.Columns["id"].Visible = false;
                dgdCustomerAccount.Columns["isaction"].Visible = false;
                dgdCustomerAccount.Columns["客户id"].Visible = false;
                dgdCustomerAccount.Columns["客户名称"].Visible = false;
                dgdCustomerAccount.ReadOnly = true;
                dgdCustomerAccount.AllowUserToResizeRows = false;
                dgdCustomerAccount.AllowUserToAddRows = false;
                dgdCustomerAccount.AllowUserToOrderColumns = true;
                dgdCustomerAccount.RowHeadersVisible = false;
                dgdCustomerAccount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                dgdCustomerAccount.Columns["单号"].Width = 140;

                dgdCustomerAccount.Columns["金额"].Width = 70;
                dgdCustomerAccount.Columns["金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdCustomerAccount.Columns["现金流水帐"].Width = 90;
                dgdCustomerAccount.Columns["现金流水帐"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdCustomerAccount.Columns["日期"].Width = 110;
                // This column is reached by position, so it depends on the view's column order
                // rather than on a name.
                dgdCustomerAccount.Columns[6].Width = 50;
                dgdCustomerAccount.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgdCustomerAccount.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：LoaddgdCustomerAccount() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }
        /// <summary>
        /// Builds the ledger filter from lblCustomerid and the two pickers. The end bound adds one
        /// day with a strict less-than, so the whole end day is included. If start is day S and end
        /// is day E, the clauses read 日期 &gt;= 'S' and 日期 &lt; 'E+1'. Dates are written with
        /// ToShortDateString, so their text follows the current culture. On an exception it returns
        /// "".
        /// </summary>
        private string getCustomerBillWhere()
        { 
            try
            {
                System.Text.StringBuilder str = new StringBuilder();

                if (lblCustomerid.Text.Trim().Length > 0)
                {
                    // int.Parse keeps only digits in the clause; a non-numeric label makes this
                    // throw, and the catch returns "".
                    str.Append(" and 客户id =" + int.Parse(lblCustomerid.Text));
                }

                if (Common.safeFilter(startT.Value.ToString()).Trim().Length > 0)
                {
                    str.Append(" and 日期 >= '" + DateTime.Parse(Common.safeFilter(startT.Value.ToString())).ToShortDateString());
                    str.Append("'");
                }

                if (Common.safeFilter(endT.Value.ToString()).Trim().Length > 0)
                {
                    str.Append(" and 日期 < '" + DateTime.Parse(Common.safeFilter(endT.Value.ToString())).AddDays(1).ToShortDateString());
                    str.Append("'");
                }

                // The active-row test is prefixed last so each appended " and " clause has
                // something before it.
                str.Insert(0, " isaction = 0 ");

                return str.ToString();
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：getWhere() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
        /// <summary>
        /// Emits the same clauses as getCustomerBillWhere, so the settle view must also expose
        /// 客户id, 日期 and isaction.
        /// </summary>
        private string getCustomerSettleAccountsTypesWhere()
        { 
            try
            {
                System.Text.StringBuilder str = new StringBuilder();

                if (lblCustomerid.Text.Trim().Length > 0)
                {
                    str.Append(" and 客户id =" + int.Parse(lblCustomerid.Text));
                }

                if (Common.safeFilter(startT.Value.ToString()).Trim().Length > 0)
                {
                    str.Append(" and 日期 >= '" + DateTime.Parse(Common.safeFilter(startT.Value.ToString())).ToShortDateString());
                    str.Append("'");
                }

                if (Common.safeFilter(endT.Value.ToString()).Trim().Length > 0)
                {
                    str.Append(" and 日期 < '" + DateTime.Parse(Common.safeFilter(endT.Value.ToString())).AddDays(1).ToShortDateString());
                    str.Append("'");
                }

                str.Insert(0, " isaction = 0 ");

                return str.ToString();
            }
            catch (Exception ows)
            {
                MessageBox.Show("错误位置：getCustomerSettleAccountsTypesWhere() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
        #endregion
        #region 加载支付类型明细表...
        /// <summary>
        /// Same paging pattern as the ledger, seven rows newest first, over the payment-type detail
        /// view. 单号 is hidden, so only amount, type and date show.
        /// </summary>
        private void LoadDgdSettleAccountsTypes(string Where)
        {
            try
            {
                dgdSettleAccountsTypes.Columns.Clear();

                pridavexPageNav2.ConString = GeneralMethod.conn;
                pridavexPageNav2.PageSize = 7;
                pridavexPageNav2.Order = " 日期 desc";
                pridavexPageNav2.Table = "vw_Store_SettleAccountsTypes_mx_query";
                pridavexPageNav2.Where = Where.Trim().Length <= 0 ? " 1=1 " : Where;
                pridavexPageNav2.Ctr = dgdSettleAccountsTypes;
                pridavexPageNav2.CtrType = PridavexPageNav.CtrTypLib.datagridview;
                pridavexPageNav2.initControl();

                dgdSettleAccountsTypes.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
                dgdSettleAccountsTypes.Columns["id"].Visible = false;
                dgdSettleAccountsTypes.Columns["isaction"].Visible = false;
                dgdSettleAccountsTypes.Columns["客户id"].Visible = false;
                dgdSettleAccountsTypes.Columns["单号"].Visible = false;
                dgdSettleAccountsTypes.ReadOnly = true;
                dgdSettleAccountsTypes.AllowUserToResizeRows = false;
                dgdSettleAccountsTypes.AllowUserToAddRows = false;
                dgdSettleAccountsTypes.AllowUserToOrderColumns = true;
                dgdSettleAccountsTypes.RowHeadersVisible = false;
                dgdSettleAccountsTypes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                
                dgdSettleAccountsTypes.Columns["实付金额"].Width = 100;
                dgdSettleAccountsTypes.Columns["实付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSettleAccountsTypes.Columns["支付类型"].Width = 80;
                dgdSettleAccountsTypes.Columns["支付类型"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                
                dgdSettleAccountsTypes.Columns["日期"].Width = 110;
            }
            catch (Exception ows) 
            { 
                MessageBox.Show("错误位置：LoadDgdSettleAccountsTypes() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region 通过客户Id获取客户的余额值...
        /// <summary>
        /// Returns "0" for a blank id, a failed query, any result other than one row, or a balance
        /// equal to zero. A stored "0.00" therefore becomes "0". Any other balance is returned as
        /// its raw text.
        /// </summary>
        private string GetCustomerBalanceValue(string customerid)
        {
            try
            {
                if (customerid.Trim().Length <= 0)
                {
                    return "0";
                }

                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                balance.customerid.Value = customerid;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerBalance_query", balance.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    return decimal.Parse(ds.Tables[0].Rows[0]["balance"].ToString()).CompareTo(0) == 0 ? "0" : ds.Tables[0].Rows[0]["balance"].ToString();
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }


        }
        #endregion
        #region 通过客户Id获取客户的消费值...
        /// <summary>
        /// Same rules as GetCustomerBalanceValue, applied to the CurMoney column of a different
        /// procedure.
        /// </summary>
        private string GetCustomerConsumeValue(string customerid)
        {
            try
            {
                if (customerid.Trim().Length <= 0)
                {
                    return "0";
                }

                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                balance.customerid.Value = customerid;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerConsumeValue_Query", balance.up_Store_CustomerConsumeValue_Query_Para, GeneralMethod.conn);
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    return decimal.Parse(ds.Tables[0].Rows[0]["CurMoney"].ToString()).CompareTo(0) == 0 ? "0" : ds.Tables[0].Rows[0]["CurMoney"].ToString();
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }


        }
        #endregion
        #region 获取客户消费及余额值...
        /// <summary>
        /// Runs one procedure whose first table CustomerAccountView reads as CurMoney and whose
        /// second table it reads as balance. It returns null for a blank id, a failed call, or a
        /// result with no tables.
        /// </summary>
        private DataSet dsGetCustomerConsumeAndBalanceValue(string customerid)
        { 
            try{
                if (customerid.Trim().Length <= 0)
                {
                    return null;
                }
                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                balance.customerid.Value = customerid;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerConsumeAndBalanceValue_Query", balance.up_Store_CustomerConsumeAndBalanceValue_Query_Para, GeneralMethod.conn);
                if (ds != null && ds.Tables.Count > 0)
                {
                    return ds;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        #region 加载销售单...
        private void LoadSaleslist(string Where) { 
            try
            {
                dgdSaleslist.Columns.Clear();
                dgdSaleslist.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
                dgdSaleslist.ReadOnly = true;
                dgdSaleslist.AllowUserToResizeRows = false;
                dgdSaleslist.AllowUserToAddRows = false;
                dgdSaleslist.AllowUserToOrderColumns = true;
                dgdSaleslist.RowHeadersVisible = false;
                dgdSaleslist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // The procedure takes no customer or date parameters, so the whole list is fetched
                // and narrowed on the client.
                DataSet ds = Store_Balance_Par.query("up_Store_Saleslist_Query", GeneralMethod.conn);

                // The clause syntax from getSaleslistWhere is reused as a DataView RowFilter
                // expression, and the sort is set on the same view.
                ds.Tables[0].DefaultView.RowFilter = getSaleslistWhere();
                ds.Tables[0].DefaultView.Sort = " 日期 DESC";

                // Binding a DataTable shows its DefaultView, so the grid shows only filtered rows,
                // newest first.
                dgdSaleslist.DataSource = ds.Tables[0];

                dgdSaleslist.Columns["客户id"].Visible = false;
                dgdSaleslist.Columns["isaction"].Visible = false;

                dgdSaleslist.Columns["序号"].Width = 40;
                dgdSaleslist.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdSaleslist.Columns["序号"].SortMode = DataGridViewColumnSortMode.NotSortable;
                
                dgdSaleslist.Columns["单号"].Width = 130;

                dgdSaleslist.Columns["金额"].Width = 80;
                dgdSaleslist.Columns["金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslist.Columns["已付金额"].Width = 80;
                dgdSaleslist.Columns["已付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslist.Columns["未付金额"].Width = 80;
                dgdSaleslist.Columns["未付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslist.Columns["已退金额"].Width = 80;
                dgdSaleslist.Columns["已退金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslist.Columns["未退金额"].Width = 80;
                dgdSaleslist.Columns["未退金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslist.Columns["日期"].Width = 90;
                dgdSaleslist.Columns["日期"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Numbers the visible rows 1, 2, 3 in displayed order. The values are written into
                // the bound rows, which is why the column is made non-sortable.
                if (dgdSaleslist.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdSaleslist.Rows.Count; i++)
                    {
                        dgdSaleslist.Rows[i].Cells["序号"].Value = (i + 1).ToString();
                    }
                }

                //加载销售单账户信息....
                InitdgdSaleslistAccount();
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：dgdSaleslist() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        
        }
        /// <summary>
        /// Same clauses as getCustomerBillWhere, used here as a client-side RowFilter instead of
        /// SQL. An empty lblCustomerid removes the customer test.
        /// </summary>
        private string getSaleslistWhere()
        { 
            try
            {
                System.Text.StringBuilder str = new StringBuilder();

                if (lblCustomerid.Text.Trim().Length > 0)
                {
                    str.Append(" and 客户id =" + int.Parse(lblCustomerid.Text));
                }

                if (Common.safeFilter(startT.Value.ToString()).Trim().Length > 0)
                {
                    str.Append(" and 日期 >= '" + DateTime.Parse(Common.safeFilter(startT.Value.ToString())).ToShortDateString());
                    str.Append("'");
                }

                if (Common.safeFilter(endT.Value.ToString()).Trim().Length > 0)
                {
                    str.Append(" and 日期 < '" + DateTime.Parse(Common.safeFilter(endT.Value.ToString())).AddDays(1).ToShortDateString());
                    str.Append("'");
                }

                str.Insert(0, " isaction = 0 ");

                return str.ToString();
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：getSaleslistWhere() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
        /// <summary>
        /// Recomputes the one-row totals grid from whatever rows dgdSaleslist currently shows. It
        /// must run after LoadSaleslist has bound and filtered that grid.
        /// </summary>
        private void InitdgdSaleslistAccount()
        {
            try
            {
                decimal TotelMoney = 0;
                decimal ConsumeMoney = 0;
                decimal NotMoney = 0;
                decimal RetuMoney = 0;
                decimal notRetuMoney = 0;

                // A new table is bound before any row exists, so if summing fails the totals grid
                // stays empty rather than showing stale figures.
                dtSaleslistAccount = new System.Data.DataTable();
                //定义表结构...
                dtSaleslistAccount.Columns.Add(".", typeof(string));
                // Totals are kept as strings so each cell displays exactly the formatted decimal.
                dtSaleslistAccount.Columns.Add("总金额", typeof(string));
                dtSaleslistAccount.Columns.Add("已付总金额", typeof(string));
                dtSaleslistAccount.Columns.Add("未付总金额", typeof(string));
                dtSaleslistAccount.Columns.Add("已退总金额", typeof(string));
                dtSaleslistAccount.Columns.Add("未退总金额", typeof(string));


                dgdSaleslistAccount.DataSource = dtSaleslistAccount;
                dgdSaleslistAccount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdSaleslistAccount.AllowUserToAddRows = false;
                dgdSaleslistAccount.RowHeadersVisible = false;
                dgdSaleslistAccount.ReadOnly = true;
                dgdSaleslistAccount.AllowUserToResizeColumns = false;
                dgdSaleslistAccount.AllowUserToResizeRows = false;
                dgdSaleslistAccount.MultiSelect = false;

                // The sales list is not paged, so these sums cover every filtered row. Rows 金额 100
                // and 50.5 give 总金额 150.5. A cell whose text does not parse as a decimal throws
                // here, and the catch shows the message.
                if (dgdSaleslist.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdSaleslist.Rows.Count; i++)
                    {
                        TotelMoney += decimal.Parse(dgdSaleslist.Rows[i].Cells["金额"].Value.ToString());
                        ConsumeMoney += decimal.Parse(dgdSaleslist.Rows[i].Cells["已付金额"].Value.ToString());
                        NotMoney += decimal.Parse(dgdSaleslist.Rows[i].Cells["未付金额"].Value.ToString());
                        RetuMoney += decimal.Parse(dgdSaleslist.Rows[i].Cells["已退金额"].Value.ToString());
                        notRetuMoney += decimal.Parse(dgdSaleslist.Rows[i].Cells["未退金额"].Value.ToString());
                    }
                }

                if (dtSaleslistAccount != null)
                {
                    DataRow dr = dtSaleslistAccount.NewRow();
                    // The "." column holds an empty string and only offsets the total columns to
                    // the right.
                    dr["."] = "";
                    dr["总金额"] = string.Format("{0}", TotelMoney);
                    dr["已付总金额"] = string.Format("{0}", ConsumeMoney);
                    dr["未付总金额"] = string.Format("{0}", NotMoney);
                    dr["已退总金额"] = string.Format("{0}", RetuMoney);
                    dr["未退总金额"] = string.Format("{0}", notRetuMoney);
                    dtSaleslistAccount.Rows.Add(dr);

                    dgdSaleslistAccount.DataSource = dtSaleslistAccount;

                    // Sorting a single summary row has no use, so header clicks are disabled on
                    // every column.
                    foreach (DataGridViewColumn dgc in dgdSaleslistAccount.Columns)
                    {
                        dgc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }




                // Widths and alignment are set after binding because the columns only exist once
                // DataSource has been assigned.
                dgdSaleslistAccount.Columns["."].Width = 170;

                dgdSaleslistAccount.Columns["总金额"].Width = 80;
                dgdSaleslistAccount.Columns["总金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslistAccount.Columns["已付总金额"].Width = 80;
                dgdSaleslistAccount.Columns["已付总金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslistAccount.Columns["未付总金额"].Width = 80;
                dgdSaleslistAccount.Columns["未付总金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslistAccount.Columns["已退总金额"].Width = 80;
                dgdSaleslistAccount.Columns["已退总金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdSaleslistAccount.Columns["未退总金额"].Width = 80;
                dgdSaleslistAccount.Columns["未退总金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception ows) 
            {
                MessageBox.Show("错误位置：InitdgdSaleslistAccount() \r\n错误内容：" + ows.Message.ToString(), "云杉系统", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }
        #endregion

    }
}
