/*
 * Runs a refund dialog for one customer, driven by the customer id and return code given to the
 * constructor. Load, refresh, code edits and picker changes all go through FlushPage or
 * CustomerBalanceQuery. Those read the consume total, the balance and the open return bills into
 * the read-only boxes and the grid. The refund button validates the entered amount and re-reads
 * the bills and totals from the database. It then calls the insert procedure once per ticked bill,
 * in grid order, carrying the unspent amount from bill to bill. Each handler catches its own
 * exceptions and shows them in a message box.
 */
namespace CommonDialogs.UI
{
    using telteZo;
    using telteZo.PridavexForms;
    using welviRa;
    using welviRa.DA;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Refund dialog for one customer. It shows the balance and total paid, lists the open return
    /// bills, and books the entered refund across the ticked bills in list order.
    /// </summary>
    public class Pridavex_ReturnValue_Form : PridavexFormOp2
    {
        #region 组件属性

        /// <summary>
        /// Set per bill inside btnMakeUp_Click and passed to the insert as islast. It is 1 for
        /// every bill except the last ticked one, 2 for the last, and stays 0 until a refund is
        /// attempted.
        /// </summary>
        public int _isLast = 0;

        /// <summary>
        /// Read back in btnMakeUp_Click as the islast parameter. After a click it holds the value
        /// used for the last bill attempted.
        /// </summary>
        public int IsLast
        {
            get { return _isLast; }
            set { _isLast = value; }
        }

        /// <summary>
        /// Set by the constructor and by both picker handlers. Load and FlushPage do nothing while
        /// it is zero or less.
        /// </summary>
        public int _Customerid = 0;
        public int Customerid
        {
            get
            {
                return _Customerid;
            }
            set
            {
                _Customerid = value;
            }
        }

        private IContainer components = null;
        /// <summary>
        /// Not added to the grid by the designer. GetdgdReturnBill inserts it at index 0 after
        /// every bind, and the tick checks read Cells[0].
        /// </summary>
        private DataGridViewCheckBoxColumn chk;
        private DataGridView dgdReturnBill;
        private GroupBox groupBox1;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        private Panel pnlFixedSingle;
        private Panel pnlLeft;
        private Panel pnlRight;
        /// <summary>
        /// Its SelectedValue is the customer id that the bill query, the refund insert and the
        /// click-time totals all read. Customerid and this value must agree.
        /// </summary>
        private RichCombox.RichCombox rcbCustomer;
        /// <summary>
        /// Holds the refund amount as text, at most 8 characters. btnMakeUp_Click parses it several
        /// times, and the text is only reset after a failed integer check.
        /// </summary>
        private TextBox txtPayamount;
        private TextBox curBalance;
        /// <summary>
        /// Trimmed and passed through safeFilter as Tosbcode to both bill queries. Each edit
        /// triggers a refresh once the form can take focus.
        /// </summary>
        private TextBox txtTOsbcode;
        private ToolTip toolTip1;
        /// <summary>
        /// Hidden by the designer. It is filled only by initCustomer, and its change handler
        /// ignores changes while it cannot take focus.
        /// </summary>
        private ComboBox customer;
        private TextBox txtConsumePrice;
        private PictureBox btnFlush;
        public Button btnMakeUp;

        #endregion

        #region 组件代码

        /// <summary>
        /// The code is assigned before the form is shown. txtTOsbcode_TextChanged therefore sees
        /// CanFocus false and does not refresh from the constructor; Load does the first query
        /// instead.
        /// </summary>
        public Pridavex_ReturnValue_Form(int customerid, string strTOsbcode)
        {
            // Must run first, because txtTOsbcode and the other controls are created there.
            this.InitializeComponent();

            this.Customerid = customerid;
            this.txtTOsbcode.Text = strTOsbcode;

            // Title and pUp are members of the base form, not of this class.
            this.Title.Text = "账单退款";
            this.Title.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);

            this.pUp.Dock = System.Windows.Forms.DockStyle.Left;
            // The designer's width: Mono drops it when the dock changes.
            this.pUp.Width = 798;
        }

        /// <summary>
        /// Disposes the component container, which owns the tooltip, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the Load, refund, refresh, hover, picker and code-box
        /// handlers. The chk column is created here but not added to the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_ReturnValue_Form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlFixedSingle = new System.Windows.Forms.Panel();
            this.rcbCustomer = new RichCombox.RichCombox();
            this.txtPayamount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFlush = new System.Windows.Forms.PictureBox();
            this.btnMakeUp = new System.Windows.Forms.Button();
            this.txtConsumePrice = new System.Windows.Forms.TextBox();
            this.customer = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.curBalance = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.txtTOsbcode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdReturnBill = new System.Windows.Forms.DataGridView();
            this.chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pnlFixedSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFlush)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdReturnBill)).BeginInit();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.pnlFixedSingle);
            this.pUp.Size = new System.Drawing.Size(798, 424);
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.BackColor = System.Drawing.Color.White;
            this.pnlFixedSingle.Controls.Add(this.rcbCustomer);
            this.pnlFixedSingle.Controls.Add(this.txtPayamount);
            this.pnlFixedSingle.Controls.Add(this.label1);
            this.pnlFixedSingle.Controls.Add(this.btnFlush);
            this.pnlFixedSingle.Controls.Add(this.btnMakeUp);
            this.pnlFixedSingle.Controls.Add(this.txtConsumePrice);
            this.pnlFixedSingle.Controls.Add(this.customer);
            this.pnlFixedSingle.Controls.Add(this.label5);
            this.pnlFixedSingle.Controls.Add(this.curBalance);
            this.pnlFixedSingle.Controls.Add(this.label2);
            this.pnlFixedSingle.Controls.Add(this.label3);
            this.pnlFixedSingle.Controls.Add(this.pnlRight);
            this.pnlFixedSingle.Controls.Add(this.pnlLeft);
            this.pnlFixedSingle.Controls.Add(this.txtTOsbcode);
            this.pnlFixedSingle.Controls.Add(this.label4);
            this.pnlFixedSingle.Controls.Add(this.groupBox1);
            this.pnlFixedSingle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFixedSingle.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlFixedSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlFixedSingle.Name = "pnlFixedSingle";
            this.pnlFixedSingle.Size = new System.Drawing.Size(799, 424);
            this.pnlFixedSingle.TabIndex = 2;
            // 
            // rcbCustomer
            // 
            this.rcbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.rcbCustomer.DataSource = null;
            this.rcbCustomer.dataTable = null;
            this.rcbCustomer.Location = new System.Drawing.Point(106, 10);
            this.rcbCustomer.Name = "rcbCustomer";
            this.rcbCustomer.SetTextShowCol = 3;
            this.rcbCustomer.Size = new System.Drawing.Size(179, 22);
            this.rcbCustomer.TabIndex = 36;
            this.rcbCustomer.VisibleCols = ((System.Collections.ArrayList)(resources.GetObject("rcbCustomer.VisibleCols")));
            this.rcbCustomer.TxtChanged += new System.EventHandler(this.rcbCustomer_TxtChanged);
            // 
            // txtPayamount
            // 
            this.txtPayamount.ForeColor = System.Drawing.Color.Blue;
            this.txtPayamount.Location = new System.Drawing.Point(386, 39);
            this.txtPayamount.MaxLength = 8;
            this.txtPayamount.Name = "txtPayamount";
            this.txtPayamount.Size = new System.Drawing.Size(85, 21);
            this.txtPayamount.TabIndex = 34;
            this.txtPayamount.Text = "0";
            this.txtPayamount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(322, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "退款金额:";
            // 
            // btnFlush
            // 
            this.btnFlush.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFlush.Image = global::CommonDialogs.Properties.Resources._42a_b;
            this.btnFlush.Location = new System.Drawing.Point(538, 37);
            this.btnFlush.Name = "btnFlush";
            this.btnFlush.Size = new System.Drawing.Size(24, 24);
            this.btnFlush.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnFlush.TabIndex = 33;
            this.btnFlush.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFlush, "刷新");
            this.btnFlush.MouseLeave += new System.EventHandler(this.btnFlush_MouseLeave);
            this.btnFlush.Click += new System.EventHandler(this.btnFlush_Click);
            this.btnFlush.MouseHover += new System.EventHandler(this.btnFlush_MouseHover);
            // 
            // btnMakeUp
            // 
            this.btnMakeUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMakeUp.Location = new System.Drawing.Point(604, 38);
            this.btnMakeUp.Name = "btnMakeUp";
            this.btnMakeUp.Size = new System.Drawing.Size(65, 23);
            this.btnMakeUp.TabIndex = 31;
            this.btnMakeUp.Text = "退 款[&A]";
            this.btnMakeUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMakeUp.UseVisualStyleBackColor = true;
            this.btnMakeUp.Click += new System.EventHandler(this.btnMakeUp_Click);
            // 
            // txtConsumePrice
            // 
            this.txtConsumePrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtConsumePrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtConsumePrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsumePrice.ForeColor = System.Drawing.Color.DarkRed;
            this.txtConsumePrice.Location = new System.Drawing.Point(594, 13);
            this.txtConsumePrice.Name = "txtConsumePrice";
            this.txtConsumePrice.ReadOnly = true;
            this.txtConsumePrice.Size = new System.Drawing.Size(85, 14);
            this.txtConsumePrice.TabIndex = 28;
            this.txtConsumePrice.Text = "0";
            this.txtConsumePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // customer
            // 
            this.customer.FormattingEnabled = true;
            this.customer.Location = new System.Drawing.Point(699, 9);
            this.customer.Name = "customer";
            this.customer.Size = new System.Drawing.Size(81, 20);
            this.customer.TabIndex = 24;
            this.customer.Visible = false;
            this.customer.SelectedIndexChanged += new System.EventHandler(this.customer_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(488, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "客户实际支付总额:";
            // 
            // curBalance
            // 
            this.curBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.curBalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.curBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.curBalance.ForeColor = System.Drawing.Color.DarkRed;
            this.curBalance.Location = new System.Drawing.Point(386, 13);
            this.curBalance.Name = "curBalance";
            this.curBalance.ReadOnly = true;
            this.curBalance.Size = new System.Drawing.Size(85, 14);
            this.curBalance.TabIndex = 25;
            this.curBalance.Text = "0";
            this.curBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "账户当前余额:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 26;
            this.label3.Text = "客户名称:";
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(789, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(10, 424);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(10, 424);
            this.pnlLeft.TabIndex = 1;
            // 
            // txtTOsbcode
            // 
            this.txtTOsbcode.Location = new System.Drawing.Point(106, 39);
            this.txtTOsbcode.Name = "txtTOsbcode";
            this.txtTOsbcode.Size = new System.Drawing.Size(159, 21);
            this.txtTOsbcode.TabIndex = 30;
            this.txtTOsbcode.TextChanged += new System.EventHandler(this.txtTOsbcode_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "出库退货单号:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdReturnBill);
            this.groupBox1.Location = new System.Drawing.Point(16, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(767, 339);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前客户允许退款的单号";
            // 
            // dgdReturnBill
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgdReturnBill.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdReturnBill.BackgroundColor = System.Drawing.Color.White;
            this.dgdReturnBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdReturnBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdReturnBill.GridColor = System.Drawing.Color.DimGray;
            this.dgdReturnBill.Location = new System.Drawing.Point(3, 17);
            this.dgdReturnBill.Name = "dgdReturnBill";
            this.dgdReturnBill.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dgdReturnBill.RowTemplate.Height = 23;
            this.dgdReturnBill.Size = new System.Drawing.Size(761, 319);
            this.dgdReturnBill.TabIndex = 3;
            // 
            // chk
            // 
            this.chk.HeaderText = "";
            this.chk.Name = "chk";
            // 
            // Pridavex_ReturnValue_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 487);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_ReturnValue_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "退款";
            this.Load += new System.EventHandler(this.Refo_ReturnValue_Form_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pnlFixedSingle.ResumeLayout(false);
            this.pnlFixedSingle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFlush)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdReturnBill)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 方法

        private void Refo_ReturnValue_Form_Load(object sender, System.EventArgs e)
        {
            try
            {
                // With no customer id nothing is loaded, and the grid and totals keep their
                // designer defaults.
                if (this.Customerid <= 0) return;

                // dtCustomer returns null if the customer query fails, so the picker may be left
                // with no rows.
                this.rcbCustomer.dataTable = this.dtCustomer();

                this.rcbCustomer.RowFilter = "搜索条件";

                this.rcbCustomer.VisibleCols.Add("id");
                this.rcbCustomer.VisibleCols.Add("客户类型id");
                this.rcbCustomer.VisibleCols.Add("搜索条件");


                if (this.Customerid > 0)
                {
                    // Must come before CustomerBalanceQuery, because GetdgdReturnBill reads the
                    // picker's value, not its argument.
                    this.rcbCustomer.SelectedValue = this.Customerid.ToString();
                    // The grid is filled from the customer and the return code given to the
                    // constructor.
                    CustomerBalanceQuery(this.Customerid.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_ReturnValue_Form_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns the type-2 customer list for the picker, or null if the query fails or returns
        /// no DataSet.
        /// </summary>
        private DataTable dtCustomer()
        {
            try
            {
                Store_Customer_Par_Expand spExp = new Store_Customer_Par_Expand();
                spExp.customertype.Value = 2;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerAll_RICH_query", spExp.up_Store_CustomerAll_RICH_query_Para, GeneralMethod.conn);
                if (ds == null)
                {
                    return null;
                }
                // Only the first table of the result is used.
                return ds.Tables[0];
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 刷新页面
        /// </summary>
        private void FlushPage()
        {
            try
            {
                // With no customer the totals, grid and ticks are left exactly as they were.
                if (this.Customerid <= 0) return;


                // FlushPage re-reads both totals and the grid from the database. Any ticks and
                // edits the operator made are lost.
                if (this.Customerid > 0)
                {
                    // Re-selects the customer in the picker so the bill query reads the same id as
                    // Customerid.
                    this.rcbCustomer.SelectedValue = this.Customerid.ToString();
                    CustomerBalanceQuery(this.Customerid.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_MakeUpBill_Form_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 获取账户余额
        /// </summary>
        /// <param name="customerid"></param>
        private void CustomerBalanceQuery(string customerid)
        {
            // Queries the consume total, then the balance, then the bill grid. The two value
            // lookups return "0" on any error, so an exception here comes from the id or the grid.
            try
            {
                // Only the exact text "0" is treated as no customer. Other ids go on to query all
                // three values.
                if (customerid.Equals("0"))
                {
                    // The grid is not cleared in this case, so bills of the previous customer stay
                    // visible.
                    this.curBalance.Text = "0";
                    this.txtConsumePrice.Text = "0";
                    return;
                }

                //账户消费总额
                this.txtConsumePrice.Text = GetCustomerConsumeValue(customerid);

                //账户余额
                this.curBalance.Text = GetCustomerBalanceValue(customerid);

                //获取退款单号
                GetdgdReturnBill(customerid);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：CustomerBalanceQuery() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 获取退款单号
        /// </summary>
        private void GetdgdReturnBill(string customerid)
        {
            // Rebuilds the grid from scratch. The customerid argument is not read, and the id
            // comes from the picker's SelectedValue instead.
            try
            {
                //防止重加载列导致列名为Column
                this.dgdReturnBill.Columns.Clear();

                Store_Balance_Par_Expand spExp = new Store_Balance_Par_Expand();
                // A null SelectedValue throws here, and the catch reports it after the columns
                // were already cleared.
                spExp.customerid.Value = this.rcbCustomer.SelectedValue.ToString();
                spExp.Tosbcode.Value = telteZo.Common.safeFilter(txtTOsbcode.Text.Trim());

                DataSet ds = Store_Balance_Par.query("up_Store_CustomerReturnBill_Query", spExp.up_Store_CustomerReturnBill_Query_Para, GeneralMethod.conn);

                // A missing table leaves the grid empty, since the columns were already cleared.
                if (ds.Tables[0] == null) return;

                // Binding creates one column per returned column, with the procedure's column
                // names.
                this.dgdReturnBill.DataSource = ds.Tables[0];

                //加入checkbox列
                this.dgdReturnBill.Columns.Insert(0, this.chk);

                // chk is matched by name, so it keeps its editable state and is the only column
                // made unsortable.
                foreach (DataGridViewColumn dgvc in dgdReturnBill.Columns)
                {
                    if (dgvc.Name.Equals("chk")) dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (dgvc.Name.Equals("chk")) dgvc.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    // Every column except the tick box is read-only, so the operator can only tick
                    // bills.
                    if (!dgvc.Name.Equals("chk")) dgvc.ReadOnly = true;
                }


                this.dgdReturnBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // With no new-row placeholder, Rows.Count equals the number of bills, which the
                // refund's empty check relies on.
                this.dgdReturnBill.AllowUserToAddRows = false;
                this.dgdReturnBill.AllowUserToResizeColumns = true;
                this.dgdReturnBill.AllowUserToResizeRows = false;
                this.dgdReturnBill.MultiSelect = false;
                this.dgdReturnBill.RowHeadersVisible = false;

                // These column names must match what up_Store_CustomerReturnBill_Query returns. A
                // missing name throws here and is reported by the catch below.
                this.dgdReturnBill.Columns["序号"].Width = 60;
                this.dgdReturnBill.Columns["序号"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.dgdReturnBill.Columns["序号"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.dgdReturnBill.Columns["应退金额"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                this.dgdReturnBill.Columns["实退金额"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                this.dgdReturnBill.Columns["未退金额"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                this.dgdReturnBill.Columns["出库退货单号"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                // Set after chk is inserted, because the column only belongs to the grid from then
                // on.
                this.chk.Width = 30;

                // Numbers rows from 1 in 序号 and clears every tick. For example, three rows get 1,
                // 2, 3, all unchecked.
                int i = 0, j = 0;
                while (j < this.dgdReturnBill.Rows.Count)
                {
                    i = j + 1;
                    // Overwrites whatever the procedure returned in 序号 with the display position.
                    dgdReturnBill.Rows[j].Cells["序号"].Value = i.ToString();
                    dgdReturnBill.Rows[j].Cells[0].Value = false;
                    j++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetdgdReturnBill() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads customers of type 2 or 3, sorted by id, into the hidden combo. DisplayMember and
        /// ValueMember are set before DataSource so the binding uses them at once.
        /// </summary>
        private void initCustomer()
        {
            try
            {
                DataSet dataSet = telteZo.Common.query("up_Store_CustomerAll1_query", CommandType.StoredProcedure);
                dataSet.Tables[0].DefaultView.RowFilter = "客户类型=2 or 客户类型=3";
                dataSet.Tables[0].DefaultView.Sort = " id ASC ";
                this.customer.DisplayMember = "公司名称";
                this.customer.ValueMember = "id";
                this.customer.DataSource = dataSet.Tables[0].DefaultView;
                this.customer.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initCustomer() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void customer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A hidden or disabled combo cannot focus. In that case selection changes from
                // data binding are ignored.
                if (!this.customer.CanFocus) return;

                // int.Parse throws on a non-numeric value, and the catch below reports it without
                // querying.
                this.Customerid = int.Parse(this.customer.SelectedValue.ToString());

                // Only the totals follow this combo. The bill grid still reads
                // rcbCustomer.SelectedValue.
                CustomerBalanceQuery(this.customer.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：customer_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void rcbCustomer_TxtChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made while the picker cannot take focus are ignored.
                if (!this.rcbCustomer.CanFocus) return;
                // An empty selected value becomes 0. For example, "" gives Customerid 0, and
                // CustomerBalanceQuery then zeroes both totals but leaves the grid.
                this.Customerid = int.Parse(this.rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : this.rcbCustomer.SelectedValue.ToString());
                CustomerBalanceQuery(this.Customerid.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：rcbCustomer_TxtChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeUp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // First holds the parsed amount. Later it holds what is left to refund while bills
                // are booked.
                decimal dePay = new Decimal(0);
                StringBuilder sb = new StringBuilder();

                Store_Balance_Par_Expand spExp = null;

                #region 验证退款金额

                //验证退款单号
                if (this.dgdReturnBill.Rows.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n该客户无退款单号！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Confirmation is asked before the amount is validated. Answering No leaves
                // everything unchanged.
                if (System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n真的要退款吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;

                //验证退款金额
                if (this.txtPayamount.Text.IndexOf('.') >= 0)
                {
                    // An amount containing a dot must pass the three-decimal price check. An
                    // amount without one must pass the plain number check. Bad integer input is
                    // reset to "0" in the box.
                    if (!telteZo.Common.IsValidPrice3bit(this.txtPayamount.Text) || !decimal.TryParse(this.txtPayamount.Text.ToString(), out dePay))
                    {
                        sb.Append("-[退款金额]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else
                        if (dePay < 0)
                        {
                            sb.Append("-[退款金额]不能为负数!\r\n");
                        }
                }
                else
                {
                    if (!telteZo.Common.IsValidNumberValue(this.txtPayamount.Text) || !decimal.TryParse(this.txtPayamount.Text.ToString(), out dePay))
                    {
                        sb.Append("-[退款金额]必须是数值，请您重新输入!\r\n");
                        this.txtPayamount.Text = "0";
                    }
                    else
                        if (dePay < 0)
                        {
                            sb.Append("-[退款金额]不能为负数!\r\n");
                        }
                }
                // An amount of zero (or one that did not parse) is rejected here.
                if (dePay == 0)
                {
                    sb.Append("-请输入[退款金额]!\r\n");
                }
                // All format messages are gathered and shown together, and nothing is booked if
                // any are present.
                if (sb.ToString().Trim().Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n" + sb.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion

                //退款Par
                string strReturnBill = "";
                // Failed inserts go in strDontAbleSnBill, booked bills in strIsAbleSnBill, and
                // bills skipped once the amount ran out in strNoEnoughSnBill, each comma-joined.
                string strDontAbleSnBill = "";
                string strIsAbleSnBill = "";
                string strNoEnoughSnBill = "";

                // Built with the same parameters as the grid query, so the re-read covers the same
                // customer and code.
                spExp = new Store_Balance_Par_Expand();
                spExp.customerid.Value = this.rcbCustomer.SelectedValue.ToString();
                spExp.Tosbcode.Value = telteZo.Common.safeFilter(txtTOsbcode.Text.Trim());

                // The bills are re-queried at click time. Each ticked bill's unrefunded amount
                // therefore comes from the database, not from the grid cells.
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerReturnBill_Query", spExp.up_Store_CustomerReturnBill_Query_Para, GeneralMethod.conn);

                // No bills in the database ends the click with no message.
                if (ds.Tables[0] == null || ds.Tables[0].Rows.Count <= 0)
                {
                    return;
                }

                //计算退款金额
                decimal deSNValue = new Decimal(0);
                foreach (DataGridViewRow dr in this.dgdReturnBill.Rows)
                {
                    // Only a real checkbox cell whose formatted value is true counts as ticked.
                    if (dr.Cells[0].GetType().Name.Equals("DataGridViewCheckBoxCell")
                        && (bool)dr.Cells[0].FormattedValue
                        )
                    {
                        // The ticked codes are joined with commas and split again below. The order
                        // of the ticked rows in the grid becomes the booking order.
                        if (strReturnBill.Trim().Length > 0)
                        {
                            strReturnBill += ",";
                        }
                        strReturnBill += dr.Cells["出库退货单号"].Value.ToString();


                        // Single quotes are doubled so the code can sit inside the quoted DataView
                        // filter literal.
                        ds.Tables[0].DefaultView.RowFilter = " 出库退货单号 = '" + dr.Cells["出库退货单号"].Value.ToString().Replace("'", "''") + "'";

                        // Any ticked bill that is not found exactly once ends the click silently,
                        // with nothing booked.
                        if (ds.Tables[0].DefaultView == null || ds.Tables[0].DefaultView.Count != 1)
                        {
                            return;
                        }
                        // For example, ticking bills with unrefunded 100 and 80 gives deSNValue =
                        // 180.
                        deSNValue += decimal.Parse(ds.Tables[0].DefaultView[0]["未退金额"].ToString());
                    }
                }

                // Nothing ticked: the operator is told, and the refresh clears the grid state.
                if (strReturnBill.Trim().Length <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n请选择退款单号！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FlushPage();
                    return;
                }


                //该客户的消费总额
                decimal deCustomerConsume = decimal.Parse(GetCustomerConsumeValue(this.rcbCustomer.SelectedValue.ToString()));

                //该客户的实际支付总额
                decimal deCustomerBalance = decimal.Parse(GetCustomerBalanceValue(this.rcbCustomer.SelectedValue.ToString()));

                #region 验证各项条件
                //退款单金额少于用户消费总额
                if (deCustomerConsume < decimal.Parse(this.txtPayamount.Text))
                {
                    // Both totals were just re-read from the database. For example, a consume
                    // total of 500 with 600 entered is rejected here.
                    GeneralMethod.WinShowPrompt("该客户实际支付总额：" + deCustomerConsume.ToString() + "\r\n原因：退款金额不得高于该客户的消费总额，所以无法进行退款，请重试!", 1);
                    FlushPage();
                    return;
                }

                //退款金额要少于或者等于所选择的单号金额
                if (deSNValue + deCustomerBalance < decimal.Parse(this.txtPayamount.Text))
                {
                    // Example: ticked bills of 100 and 80 plus a balance of 30 allow up to 210. So
                    // 250 is rejected, while 200 passes.
                    GeneralMethod.WinShowPrompt("该客户之前的所支付的金额没有达到：" + this.txtPayamount.Text + "\r\n无法进行退款，请重新选择需要退款的单子!", 1);
                    FlushPage();
                    return;
                }
                #endregion

                // Splitting the comma-joined codes restores the ticked bills in grid order.
                string[] listSN = strReturnBill.Split(',');

                // Re-parses the already validated text, so dePay starts at the full entered
                // amount.
                dePay = decimal.Parse(this.txtPayamount.Text);

                // Each ticked bill is booked in turn, and dePay holds what is still left to
                // refund.
                for (int i = 0; i < listSN.Length; i++)
                {
                    // Once the amount is used up, the remaining bills are only collected as not
                    // covered, and no insert is made for them.
                    if (dePay <= 0)
                    {
                        // For example, with 100 entered and bills of 100 then 80, the second bill
                        // ends up here and no insert is made for it.
                        if (strNoEnoughSnBill.Trim().Length > 0) strNoEnoughSnBill += ",";
                        strNoEnoughSnBill += listSN[i].ToString();
                        continue;
                    }
                    else
                    {
                        // A failure is only noticed at the start of the next bill. If some bills
                        // already succeeded, the amounts refunded and not refunded are reported.
                        // Otherwise the failed codes are reported. Either way the loop stops.
                        if (strDontAbleSnBill.Trim().Length > 0)
                        {
                            if (strIsAbleSnBill.Trim().Length > 0)
                            {
                                // Example: 150 entered, the first bill of 100 booked and the
                                // second failing. At the third bill this reports 150 refunded as
                                // 100 and 50 not refunded.
                                GeneralMethod.WinShowPrompt(
                                    "退款金额：" + this.txtPayamount.Text + 
                                    "\r\n成功退款："+ string.Format("{0}",decimal.Parse(this.txtPayamount.Text) - dePay) + 
                                    "\r\n未成功金额为："+ string.Format("{0}", dePay), 1);
                                FlushPage();
                                return;
                            }

                            // No bill was booked in this click, so only the failed codes are
                            // named.
                            GeneralMethod.WinShowPrompt("单号：[" + strDontAbleSnBill + "] 退款失败，请联系管理员！", 1);
                            FlushPage();
                            return;
                        }
                    }

                    // The same quote doubling as above applies when each bill is looked up again.
                    ds.Tables[0].DefaultView.RowFilter = " 出库退货单号 = '" + listSN[i].ToString().Replace("'", "''") + "'";

                    // A bill missing from the click-time result stops the loop. Bills already
                    // booked in this click are not undone here.
                    if (ds.Tables[0].DefaultView == null || ds.Tables[0].DefaultView.Count != 1)
                    {
                        FlushPage();
                        return;
                    }

                    // The unrefunded amount comes from the database row, not from the grid cell.
                    decimal shallrefund = decimal.Parse(ds.Tables[0].DefaultView[0]["未退金额"].ToString());

                    //判断是否是最后一个单号
                    if (i + 1 < listSN.Length)
                    {
                        // Bills before the last one send a balance of 0, so the balance is sent
                        // once, with the last bill.
                        IsLast = 1;
                        deCustomerBalance = 0;
                    }
                    else
                    {
                        IsLast = 2;
                        // Re-read at this point, after the earlier inserts in this click have run.
                        deCustomerBalance = decimal.Parse(GetCustomerBalanceValue(this.rcbCustomer.SelectedValue.ToString()));
                    }

                    spExp = new Store_Balance_Par_Expand();
                    spExp.customerid.Value = this.rcbCustomer.SelectedValue.ToString();
                    // The code is taken from the filtered database row rather than from the split
                    // text.
                    spExp.Tosbcode.Value = ds.Tables[0].DefaultView[0]["出库退货单号"].ToString();
                    spExp.islast.Value = IsLast;
                    spExp.balance.Value = deCustomerBalance;
                    // The whole remaining amount is sent. How much of it the bill takes is decided
                    // by the stored procedure.
                    spExp.payamount.Value = dePay;
                    spExp.shallrefund.Value = shallrefund;

                    // A result above zero counts as booked. Zero or less counts as failed and is
                    // only acted on at the next bill or after the loop.
                    int result = Store_Balance_Par.insert("up_Store_CustomerReturnBill_insert", spExp.up_Store_CustomerReturnBill_insert_Para, GeneralMethod.conn);

                    // A positive result means the bill was booked. dePay then drops by the bill's
                    // unrefunded amount plus the balance sent. For example, with 150 entered,
                    // bills of 100 then 80, and a balance of 30: after the first bill 150 − 100 =
                    // 50, after the last 50 − (80 + 30) = −60.
                    if (result > 0)
                    {
                        dePay = dePay - (shallrefund + deCustomerBalance);

                        if (strIsAbleSnBill.Trim().Length > 0) strIsAbleSnBill += ",";
                        strIsAbleSnBill += listSN[i].ToString();
                    }
                    else
                    {
                        if (strDontAbleSnBill.Trim().Length > 0) strDontAbleSnBill += ",";
                        strDontAbleSnBill += listSN[i].ToString();
                    }
                }

                // A failure on the last bill is reported here; the loop reports the others.
                if (strDontAbleSnBill.Trim().Length > 0)
                {
                    GeneralMethod.WinShowPrompt("单号：[" + strDontAbleSnBill + "] 退款失败，请联系管理员！", 1);
                    FlushPage();
                    return;
                }

                // At least one bill was booked and none failed. The message lists the booked
                // codes, plus any bills skipped for lack of amount.
                if (strIsAbleSnBill.Trim().Length > 0 && strDontAbleSnBill.Trim().Length <= 0)
                {
                    if (strNoEnoughSnBill.Trim().Length > 0)
                    {
                        // Example: bills A and B booked, and C skipped because the amount was used
                        // up, gives one message naming A,B as refunded and C as not covered.
                        System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n单号：[" + strIsAbleSnBill + "] 退款成功！\r\n单号：[" + strNoEnoughSnBill + "] 由于退款金额不足，退款不成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                        return;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n单号：[" + strIsAbleSnBill + "] 退款成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Each outcome refreshes, which re-reads the totals and clears all ticks.
                        FlushPage();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnMakeUp_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFlush_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same reload as after a refund. The grid is rebuilt, and the refund amount box is
                // not touched.
                FlushPage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFlush_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void txtTOsbcode_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Skips text changes made while the box cannot take focus, such as the assignment
                // in the constructor.
                if (!this.txtTOsbcode.CanFocus) return;

                // Every keystroke in the code box re-runs all three queries for the current
                // customer.
                FlushPage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：txtTOsbcode_TextChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 获取客户余额
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        private string GetCustomerBalanceValue(string customerid)
        {
            try
            {
                // An empty or blank id returns "0" without a query. A null id throws, and the
                // catch also returns "0".
                if (customerid.Trim().Length <= 0) return "0";

                Store_Balance_Par_Expand spExp = new Store_Balance_Par_Expand();
                spExp.customerid.Value = customerid;

                DataSet ds = Store_Balance_Par.query("up_Store_CustomerBalance_query", spExp.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                // The result must have exactly one row. No row or several rows give "0".
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    // A zero value is normalised to "0", so the text compares equal to "0" however
                    // the database formats it.
                    return decimal.Parse(ds.Tables[0].Rows[0]["balance"].ToString()).CompareTo(new Decimal(0)) == 0
                        ? "0"
                        : ds.Tables[0].Rows[0]["balance"].ToString();
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// 获取客户消费总额
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        private string GetCustomerConsumeValue(string customerid)
        {
            try
            {
                // Same rules as GetCustomerBalanceValue: a blank id or any error gives "0".
                if (customerid.Trim().Length <= 0) return "0";

                Store_Balance_Par_Expand spExp = new Store_Balance_Par_Expand();
                spExp.customerid.Value = customerid;

                DataSet ds = Store_Balance_Par.query("up_Store_CustomerConsumeValue_Query", spExp.up_Store_CustomerConsumeValue_Query_Para, GeneralMethod.conn);
                // The total is read from the CurMoney column of a single-row result. Otherwise the
                // result is "0".
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    // A zero total such as "0.000" is returned as "0". A non-zero total is
                    // returned as the database text, which has already passed decimal.Parse.
                    return decimal.Parse(ds.Tables[0].Rows[0]["CurMoney"].ToString()).CompareTo(new Decimal(0)) == 0
                        ? "0"
                        : ds.Tables[0].Rows[0]["CurMoney"].ToString();
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// Hover and leave swap between the two images so the refresh icon shows it is active.
        /// </summary>
        private void btnFlush_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Shows the hover image while the pointer rests on the refresh icon.
                this.btnFlush.Image = global::CommonDialogs.Properties.Resources._42a;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFlush_MouseHover() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnFlush_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the image the designer set, so the icon returns to its resting look.
                this.btnFlush.Image = global::CommonDialogs.Properties.Resources._42a_b;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFlush_MouseLeave() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
    }
}
