/*
 * Runs the outbound-return screen. It lists outbound orders that match the search fields, loads
 * the chosen order's lines into an editable grid, and either records a return with its refund or
 * voids the whole order. Loading goes from the Load handler through Init to srchOsb, and each
 * order selection then calls srchSingleOSB, maketosbcode and GetCustomerBalance in that order.
 * Column 7 of the line grid and the fore color of its cells are shared state, read by
 * CellValueChanged, btnBuild_Click, IsDarkRed, IsTOutCheck and tuistore. A save goes
 * btnBuild_Click, IsTOutCheck, tuistore, ResultOp, and a void goes dgdP_CellClick to New_Baofei or
 * Baofei; a completed save or void ends in FormClear, which reruns the search. The direct SQL
 * writes of each save or void share one SqlTransaction, and each statement goes through
 * ExecuteLogged, which adds a Store_Log row after it.
 */
namespace TOSB_info.UI
{
    using CommonDialogs.UI;
    using telteZo;
    using welviRa;
    using welviRa.BaseUI;
    using welviRa.DA;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using TOSB_info;

    /// <summary>
    /// Builds on the FormTISBorTOSB layout: the base form supplies the search fields, the panel16
    /// header fields, the build and print buttons and the load indicator, and this class adds the
    /// order grid, the line grid, the refund amount boxes and the payment type list, plus all of
    /// the return and void logic.
    /// </summary>
    public class Pridavex_FormTOSBInfo : FormTISBorTOSB
    {
        /// <summary>
        /// InitializeComponent never assigns a container here, so this stays null and Dispose skips
        /// it; the base Dispose still runs in every case.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Line grid of the loaded order. Before an order loads, InitdgdOSD binds it to an empty
        /// ten-column table. After srchSingleOSB it holds the procedure's detail table with txt
        /// inserted at index 7.
        /// </summary>
        private DataGridView dgdOSD;
        /// <summary>
        /// Order list filled by srchOsb. Selecting a row loads that order into dgdOSD, and a click
        /// in its last column, baof, starts the void checks in dgdP_CellClick.
        /// </summary>
        private DataGridView dgdP;
        /// <summary>
        /// Unbound return-quantity column that srchSingleOSB inserts at index 7 of dgdOSD. The
        /// template colors set in the constructor give its cells the DarkRed fore color that
        /// btnBuild_Click and tuistore use to pick out editable lines.
        /// </summary>
        private DataGridViewTextBoxColumn txt;
        /// <summary>
        /// Read-only display of the customer's balance. GetCustomerBalance writes it, and FormClear
        /// resets it to "0".
        /// </summary>
        public TextBox balance;
        public Label label27;
        /// <summary>
        /// Payment type list. btnBuild_Click rejects the value "0", and tuistore writes the
        /// selected value to Store_ISB.moneytype.
        /// </summary>
        public ComboBox moneytype;
        public Label label127;
        /// <summary>
        /// Refund due. dgdOSD_CellValueChanged recomputes it from the lines. ReadOnly is not set,
        /// so the user can also type over it, and btnBuild_Click validates whatever text it holds.
        /// </summary>
        public TextBox shallrefund;
        public Label label262;
        /// <summary>
        /// Amount actually paid back, typed by the user and limited to 8 characters. btnBuild_Click
        /// allows it to exceed the refund due only by the customer's balance.
        /// </summary>
        public TextBox actualrefund;
        public Label label9;
        public Panel panel8;
        public Label label18;
        public Label label23;
        /// <summary>
        /// Link column that srchOsb appends to dgdP after each rebind. dgdP_CellClick detects it
        /// only by being the last column, so another column added after it would move the void
        /// trigger.
        /// </summary>
        private DataGridViewLinkColumn baof;
        /// <summary>
        /// Hidden label. srchSingleOSB writes the sum of price × shipped quantity into it.
        /// </summary>
        private Label lblRelPrice;
        /// <summary>
        /// Returnable amount: the order's amount payable minus the amount already refunded, set in
        /// srchSingleOSB. btnBuild_Click refuses a refund due larger than this value.
        /// </summary>
        public TextBox retreatmoney;
        public Label label19;
        /// <summary>
        /// Empty table that InitdgdOSD binds to dgdOSD so the grid shows its headers before an
        /// order is loaded; srchSingleOSB replaces the binding with the order's detail table.
        /// </summary>
        private DataTable dtOSD;
        /// <summary>
        /// Backing field for bIsEnd. It is false while srchSingleOSB fills the grid, so the
        /// Cells[7] writes made during loading do not recompute shallrefund from half-filled rows.
        /// </summary>
        private bool _bIsEnd;
        /// <summary>
        /// Page images of the report being printed, one MemoryStream per rendered page.
        /// CreateStream appends them in render order, and PrintPage draws and closes them in that
        /// order.
        /// </summary>
        private List<Stream> m_streams;
        /// <summary>
        /// Index into m_streams of the next page to draw. Print resets it to 0 before each job, and
        /// PrintPage moves it forward by one per page.
        /// </summary>
        private int m_currentPageIndex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It resizes and relabels controls inherited from the base form,
        /// docks dgdP and dgdOSD into the base group boxes, and adds the refund fields to panel16
        /// with SetChildIndex calls that fix their z-order. It also wires the Load, search, build
        /// and grid events. Each SuspendLayout and BeginInit near the top has a matching
        /// ResumeLayout or EndInit at the end, so layout runs once after everything is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgdOSD = new DataGridView();
            this.dgdP = new DataGridView();
            this.txt = new DataGridViewTextBoxColumn();
            this.balance = new TextBox();
            this.label27 = new Label();
            this.moneytype = new ComboBox();
            this.label127 = new Label();
            this.shallrefund = new TextBox();
            this.label262 = new Label();
            this.actualrefund = new TextBox();
            this.label9 = new Label();
            this.panel8 = new Panel();
            this.label23 = new Label();
            this.label18 = new Label();
            this.baof = new DataGridViewLinkColumn();
            this.lblRelPrice = new Label();
            this.retreatmoney = new TextBox();
            this.label19 = new Label();
            base.pnlFixedSingle.SuspendLayout();
            base.panel3.SuspendLayout();
            base.panel4.SuspendLayout();
            base.pnlYuR.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.pnlMx.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.panel16.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((ISupportInitialize) this.picload).BeginInit();
            base.pUp.SuspendLayout();
            ((ISupportInitialize) base.pTitleImg).BeginInit();
            ((ISupportInitialize) this.dgdOSD).BeginInit();
            ((ISupportInitialize) this.dgdP).BeginInit();
            base.SuspendLayout();
            base.pnlFixedSingle.Size = new Size(0x395, 0x260);
            base.panel1.Size = new Size(10, 0x25e);
            base.panel2.Location = new Point(0x389, 0);
            base.panel2.Size = new Size(10, 0x25e);
            base.panel3.Size = new Size(0x37f, 0x1c);
            base.txtStorecode.Text = "CK";
            base.label6.Text = "出库单号:";
            base.panel4.Size = new Size(0x37f, 0x1c);
            base.label3.Size = new Size(0x3b, 12);
            base.label3.Text = "默认为7天";
            base.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            base.label4.Text = "出库状态:";
            base.pnlYuR.Size = new Size(0x37f, 208);
            this.groupBox1.Controls.Add(this.dgdP);
            this.groupBox1.Text = "预出库单";
            this.groupBox1.Controls.SetChildIndex(this.dgdP, 0);
            this.groupBox1.Controls.SetChildIndex(base.pnlIsload, 0);
            base.panel5.Size = new Size(0x37f, 10);
            base.pnlMx.Size = new Size(0x37f, 410);
            this.groupBox2.Controls.Add(this.dgdOSD);
            this.groupBox2.Size = new Size(0x277, 410);
            base.panel7.Location = new Point(0x277, 0);
            base.panel7.Size = new Size(5, 410);
            base.panel16.Controls.Add(this.retreatmoney);
            base.panel16.Controls.Add(this.label19);
            base.panel16.Controls.Add(this.lblRelPrice);
            base.panel16.Controls.Add(this.label18);
            base.panel16.Controls.Add(this.label23);
            base.panel16.Controls.Add(this.panel8);
            base.panel16.Controls.Add(this.actualrefund);
            base.panel16.Controls.Add(this.label9);
            base.panel16.Controls.Add(this.balance);
            base.panel16.Controls.Add(this.label27);
            base.panel16.Controls.Add(this.moneytype);
            base.panel16.Controls.Add(this.label127);
            base.panel16.Controls.Add(this.shallrefund);
            base.panel16.Controls.Add(this.label262);
            base.panel16.Location = new Point(0x27c, 0);
            base.panel16.Size = new Size(0x107, 410);
            base.panel16.Controls.SetChildIndex(this.label262, 0);
            base.panel16.Controls.SetChildIndex(this.shallrefund, 0);
            base.panel16.Controls.SetChildIndex(this.label127, 0);
            base.panel16.Controls.SetChildIndex(this.moneytype, 0);
            base.panel16.Controls.SetChildIndex(this.label27, 0);
            base.panel16.Controls.SetChildIndex(this.balance, 0);
            base.panel16.Controls.SetChildIndex(this.label9, 0);
            base.panel16.Controls.SetChildIndex(this.actualrefund, 0);
            base.panel16.Controls.SetChildIndex(this.label10, 0);
            base.panel16.Controls.SetChildIndex(this.lblStorecode, 0);
            base.panel16.Controls.SetChildIndex(this.label12, 0);
            base.panel16.Controls.SetChildIndex(this.lblAllNum, 0);
            base.panel16.Controls.SetChildIndex(this.label13, 0);
            base.panel16.Controls.SetChildIndex(this.sumprice, 0);
            base.panel16.Controls.SetChildIndex(this.panel17, 0);
            base.panel16.Controls.SetChildIndex(this.panel18, 0);
            base.panel16.Controls.SetChildIndex(this.label14, 0);
            base.panel16.Controls.SetChildIndex(this.label15, 0);
            base.panel16.Controls.SetChildIndex(this.label16, 0);
            base.panel16.Controls.SetChildIndex(this.label17, 0);
            base.panel16.Controls.SetChildIndex(this.remark, 0);
            base.panel16.Controls.SetChildIndex(this.panel19, 0);
            base.panel16.Controls.SetChildIndex(this.btnBuild, 0);
            base.panel16.Controls.SetChildIndex(this.btnPrint, 0);
            base.panel16.Controls.SetChildIndex(this.inputemp, 0);
            base.panel16.Controls.SetChildIndex(this.label5, 0);
            base.panel16.Controls.SetChildIndex(this.txtCode, 0);
            base.panel16.Controls.SetChildIndex(this.Stores, 0);
            base.panel16.Controls.SetChildIndex(this.customer, 0);
            base.panel16.Controls.SetChildIndex(this.panel6, 0);
            base.panel16.Controls.SetChildIndex(this.label7, 0);
            base.panel16.Controls.SetChildIndex(this.cboRecedeState, 0);
            base.panel16.Controls.SetChildIndex(this.label8, 0);
            base.panel16.Controls.SetChildIndex(this.customerid, 0);
            base.panel16.Controls.SetChildIndex(this.storeid, 0);
            base.panel16.Controls.SetChildIndex(this.panel8, 0);
            base.panel16.Controls.SetChildIndex(this.label23, 0);
            base.panel16.Controls.SetChildIndex(this.label18, 0);
            base.panel16.Controls.SetChildIndex(this.lblRelPrice, 0);
            base.panel16.Controls.SetChildIndex(this.label19, 0);
            base.panel16.Controls.SetChildIndex(this.retreatmoney, 0);
            base.customer.Location = new Point(0x3e, 0x10d);
            base.Stores.Location = new Point(0x3e, 0xf3);
            base.txtCode.Location = new Point(0x3e, 0xda);
            base.label5.Location = new Point(0x1c, 0xf4);
            base.inputemp.Location = new Point(0x3e, 0x15c);
            base.btnPrint.Location = new Point(0x95, 0x16a);
            base.btnPrint.TabIndex = 10;
            base.btnPrint.Visible = false;
            base.btnBuild.Location = new Point(0x40, 0x16a);
            base.btnBuild.TabIndex = 12;
            base.btnBuild.Text = "确认[&Y]";
            base.btnBuild.Click += new EventHandler(this.btnBuild_Click);
            base.panel19.Location = new Point(6, 0x172);
            base.remark.BackColor = Color.White;
            base.remark.BorderStyle = BorderStyle.Fixed3D;
            base.remark.Location = new Point(0x3e, 0x123);
            base.remark.ReadOnly = false;
            base.remark.Size = new Size(0xa4, 0x31);
            base.remark.TabIndex = 11;
            base.remark.TabStop = true;
            base.label17.Location = new Point(0x1c, 0x123);
            base.label16.Location = new Point(4, 0xdb);
            base.label16.Text = "出库单号:";
            base.label15.Location = new Point(0x1c, 0x10e);
            base.label14.Location = new Point(4, 0x15c);
            base.lblStorecode.Text = "TCK";
            base.label10.Text = "出库退货单号:";
            base.storeid.Location = new Point(9, 0x148);
            base.customerid.Location = new Point(7, 0x138);
            base.pUp.Size = new Size(0x394, 0x260);
            this.dgdOSD.BackgroundColor = Color.White;
            this.dgdOSD.BorderStyle = BorderStyle.None;
            this.dgdOSD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdOSD.Dock = DockStyle.Fill;
            this.dgdOSD.GridColor = Color.Gray;
            this.dgdOSD.Location = new Point(3, 0x11);
            this.dgdOSD.Name = "dgdOSD";
            this.dgdOSD.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
            this.dgdOSD.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgdOSD.RowTemplate.Height = 0x17;
            this.dgdOSD.Size = new Size(0x271, 390);
            this.dgdOSD.TabIndex = 9;
            this.dgdOSD.TabStop = false;
            this.dgdP.BackgroundColor = Color.White;
            this.dgdP.BorderStyle = BorderStyle.None;
            this.dgdP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdP.Dock = DockStyle.Fill;
            this.dgdP.Location = new Point(3, 0x11);
            this.dgdP.Name = "dgdP";
            this.dgdP.RowHeadersVisible = false;
            this.dgdP.RowTemplate.Height = 0x17;
            this.dgdP.Size = new Size(0x318, 0xbc);
            this.dgdP.TabIndex = 7;
            this.dgdP.TabStop = false;
            this.dgdP.CellClick += new DataGridViewCellEventHandler(this.dgdP_CellClick);
            this.dgdP.SelectionChanged += new EventHandler(this.dgdP_SelectionChanged);
            this.txt.HeaderText = "";
            this.txt.Name = "txt";
            this.balance.BackColor = Color.WhiteSmoke;
            this.balance.BorderStyle = BorderStyle.None;
            this.balance.ForeColor = Color.Salmon;
            this.balance.Location = new Point(0xb2, 0x65);
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            this.balance.Size = new Size(0x49, 14);
            this.balance.TabIndex = 7;
            this.balance.TabStop = false;
            this.balance.Text = "0";
            this.balance.TextAlign = HorizontalAlignment.Right;
            this.label27.AutoSize = true;
            this.label27.Location = new Point(0x91, 0x66);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x23, 12);
            this.label27.TabIndex = 0x25;
            this.label27.Text = "余额:";
            this.moneytype.FormattingEnabled = true;
            this.moneytype.Location = new Point(0x3e, 0xb2);
            this.moneytype.Name = "moneytype";
            this.moneytype.Size = new Size(0x79, 20);
            this.moneytype.TabIndex = 10;
            this.label127.AutoSize = true;
            this.label127.Location = new Point(5, 0xb5);
            this.label127.Name = "label127";
            this.label127.Size = new Size(0x3b, 12);
            this.label127.TabIndex = 0x24;
            this.label127.Text = "支付类型:";
            this.shallrefund.BackColor = Color.Purple;
            this.shallrefund.BorderStyle = BorderStyle.None;
            this.shallrefund.ForeColor = Color.White;
            this.shallrefund.Location = new Point(0x3e, 0x7e);
            this.shallrefund.Name = "shallrefund";
            this.shallrefund.Size = new Size(0x49, 14);
            this.shallrefund.TabIndex = 8;
            this.shallrefund.TabStop = false;
            this.shallrefund.Text = "0";
            this.shallrefund.TextAlign = HorizontalAlignment.Right;
            this.label262.AutoSize = true;
            this.label262.Location = new Point(5, 0x80);
            this.label262.Name = "label262";
            this.label262.Size = new Size(0x3b, 12);
            this.label262.TabIndex = 0x23;
            this.label262.Text = "应退金额:";
            this.actualrefund.BackColor = Color.White;
            this.actualrefund.ForeColor = Color.Blue;
            this.actualrefund.Location = new Point(0x3e, 150);
            this.actualrefund.MaxLength = 8;
            this.actualrefund.Name = "actualrefund";
            this.actualrefund.Size = new Size(0x49, 0x15);
            this.actualrefund.TabIndex = 9;
            this.actualrefund.Text = "0";
            this.actualrefund.TextAlign = HorizontalAlignment.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(5, 0x9a);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x3b, 12);
            this.label9.TabIndex = 40;
            this.label9.Text = "实退金额:";
            this.panel8.BackColor = Color.Gainsboro;
            this.panel8.Location = new Point(10, 0xce);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(0xe0, 2);
            this.panel8.TabIndex = 0x29;
            this.label23.AutoSize = true;
            this.label23.ForeColor = Color.Red;
            this.label23.Location = new Point(0x8f, 0x9a);
            this.label23.Name = "label23";
            this.label23.Size = new Size(11, 12);
            this.label23.TabIndex = 0x2a;
            this.label23.Text = "*";
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Red;
            this.label18.Location = new Point(0xbd, 0xb5);
            this.label18.Name = "label18";
            this.label18.Size = new Size(11, 12);
            this.label18.TabIndex = 0x2b;
            this.label18.Text = "*";
            this.baof.HeaderText = "";
            this.baof.Name = "baof";
            this.baof.ToolTipText = "报 废";
            this.lblRelPrice.AutoSize = true;
            this.lblRelPrice.Location = new Point(0x94, 0x80);
            this.lblRelPrice.Name = "lblRelPrice";
            this.lblRelPrice.Size = new Size(11, 12);
            this.lblRelPrice.TabIndex = 0x2c;
            this.lblRelPrice.Text = "0";
            this.lblRelPrice.Visible = false;
            this.retreatmoney.BackColor = Color.WhiteSmoke;
            this.retreatmoney.BorderStyle = BorderStyle.None;
            this.retreatmoney.ForeColor = Color.MidnightBlue;
            this.retreatmoney.Location = new Point(0x3e, 0x65);
            this.retreatmoney.Name = "retreatmoney";
            this.retreatmoney.ReadOnly = true;
            this.retreatmoney.Size = new Size(0x49, 14);
            this.retreatmoney.TabIndex = 0x2d;
            this.retreatmoney.TabStop = false;
            this.retreatmoney.Text = "0";
            this.retreatmoney.TextAlign = HorizontalAlignment.Right;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(4, 0x66);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x3b, 12);
            this.label19.TabIndex = 0x2e;
            this.label19.Text = "可退金额:";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3aa, 0x29f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Pridavex_FormTOSBInfo";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "出库退货";
            base.Load += new EventHandler(this.Refo_FormTOSBInfo_Load);
            base.pnlFixedSingle.ResumeLayout(false);
            base.panel3.ResumeLayout(false);
            base.panel3.PerformLayout();
            base.panel4.ResumeLayout(false);
            base.panel4.PerformLayout();
            base.pnlYuR.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            base.pnlMx.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            base.panel16.ResumeLayout(false);
            base.panel16.PerformLayout();
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((ISupportInitialize) this.picload).EndInit();
            base.pUp.ResumeLayout(false);
            ((ISupportInitialize) base.pTitleImg).EndInit();
            ((ISupportInitialize) this.dgdOSD).EndInit();
            ((ISupportInitialize) this.dgdP).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Set to false at the start of srchSingleOSB and to true only after the header, lines and
        /// amounts have loaded without an exception. The catch there sets it back to false, so a
        /// failed load leaves refund recomputation off.
        /// </summary>
        private bool bIsEnd
        {
            get
            {
                return this._bIsEnd;
            }
            set
            {
                this._bIsEnd = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run before the title and txt are styled, because it creates txt
        /// and lays out the base controls being changed here. The txt template colors set at the
        /// end are the source of the DarkRed fore color on each editable line's quantity cell.
        /// </summary>
        public Pridavex_FormTOSBInfo()
        {
            this.components = null;
            this.dtOSD = null;
            this._bIsEnd = false;
            this.InitializeComponent();
            base.Title.Text = "产品出库退货";
            base.pTitleImg.Image = TOSB_info.Properties.Resources.isbadd_1;
            base.Title.Font = new Font(base.Font, FontStyle.Bold);
            base.pnlFixedSingle.AutoScroll = true;
            // Selected and unselected quantity cells get the same colors, so a line looks the same
            // whether or not it is selected, and its fore color stays DarkRed for the checks that
            // read it.
            this.txt.CellTemplate.Style.SelectionBackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.txt.CellTemplate.Style.SelectionForeColor = Color.DarkRed;
            this.txt.CellTemplate.Style.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.txt.CellTemplate.Style.ForeColor = Color.DarkRed;
        }

        /// <summary>
        /// Any exception from loading shows a message, and the form stays open with whatever had
        /// been filled in.
        /// </summary>
        private void Refo_FormTOSBInfo_Load(object sender, EventArgs e)
        {
            try
            {
                this.Init();
                // These handlers are attached only after Init, so the first order loaded by Init
                // fills its grid without running them. Later loads do raise CellValueChanged for
                // every Cells[7] write, while bIsEnd is false.
                this.dgdOSD.CellValueChanged += new DataGridViewCellEventHandler(this.dgdOSD_CellValueChanged);
                this.dgdOSD.CurrentCellDirtyStateChanged += new EventHandler(this.dgdOSD_CurrentCellDirtyStateChanged);
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：Refo_FormTOSBInfo_Load() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Commits the cell edit as soon as it becomes dirty, so CellValueChanged fires without the
        /// user having to leave the cell.
        /// </summary>
        private void dgdOSD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgdOSD.IsCurrentCellDirty)
            {
                this.dgdOSD.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The order of these calls matters. The store and status lists must be bound before
        /// srchOsb, which parses their SelectedValue as ints, and the date pickers must be set
        /// before srchOsb reads them as its date range.
        /// </summary>
        private void Init()
        {
            // Gives dgdOSD its empty column layout, so the line grid has headers even if no order
            // is loaded.
            this.InitdgdOSD();
            this.initStores();
            this.BindcboSource();
            // The default search range is the last 7 days.
            base.startT.Value = DateTime.Now.AddDays(-7.0);
            base.endT.Value = DateTime.Now;
            this.srchOsb();
        }

        /// <summary>
        /// Replaces dgdOSD's columns with an empty ten-column string table. This is the blank state
        /// used before an order is chosen and after every reset. Any exception is shown in a
        /// message box, and the grid is left in whatever state it reached.
        /// </summary>
        private void InitdgdOSD()
        {
            try
            {
                // Clearing removes any columns from a previous order, including the inserted txt
                // column, before the new empty table is bound.
                this.dgdOSD.Columns.Clear();
                this.dtOSD = new DataTable();
                this.dtOSD.Columns.Add("序号", typeof(string));
                this.dtOSD.Columns.Add("产品编号", typeof(string));
                this.dtOSD.Columns.Add("产品名称", typeof(string));
                this.dtOSD.Columns.Add("产品规格", typeof(string));
                this.dtOSD.Columns.Add("价格", typeof(string));
                this.dtOSD.Columns.Add("出库数量", typeof(string));
                this.dtOSD.Columns.Add("已退数量", typeof(string));
                this.dtOSD.Columns.Add("可退数量", typeof(string));
                this.dtOSD.Columns.Add("退货数量", typeof(string));
                this.dtOSD.Columns.Add("单位", typeof(string));
                // Binding creates one text column per table column, named after it; the width and
                // alignment settings below find the columns by those names.
                this.dgdOSD.DataSource = this.dtOSD;
                this.dgdOSD.Columns["产品规格"].Width = 60;
                this.dgdOSD.Columns["序号"].Width = 60;
                this.dgdOSD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["产品编号"].Width = 60;
                this.dgdOSD.Columns["产品编号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["产品编号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dgdOSD.Columns["价格"].Width = 60;
                this.dgdOSD.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSD.Columns["出库数量"].Width = 60;
                this.dgdOSD.Columns["出库数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["出库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSD.Columns["已退数量"].Width = 60;
                this.dgdOSD.Columns["已退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["已退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSD.Columns["可退数量"].Width = 60;
                this.dgdOSD.Columns["可退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["可退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSD.Columns["退货数量"].Width = 60;
                this.dgdOSD.Columns["退货数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["退货数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSD.Columns["单位"].Width = 40;
                this.dgdOSD.Columns["单位"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Sorting is turned off so the rows stay in loaded order, which the 1-based 序号
                // numbering relies on.
                foreach (DataGridViewColumn column in this.dgdOSD.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                this.dgdOSD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdOSD.AllowUserToAddRows = false;
                this.dgdOSD.RowHeadersVisible = false;
                this.dgdOSD.AllowUserToResizeColumns = false;
                this.dgdOSD.AllowUserToResizeRows = false;
                this.dgdOSD.MultiSelect = false;
                this.dgdOSD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：InitdgdOSD() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Adds a "任意" row with id 0 at the top of the store list.
        /// </summary>
        private void initStores()
        {
            try
            {
                // The procedure's first table must have 仓库名称 and id columns, because the
                // placeholder row below sets them by name and the combo box binds to them.
                DataSet set = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                DataRow row = set.Tables[0].NewRow();
                row["仓库名称"] = "任意";
                row["id"] = 0;
                // The placeholder is inserted before binding so it becomes item 0. That makes the
                // default store filter 0, which srchOsb sends as the store id.
                set.Tables[0].Rows.InsertAt(row, 0);
                base.cboStores.DisplayMember = "仓库名称";
                base.cboStores.ValueMember = "id";
                base.cboStores.DataSource = set.Tables[0];
                // DropDownList blocks free text, so SelectedValue comes from the bound table and
                // int.Parse in srchOsb receives an id.
                base.cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：initStores() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Binds the order-status, return-type and payment-type lists through
        /// GeneralMethod.BindComboBox. srchOsb parses Storestate's value as an int, and
        /// btnBuild_Click compares the return-type and payment-type values against "0".
        /// </summary>
        private void BindcboSource()
        {
            try
            {
                GeneralMethod method = new GeneralMethod();
                method.BindComboBox("任意", "0", "出库单状态", this.Storestate);
                method.BindComboBox("", "", "退货单状态", this.cboRecedeState);
                method.BindComboBox("请选择...", "0", "货币类型", this.moneytype);
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：BindcboSource() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebinds the order list from the search fields and appends the void link column. The
        /// first order, unless its status starts with "预出库", is then loaded automatically, with
        /// a new slip number and the customer's balance.
        /// </summary>
        private void srchOsb()
        {
            try
            {
                // Clearing first removes the baof column left by the previous search, so the same
                // column object can be appended again after the new binding.
                this.dgdP.Columns.Clear();
                this.dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdP.AllowUserToAddRows = false;
                this.dgdP.ReadOnly = true;
                this.dgdP.AllowUserToResizeColumns = true;
                this.dgdP.AllowUserToResizeRows = false;
                this.dgdP.MultiSelect = false;
                // Each search field maps onto one procedure parameter. The dates are sent as short
                // date strings, so only the date part of each picker counts, and time of day is
                // dropped.
                Store_OSB_Par_Expand osbPar = new Store_OSB_Par_Expand();
                osbPar.osbcode.Value = Common.safeFilter(base.txtStorecode.Text.Trim());
                osbPar.startdate.Value = base.startT.Value.ToShortDateString();
                osbPar.enddate.Value = base.endT.Value.ToShortDateString();
                // Both combo boxes hold numeric ids. 0 is the "任意" entry inserted by initStores or
                // BindcboSource.
                osbPar.storeid.Value = int.Parse(base.cboStores.SelectedValue.ToString());
                osbPar.osbstate.Value = int.Parse(this.Storestate.SelectedValue.ToString());
                osbPar.productname.Value = Common.safeFilter(this.productname.Text.Trim());
                // The result must include the columns 序号, 备注, 出库单号, 出库单状态 and 出库时间, because this
                // method and the two grid handlers read them by name; a missing column throws and
                // ends in the catch below.
                DataSet set = Store_OSB_Par.query("up_Store_OSBForTui_query", osbPar.OSBForTui_query_Para, GeneralMethod.conn);
                this.dgdP.DataSource = set.Tables[0];
                // Added after binding so it follows every data column; dgdP_CellClick treats the
                // last column index as the void link.
                this.dgdP.Columns.Add(this.baof);
                this.baof.Text = "报 废"; // set once the column is in a grid: Mono throws when it is not
                this.baof.UseColumnTextForLinkValue = false; // Mono gives the flag to the new cells only when it changes
                this.baof.UseColumnTextForLinkValue = true;
                this.baof.LinkBehavior = LinkBehavior.HoverUnderline;
                foreach (DataGridViewColumn orderColumn in this.dgdP.Columns)
                {
                    orderColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Column 0 of the procedure's result is hidden.
                this.dgdP.Columns[0].Visible = false;
                this.baof.Width = 50;
                this.baof.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdP.Columns["备注"].Width = 40;
                this.dgdP.Columns["序号"].Width = 60;
                this.dgdP.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdP.Columns["出库单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (this.dgdP.Rows.Count > 0)
                {
                    // 序号 is overwritten with 1-based positions, so the third row shows "3"
                    // whatever the procedure returned.
                    for (int i = 0; i < this.dgdP.Rows.Count; i++)
                    {
                        int rowNumber = i + 1;
                        this.dgdP.Rows[i].Cells["序号"].Value = rowNumber.ToString();
                    }
                    // A first order whose status starts with 预出库 is not loaded, and the line grid
                    // stays as the caller left it. Otherwise the three calls below run in the same
                    // order as in dgdP_SelectionChanged: load the order, make a slip number, show
                    // the balance.
                    if (!this.dgdP.Rows[0].Cells["出库单状态"].FormattedValue.ToString().StartsWith("预出库"))
                    {
                        this.srchSingleOSB(this.dgdP.Rows[0].Cells["出库单号"].FormattedValue.ToString());
                        this.maketosbcode();
                        // Passes the customerid text that srchSingleOSB has just set;
                        // GetCustomerBalance tests the text box itself, not this argument, to
                        // decide whether the id is blank.
                        this.GetCustomerBalance(this.customerid.Text);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：srchOsb() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rejects a start date after the end date. Otherwise it clears the loaded order's header
        /// and lines and searches again with the current fields.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Both pickers are passed as full date-time strings. A positive TCompare result is
            // treated as start after end: only the warning is shown, and no field is cleared and
            // no search runs.
            if (GeneralMethod.TCompare(base.startT.Value.ToString(), base.endT.Value.ToString()) > 0)
            {
                MessageBox.Show("-[起始日期]不能大于[结束日期]!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Resets the same header fields as FormClear, but leaves balance, shallrefund and
                // actualrefund with their current text until the next order loads or FormClear
                // runs.
                base.lblStorecode.Text = "TCK";
                this.InitdgdOSD();
                base.lblAllNum.Text = "0";
                base.sumprice.Text = "0";
                base.txtCode.Text = "";
                base.Stores.Text = "";
                base.storeid.Text = "";
                base.customer.Text = "";
                base.customerid.Text = "";
                base.remark.Text = "";
                base.inputemp.Text = "";
                this.srchOsb();
            }
        }

        /// <summary>
        /// Skipped while the form cannot take focus, during setup. SelectedRows[0] throws when
        /// nothing is selected, and the handler then returns quietly.
        /// </summary>
        private void dgdP_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // index starts at 0 but is used only after SelectedRows[0] has assigned it.
                int index = 0;
                if (base.CanFocus)
                {
                    try
                    {
                        index = this.dgdP.SelectedRows[0].Index;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    if ((this.dgdP.Rows.Count > 0) && (index <= this.dgdP.Rows.Count))
                    {
                        // An order whose status starts with 预出库 cannot be returned. After the
                        // warning, the loaded order's header and lines are cleared field by field,
                        // while balance and the two refund boxes keep their text.
                        if (this.dgdP.Rows[index].Cells["出库单状态"].FormattedValue.ToString().StartsWith("预出库"))
                        {
                            MessageBox.Show("-此出库单是预出库，无法进行出库退货操作!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            base.lblStorecode.Text = "TCK";
                            this.InitdgdOSD();
                            base.lblAllNum.Text = "0";
                            base.sumprice.Text = "0";
                            base.txtCode.Text = "";
                            base.Stores.Text = "";
                            base.storeid.Text = "";
                            base.customer.Text = "";
                            base.customerid.Text = "";
                            base.remark.Text = "";
                            base.inputemp.Text = "";
                            return;
                        }
                        // The order code is taken from the cell's formatted text, that is, exactly
                        // what the grid displays.
                        string strOsbCode = this.dgdP.Rows[index].Cells["出库单号"].FormattedValue.ToString();
                        this.srchSingleOSB(strOsbCode);
                        // Every selection makes a new slip number, so the number shown belongs to
                        // the most recently loaded order.
                        this.maketosbcode();
                        this.GetCustomerBalance(this.customerid.Text);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：dgdP_SelectionChanged() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A click on the last column (the link column added in srchOsb) voids the order after
        /// confirmation. Orders whose status starts with "预出库" are rejected, and the form is reset.
        /// </summary>
        private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 means the header row; clicks there do nothing.
                if (e.RowIndex != -1)
                {
                    // This check runs for a click in any column of a 预出库 row, not only the void
                    // link. It resets the loaded order the same way the selection handler does.
                    if (this.dgdP.Rows[e.RowIndex].Cells["出库单状态"].FormattedValue.ToString().StartsWith("预出库"))
                    {
                        MessageBox.Show("-此出库单是预出库，无法进行出库退货操作!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        base.lblStorecode.Text = "TCK";
                        this.InitdgdOSD();
                        base.lblAllNum.Text = "0";
                        base.sumprice.Text = "0";
                        base.txtCode.Text = "";
                        base.Stores.Text = "";
                        base.storeid.Text = "";
                        base.customer.Text = "";
                        base.customerid.Text = "";
                        base.remark.Text = "";
                        base.inputemp.Text = "";
                        return;
                    }
                    if ((this.dgdP.Rows.Count > 0) && (e.RowIndex != -1))
                    {
                        // outBill is the order code that every precondition check below receives.
                        string outBill = this.dgdP.Rows[e.RowIndex].Cells["出库单号"].FormattedValue.ToString();
                        // Only the last column, the baof link, leads to a void; clicks in other
                        // columns end here after the status check.
                        if (e.ColumnIndex == (this.dgdP.Columns.Count - 1))
                        {
                            DateTime time;
                            if (MessageBox.Show("是否报废此出库单，请谨慎选择?", "瑞锋提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                GeneralMethod method = new GeneralMethod();
                                // When the "报废是否限时" setting is YES, an order can be voided only if
                                // its outbound time is before the server time and no more than the
                                // configured number of days ago. For example, a 3-day limit
                                // rejects an order shipped 4 days ago.
                                if (method.GetItemvalue("1", "报废是否限时").Trim().ToUpper().Equals("YES"))
                                {
                                    // The value from GeneralMethod.ServerNowTime is the reference
                                    // point for both time checks below.
                                    time = GeneralMethod.ServerNowTime();
                                    // An outbound time equal to or later than that reference
                                    // refuses the void outright. The 出库时间 text must parse as a
                                    // DateTime, or the exception goes to the catch at the end of
                                    // this handler.
                                    if (DateTime.Compare(DateTime.Parse(this.dgdP.Rows[e.RowIndex].Cells["出库时间"].FormattedValue.ToString()), time) >= 0)
                                    {
                                        GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：当前单子的出库时间 大于或等于 当前本地时间，请重新设置当前本地时间或者联系管理员!", 1);
                                        return;
                                    }
                                    // The day limit is parsed as a double, so a setting of 1.5
                                    // allows 36 hours. A non-numeric setting throws into the
                                    // handler's catch, and nothing is voided.
                                    double num = double.Parse(method.GetItemvalue("天数", "报废限时"));
                                    // Outbound time plus the limit must not be earlier than the
                                    // reference. For example, an order shipped at 09:00 with a
                                    // 3-day limit can be voided until 09:00 three days later, and
                                    // one minute after that it is refused.
                                    if (DateTime.Compare(DateTime.Parse(this.dgdP.Rows[e.RowIndex].Cells["出库时间"].FormattedValue.ToString()).AddDays(num), time) < 0)
                                    {
                                        GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：当前单子的出库时间已经超出可以报废的时间（" + string.Format("{0}", num) + "天）!", 1);
                                        return;
                                    }
                                }
                                // The "是否使用新报废功能" setting chooses between New_Baofei and Baofei.
                                // Each has its own preconditions: no prior return, and for the
                                // older path, reconciled lines and no blocked line.
                                if (method.GetItemvalue("1", "是否使用新报废功能").Trim().ToUpper().Equals("YES"))
                                {
                                    // IsTui is true only when the order has no earlier return
                                    // rows; a lookup error also makes it false, after its own
                                    // message.
                                    if (!this.IsTui(outBill))
                                    {
                                        GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：之前可能某产品已经退过货!", 1);
                                    }
                                    else
                                    {
                                        // Stays null for an order that IsDBOSD_Bill reports
                                        // without Store_DBOSD rows; New_Baofei then skips its
                                        // first archive step.
                                        DataTable dtDBOSD = null;
                                        // IsDBOSD_Bill reads table 1 of up_Store_IsDBOSD_query,
                                        // while IsDBOSD on the older path reads table 0 of the
                                        // same procedure.
                                        if (this.IsDBOSD_Bill(outBill))
                                        {
                                            dtDBOSD = this.GetdtDBOSD(outBill);
                                            if (dtDBOSD == null)
                                            {
                                                GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：报废异常，请联系管理员!", 1);
                                                return;
                                            }
                                            // A table that exists but is empty stops the void with
                                            // a message of its own, separate from the null case
                                            // above.
                                            if (dtDBOSD.Rows.Count <= 0)
                                            {
                                                GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：该单子已经被核销过了!", 1);
                                                return;
                                            }
                                        }
                                        // New_Baofei takes the order code, ids, refund due, remark
                                        // and lines from the form fields and dgdOSD, not from
                                        // outBill, so it acts on the order most recently loaded
                                        // into them.
                                        this.New_Baofei(dtDBOSD);
                                    }
                                }
                                else if (!this.IsDBOSD(outBill))
                                {
                                    GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：此出库单中的产品还没有核销，请先到调拨核销功能中进行处理!", 1);
                                }
                                else if (!this.IsDarkRed() || !this.IsTui(outBill))
                                {
                                    GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：之前可能某产品已经退过货或者某产品已经不可再退!", 1);
                                }
                                else
                                {
                                    // Baofei also works from the order currently loaded on the
                                    // form.
                                    this.Baofei();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：dgdP_CellClick() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// True when the check procedure's second result table has rows. Any error counts as false.
        /// </summary>
        private bool IsDBOSD_Bill(string strOutBill)
        {
            try
            {
                // An empty or blank code returns false without querying.
                if (strOutBill.Trim().Length <= 0)
                {
                    return false;
                }
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = Common.safeFilter(strOutBill.Trim());
                DataSet set = Store_OSB_Par.query("up_Store_IsDBOSD_query", expand.up_Store_IsDBOSD_query_Para, GeneralMethod.conn);
                // A DataSet with fewer than two tables throws on Tables[1], and the catch turns
                // that into false, the same as no rows.
                return (set.Tables[1] != null) && (set.Tables[1].Rows.Count > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the order's Store_DBOSD rows. It returns null on error or on an empty code, and
        /// the caller reports null as an error.
        /// </summary>
        private DataTable GetdtDBOSD(string strOutBill)
        {
            try
            {
                if (strOutBill.Trim().Length <= 0)
                {
                    return null;
                }
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = Common.safeFilter(strOutBill.Trim());
                // The caller treats an empty table and null differently, so an empty result is
                // returned as a table and only errors or a blank code give null.
                DataSet set = Store_OSB_Par.query("up_Store_IsDBOSD_DiaoBo_query", expand.up_Store_IsDBOSD_DiaoBo_query_Para, GeneralMethod.conn);
                if (set.Tables[0] != null)
                {
                    return set.Tables[0];
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// True only when the first result table is empty. On error it shows a message and returns
        /// false.
        /// </summary>
        private bool IsDBOSD(string strOutBill)
        {
            try
            {
                if (strOutBill.Trim().Length <= 0)
                {
                    return false;
                }
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = Common.safeFilter(strOutBill.Trim());
                DataSet set = Store_OSB_Par.query("up_Store_IsDBOSD_query", expand.up_Store_IsDBOSD_query_Para, GeneralMethod.conn);
                // Rows in table 0 make this false, which is the opposite sense to IsDBOSD_Bill's
                // test on table 1 of the same procedure.
                return (set.Tables[0] != null) && (set.Tables[0].Rows.Count <= 0);
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：IsDBOSD() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// True only when the order has no earlier return rows.
        /// </summary>
        private bool IsTui(string strOutBill)
        {
            try
            {
                if (strOutBill.Trim().Length <= 0)
                {
                    return false;
                }
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = Common.safeFilter(strOutBill.Trim());
                // Any row in table 0 means the order already has a return, so the result is false;
                // an empty code also returns false without querying.
                DataSet set = Store_OSB_Par.query("up_Store_IsOSBTui_query", expand.up_Store_IsOSBTui_query_Para, GeneralMethod.conn);
                return (set.Tables[0] != null) && (set.Tables[0].Rows.Count <= 0);
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：IsTui() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Returns false if any line's quantity cell is Blue, meaning some line can no longer be
        /// returned. An empty grid gives true.
        /// </summary>
        private bool IsDarkRed()
        {
            try
            {
                bool flag = true;
                // Before an order loads, the grid has no rows, the loop does not run, and the
                // result is true.
                for (int i = 0; i < this.dgdOSD.Rows.Count; i++)
                {
                    // The test compares the color's Name string, which is "Blue" for the
                    // Color.Blue that srchSingleOSB assigns. The loop stops at the first Blue cell
                    // found.
                    if (this.dgdOSD.Rows[i].Cells[7].Style.ForeColor.Name.ToString().Equals("Blue"))
                    {
                        flag = false;
                        break;
                    }
                }
                return flag;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：IsDarkRed() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Voids an order inside one transaction. It copies Store_DBOSD rows to Store_DBOSD_DEL and
        /// deletes them, writes the header to Store_OSBDEL, deletes Store_OSB, copies each line to
        /// Store_OSDDEL (quantity from Cells[6]) and deletes it from Store_OSD, then sets the
        /// order's Store_SettleAccounts rows to isaction = 1. Each copy is written before its
        /// delete so the data is archived before it is removed.
        /// </summary>
        private void New_Baofei(DataTable dtDBOSD)
        {
            // Any blank user, customer or store id shows the re-login message and resets the form;
            // no connection is opened and nothing is written.
            if ((((Common.PostID.Trim().Length <= 0) || (this.customerid.Text.Trim().Length <= 0)) || (this.storeid.Text.Trim().Length <= 0)) || (this.storeid.Text.Trim().Length <= 0))
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.FormClear();
            }
            else
            {
                // The connection is opened before the try, so a failure to open is not caught here
                // and goes to dgdP_CellClick's catch, with no transaction to roll back.
                SqlConnection connection = new SqlConnection();
                connection.ConnectionString = GeneralMethod.conn;
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                // One command object carries every statement of the transaction; ExecuteLogged
                // swaps its text and parameters for each statement and its log row.
                SqlCommand command = connection.CreateCommand();
                command.Connection = connection;
                command.Transaction = transaction;
                try
                {
                    // dtDBOSD is null when the order has no Store_DBOSD rows (IsDBOSD_Bill was
                    // false). In that case only the order tables are archived.
                    if ((dtDBOSD != null) && (dtDBOSD.Rows.Count > 0))
                    {
                        for (int i = 0; i < dtDBOSD.Rows.Count; i++)
                        {
                            // str is the literal text of the statement and is used only as the
                            // Store_Log entry; the statement itself runs with the parameters on
                            // the next line.
                            string str = string.Concat("insert into Store_DBOSD_DEL(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate,isaction)values(newid(),'", dtDBOSD.Rows[i]["osbcode"].ToString(), "','", dtDBOSD.Rows[i]["productnum"].ToString(), "',", dtDBOSD.Rows[i]["outnum"].ToString(), ",", dtDBOSD.Rows[i]["price"].ToString(), ",'", dtDBOSD.Rows[i]["pcode"].ToString(), "','", dtDBOSD.Rows[i]["premark"].ToString(), "',", dtDBOSD.Rows[i]["osbstate"].ToString(), ",", dtDBOSD.Rows[i]["isaction"].ToString(), ")");
                            // outnum, price, osbstate and isaction are passed as the row's own
                            // values rather than as text, so they keep the types the procedure
                            // returned.
                            ExecuteLogged(command, "insert into Store_DBOSD_DEL(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate,isaction)values(newid(),@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)", str, dtDBOSD.Rows[i]["osbcode"].ToString(), dtDBOSD.Rows[i]["productnum"].ToString(), dtDBOSD.Rows[i]["outnum"], dtDBOSD.Rows[i]["price"], dtDBOSD.Rows[i]["pcode"].ToString(), dtDBOSD.Rows[i]["premark"].ToString(), dtDBOSD.Rows[i]["osbstate"], dtDBOSD.Rows[i]["isaction"]);
                            string deleteDbosdSql = string.Concat("delete from Store_DBOSD where osbcode = '", dtDBOSD.Rows[i]["osbcode"].ToString(), "' and productnum = '", dtDBOSD.Rows[i]["productnum"].ToString(), "'");
                            // Each Store_DBOSD row is deleted only after its archive insert, and
                            // the delete matches on the same osbcode and productnum.
                            ExecuteLogged(command, "delete from Store_DBOSD where osbcode = @p0 and productnum = @p1", deleteDbosdSql, dtDBOSD.Rows[i]["osbcode"].ToString(), dtDBOSD.Rows[i]["productnum"].ToString());
                        }
                    }
                    // moneytype is stored as '-1', and amountspayable and amountpaid both take the
                    // refund due.
                    string insertOsbDelSql = string.Concat("insert into Store_OSBDEL(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,customerid,storeid,osbstate,remarke,isIsbtui,isbcodetui,amountspayable,amountpaid,moneytype)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", base.lblStorecode.Text, "',", this.customerid.Text, ",", this.storeid.Text, ",2,'", this.remark.Text.Replace("'", "''"), "',2,'", this.txtCode.Text, "',", decimal.Parse(this.shallrefund.Text).ToString(), ",", decimal.Parse(this.shallrefund.Text).ToString(), ",'-1')");
                    // The archive header takes the new slip number from lblStorecode as osbcode
                    // and the original order code from txtCode as isbcodetui. The remark is passed
                    // as typed, while the log text doubles its single quotes.
                    ExecuteLogged(command, "insert into Store_OSBDEL(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,customerid,storeid,osbstate,remarke,isIsbtui,isbcodetui,amountspayable,amountpaid,moneytype)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2,@p3,2,@p4,2,@p5,@p6,@p6,'-1')", insertOsbDelSql, Common.PostID, base.lblStorecode.Text, this.customerid.Text, this.storeid.Text, this.remark.Text, this.txtCode.Text, decimal.Parse(this.shallrefund.Text));
                    string deleteOsbSql = "delete from Store_OSB where osbcode = '" + this.txtCode.Text + "'";
                    // Store_OSB is deleted by the original order code in txtCode, not by the slip
                    // number written to the archive.
                    ExecuteLogged(command, "delete from Store_OSB where osbcode = @p0", deleteOsbSql, this.txtCode.Text);
                    // Every loaded line is archived and deleted, whatever its return quantity.
                    // Cells[6] is position 6 of the procedure's detail table, because inserting
                    // txt at 7 does not move columns 0 to 6.
                    for (int j = 0; j < this.dgdOSD.Rows.Count; j++)
                    {
                        string insertOsdDelSql = string.Concat("insert into Store_OSDDEL(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate)values(newid(),'", base.lblStorecode.Text, "','", this.dgdOSD.Rows[j].Cells["产品编号"].Value.ToString(), "',", this.dgdOSD.Rows[j].Cells[6].Value.ToString(), ",", this.dgdOSD.Rows[j].Cells["价格"].Value.ToString(), ",'','',2)");
                        // The archive line carries the new slip number, while the delete on the
                        // next statement matches the original order code and the product number.
                        ExecuteLogged(command, "insert into Store_OSDDEL(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate)values(newid(),@p0,@p1,@p2,@p3,'','',2)", insertOsdDelSql, base.lblStorecode.Text, this.dgdOSD.Rows[j].Cells["产品编号"].Value.ToString(), this.dgdOSD.Rows[j].Cells[6].Value, this.dgdOSD.Rows[j].Cells["价格"].Value);
                        string deleteOsdSql = string.Concat("delete from Store_OSD where osbcode = '", this.txtCode.Text, "' and productnum = '", this.dgdOSD.Rows[j].Cells["产品编号"].Value.ToString(), "'");
                        ExecuteLogged(command, "delete from Store_OSD where osbcode = @p0 and productnum = @p1", deleteOsdSql, this.txtCode.Text, this.dgdOSD.Rows[j].Cells["产品编号"].Value.ToString());
                    }
                    string voidSettleSql = "update Store_SettleAccounts set isaction = 1 where osbcode='" + this.txtCode.Text + "'";
                    // The order's settlement rows are flagged with isaction = 1 rather than
                    // deleted.
                    ExecuteLogged(command, "update Store_SettleAccounts set isaction = 1 where osbcode=@p0", voidSettleSql, this.txtCode.Text);
                    // The commit covers every statement above, including each Store_Log row, so a
                    // failure anywhere before it rolls all of them back in the catch.
                    transaction.Commit();
                    connection.Close();
                    // The balance update runs after the commit, on its own connection. If it
                    // fails, the void stays in place and only a warning is shown.
                    Store_Balance_Par_Expand expand = new Store_Balance_Par_Expand();
                    expand.osbcode.Value = this.txtCode.Text;
                    // customerid is parsed as an int for this call, and the original order code
                    // identifies the voided order.
                    expand.customerid.Value = int.Parse(this.customerid.Text);
                    if (Store_Balance_Par.update("up_Store_BaofeiToBalance_update", expand.up_Store_BaofeiToBalance_update_Para, GeneralMethod.conn) <= 0)
                    {
                        MessageBox.Show("当前客户余额未成功获到报废单子的金额，请联系管理员后重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("[" + base.lblStorecode.Text + "]出库退货单报废成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // FormClear resets every field and amount and reruns the search.
                    this.FormClear();
                }
                catch (Exception exception)
                {
                    // Rollback undoes every statement since BeginTransaction, including the log
                    // rows.
                    transaction.Rollback();
                    connection.Close();
                    MessageBox.Show("错误位置：New_Baofei() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.FormClear();
                }
            }
        }

        /// <summary>
        /// The same void as New_Baofei, without the Store_DBOSD archive step.
        /// </summary>
        private void Baofei()
        {
            // Same id check as New_Baofei; a blank id resets the form without touching the
            // database.
            if (((Common.PostID.Trim().Length <= 0) || (this.customerid.Text.Trim().Length <= 0)) || ((this.storeid.Text.Trim().Length <= 0) || (this.storeid.Text.Trim().Length <= 0)))
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.FormClear();
            }
            else
            {
                // As in New_Baofei, the connection opens before the try, so an open failure
                // reaches the click handler's catch.
                SqlConnection connection = new SqlConnection();
                connection.ConnectionString = GeneralMethod.conn;
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                SqlCommand command = connection.CreateCommand();
                command.Connection = connection;
                command.Transaction = transaction;
                try
                {
                    // this.lblStorecode and base.lblStorecode in New_Baofei name the same
                    // inherited control, so the archive header gets the new slip number here too.
                    string str = string.Concat("insert into Store_OSBDEL(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,customerid,storeid,osbstate,remarke,isIsbtui,isbcodetui,amountspayable,amountpaid,moneytype)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", this.lblStorecode.Text, "',", this.customerid.Text, ",", this.storeid.Text, ",2,'", this.remark.Text.Replace("'", "''"), "',2,'", this.txtCode.Text, "',", decimal.Parse(this.shallrefund.Text).ToString(), ",", decimal.Parse(this.shallrefund.Text).ToString(), ",'-1')");
                    ExecuteLogged(command, "insert into Store_OSBDEL(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,customerid,storeid,osbstate,remarke,isIsbtui,isbcodetui,amountspayable,amountpaid,moneytype)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2,@p3,2,@p4,2,@p5,@p6,@p6,'-1')", str, Common.PostID, this.lblStorecode.Text, this.customerid.Text, this.storeid.Text, this.remark.Text, this.txtCode.Text, decimal.Parse(this.shallrefund.Text));
                    string deleteOsbSql = "delete from Store_OSB where osbcode = '" + this.txtCode.Text + "'";
                    ExecuteLogged(command, "delete from Store_OSB where osbcode = @p0", deleteOsbSql, this.txtCode.Text);
                    // Quantities again come from Cells[6] of each loaded line, and every line is
                    // archived and deleted.
                    for (int i = 0; i < this.dgdOSD.Rows.Count; i++)
                    {
                        string insertOsdDelSql = string.Concat("insert into Store_OSDDEL(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate)values(newid(),'", this.lblStorecode.Text, "','", this.dgdOSD.Rows[i].Cells["产品编号"].Value.ToString(), "',", this.dgdOSD.Rows[i].Cells[6].Value.ToString(), ",", this.dgdOSD.Rows[i].Cells["价格"].Value.ToString(), ",'','',2)");
                        ExecuteLogged(command, "insert into Store_OSDDEL(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate)values(newid(),@p0,@p1,@p2,@p3,'','',2)", insertOsdDelSql, this.lblStorecode.Text, this.dgdOSD.Rows[i].Cells["产品编号"].Value.ToString(), this.dgdOSD.Rows[i].Cells[6].Value, this.dgdOSD.Rows[i].Cells["价格"].Value);
                        string deleteOsdSql = string.Concat("delete from Store_OSD where osbcode = '", this.txtCode.Text, "' and productnum = '", this.dgdOSD.Rows[i].Cells["产品编号"].Value.ToString(), "'");
                        ExecuteLogged(command, "delete from Store_OSD where osbcode = @p0 and productnum = @p1", deleteOsdSql, this.txtCode.Text, this.dgdOSD.Rows[i].Cells["产品编号"].Value.ToString());
                    }
                    string voidSettleSql = "update Store_SettleAccounts set isaction = 1 where osbcode='" + this.txtCode.Text + "'";
                    ExecuteLogged(command, "update Store_SettleAccounts set isaction = 1 where osbcode=@p0", voidSettleSql, this.txtCode.Text);
                    // From here the flow matches New_Baofei: commit, balance update on its own
                    // connection, message, FormClear.
                    transaction.Commit();
                    connection.Close();
                    Store_Balance_Par_Expand expand = new Store_Balance_Par_Expand();
                    expand.osbcode.Value = this.txtCode.Text;
                    expand.customerid.Value = int.Parse(this.customerid.Text);
                    if (Store_Balance_Par.update("up_Store_BaofeiToBalance_update", expand.up_Store_BaofeiToBalance_update_Para, GeneralMethod.conn) <= 0)
                    {
                        MessageBox.Show("当前客户余额未成功获到报废单子的金额，请联系管理员后重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("[" + this.lblStorecode.Text + "]出库退货单报废成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    this.FormClear();
                }
                catch (Exception exception)
                {
                    transaction.Rollback();
                    connection.Close();
                    MessageBox.Show("错误位置：Baofei() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.FormClear();
                }
            }
        }

        private static void ExecuteLogged(SqlCommand command, string sql, string logText, params object[] values)
        {
            // Clears the parameters left by the previous statement or log insert, because the
            // command is reused across the whole transaction.
            command.Parameters.Clear();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                // Positions must line up with sql: three values become @p0, @p1 and @p2, so moving
                // an argument changes which column it fills.
                command.Parameters.AddWithValue("@p" + i.ToString(), values[i] ?? DBNull.Value);
            }
            // A failing statement throws here before its log row is written, and the caller's
            // catch rolls back both the statement and the earlier log rows.
            command.ExecuteNonQuery();
            command.Parameters.Clear();
            // The log row stores logText, the literal form of the statement, with the current user
            // id and the value from Common.GetMacAddress.
            command.CommandText = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid(),@empid,@op,@ip,getdate(),0)";
            command.Parameters.AddWithValue("@empid", (object) Common.PostID ?? DBNull.Value);
            command.Parameters.AddWithValue("@op", (object) logText ?? DBNull.Value);
            command.Parameters.AddWithValue("@ip", (object) Common.GetMacAddress() ?? DBNull.Value);
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Shows the customer's balance, or "0" when there is no customer id or the balance
        /// compares equal to zero. Unless exactly one row comes back, the previous text is kept.
        /// </summary>
        private void GetCustomerBalance(string customerid)
        {
            try
            {
                // The blank test reads the customerid text box, while the query uses the argument;
                // at both call sites in this class they are the same text.
                if (this.customerid.Text.Trim().Length <= 0)
                {
                    this.balance.Text = "0";
                }
                else
                {
                    Store_Balance_Par_Expand expand = new Store_Balance_Par_Expand();
                    expand.customerid.Value = customerid;
                    DataSet set = Store_Balance_Par.query("up_Store_CustomerBalance_query", expand.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                    if ((set.Tables[0] != null) && (set.Tables[0].Rows.Count == 1))
                    {
                        // A balance equal to zero, such as "0.00", is shown as "0". Any other
                        // balance is shown exactly as returned, for example "12.50".
                        this.balance.Text = (decimal.Parse(set.Tables[0].Rows[0]["balance"].ToString()).CompareTo(0) == 0) ? "0" : set.Tables[0].Rows[0]["balance"].ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：GetCustomerBalance() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the return-slip number as "TCK" + year + two-digit month, day, hour, minute and
        /// second + three-digit milliseconds. For example, month 3 becomes "03" and millisecond 45
        /// becomes "045". DateTime.Now is read separately for each part, so the parts can come from
        /// slightly different instants.
        /// </summary>
        private void maketosbcode()
        {
            try
            {
                string str;
                // The year is written as returned, which is four digits for years 1000 to 9999.
                base.lblStorecode.Text = "TCK" + DateTime.Now.Year.ToString();
                // Each of the five two-digit parts is padded the same way: 9 becomes "09", and 10
                // stays "10".
                if (DateTime.Now.Month > 9)
                {
                    str = DateTime.Now.Month.ToString();
                }
                else
                {
                    str = "0" + DateTime.Now.Month.ToString();
                }
                base.lblStorecode.Text += str;
                if (DateTime.Now.Day > 9)
                {
                    str = DateTime.Now.Day.ToString();
                }
                else
                {
                    str = "0" + DateTime.Now.Day.ToString();
                }
                base.lblStorecode.Text += str;
                if (DateTime.Now.Hour > 9)
                {
                    str = DateTime.Now.Hour.ToString();
                }
                else
                {
                    str = "0" + DateTime.Now.Hour.ToString();
                }
                base.lblStorecode.Text += str;
                if (DateTime.Now.Minute > 9)
                {
                    str = DateTime.Now.Minute.ToString();
                }
                else
                {
                    str = "0" + DateTime.Now.Minute.ToString();
                }
                base.lblStorecode.Text += str;
                if (DateTime.Now.Second > 9)
                {
                    str = DateTime.Now.Second.ToString();
                }
                else
                {
                    str = "0" + DateTime.Now.Second.ToString();
                }
                base.lblStorecode.Text += str;
                // 0x63 is 99. Milliseconds up to 99 are padded to three digits, so 7 becomes
                // "007", and 100 and above are used as they are.
                if (DateTime.Now.Millisecond <= 0x63)
                {
                    if (DateTime.Now.Millisecond > 9)
                    {
                        str = "0" + DateTime.Now.Millisecond.ToString();
                    }
                    else
                    {
                        str = "00" + DateTime.Now.Millisecond.ToString();
                    }
                }
                else
                {
                    str = DateTime.Now.Millisecond.ToString();
                }
                // The finished number is 20 characters: "TCK", 4 year digits, five two-digit parts
                // and 3 millisecond digits.
                base.lblStorecode.Text += str;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：maketisbcode() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads one order: header fields from table 0, lines from table 1 and the amount already
        /// refunded from table 2. It then rebuilds the grid with the editable return-quantity
        /// column at index 7. That index is used throughout this class.
        /// </summary>
        private void srchSingleOSB(string strOsbCode)
        {
            try
            {
                // Cleared first so the Cells[7] writes below, which raise CellValueChanged once
                // its handler is attached, are validated without recomputing the refund due.
                this.bIsEnd = false;
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = strOsbCode;
                // Table 0 must have at least one row with the header columns read below. An
                // unknown code makes Rows[0] throw, which ends in the catch with bIsEnd false.
                DataSet set = Store_OSB_Par.query("up_Store_OSBAndOSDForTui_qurey", expand.Store_OSBAndOSD_qurey_Para, GeneralMethod.conn);
                // txtCode, customerid and storeid set here are the values that tuistore,
                // New_Baofei and Baofei later write to the database.
                this.txtCode.Text = set.Tables[0].Rows[0]["出库单编号"].ToString();
                this.customer.Text = set.Tables[0].Rows[0]["客户名称"].ToString();
                this.Stores.Text = set.Tables[0].Rows[0]["仓库"].ToString();
                this.remark.Text = set.Tables[0].Rows[0]["备注"].ToString();
                this.inputemp.Text = set.Tables[0].Rows[0]["录入人员"].ToString();
                this.storeid.Text = set.Tables[0].Rows[0]["仓库id"].ToString();
                this.customerid.Text = set.Tables[0].Rows[0]["客户id"].ToString();
                if (set.Tables[1] != null)
                {
                    // The columns are cleared before rebinding so txt, still in the grid from an
                    // earlier load, can be inserted again without error.
                    this.dgdOSD.Columns.Clear();
                    this.dgdOSD.DataSource = set.Tables[1];
                    // The unbound txt column is inserted at position 7. Every Cells[7] in this
                    // class refers to it, so the stored procedure's column order must keep
                    // position 7 free for it.
                    this.dgdOSD.Columns.Insert(7, this.txt);
                    foreach (DataGridViewColumn column in this.dgdOSD.Columns)
                    {
                        // Only the return-quantity column stays editable.
                        if (!column.Name.Equals("txt"))
                        {
                            column.ReadOnly = true;
                        }
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    this.dgdOSD.Columns["产品规格"].Width = 60;
                    this.dgdOSD.Columns["序号"].Width = 60;
                    this.dgdOSD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["产品编号"].Width = 60;
                    this.dgdOSD.Columns["产品编号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["产品编号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    this.dgdOSD.Columns["价格"].Width = 60;
                    this.dgdOSD.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.dgdOSD.Columns["出库数量"].Width = 60;
                    this.dgdOSD.Columns["出库数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["出库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.dgdOSD.Columns["已退数量"].Width = 60;
                    this.dgdOSD.Columns["已退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["已退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.dgdOSD.Columns["可退数量"].Width = 60;
                    this.dgdOSD.Columns["可退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["可退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.txt.Width = 60;
                    this.txt.HeaderText = "退货数量";
                    this.txt.ToolTipText = "瑞锋提示：\r\n可输入需要退货的数量（只能为正整数）";
                    this.txt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.txt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.dgdOSD.Columns["单位"].Width = 40;
                    this.dgdOSD.Columns["单位"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgdOSD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    if (this.dgdOSD.Rows.Count > 0)
                    {
                        int shippedTotal = 0;
                        decimal shippedValue = 0M;
                        for (int i = 0; i < this.dgdOSD.Rows.Count; i++)
                        {
                            int rowNumber = i + 1;
                            this.dgdOSD.Rows[i].Cells["序号"].Value = rowNumber.ToString();
                            // Each line starts with a return quantity of 0.
                            this.dgdOSD.Rows[i].Cells[7].Value = 0;
                            string returnableText = this.dgdOSD.Rows[i].Cells["可退数量"].Value.ToString();
                            // A line whose returnable quantity is "0" is greyed out and locked.
                            // Its quantity cell gets a Blue fore color, which IsDarkRed and
                            // btnBuild_Click read as the marker for a blocked line. Editable lines
                            // keep the DarkRed color from the column template.
                            if (returnableText.Equals("0"))
                            {
                                this.dgdOSD.Rows[i].DefaultCellStyle.BackColor = Color.Silver;
                                this.dgdOSD.Rows[i].DefaultCellStyle.SelectionBackColor = Color.Silver;
                                this.dgdOSD.Rows[i].Cells[7].ReadOnly = true;
                                this.dgdOSD.Rows[i].Cells[7].Style.SelectionForeColor = Color.Blue;
                                this.dgdOSD.Rows[i].Cells[7].Style.ForeColor = Color.Blue;
                                this.dgdOSD.Rows[i].Cells[7].Style.SelectionBackColor = Color.IndianRed;
                                this.dgdOSD.Rows[i].Cells[7].Style.BackColor = Color.IndianRed;
                                this.dgdOSD.Rows[i].Cells[7].ToolTipText = "瑞锋提示：\r\n此数据为[已(预)退/入]，无法双击单元格进行编辑";
                            }
                            else
                            {
                                this.dgdOSD.Rows[i].Cells[7].ToolTipText = "瑞锋提示：\r\n此数据为[未全退]，可以双击单元格进行编辑";
                            }
                            string shippedText = this.dgdOSD.Rows[i].Cells["出库数量"].Value.ToString();
                            string s = this.dgdOSD.Rows[i].Cells["价格"].Value.ToString();
                            // lblAllNum is the total shipped quantity and lblRelPrice is the sum
                            // of price × shipped quantity. For example, 2 × 10 + 1 × 5.5 gives 3
                            // and 25.5. A non-integer quantity or non-decimal price throws and is
                            // reported by the catch.
                            int shippedQty = int.Parse(shippedText.ToString());
                            shippedTotal += shippedQty;
                            decimal d = decimal.Parse(s.ToString());
                            shippedValue += d * shippedQty;
                        }
                        this.lblAllNum.Text = shippedTotal.ToString();
                        this.lblRelPrice.Text = shippedValue.ToString();
                        // sumprice comes from the header's 应付金额, not from the computed line total,
                        // and tuistore uses it as the order total that caps the refund due.
                        this.sumprice.Text = set.Tables[0].Rows[0]["应付金额"].ToString();
                    }
                }
                if ((set.Tables[2] != null) && (set.Tables[2].Rows.Count == 1))
                {
                    decimal refundedAmount = decimal.Parse(set.Tables[2].Rows[0]["已退金额"].ToString());
                    // Returnable amount = order amount payable − amount already refunded. For
                    // example, 500 − 120 = 380. If table 2 does not have exactly one row,
                    // retreatmoney keeps its previous text.
                    this.retreatmoney.Text = string.Format("{0}", decimal.Parse(this.sumprice.Text) - refundedAmount);
                }
                // Reached only when everything above succeeded; from here on, edits in column 7
                // recompute shallrefund.
                this.bIsEnd = true;
            }
            catch (Exception exception)
            {
                this.bIsEnd = false;
                MessageBox.Show("错误位置：srchSingleOSB() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Recomputes the refund due as the sum of price × return quantity over every line, each
        /// time a cell in the return-quantity column (index 7) changes. For example, 12.5 × 2 + 3 ×
        /// 4 gives 37.
        /// </summary>
        public void dgdOSD_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // num accumulates the refund due over every row.
                decimal num = new decimal(0);
                // CanFocus skips changes made while the grid cannot take focus. Only column 7 of a
                // real row is handled, and the other columns were made read-only in srchSingleOSB.
                if (this.dgdOSD.CanFocus && (((this.dgdOSD.Rows.Count > 0) && (e.RowIndex != -1)) && (e.ColumnIndex == 7)))
                {
                    // An empty cell skips this check. Any other value must pass
                    // IsValidNumberValue, or the cell is reset to "0".
                    if ((this.dgdOSD.Rows[e.RowIndex].Cells[7].Value.ToString().Length > 0) && !Common.IsValidNumberValue(this.dgdOSD.Rows[e.RowIndex].Cells[7].Value.ToString()))
                    {
                        MessageBox.Show("-此值只能为正整数!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Writing "0" raises this event again for the same cell.
                        this.dgdOSD.Rows[e.RowIndex].Cells[7].Value = "0";
                    }
                    else
                    {
                        // The quantity may not exceed the line's returnable quantity. Writing "0"
                        // back raises this event again, and that second pass succeeds.
                        if (int.Parse(this.dgdOSD.Rows[e.RowIndex].Cells[7].Value.ToString()) > int.Parse(this.dgdOSD.Rows[e.RowIndex].Cells["可退数量"].Value.ToString()))
                        {
                            MessageBox.Show("-[退货数量]不能大于[可退数量]，请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.dgdOSD.Rows[e.RowIndex].Cells[7].Value = "0";
                        }
                        else if (this.bIsEnd)
                        {
                            // Every row is summed, not only the edited one, so the result covers
                            // the whole grid.
                            foreach (DataGridViewRow row in this.dgdOSD.Rows)
                            {
                                // If any line's quantity is blank, the loop stops and the refund
                                // due keeps its previous value.
                                if (row.Cells[7].FormattedValue.ToString().Trim().Length <= 0)
                                {
                                    return;
                                }
                                if (row.Cells[7].FormattedValue.ToString().Trim().Equals("0"))
                                {
                                    continue;
                                }
                                // Prices and quantities are parsed as decimal, so 12.5 × 3 adds
                                // exactly 37.5 with no binary rounding.
                                num += decimal.Parse(row.Cells["价格"].FormattedValue.ToString()) * decimal.Parse(row.Cells[7].FormattedValue.ToString());
                            }
                            // The decimal scale carries through to the text, so a price of 12.50 ×
                            // 2 gives "25.00".
                            this.shallrefund.Text = num.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any parse failure resets the edited cell and the refund due to 0.
                MessageBox.Show("-此值只能为正整数!\r\n" + exception.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Resetting the cell raises this event again, now with "0", and the refund due is
                // set to "0" regardless of the other lines.
                this.dgdOSD.Rows[e.RowIndex].Cells[7].Value = "0";
                this.shallrefund.Text = "0";
            }
        }

        /// <summary>
        /// Validates the entry, then records the return. The System/RepairConfirm value in App.ini
        /// picks the path: "Yes" asks for confirmation (return type "2" opens Refo_RepairConfirm),
        /// "No" saves directly, and anything else reports a configuration error.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            // str later holds the System/RepairConfirm value read from App.ini.
            string str = "";
            decimal num = new decimal(0);
            decimal refundDue = new decimal(0);
            try
            {
                StringBuilder builder = new StringBuilder();
                int returnQtyTotal = 0;
                int blockedLineCount = 0;
                // The null test keeps the loop off a missing grid. An empty grid adds the
                // no-details message instead.
                if ((this.dgdOSD != null) && (this.dgdOSD.Rows.Count > 0))
                {
                    // returnQtyTotal sums the quantities on editable (DarkRed) lines. blockedLineCount counts blocked
                    // lines. If every line is blocked, nothing can be returned. If every editable
                    // quantity is 0, nothing was entered.
                    foreach (DataGridViewRow row in this.dgdOSD.Rows)
                    {
                        if (row.Cells[7].Style.ForeColor.Name.ToString().Equals("DarkRed"))
                        {
                            // int.Parse throws for a quantity that is not an integer, and the
                            // outer catch reports it; nothing is saved.
                            returnQtyTotal += int.Parse(row.Cells[7].Value.ToString());
                            continue;
                        }
                        blockedLineCount++;
                    }
                }
                else
                {
                    builder.Append("-[明细信息]中没有数据，请重试!\r\n");
                }
                // With an empty grid, both counts are 0 and this test is true, so the empty-grid
                // message is followed by the all-blocked message.
                if (blockedLineCount == this.dgdOSD.Rows.Count)
                {
                    builder.Append("-此[" + this.lblStorecode.Text + "]单号中的可退数量都为零，无法出库退货，请重试!\r\n");
                }
                else if ((returnQtyTotal == 0) && (blockedLineCount != this.dgdOSD.Rows.Count))
                {
                    builder.Append("-此[" + this.lblStorecode.Text + "]单号中的退货数量都为零，无法出库退货，请重试!\r\n");
                }
                // Amounts containing a '.' are checked with IsValidPrice3bit (at most three
                // decimals). Amounts without one are checked with IsValidNumberValue. Both checks
                // also reject negative values.
                if (this.shallrefund.Text.IndexOf('.') >= 0)
                {
                    // refundDue is assigned only by a successful TryParse. It is used for the sign
                    // check, and the text is parsed again where the amounts are compared below.
                    if (!Common.IsValidPrice3bit(this.shallrefund.Text) || !decimal.TryParse(this.shallrefund.Text.ToString(), out refundDue))
                    {
                        builder.Append("-[应退金额]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else if (refundDue < 0M)
                    {
                        builder.Append("-[应退金额]不能为负数!\r\n");
                    }
                }
                else if (!Common.IsValidNumberValue(this.shallrefund.Text) || !decimal.TryParse(this.shallrefund.Text.ToString(), out refundDue))
                {
                    builder.Append("-[应退金额]必须是数值，请您重新输入!\r\n");
                    // Only this branch resets the box to "0" on failure; the decimal branch leaves
                    // the text for the user to correct.
                    this.shallrefund.Text = "0";
                }
                else if (refundDue < 0M)
                {
                    builder.Append("-[应退金额]不能为负数!\r\n");
                }
                if (this.actualrefund.Text.IndexOf('.') >= 0)
                {
                    if (!Common.IsValidPrice3bit(this.actualrefund.Text) || !decimal.TryParse(this.actualrefund.Text.ToString(), out num))
                    {
                        builder.Append("-[实退金额]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else if (num < 0M)
                    {
                        builder.Append("-[实退金额]不能为负数!\r\n");
                    }
                }
                else if (!Common.IsValidNumberValue(this.actualrefund.Text) || !decimal.TryParse(this.actualrefund.Text.ToString(), out num))
                {
                    builder.Append("-[实退金额]必须是数值，请您重新输入!\r\n");
                    this.actualrefund.Text = "0";
                }
                else if (num < 0M)
                {
                    builder.Append("-[实退金额]不能为负数!\r\n");
                }
                // "0" is the value of the "请选择..." placeholder bound in BindcboSource, so it means
                // nothing was selected.
                if (this.cboRecedeState.SelectedValue.Equals("0"))
                {
                    // The return type and the payment type must both be chosen before any amount
                    // is compared.
                    builder.Append("-请选择[退货类型]!\r\n");
                }
                if (this.moneytype.SelectedValue.Equals("0"))
                {
                    builder.Append("-请选择[支付类型]!\r\n");
                }
                // Every problem found so far is shown in one message, one per line, and nothing
                // else happens.
                if (builder.ToString().Length > 0)
                {
                    builder.Insert(0, "瑞锋提示:\r\n");
                    MessageBox.Show(builder.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (decimal.Parse(this.shallrefund.Text) > decimal.Parse(this.retreatmoney.Text))
                {
                    // The refund due may not exceed the returnable amount. For example, with
                    // retreatmoney at 380, a refund due of 400 stops here and focus moves to
                    // shallrefund.
                    GeneralMethod.WinShowPrompt("[应退金额]不能大于[可退金额]，请重试!\r\n提示：可以修改[应退金额]的值!", 1);
                    this.shallrefund.Focus();
                }
                else
                {
                    // The actual refund may exceed the refund due only by the customer's current
                    // balance. For example, refund due 100 and balance 30 allow an actual refund
                    // of up to 130.
                    decimal balanceValue = decimal.Parse(this.GetCustomerBalanceValue(this.customerid.Text));
                    if (decimal.Parse(this.actualrefund.Text) > (decimal.Parse(this.shallrefund.Text) + balanceValue))
                    {
                        GeneralMethod.WinShowPrompt("应退金额：" + this.shallrefund.Text + "\r\n余额：" + balanceValue.ToString() + "\r\n实退金额：" + this.actualrefund.Text + "\r\n[实退金额]不能大于" + string.Format("{0}", decimal.Parse(this.shallrefund.Text) + balanceValue) + "，请重试！", 1);
                    }
                    else
                    {
                        // The value is compared case-sensitively, so "yes" or "NO" fall through to
                        // the configuration error.
                        str = Common.IniReadValue("System", "RepairConfirm", Application.StartupPath + @"\App.ini");
                        if (((str.Trim().Length > 0) && str.Equals("Yes")) && ((this.lblStorecode.Text.Trim().Length > 0) && (this.storeid.Text.Length > 0)))
                        {
                            // Return type "2" hands the whole save to Refo_RepairConfirm with the
                            // slip number and store id; on that path this form calls neither
                            // IsTOutCheck nor tuistore.
                            if (this.cboRecedeState.SelectedValue.ToString().Equals("2"))
                            {
                                Refo_RepairConfirm confirm = new Refo_RepairConfirm(this.lblStorecode.Text, int.Parse(this.storeid.Text));
                                if (confirm.ShowDialog() != DialogResult.Cancel)
                                {
                                    // The dialog's Result is shown as text, and any dialog result
                                    // other than Cancel clears the form.
                                    MessageBox.Show(confirm.Result.ToString());
                                    this.FormClear();
                                }
                            }
                            else if (MessageBox.Show("是否确认预退货库单[" + this.lblStorecode.Text + "]为正式的出库退货单？", "瑞锋软件", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                            {
                                // Re-reads the returnable quantities from the database just before
                                // saving, because another station may have returned the same lines
                                // since the grid was loaded.
                                if (!this.IsTOutCheck())
                                {
                                    MessageBox.Show("-此[" + this.lblStorecode.Text + "]单号，无法进行出库退货!\r\n其原因：可能被其它出库退货点抢先出库退货了!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    base.lblStorecode.Text = "TCK";
                                    this.InitdgdOSD();
                                    base.lblAllNum.Text = "0";
                                    base.sumprice.Text = "0";
                                    base.txtCode.Text = "";
                                    base.Stores.Text = "";
                                    base.storeid.Text = "";
                                    base.customer.Text = "";
                                    base.customerid.Text = "";
                                    base.remark.Text = "";
                                    base.inputemp.Text = "";
                                    // After the reset the search runs again, so the lines can be
                                    // reloaded with current quantities.
                                    this.srchOsb();
                                }
                                else if (this.tuistore())
                                {
                                    // ResultOp runs whenever tuistore returns true, including the
                                    // cases where the return was kept with a zero settlement.
                                    this.ResultOp();
                                }
                            }
                        }
                        else if ((str.Trim().Length > 0) && str.Equals("No"))
                        {
                            // The "No" path runs the same check and save without a confirmation
                            // box. If the check fails it shows the message but leaves the form as
                            // it is.
                            if (!this.IsTOutCheck())
                            {
                                MessageBox.Show("-此[" + this.lblStorecode.Text + "]单号，无法进行出库退货!\r\n其原因：可能被其它出库退货点抢先出库退货了!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else if (this.tuistore())
                            {
                                this.ResultOp();
                            }
                            else
                            {
                                // tuistore also returns false, after its own message, for missing
                                // ids or a database error, and this prompt follows those cases
                                // too.
                                GeneralMethod.WinShowPrompt("[应退金额]不得大于[总价]，否则不能出库退货，请重试！", 1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("-系统配置文件错误，请联系管理员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：btnBuild_Click() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Resets every field and amount on the form, then reloads the order list.
        /// </summary>
        private void FormClear()
        {
            try
            {
                base.lblStorecode.Text = "TCK";
                this.InitdgdOSD();
                base.lblAllNum.Text = "0";
                base.sumprice.Text = "0";
                base.txtCode.Text = "";
                base.Stores.Text = "";
                base.storeid.Text = "";
                base.customer.Text = "";
                base.customerid.Text = "";
                base.remark.Text = "";
                base.inputemp.Text = "";
                // Unlike the field resets in the other handlers, this also zeroes balance,
                // shallrefund and actualrefund.
                this.balance.Text = "0";
                this.shallrefund.Text = "0";
                this.actualrefund.Text = "0";
                // The search reloads the list and, unless the first order is 预出库, loads that order
                // with a new slip number and balance.
                this.srchOsb();
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：FormClear() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Confirms the save and then optionally prints the slip. The App.ini System/IsPrintG value
        /// "Yes" selects the grouped layout (rptTOSBCommon_L); any other value selects
        /// rptTOSBCommon.
        /// </summary>
        private void ResultOp()
        {
            // tuistore has already committed when this runs, so the success message is shown
            // before printing and whether or not anything prints.
            MessageBox.Show("[" + this.lblStorecode.Text + "]出库退货确认成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            try
            {
                // A new stream list for each print. CreateStream fills it with one stream per
                // rendered page.
                this.m_streams = new List<Stream>();
                // An empty grid skips printing, and the form is still cleared.
                if ((this.dgdOSD == null) || (this.dgdOSD.Rows.Count <= 0))
                {
                    MessageBox.Show("数据错误，无法打印!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.FormClear();
                    return;
                }
                if (MessageBox.Show("瑞锋提示:\r\n是否要打印?", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string[] printArray;
                    int paddingRows;
                    int rowNumber;
                    // IsloadStart and IsloadEnd bracket only the reading of the settings below;
                    // each branch ends the indicator before building its report.
                    base.IsloadStart();
                    string str = Common.IniReadValue("System", "CompanyName", Application.StartupPath + @"\App.ini");
                    string tosbTitle = Common.IniReadValue("System", "   TOSBTitle", Application.StartupPath + @"\App.ini");
                    string printFooter = Common.IniReadValue("System", "printT", Application.StartupPath + @"\App.ini");
                    // Positions 0 to 7 feed the RefoName, TOSBTitle, printT, PostName, inputemp,
                    // remark, Tosbstate and storename parameters in both branches, so their order
                    // must stay fixed.
                    printArray = new string[] { str, tosbTitle, printFooter, Common.PostName, this.inputemp.Text, this.remark.Text, this.cboRecedeState.Text, this.Stores.Text };
                    if (Common.IniReadValue("System", "IsPrintG", Application.StartupPath + @"\App.ini").Trim().Equals("Yes"))
                    {
                        base.IsloadEnd();
                        Microsoft.Reporting.WinForms.LocalReport report = new Microsoft.Reporting.WinForms.LocalReport();
                        report.ReportEmbeddedResource = "TOSB_info.UI.rptTOSBCommon_L.rdlc";
                        report.DataSources.Clear();
                        // Without a slip number or customer nothing is printed and the form is
                        // cleared as after a print.
                        if ((this.lblStorecode.Text.Trim().Length <= 0) || (int.Parse(this.customerid.Text) == 0))
                        {
                            goto resetForm;
                        }
                        // The print data is selected by the slip number that tuistore just saved
                        // under and by the customer id.
                        DataSet dS = this.GetDSPrint(this.lblStorecode.Text.Trim(), int.Parse(this.customerid.Text));
                        if (dS == null)
                        {
                            goto resetForm;
                        }
                        DataTable table = dS.Tables[0];
                        DataTable groupedDetails = dS.Tables[1];
                        DataTable companyInfo = dS.Tables[2];
                        if (((table == null) || (groupedDetails == null)) || (companyInfo == null))
                        {
                            goto resetForm;
                        }
                        // Detail rows are split into groups of "printrows" lines, and the table is
                        // padded with blank rows to a whole group. For example, 7 rows with
                        // printrows 5 give groups 0 (rows 1–5) and 1 (rows 6–7), plus 3 blank rows
                        // in group 1. A printrows value of 0 throws on the modulo.
                        int rowsPerGroup = int.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + @"\App.ini"));
                        // num is the current group number. It starts at 0 and goes up after every
                        // rowsPerGroup rows.
                        int num = 0;
                        int groupedRowNumber = 0;
                        for (int i = 0; i < groupedDetails.Rows.Count; i++)
                        {
                            // With rowsPerGroup 5, rows 0 to 4 get group 0, and row 5 starts group
                            // 1.
                            if ((i != 0) && ((i % rowsPerGroup) == 0))
                            {
                                num++;
                            }
                            groupedRowNumber = i + 1;
                            groupedDetails.Rows[i]["序号"] = groupedRowNumber.ToString();
                            groupedDetails.Rows[i]["组号"] = num.ToString();
                        }
                        paddingRows = 0;
                        if ((groupedDetails.Rows.Count % rowsPerGroup) != 0)
                        {
                            paddingRows = rowsPerGroup - (groupedDetails.Rows.Count % rowsPerGroup);
                        }
                        for (int j = 0; j < paddingRows; j++)
                        {
                            DataRow row = groupedDetails.NewRow();
                            // Each padding row takes the number of the last, partial group. With 7
                            // rows and printrows 5, Count is 7, 8 and 9 as the three rows are
                            // made, and 7/5, 8/5 and 9/5 all give 1.
                            row["组号"] = groupedDetails.Rows.Count / rowsPerGroup;
                            groupedDetails.Rows.Add(row);
                        }
                        string linkphoneText = "";
                        string linkmanText = "";
                        // linkman joins the contact name and the processed mobile with a comma.
                        // linkphone joins the two phone columns the same way; if only one is
                        // present it is used alone.
                        string contactMobile = (table.Rows[0]["联系人手机"].ToString().Trim().Length > 0) ? Common.NumberMD5_D(table.Rows[0]["联系人手机"].ToString()) : "";
                        // contactMobile is the 联系人手机 value passed through Common.NumberMD5_D, or
                        // empty when that column is blank.
                        if ((table.Rows[0]["联系人"].ToString().Trim().Length > 0) && (contactMobile.Trim().Length > 0))
                        {
                            linkmanText = table.Rows[0]["联系人"].ToString() + "," + contactMobile;
                        }
                        else if (table.Rows[0]["联系人"].ToString().Trim().Length > 0)
                        {
                            linkmanText = table.Rows[0]["联系人"].ToString();
                        }
                        else if (contactMobile.Trim().Length > 0)
                        {
                            linkmanText = contactMobile;
                        }
                        if ((table.Rows[0]["联系电话"].ToString().Trim().Length > 0) && (table.Rows[0]["联系人电话"].ToString().Trim().Length > 0))
                        {
                            linkphoneText = table.Rows[0]["联系电话"].ToString() + "," + table.Rows[0]["联系人电话"].ToString();
                        }
                        else if (table.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                        {
                            linkphoneText = table.Rows[0]["联系电话"].ToString();
                        }
                        else if (table.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            linkphoneText = table.Rows[0]["联系人电话"].ToString();
                        }
                        // Each parameter name must be defined in rptTOSBCommon_L.rdlc, because
                        // SetParameters sends all eighteen in one call.
                        Microsoft.Reporting.WinForms.ReportParameter parameter = new Microsoft.Reporting.WinForms.ReportParameter("customername", table.Rows[0]["客户名称"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter linkmanParam = new Microsoft.Reporting.WinForms.ReportParameter("linkman", linkmanText);
                        Microsoft.Reporting.WinForms.ReportParameter customerAddressParam = new Microsoft.Reporting.WinForms.ReportParameter("customeraddress", table.Rows[0]["联系地址"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter linkphoneParam = new Microsoft.Reporting.WinForms.ReportParameter("linkphone", linkphoneText);
                        Microsoft.Reporting.WinForms.ReportParameter refoNameParam = new Microsoft.Reporting.WinForms.ReportParameter("RefoName", printArray[0]);
                        Microsoft.Reporting.WinForms.ReportParameter tosbTitleParam = new Microsoft.Reporting.WinForms.ReportParameter("TOSBTitle", printArray[1]);
                        Microsoft.Reporting.WinForms.ReportParameter printFooterParam = new Microsoft.Reporting.WinForms.ReportParameter("printT", printArray[2]);
                        Microsoft.Reporting.WinForms.ReportParameter tosbcodeParam = new Microsoft.Reporting.WinForms.ReportParameter("Tosbcode", this.lblStorecode.Text);
                        Microsoft.Reporting.WinForms.ReportParameter postNameParam = new Microsoft.Reporting.WinForms.ReportParameter("PostName", printArray[3]);
                        Microsoft.Reporting.WinForms.ReportParameter inputempParam = new Microsoft.Reporting.WinForms.ReportParameter("inputemp", printArray[4]);
                        Microsoft.Reporting.WinForms.ReportParameter remarkParam = new Microsoft.Reporting.WinForms.ReportParameter("remark", printArray[5]);
                        Microsoft.Reporting.WinForms.ReportParameter tosbstateParam = new Microsoft.Reporting.WinForms.ReportParameter("Tosbstate", printArray[6]);
                        Microsoft.Reporting.WinForms.ReportParameter storenameParam = new Microsoft.Reporting.WinForms.ReportParameter("storename", printArray[7]);
                        // Company details come from the first row of table 2.
                        Microsoft.Reporting.WinForms.ReportParameter companyAdrParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgAdr", companyInfo.Rows[0]["联系地址"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter companyTelParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgTel", companyInfo.Rows[0]["联系电话"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter companyFaxParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgFax", companyInfo.Rows[0]["传真"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter companyMobileParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgMobile", companyInfo.Rows[0]["手机"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter companyUrlParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgUrl", companyInfo.Rows[0]["网址"].ToString());
                        report.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] { parameter, linkmanParam, customerAddressParam, linkphoneParam, refoNameParam, tosbTitleParam, printFooterParam, tosbcodeParam, postNameParam, inputempParam, remarkParam, tosbstateParam, storenameParam, companyAdrParam, companyTelParam, companyFaxParam, companyMobileParam, companyUrlParam });
                        // The table is renamed to the dataset name the report definition binds to,
                        // and the data source is registered under that name.
                        groupedDetails.TableName = "dsCommonTOSB_L_tblTISD_L";
                        Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource(groupedDetails.TableName, groupedDetails);
                        report.DataSources.Add(dataSource);
                        report.Refresh();
                        // Pages are letter size, 8.5 by 11 inches, with zero margins, rendered as
                        // EMF so PrintPage can load each one as a Metafile.
                        string deviceInfo = "<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>8.5in</PageWidth>  <PageHeight>11in</PageHeight>  <MarginTop>0in</MarginTop>  <MarginLeft>0in</MarginLeft>  <MarginRight>0in</MarginRight>  <MarginBottom>0in</MarginBottom></DeviceInfo>";
                        Microsoft.Reporting.WinForms.Warning[] warnings = null;
                        // Renders every page as an EMF image into the streams collected by
                        // CreateStream. Print then sends them to the default printer.
                        report.Render("Image", deviceInfo, new Microsoft.Reporting.WinForms.CreateStreamCallback(this.CreateStream), out warnings);
                        // Print reads m_streams, which Render has just filled.
                        this.Print();
                    }
                    else
                    {
                        base.IsloadEnd();
                        // The plain layout takes the contact name and phone straight from single
                        // columns, without the joining in the grouped branch, and numbers the
                        // details with no grouping or padding.
                        Microsoft.Reporting.WinForms.LocalReport plainReport = new Microsoft.Reporting.WinForms.LocalReport();
                        plainReport.ReportEmbeddedResource = "TOSB_info.UI.rptTOSBCommon.rdlc";
                        plainReport.DataSources.Clear();
                        if ((this.lblStorecode.Text.Trim().Length <= 0) || (int.Parse(this.customerid.Text) == 0))
                        {
                            goto resetForm;
                        }
                        DataSet plainPrintData = this.GetDSPrint(this.lblStorecode.Text.Trim(), int.Parse(this.customerid.Text));
                        if (plainPrintData == null)
                        {
                            goto resetForm;
                        }
                        DataTable headTable = plainPrintData.Tables[0];
                        DataTable detailTable = plainPrintData.Tables[1];
                        DataTable companyTable = plainPrintData.Tables[2];
                        if (((headTable == null) || (detailTable == null)) || (companyTable == null))
                        {
                            goto resetForm;
                        }
                        rowNumber = 0;
                        for (int k = 0; k < detailTable.Rows.Count; k++)
                        {
                            rowNumber = k + 1;
                            // 序号 gets 1-based numbers, so four detail rows show "1" to "4".
                            detailTable.Rows[k]["序号"] = rowNumber.ToString();
                        }
                        Microsoft.Reporting.WinForms.ReportParameter plainCustomerNameParam = new Microsoft.Reporting.WinForms.ReportParameter("customername", headTable.Rows[0]["客户名称"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainLinkmanParam = new Microsoft.Reporting.WinForms.ReportParameter("linkman", headTable.Rows[0]["联系人"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainCustomerAddressParam = new Microsoft.Reporting.WinForms.ReportParameter("customeraddress", headTable.Rows[0]["联系地址"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainLinkphoneParam = new Microsoft.Reporting.WinForms.ReportParameter("linkphone", headTable.Rows[0]["联系电话"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainRefoNameParam = new Microsoft.Reporting.WinForms.ReportParameter("RefoName", printArray[0]);
                        Microsoft.Reporting.WinForms.ReportParameter plainTosbTitleParam = new Microsoft.Reporting.WinForms.ReportParameter("TOSBTitle", printArray[1]);
                        Microsoft.Reporting.WinForms.ReportParameter plainPrintFooterParam = new Microsoft.Reporting.WinForms.ReportParameter("printT", printArray[2]);
                        Microsoft.Reporting.WinForms.ReportParameter plainTosbcodeParam = new Microsoft.Reporting.WinForms.ReportParameter("Tosbcode", this.lblStorecode.Text);
                        Microsoft.Reporting.WinForms.ReportParameter plainPostNameParam = new Microsoft.Reporting.WinForms.ReportParameter("PostName", printArray[3]);
                        Microsoft.Reporting.WinForms.ReportParameter plainInputempParam = new Microsoft.Reporting.WinForms.ReportParameter("inputemp", printArray[4]);
                        Microsoft.Reporting.WinForms.ReportParameter plainRemarkParam = new Microsoft.Reporting.WinForms.ReportParameter("remark", printArray[5]);
                        Microsoft.Reporting.WinForms.ReportParameter plainTosbstateParam = new Microsoft.Reporting.WinForms.ReportParameter("Tosbstate", printArray[6]);
                        Microsoft.Reporting.WinForms.ReportParameter plainStorenameParam = new Microsoft.Reporting.WinForms.ReportParameter("storename", printArray[7]);
                        Microsoft.Reporting.WinForms.ReportParameter plainCompanyAdrParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgAdr", companyTable.Rows[0]["联系地址"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainCompanyTelParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgTel", companyTable.Rows[0]["联系电话"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainCompanyFaxParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgFax", companyTable.Rows[0]["传真"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainCompanyMobileParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgMobile", companyTable.Rows[0]["手机"].ToString());
                        Microsoft.Reporting.WinForms.ReportParameter plainCompanyUrlParam = new Microsoft.Reporting.WinForms.ReportParameter("CompanyMsgUrl", companyTable.Rows[0]["网址"].ToString());
                        plainReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] { plainCustomerNameParam, plainLinkmanParam, plainCustomerAddressParam, plainLinkphoneParam, plainRefoNameParam, plainTosbTitleParam, plainPrintFooterParam, plainTosbcodeParam, plainPostNameParam, plainInputempParam, plainRemarkParam, plainTosbstateParam, plainStorenameParam, plainCompanyAdrParam, plainCompanyTelParam, plainCompanyFaxParam, plainCompanyMobileParam, plainCompanyUrlParam });
                        detailTable.TableName = "dsCommonTOSB_tblTISD";
                        Microsoft.Reporting.WinForms.ReportDataSource plainDataSource = new Microsoft.Reporting.WinForms.ReportDataSource(detailTable.TableName, detailTable);
                        plainReport.DataSources.Add(plainDataSource);
                        plainReport.Refresh();
                        string plainDeviceInfo = "<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>8.5in</PageWidth>  <PageHeight>11in</PageHeight>  <MarginTop>0in</MarginTop>  <MarginLeft>0in</MarginLeft>  <MarginRight>0in</MarginRight>  <MarginBottom>0in</MarginBottom></DeviceInfo>";
                        Microsoft.Reporting.WinForms.Warning[] plainWarnings = null;
                        plainReport.Render("Image", plainDeviceInfo, new Microsoft.Reporting.WinForms.CreateStreamCallback(this.CreateStream), out plainWarnings);
                        this.Print();
                    }
                }
            //打印不成时也要清空，否则再点确认会把同一张退货单再存一次
            resetForm:
                this.FormClear();
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：ResultOp() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.FormClear();
            }
        }

        /// <summary>
        /// Render calls this once per page. Each call returns a new MemoryStream appended to
        /// m_streams, so the streams stay in page order. The name, extension, encoding, MIME type
        /// and seek arguments are not used.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            try
            {
                Stream item = new MemoryStream();
                this.m_streams.Add(item);
                return item;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：CreateStream() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
        }

        /// <summary>
        /// Prints nothing when no page was rendered. If no valid default printer exists, a message
        /// is shown instead.
        /// </summary>
        private void Print()
        {
            try
            {
                // Resetting the index first makes PrintPage start from the first stream.
                this.m_currentPageIndex = 0;
                if ((this.m_streams != null) && (this.m_streams.Count != 0))
                {
                    PrintDocument document = new PrintDocument();
                    // IsValid reports whether the printer in the document's default settings
                    // exists.
                    if (!document.PrinterSettings.IsValid)
                    {
                        MessageBox.Show("Can't find printer");
                    }
                    else
                    {
                        document.PrintPage += new PrintPageEventHandler(this.PrintPage);
                        // Print raises PrintPage once per page until a handler sets HasMorePages
                        // to false.
                        document.Print();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：Print() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rewinds the current page's stream, draws it unscaled and clipped to the page, closes the
        /// stream, and asks for another page while streams remain.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                this.m_streams[this.m_currentPageIndex].Position = 0L;
                Metafile image = new Metafile(this.m_streams[this.m_currentPageIndex]);
                // Every page is forced to portrait.
                ev.PageSettings.Landscape = false;
                ev.Graphics.DrawImageUnscaledAndClipped(image, ev.PageBounds);
                // Each stream is closed once its page is drawn, so printing again requires
                // rendering the report again.
                this.m_streams[this.m_currentPageIndex].Close();
                this.m_currentPageIndex++;
                // With three streams, pages 1 and 2 set HasMorePages to true and page 3 sets it to
                // false.
                ev.HasMorePages = this.m_currentPageIndex < this.m_streams.Count;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：PrintPage() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fetches three tables for printing: header (0), details (1) and company info (2). It
        /// returns null on error.
        /// </summary>
        private DataSet GetDSPrint(string Tosbcode, int customerid)
        {
            try
            {
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.Tosbcode.Value = Tosbcode;
                expand.customerid.Value = customerid;
                // The table count is not checked here; the print branches index Tables[0] to
                // Tables[2] themselves.
                DataSet set = Store_OSB_Par.query("up_Store_TOSD_print_Query", expand.up_Store_TOSD_print_Query_Para, GeneralMethod.conn);
                if (set != null)
                {
                    return set;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Records the return in one transaction: a Store_ISB header, one Store_ISD row per line
        /// with a non-zero quantity, and a Store_SettleAccounts row. It returns false only on
        /// missing ids, when the refund due exceeds the order total, or on a database error. When
        /// the refund cannot be paid out it still returns true, with a zero settlement, so the
        /// return itself is kept.
        /// </summary>
        private bool tuistore()
        {
            decimal num = new decimal(0);
            decimal customerBalance = new decimal(0);
            // Blank ids return false before any database work, after this message.
            if ((((Common.PostID.Trim().Length <= 0) || (this.customerid.Text.Trim().Length <= 0)) || (this.storeid.Text.Trim().Length <= 0)) || (this.storeid.Text.Trim().Length <= 0))
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Reads the customer's total paid (CurMoney, table 0) and balance (table 1) before the
            // transaction opens. Each stays 0 unless exactly one row comes back.
            DataSet set = this.dsGetCustomerConsumeAndBalanceValue(this.customerid.Text);
            // Indexing Tables on a null set throws outside any try, and the exception goes to
            // btnBuild_Click's catch before a connection is opened.
            if ((set.Tables[0] != null) && (set.Tables[0].Rows.Count == 1))
            {
                num = decimal.Parse(set.Tables[0].Rows[0]["CurMoney"].ToString());
            }
            if ((set.Tables[1] != null) && (set.Tables[1].Rows.Count == 1))
            {
                customerBalance = decimal.Parse(set.Tables[1].Rows[0]["balance"].ToString());
            }
            // As in the void methods, the connection opens before the try, so an open failure also
            // reaches btnBuild_Click's catch.
            SqlConnection connection = new SqlConnection();
            connection.ConnectionString = GeneralMethod.conn;
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            SqlCommand command = connection.CreateCommand();
            command.Connection = connection;
            command.Transaction = transaction;
            try
            {
                // Both amounts are parsed again from the text boxes that btnBuild_Click has
                // already validated.
                decimal refundDue = decimal.Parse(this.shallrefund.Text);
                decimal actualRefundAmount = decimal.Parse(this.actualrefund.Text);
                // When the refund due exceeds the order total, the still-empty transaction is
                // committed and false is returned. The "No" path in btnBuild_Click then shows the
                // prompt for this case.
                if (refundDue > decimal.Parse(this.sumprice.Text))
                {
                    transaction.Commit();
                    connection.Close();
                    return false;
                }
                // The return header goes to Store_ISB under the new slip number, with the original
                // order code as osbcodetui and the return-type value as isbstate.
                string str = string.Concat("insert into Store_ISB(guid,inputempid,inputtime,modifyempid,modifytime,isaction,isbcode,customerid,storeid,isbstate,remarke,isOsbtui,osbcodetui,shallrefund,actualrefund,moneytype)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", this.lblStorecode.Text, "',", this.customerid.Text, ",", this.storeid.Text, ",", this.cboRecedeState.SelectedValue.ToString(), ",'", this.remark.Text.Replace("'", "''"), "',2,'", this.txtCode.Text, "',", decimal.Parse(this.shallrefund.Text).ToString(), ",", decimal.Parse(this.actualrefund.Text).ToString(), ",'", this.moneytype.SelectedValue.ToString(), "')");
                ExecuteLogged(command, "insert into Store_ISB(guid,inputempid,inputtime,modifyempid,modifytime,isaction,isbcode,customerid,storeid,isbstate,remarke,isOsbtui,osbcodetui,shallrefund,actualrefund,moneytype)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2,@p3,@p4,@p5,2,@p6,@p7,@p8,@p9)", str, Common.PostID, this.lblStorecode.Text, this.customerid.Text, this.storeid.Text, this.cboRecedeState.SelectedValue.ToString(), this.remark.Text, this.txtCode.Text, decimal.Parse(this.shallrefund.Text), decimal.Parse(this.actualrefund.Text), this.moneytype.SelectedValue.ToString());
                for (int i = 0; i < this.dgdOSD.Rows.Count; i++)
                {
                    // Only editable lines (DarkRed quantity cell) with a non-zero quantity become
                    // Store_ISD rows. Blocked lines and zero quantities are skipped.
                    if (!this.dgdOSD.Rows[i].Cells[7].Style.ForeColor.Name.ToString().Equals("DarkRed") || this.dgdOSD.Rows[i].Cells[7].Value.ToString().Equals("0"))
                    {
                        continue;
                    }
                    string insertIsdSql = string.Concat("insert into Store_ISD(guid,isbcode,productnum,innum,price,pcode,premark,isbstate)values(newid(),'", this.lblStorecode.Text, "','", this.dgdOSD.Rows[i].Cells["产品编号"].Value.ToString(), "',", this.dgdOSD.Rows[i].Cells[7].Value.ToString(), ",", this.dgdOSD.Rows[i].Cells["价格"].Value.ToString(), ",'','',", this.cboRecedeState.SelectedValue.ToString(), ")");
                    // The quantity is passed as text and the price as the cell's own value;
                    // isbstate repeats the return type given to the header.
                    ExecuteLogged(command, "insert into Store_ISD(guid,isbcode,productnum,innum,price,pcode,premark,isbstate)values(newid(),@p0,@p1,@p2,@p3,'','',@p4)", insertIsdSql, this.lblStorecode.Text, this.dgdOSD.Rows[i].Cells["产品编号"].Value.ToString(), this.dgdOSD.Rows[i].Cells[7].Value.ToString(), this.dgdOSD.Rows[i].Cells["价格"].Value, this.cboRecedeState.SelectedValue.ToString());
                }
                // When the customer has paid nothing, or less than the actual refund, the return
                // is still saved with a settlement of 0 and the user is told no refund was paid.
                if ((num <= new decimal(0)) || (num < actualRefundAmount))
                {
                    string unpaidSettleSql = string.Concat("insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", this.lblStorecode.Text, "',", "0", ")");
                    ExecuteLogged(command, "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2)", unpaidSettleSql, Common.PostID, this.lblStorecode.Text, 0M);
                    // The prompt is shown before the commit, so the transaction stays open while
                    // the message is on screen.
                    GeneralMethod.WinShowPrompt("-该客户实际支付总额：" + num.ToString() + "\r\n原因：实退金额不得高于该客户的消费总额，所以无法进行退款，请转到出库退货单明细再试!", 1);
                    transaction.Commit();
                    connection.Close();
                    return true;
                }
                // An actual refund above the refund due is also saved with a zero settlement.
                // btnBuild_Click allows actual refunds up to refund due plus balance, so this case
                // can be reached.
                if (actualRefundAmount > refundDue)
                {
                    string overRefundSettleSql = string.Concat("insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", this.lblStorecode.Text, "',", "0", ")");
                    ExecuteLogged(command, "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2)", overRefundSettleSql, Common.PostID, this.lblStorecode.Text, 0M);
                    GeneralMethod.WinShowPrompt("-[实退金额]不得大于[应退金额]，退款不成功！请转到出库退货单明细再试!", 1);
                    transaction.Commit();
                    connection.Close();
                    return true;
                }
                if (refundDue >= actualRefundAmount)
                {
                    // The refund is stored as a negative amountpaid. For example, refund due 100
                    // and actual 80 store -80.
                    string refundSettleSql = string.Concat("insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", this.lblStorecode.Text, "',", (-actualRefundAmount).ToString(), ")");
                    ExecuteLogged(command, "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2)", refundSettleSql, Common.PostID, this.lblStorecode.Text, -actualRefundAmount);
                }
                else
                {
                    decimal balanceDeduction = actualRefundAmount - refundDue;
                    string deductBalanceSql = string.Concat(" update Store_Balance  set balance=balance - ", balanceDeduction.ToString(), "  where isaction=0 and customerid='", this.customerid.Text, "' ");
                    ExecuteLogged(command, " update Store_Balance  set balance=balance - @p0  where isaction=0 and customerid=@p1 ", deductBalanceSql, balanceDeduction, this.customerid.Text);
                    string balanceSettleSql = string.Concat("insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),", Common.PostID, ",getdate(),", Common.PostID, ",getdate(),0,'", this.lblStorecode.Text, "',", (-(actualRefundAmount - balanceDeduction)).ToString(), ")");
                    ExecuteLogged(command, "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid(),@p0,getdate(),@p0,getdate(),0,@p1,@p2)", balanceSettleSql, Common.PostID, this.lblStorecode.Text, -(actualRefundAmount - balanceDeduction));
                }
                // The header, lines, settlement row and their log rows commit together.
                transaction.Commit();
                connection.Close();
                return true;
            }
            catch (Exception exception)
            {
                // Any failure also undoes the header and lines, so no partial return remains.
                transaction.Rollback();
                connection.Close();
                MessageBox.Show("错误位置：tuistore() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Returns null for a blank id, an error or no tables. tuistore checks the ids first, so a
        /// blank id does not reach it.
        /// </summary>
        private DataSet dsGetCustomerConsumeAndBalanceValue(string customerid)
        {
            try
            {
                if (customerid.Trim().Length <= 0)
                {
                    return null;
                }
                Store_Balance_Par_Expand expand = new Store_Balance_Par_Expand();
                expand.customerid.Value = customerid;
                // Table 0 must carry CurMoney and table 1 must carry balance, because tuistore
                // reads them by those names.
                DataSet set = Store_Balance_Par.query("up_Store_CustomerConsumeAndBalanceValue_Query", expand.up_Store_CustomerConsumeAndBalanceValue_Query_Para, GeneralMethod.conn);
                if ((set != null) && (set.Tables.Count > 0))
                {
                    return set;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the balance as text. "0" is returned for a blank id, no single row, or an error,
        /// so decimal.Parse in the caller always gets a number.
        /// </summary>
        private string GetCustomerBalanceValue(string customerid)
        {
            try
            {
                if (customerid.Trim().Length <= 0)
                {
                    return "0";
                }
                Store_Balance_Par_Expand expand = new Store_Balance_Par_Expand();
                expand.customerid.Value = customerid;
                DataSet set = Store_Balance_Par.query("up_Store_CustomerBalance_query", expand.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if ((set.Tables[0] != null) && (set.Tables[0].Rows.Count == 1))
                {
                    // Uses the same zero handling as GetCustomerBalance: "0.000" becomes "0", and
                    // other values are returned as text unchanged.
                    return ((decimal.Parse(set.Tables[0].Rows[0]["balance"].ToString()).CompareTo(0) == 0) ? "0" : set.Tables[0].Rows[0]["balance"].ToString());
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns the customer's CurMoney as text, with the same rules as GetCustomerBalanceValue:
        /// "0" for a blank id, for anything other than exactly one row, for a zero value, or on
        /// error.
        /// </summary>
        private string GetCustomerConsumeValue(string customerid)
        {
            try
            {
                if (customerid.Trim().Length <= 0)
                {
                    return "0";
                }
                Store_Balance_Par_Expand expand = new Store_Balance_Par_Expand();
                expand.customerid.Value = customerid;
                DataSet set = Store_Balance_Par.query("up_Store_CustomerConsumeValue_Query", expand.up_Store_CustomerConsumeValue_Query_Para, GeneralMethod.conn);
                if ((set.Tables[0] != null) && (set.Tables[0].Rows.Count == 1))
                {
                    return ((decimal.Parse(set.Tables[0].Rows[0]["CurMoney"].ToString()).CompareTo(0) == 0) ? "0" : set.Tables[0].Rows[0]["CurMoney"].ToString());
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns true only when the order still has rows in the database and no non-zero quantity
        /// in the grid exceeds the fresh returnable quantity for a row with the same product number
        /// (Cells[1]) and price (Cells[3]). It returns false on an empty order code, an empty grid
        /// or an error.
        /// </summary>
        private bool IsTOutCheck()
        {
            // flag becomes true at the first line whose requested quantity exceeds the fresh
            // returnable quantity, and the result is its negation.
            bool flag = false;
            try
            {
                if ((this.txtCode.Text.Trim().Length <= 0) || (this.dgdOSD.Rows.Count <= 0))
                {
                    return false;
                }
                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = this.txtCode.Text;
                DataSet set = Store_OSB_Par.query("up_Store_OSBAndOSDForTui_CHECK_qurey", expand.up_Store_OSBAndOSDForTui_CHECK_qurey_Para, GeneralMethod.conn);
                // No rows for the order code refuses the save.
                if ((set.Tables[0] == null) || (set.Tables[0].Rows.Count <= 0))
                {
                    return false;
                }
                foreach (DataGridViewRow row in this.dgdOSD.Rows)
                {
                    // Once a conflict is found, the outer loop stops at the next row.
                    if (flag)
                    {
                        break;
                    }
                    // Quantities are parsed as int. A non-integer value throws and counts as a
                    // failed check.
                    int num = int.Parse(row.Cells[7].Value.ToString());
                    if (num <= 0)
                    {
                        continue;
                    }
                    // A line with no matching product number and price in the fresh data passes.
                    // For example, a request of 3 against a fresh 可退数量 of 2 fails, while 2 against
                    // 2 passes.
                    for (int i = 0; i < set.Tables[0].Rows.Count; i++)
                    {
                        int returnableQty = int.Parse(set.Tables[0].Rows[i]["可退数量"].ToString());
                        // The grid values and the fresh values are compared as strings, so a price
                        // must be formatted the same way in both; "12.50" does not match "12.5".
                        if (row.Cells[1].Value.ToString().Equals(set.Tables[0].Rows[i]["产品编号"].ToString()) && (row.Cells[3].Value.ToString().Equals(set.Tables[0].Rows[i]["价格"].ToString()) && (num > returnableQty)))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                return !flag;
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误位置：IsTOutCheck() \r\n错误内容：" + exception.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
    }
}
