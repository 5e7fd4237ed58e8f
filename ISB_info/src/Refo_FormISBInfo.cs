/*
 * Runs a stock-in order screen. The user filters products into a paged grid, picks one and enters
 * a price and quantity, and btnAdd_Click appends that line to the in-memory table dtISD shown in
 * dgdISD. While lines are pending, the stock shown in dgdP is raised by their quantities.
 * btnBuild_Click checks the store and state and then calls instore. instore writes one Store_ISB
 * header, one Store_ISD row per line and a Store_Log row for each insert, all in a single SQL
 * transaction. It can then render an RDLC report to EMF pages in m_streams, print them through
 * Print and PrintPage, and reset the form. The Load handler must run first: it fills the combo
 * boxes, runs the first search and builds dtISD, and every later handler relies on those.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using telteZo;
using telteZo.RefoCtrls;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data.SqlTypes;
using System.Data;
using welviRa;
using welviRa.BaseUI;
using welviRa.DA;



namespace ISB_info.UI
{
    /// <summary>
    /// A stock-in form built on FromISBorOSB. The many controls used here but not declared here,
    /// such as producttype, pName, pPrice, pNum, lblStorecode, cboStores and Storestate, are
    /// inherited from that base class.
    /// </summary>
    public class Pridavex_FormISBInfo : FromISBorOSB
    {
        /// <summary>
        /// Holds the components created with a container in InitializeComponent, such as
        /// cMnuRemark, so that Dispose can release them together.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The product list. srchProduct fills it through refoPageNav, eight rows per page. Its
        /// hidden columns, such as id and 库存上限, are still read by name in the handlers below.
        /// </summary>
        private DataGridView dgdP;
        /// <summary>
        /// A context menu with two fixed phrases. Choosing one appends it to the remark box through
        /// cmnuRemark1_Click or cmnuRemark2_Click.
        /// </summary>
        private ContextMenuStrip cMnuRemark;
        private ToolStripMenuItem cmnuRemark1;
        private ToolStripMenuItem cmnuRemark2;
        /// <summary>
        /// The image column that InitdgdISD appends to dgdISD. Clicking a cell in it removes that
        /// detail line in dgdISD_CellClick.
        /// </summary>
        private DataGridViewImageColumn del;
        /// <summary>
        /// Shows the pending detail lines. Its DataSource is dtISD, so row i of the grid is
        /// expected to be row i of dtISD.
        /// </summary>
        private DataGridView dgdISD;
        /// <summary>
        /// The customer picker, filled from dtCustomer. When its SelectedValue is blank, instore
        /// and the print lookup send "0" as the customer id.
        /// </summary>
        private RichCombox.RichCombox rcbCustomer;
        /// <summary>
        /// The pager that queries the database and fills dgdP. Its query settings are assigned in
        /// srchProduct before initControl is called.
        /// </summary>
        private RefoPageNav refoPageNav;
        private Label label26;
        /// <summary>
        /// An extra filter box for product specification. Each edit in it reruns the search through
        /// productstandard_TextChanged.
        /// </summary>
        private TextBox productstandard;

        /// <summary>
        /// Holds the pending order lines. Every column is a string, so quantities and prices are
        /// parsed back to int and decimal whenever totals are computed or rows are inserted.
        /// InitdgdISD replaces the whole table, which drops all pending lines.
        /// </summary>
        private DataTable dtISD;

        //当前页
        int iCurPage;

        /// <summary>
        /// One MemoryStream per EMF page rendered by the report. CreateStream fills the list during
        /// Render, and PrintPage reads and closes each stream in turn.
        /// </summary>
        private List<Stream> m_streams;
        /// <summary>
        /// The index of the next stream in m_streams for PrintPage to draw. Print sets it back to 0
        /// before each print job.
        /// </summary>
        private int m_currentPageIndex;

        /// <summary>
        /// Releases the designer components along with the form. The null check covers a form whose
        /// InitializeComponent never ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. At this point the pager's
        /// PageSize is 0 and its query fields are null; srchProduct sets them before the first
        /// initControl. btnPrint and the plain customer combo are hidden here, so customers are
        /// chosen only through rcbCustomer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormISBInfo));
            this.dgdP = new System.Windows.Forms.DataGridView();
            this.cMnuRemark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuRemark1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuRemark2 = new System.Windows.Forms.ToolStripMenuItem();
            this.del = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgdISD = new System.Windows.Forms.DataGridView();
            this.rcbCustomer = new RichCombox.RichCombox();
            this.refoPageNav = new telteZo.RefoCtrls.RefoPageNav();
            this.label26 = new System.Windows.Forms.Label();
            this.productstandard = new System.Windows.Forms.TextBox();
            this.pnlFixedSingle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlProductD.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlISDD.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlProShow.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel15.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).BeginInit();
            this.cMnuRemark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Size = new System.Drawing.Size(896, 667);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.productstandard);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Size = new System.Drawing.Size(886, 29);
            this.panel1.Controls.SetChildIndex(this.label26, 0);
            this.panel1.Controls.SetChildIndex(this.productstandard, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.producttype, 0);
            this.panel1.Controls.SetChildIndex(this.productpy, 0);
            this.panel1.Controls.SetChildIndex(this.productname, 0);
            // 
            // productname
            // 
            this.productname.TextChanged += new System.EventHandler(this.productname_TextChanged);
            // 
            // productpy
            // 
            this.productpy.TextChanged += new System.EventHandler(this.productpy_TextChanged);
            // 
            // producttype
            // 
            this.producttype.SelectedIndexChanged += new System.EventHandler(this.producttype_SelectedIndexChanged);
            // 
            // pnlR10
            // 
            this.pnlR10.Location = new System.Drawing.Point(886, 0);
            this.pnlR10.Size = new System.Drawing.Size(10, 667);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(886, 28);
            // 
            // btnSearch
            // 
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // probarcode39
            // 
            this.probarcode39.TextChanged += new System.EventHandler(this.probarcode39_TextChanged);
            // 
            // probarcodeena
            // 
            this.probarcodeena.TextChanged += new System.EventHandler(this.probarcodeena_TextChanged);
            // 
            // pnlProductD
            // 
            this.pnlProductD.Size = new System.Drawing.Size(886, 269);
            // 
            // panel4
            // 
            this.panel4.Size = new System.Drawing.Size(641, 269);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(646, 0);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(651, 0);
            this.panel6.Size = new System.Drawing.Size(235, 269);
            // 
            // panel7
            // 
            this.panel7.Size = new System.Drawing.Size(886, 5);
            // 
            // panel8
            // 
            this.panel8.Size = new System.Drawing.Size(886, 33);
            // 
            // panel11
            // 
            this.panel11.Size = new System.Drawing.Size(881, 33);
            // 
            // btnAdd
            // 
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pPrice
            // 
            this.pPrice.MaxLength = 8;
            // 
            // pNum
            // 
            this.pNum.MaxLength = 8;
            // 
            // panel10
            // 
            this.panel10.Size = new System.Drawing.Size(886, 5);
            // 
            // pnlISDD
            // 
            this.pnlISDD.Size = new System.Drawing.Size(886, 296);
            // 
            // panel12
            // 
            this.panel12.Size = new System.Drawing.Size(5, 296);
            // 
            // panel13
            // 
            this.panel13.Size = new System.Drawing.Size(530, 296);
            // 
            // panel14
            // 
            this.panel14.Size = new System.Drawing.Size(5, 296);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.rcbCustomer);
            this.panel16.Size = new System.Drawing.Size(284, 296);
            this.panel16.Controls.SetChildIndex(this.btnBuild, 0);
            this.panel16.Controls.SetChildIndex(this.btnPrint, 0);
            this.panel16.Controls.SetChildIndex(this.panel19, 0);
            this.panel16.Controls.SetChildIndex(this.label14, 0);
            this.panel16.Controls.SetChildIndex(this.inputemp, 0);
            this.panel16.Controls.SetChildIndex(this.customer, 0);
            this.panel16.Controls.SetChildIndex(this.label17, 0);
            this.panel16.Controls.SetChildIndex(this.remark, 0);
            this.panel16.Controls.SetChildIndex(this.rcbCustomer, 0);
            this.panel16.Controls.SetChildIndex(this.label15, 0);
            this.panel16.Controls.SetChildIndex(this.label10, 0);
            this.panel16.Controls.SetChildIndex(this.lblStorecode, 0);
            this.panel16.Controls.SetChildIndex(this.label12, 0);
            this.panel16.Controls.SetChildIndex(this.lblAllNum, 0);
            this.panel16.Controls.SetChildIndex(this.label13, 0);
            this.panel16.Controls.SetChildIndex(this.sumprice, 0);
            this.panel16.Controls.SetChildIndex(this.panel17, 0);
            this.panel16.Controls.SetChildIndex(this.panel18, 0);
            this.panel16.Controls.SetChildIndex(this.label16, 0);
            this.panel16.Controls.SetChildIndex(this.Storestate, 0);
            this.panel16.Controls.SetChildIndex(this.label11, 0);
            this.panel16.Controls.SetChildIndex(this.cboStores, 0);
            this.panel16.Controls.SetChildIndex(this.label23, 0);
            this.panel16.Controls.SetChildIndex(this.label24, 0);
            // 
            // inputemp
            // 
            this.inputemp.Location = new System.Drawing.Point(62, 233);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(149, 265);
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(64, 265);
            this.btnBuild.Text = "入库[&R]";
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // panel19
            // 
            this.panel19.Location = new System.Drawing.Point(4, 255);
            // 
            // remark
            // 
            this.remark.Location = new System.Drawing.Point(62, 144);
            this.remark.Size = new System.Drawing.Size(179, 80);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(28, 144);
            // 
            // customer
            // 
            this.customer.Location = new System.Drawing.Point(6, 169);
            this.customer.Visible = false;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(4, 120);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(4, 233);
            // 
            // groupBox1
            // 
            this.groupBox1.Size = new System.Drawing.Size(227, 269);
            // 
            // pnlProShow
            // 
            this.pnlProShow.Size = new System.Drawing.Size(221, 249);
            // 
            // panel23
            // 
            this.panel23.Size = new System.Drawing.Size(221, 80);
            // 
            // panel22
            // 
            this.panel22.Size = new System.Drawing.Size(221, 27);
            // 
            // panel21
            // 
            this.panel21.Size = new System.Drawing.Size(221, 27);
            // 
            // panel20
            // 
            this.panel20.Size = new System.Drawing.Size(221, 27);
            // 
            // panel15
            // 
            this.panel15.Size = new System.Drawing.Size(221, 27);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgdP);
            this.groupBox2.Controls.Add(this.refoPageNav);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Size = new System.Drawing.Size(641, 269);
            this.groupBox2.Controls.SetChildIndex(this.refoPageNav, 0);
            this.groupBox2.Controls.SetChildIndex(this.dgdP, 0);
            this.groupBox2.Controls.SetChildIndex(this.pnlIsload, 0);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgdISD);
            this.groupBox3.Size = new System.Drawing.Size(530, 293);
            // 
            // pUp
            // 
            this.pUp.Size = new System.Drawing.Size(896, 667);
            // 
            // dgdP
            // 
            this.dgdP.BackgroundColor = System.Drawing.Color.White;
            this.dgdP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdP.Location = new System.Drawing.Point(3, 17);
            this.dgdP.Name = "dgdP";
            this.dgdP.RowHeadersVisible = false;
            this.dgdP.RowTemplate.Height = 23;
            this.dgdP.Size = new System.Drawing.Size(635, 230);
            this.dgdP.TabIndex = 7;
            this.dgdP.TabStop = false;
            this.dgdP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdP_CellClick);
            // 
            // cMnuRemark
            // 
            this.cMnuRemark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuRemark1,
            this.cmnuRemark2});
            this.cMnuRemark.Name = "cMnuRemark";
            this.cMnuRemark.Size = new System.Drawing.Size(107, 48);
            // 
            // cmnuRemark1
            // 
            this.cmnuRemark1.Name = "cmnuRemark1";
            this.cmnuRemark1.Size = new System.Drawing.Size(106, 22);
            this.cmnuRemark1.Text = "货未到";
            this.cmnuRemark1.Click += new System.EventHandler(this.cmnuRemark1_Click);
            // 
            // cmnuRemark2
            // 
            this.cmnuRemark2.Name = "cmnuRemark2";
            this.cmnuRemark2.Size = new System.Drawing.Size(106, 22);
            this.cmnuRemark2.Text = "款未付";
            this.cmnuRemark2.Click += new System.EventHandler(this.cmnuRemark2_Click);
            // 
            // del
            // 
            this.del.HeaderText = "";
            this.del.Image = ((System.Drawing.Image)(resources.GetObject("del.Image")));
            this.del.Name = "del";
            this.del.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgdISD
            // 
            this.dgdISD.BackgroundColor = System.Drawing.Color.White;
            this.dgdISD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdISD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdISD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdISD.Location = new System.Drawing.Point(3, 17);
            this.dgdISD.Name = "dgdISD";
            this.dgdISD.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.dgdISD.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdISD.RowTemplate.Height = 23;
            this.dgdISD.Size = new System.Drawing.Size(524, 273);
            this.dgdISD.TabIndex = 7;
            this.dgdISD.TabStop = false;
            // 
            // rcbCustomer
            // 
            this.rcbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.rcbCustomer.DataSource = null;
            this.rcbCustomer.dataTable = null;
            this.rcbCustomer.Location = new System.Drawing.Point(62, 114);
            this.rcbCustomer.Name = "rcbCustomer";
            this.rcbCustomer.SetTextShowCol = 3;
            this.rcbCustomer.Size = new System.Drawing.Size(179, 22);
            this.rcbCustomer.TabIndex = 22;
            this.rcbCustomer.VisibleCols = ((System.Collections.ArrayList)(resources.GetObject("rcbCustomer.VisibleCols")));
            // 
            // refoPageNav
            // 
            this.refoPageNav.BackColor = System.Drawing.Color.White;
            this.refoPageNav.BackGround = null;
            this.refoPageNav.BgColor = System.Drawing.Color.White;
            this.refoPageNav.ConString = null;
            this.refoPageNav.Ctr = null;
            this.refoPageNav.CtrType = telteZo.RefoCtrls.RefoPageNav.CtrTypLib.DataGridView;
            this.refoPageNav.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.refoPageNav.iColXuHao = -1;
            this.refoPageNav.Location = new System.Drawing.Point(3, 247);
            this.refoPageNav.Name = "refoPageNav";
            this.refoPageNav.Order = null;
            this.refoPageNav.PageSize = 0;
            this.refoPageNav.Size = new System.Drawing.Size(635, 19);
            this.refoPageNav.SplitColor = System.Drawing.Color.White;
            this.refoPageNav.TabIndex = 10;
            this.refoPageNav.Table = null;
            this.refoPageNav.TextColor = System.Drawing.SystemColors.ControlText;
            this.refoPageNav.Where = null;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(619, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 12);
            this.label26.TabIndex = 7;
            this.label26.Text = "产品规格:";
            // 
            // productstandard
            // 
            this.productstandard.Location = new System.Drawing.Point(681, 4);
            this.productstandard.Name = "productstandard";
            this.productstandard.Size = new System.Drawing.Size(100, 21);
            this.productstandard.TabIndex = 3;
            this.productstandard.TextChanged += new System.EventHandler(this.productstandard_TextChanged);
            // 
            // Pridavex_FormISBInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 730);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormISBInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品入库";
            this.Load += new System.EventHandler(this.Refo_FormISBInfo_Load);
            this.pnlFixedSingle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlProductD.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlISDD.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlProShow.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).EndInit();
            this.cMnuRemark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).EndInit();
            this.ResumeLayout(false);
        }

         #region 构造函数
        /// <summary>
        /// Sets the field defaults before the designer code runs, then sets the title and attaches
        /// this form's handlers to the pager's inner buttons. None of these handlers runs a query.
        /// They only restyle the rows dgdP holds at that moment, reload the first product and,
        /// through KeepDown, add back pending quantities.
        /// </summary>
        public Pridavex_FormISBInfo()
        {
            components = null;
            dtISD = null;
            iCurPage = 1;
            
           

            InitializeComponent();
            Title.Text = "产品入库";
            pTitleImg.Image = global::ISB_info.Properties.Resources.isbadd_1;
            Title.Font = new Font(this.Font, FontStyle.Bold);
            this.pnlFixedSingle.AutoScroll = true;
            this.refoPageNav.btnFirst.Click += new EventHandler(btnFirst_Click);
            this.refoPageNav.btnGo.Click += new EventHandler(btnGo_Click);
            this.refoPageNav.btnLast.Click += new EventHandler(btnLast_Click);
            this.refoPageNav.btnNext.Click += new EventHandler(btnNext_Click);
            this.refoPageNav.btnUp.Click += new EventHandler(btnUp_Click);
            // Hides the pager's page-info panel and its Go button, so btnGo_Click has no visible
            // button to trigger it.
            this.refoPageNav.p_PageInfo.Visible = false;
            refoPageNav.btnGo.Visible = false;
        }
        #endregion
         #region  分页导航条
        #region  首页
        /// <summary>
        /// Sets iCurPage to 1. If the pager reports a change, or its label is not on page 1, only
        /// the highlighting and the first product's details are refreshed. Otherwise KeepDown also
        /// adds pending quantities back into the stock column.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                iCurPage = 1;
                if (refoPageNav.isChang || !refoPageNav.lblCurPage.Text.Equals("1"))
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int i = 0; i < dgdP.Rows.Count; i++)
                        {
                            // A product is highlighted when its stock is at or above its upper
                            // limit, and an empty limit counts as 0. For example, stock 120 with
                            // limit 100 turns the row coral with a tooltip showing 100. Stock 5
                            // with an empty limit is highlighted too, because 5 >= 0.
                            int storenum = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString());
                            if (storenum >= Int32.Parse(dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                            {
                                dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                                for (int j = 0; j < dgdP.Columns.Count; j++)
                                {
                                    dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                                }
                            }

                        }
                        // Loads the details of the first row on the page into the side panel,
                        // which btnAdd_Click reads later.
                        srchSingleProduct(Int32.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    }
                    else
                    {
                        // With an empty page, clearing pName makes btnAdd_Click refuse to add a
                        // line until a product is picked again.
                        pName.Text = "";
                    }

                }
                else
                {
                    KeepDown();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFirst_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        #endregion 首页

        #region 当前页
        /// <summary>
        /// When iCurPage is neither the first nor the last page and the pager reports a change,
        /// reads the target page from txtGoPage and runs KeepDown. In every other case it only
        /// restyles rows and reloads the first product. A non-numeric page text throws and is
        /// reported in the catch.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (iCurPage != 1 && iCurPage != Int32.Parse(refoPageNav.lblAllPages.Text) && refoPageNav.isChang)
                {
                    iCurPage = Int32.Parse(this.refoPageNav.txtGoPage.Text);
                    KeepDown();
                }
                else
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int i = 0; i < dgdP.Rows.Count; i++)
                        {
                            int storenum = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString());
                            if (storenum >= Int32.Parse(dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                            {
                                dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                                for (int j = 0; j < dgdP.Columns.Count; j++)
                                {
                                    dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                                }
                            }

                        }
                        srchSingleProduct(Int32.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    }
                    else
                    {
                        pName.Text = "";
                    }

                }

            }

            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnGo_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }
        #endregion 当前页

        #region 末页
        /// <summary>
        /// Moves iCurPage to the total page count from lblAllPages. KeepDown runs only when the
        /// pager reports no change and its label already shows the last page; otherwise it only
        /// restyles and reloads the first product.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                iCurPage = Int32.Parse(this.refoPageNav.lblAllPages.Text);
                if (!refoPageNav.isChang && refoPageNav.lblCurPage.Text.Equals(this.refoPageNav.lblAllPages.Text))
                {
                    KeepDown();
                }
                else
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int i = 0; i < dgdP.Rows.Count; i++)
                        {
                            int storenum = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString());
                            if (storenum >= Int32.Parse(dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                            {
                                dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                                for (int j = 0; j < dgdP.Columns.Count; j++)
                                {
                                    dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                                }
                            }

                        }
                        srchSingleProduct(Int32.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    }
                    else
                    {
                        pName.Text = "";
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnLast_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }
        #endregion 末页

        #region 下一页
        /// <summary>
        /// Steps iCurPage forward unless it already equals the page total. For example, with 3
        /// pages and iCurPage 3, nothing is incremented and only the restyle branch runs.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (iCurPage != Int32.Parse(this.refoPageNav.lblAllPages.Text))
                {
                    iCurPage++;
                    KeepDown();
                }
                else
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int i = 0; i < dgdP.Rows.Count; i++)
                        {
                            int storenum = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString());
                            if (storenum >= Int32.Parse(dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                            {
                                dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                                for (int j = 0; j < dgdP.Columns.Count; j++)
                                {
                                    dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                                }
                            }

                        }
                        srchSingleProduct(Int32.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    }
                    else
                    {
                        pName.Text = "";
                    }

                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnNext_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }
        #endregion 下一页

        #region 上一页
        /// <summary>
        /// Steps iCurPage back unless it is already 1, then runs KeepDown. On page 1 it only
        /// restyles and reloads the first product.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (iCurPage != 1)
                {
                    iCurPage--;
                    KeepDown();
                }
                else
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int i = 0; i < dgdP.Rows.Count; i++)
                        {
                            int storenum = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString());
                            if (storenum >= Int32.Parse(dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                            {
                                dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                                for (int j = 0; j < dgdP.Columns.Count; j++)
                                {
                                    dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                                }
                            }

                        }
                        srchSingleProduct(Int32.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    }
                    else
                    {
                        pName.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnUp_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }
        #endregion 上一页

        #region 保持呈现
        /// <summary>
        /// Restyles the page and loads the first product. It then adds every pending dgdISD
        /// quantity to the dgdP row with the same 编码, so a page fetched again from the database
        /// still shows stock that includes unsaved lines. For example, database stock 10 plus
        /// pending lines of 3 and 2 for that code displays 15.
        /// </summary>
        private void KeepDown()
        {
            try
            {
                if (dgdP.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        int storenum = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString());
                        if (storenum >= Int32.Parse(dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                        {
                            dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                            for (int j = 0; j < dgdP.Columns.Count; j++)
                            {
                                dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                            }
                        }

                    }
                    srchSingleProduct(Int32.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                }
                else
                {
                    pName.Text = "";
                }

                for (int i = 0; i < dgdP.Rows.Count; i++)
                {
                    for (int j = 0; j < dgdISD.Rows.Count; j++)
                    {
                        // The inner loop runs only when dgdISD has rows, so Rows[0] exists. The
                        // column check covers a detail grid whose columns have not been built yet.
                        if (dgdISD.Rows[0] != null && dgdISD.Columns["数量"] != null)
                        {

                            string num = dgdISD.Rows[j].Cells["数量"].Value.ToString();
                            string code = dgdISD.Rows[j].Cells["编码"].Value.ToString();
                            if (dgdP.Rows[i].Cells["编码"].Value.ToString() == code)
                            {
                                int nuw = Int32.Parse(dgdP.Rows[i].Cells["库存"].Value.ToString()) + Int32.Parse(num);
                                this.dgdP.Rows[i].Cells["库存"].Value = nuw.ToString();
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnUp_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }
        #endregion 保持呈现
        #endregion 分页导航条

        #region 查询
        /// <summary>
        /// CanFocus is false until the form is shown. Selection changes raised while BindcboSource
        /// fills the list during Load therefore do not start a search; Load calls srchProduct
        /// itself afterwards.
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!this.CanFocus) return;
            srchProductChange();

        }

        /// <summary>
        /// Each keystroke in a filter box runs a full search through srchProductChange.
        /// </summary>
        private void productname_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        private void productstandard_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        private void productpy_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        private void probarcodeena_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        private void probarcode39_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        /// <summary>
        /// The search button bypasses srchProductChange, so it always searches whatever type is
        /// selected.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            srchProduct();
        }

        /// <summary>
        /// When the selected type is a ValueObject whose value is "0", it clears dgdP instead of
        /// searching; any other selection runs srchProduct. A null SelectedValue throws here and is
        /// reported in the catch.
        /// </summary>
        private void srchProductChange()
        {
            try
            {
                if (this.producttype.SelectedValue.GetType().Name.Equals("ValueObject"))
                {
                    ValueObject vo = this.producttype.SelectedItem as ValueObject;
                    if (vo.Value.ToString().Equals("0"))
                    {
                        this.dgdP.DataSource = null;
                        return;
                    }
                }
                srchProduct();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchProductChange() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebuilds the product grid from scratch. It points refoPageNav at a derived table over
        /// vw_Store_Product_All_query with 8 rows per page, ordered by product name and filtered by
        /// getWhere, then calls initControl to fill dgdP. After that it hides columns, restyles
        /// rows, loads the first product and adds pending detail quantities, as KeepDown does.
        /// </summary>
        private void srchProduct()
        {
            
           
            try
            {
                // Clears the old columns first so that initControl builds them again from the
                // select list of the new query.
                this.dgdP.Columns.Clear();
                
                this.dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdP.AllowUserToAddRows = false;
                this.dgdP.ReadOnly = true;
                this.dgdP.AllowUserToResizeColumns = true;
                this.dgdP.AllowUserToResizeRows = false;
                this.dgdP.MultiSelect = false;
                StringBuilder tableNav = new StringBuilder();
                tableNav.Append(" (select [id],库存上限,库存下限,isaction,");
                tableNav.Append("产品类型id,内部条形码,国际条形码,产品拼音码,");
                // 序号='' returns an empty column. iColXuHao = 8 below points the pager at this
                // column, which is the ninth in the select list.
                tableNav.Append("序号='',产品内部编码 as 编码, 产品名称,产品规格, 价格, 当前库存 as 库存, ");
                tableNav.Append("产品类型 from vw_Store_Product_All_query ) AS ISB_Tmp");

                this.refoPageNav.ConString = GeneralMethod.conn;
                this.refoPageNav.PageSize = 8; 
                this.refoPageNav.Order = " 产品名称 ASC";
                this.refoPageNav.Table = tableNav.ToString();
                this.refoPageNav.iColXuHao = 8;
                // getWhere is called twice here. It returns "" only when it fails, and then " 1=1
                // " keeps the WHERE clause valid.
                this.refoPageNav.Where = getWhere().Trim().Length <= 0 ? " 1=1 " : getWhere();
                this.refoPageNav.Ctr = dgdP;
                this.refoPageNav.CtrType = RefoPageNav.CtrTypLib.DataGridView;
                this.refoPageNav.initControl();
                // Hides the first eight select-list columns by position: id, the two limits,
                // isaction, the type id, both barcodes and the pinyin code. Reordering the select
                // list changes which columns these lines hide.
                this.dgdP.Columns[0].Visible = false;
                this.dgdP.Columns[1].Visible = false;
                this.dgdP.Columns[2].Visible = false;
                this.dgdP.Columns[3].Visible = false;
                this.dgdP.Columns[4].Visible = false;
                this.dgdP.Columns[5].Visible = false;
                this.dgdP.Columns[6].Visible = false;
                this.dgdP.Columns[7].Visible = false;

                this.dgdP.Columns["序号"].Width = 60;
                this.dgdP.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.dgdP.Columns["编码"].Width = 70;
                this.dgdP.Columns["编码"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.dgdP.Columns["库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdP.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.dgdP.Columns["产品类型"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                this.dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                //取消全部列标题排序
                foreach (DataGridViewColumn column in this.dgdP.Columns)
                {
                    // With sorting off, the rows on each page stay in the product-name order set
                    // on the pager.
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //头一条产品详细信息
                if (this.dgdP.Rows.Count > 0)
                {
                    for (int i = 0; i < this.dgdP.Rows.Count; i++)
                    {
                        int storenum = Int32.Parse(this.dgdP.Rows[i].Cells["库存"].Value.ToString());
                        if (storenum >= Int32.Parse(this.dgdP.Rows[i].Cells["库存上限"].Value.ToString() == "" ? "0" : this.dgdP.Rows[i].Cells["库存上限"].Value.ToString()))
                        {
                            this.dgdP.Rows[i].DefaultCellStyle.BackColor = Color.LightCoral;
                            for (int j = 0; j < this.dgdP.Columns.Count; j++)
                            {
                                this.dgdP.Rows[i].Cells[j].ToolTipText = "库存以达上限,此产品库存上限为[" + this.dgdP.Rows[i].Cells["库存上限"].Value.ToString() + "]";
                            }
                        }

                    }
                    // The id column is hidden but still readable. Its formatted value is parsed to
                    // query that product's details.
                    srchSingleProduct(Int32.Parse(this.dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                }
                else
                {
                    pName.Text = "";
                }
                //库存
                for (int i = 0; i < this.dgdP.Rows.Count; i++)
                {
                    for (int j = 0; j < dgdISD.Rows.Count; j++)
                    {

                        if (dgdISD.Rows[0] != null && dgdISD.Columns["数量"] != null)
                        {

                            string num = this.dgdISD.Rows[j].Cells["数量"].Value.ToString();
                            string code = this.dgdISD.Rows[j].Cells["编码"].Value.ToString();
                            if (this.dgdP.Rows[i].Cells["编码"].Value.ToString() == code)
                            {
                                int nuw = Int32.Parse(this.dgdP.Rows[i].Cells["库存"].Value.ToString()) + Int32.Parse(num);
                                this.dgdP.Rows[i].Cells["库存"].Value = nuw.ToString();
                            }
                        }
                    }
                }


            }

            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchProduct() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Calls the stored procedure up_Store_ProductSingle_query for one product id and copies
        /// its first row into the side panel. Price is rounded to two places for both the old and
        /// the new price box; decimal.Round rounds a midpoint to even, so 12.345 becomes 12.34 and
        /// 12.3456 becomes 12.35. If no row comes back, the panel keeps the values it had.
        /// </summary>
        private void srchSingleProduct(int id)
        {

            try
            {                Store_Product_Par_Expand ppe=new Store_Product_Par_Expand();                ppe.id.Value=id;                                                DataSet objDs = Store_Product_Par.query("up_Store_ProductSingle_query", ppe.up_Store_ProductISBOrOSBSingle_query_Para, GeneralMethod.conn);
         
            // Guards against an empty result. It reads only the first row even when more are
            // returned.
            if (!(objDs.Tables[0] == null || objDs.Tables[0].Rows.Count <= 0))
                {                    this.txtProductnum.Text = objDs.Tables[0].Rows[0]["产品内部编码"].ToString();                    this.txtProductpy.Text = objDs.Tables[0].Rows[0]["产品拼音码"].ToString();                    this.txtProductstandard.Text = objDs.Tables[0].Rows[0]["产品规格"].ToString();                    this.txtProducttype.Text = objDs.Tables[0].Rows[0]["产品类型"].ToString();                    this.txtDescription.Text = objDs.Tables[0].Rows[0]["产品描述"].ToString();                    this.pName.Text = objDs.Tables[0].Rows[0]["产品名称"].ToString();                    this.lblUnit.Text = objDs.Tables[0].Rows[0]["单位"].ToString();                    this.oldPrice.Text =decimal.Round(decimal.Parse(objDs.Tables[0].Rows[0]["价格"].ToString()),2).ToString();                    this.pPrice.Text = decimal.Round(decimal.Parse(objDs.Tables[0].Rows[0]["价格"].ToString()), 2).ToString();                    this.lblCurNum.Text = objDs.Tables[0].Rows[0]["当前库存"].ToString();                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchSingleProduct() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the WHERE fragment for the pager. Each non-empty filter adds an " and ..."
        /// clause, using LIKE '%...%' on the value returned by Common.safeFilter. " isaction = 0 "
        /// is inserted at the front last, so every appended clause follows it. For example, name
        /// "abc" with type 5 gives " isaction = 0  and 产品名称 like '%abc%'  and 产品类型id =5".
        /// </summary>
        private string getWhere()
        {
            try
            {
                StringBuilder strFind = new StringBuilder();
                if (Common.safeFilter(this.productname.Text).Trim().Length > 0)
                {
                    strFind.Append(" and 产品名称 like '%" + Common.safeFilter(this.productname.Text) + "%' ");
                }
                if (Common.safeFilter(this.productstandard.Text).Trim().Length > 0)
                {
                    strFind.Append(" and 产品规格 like '%" + Common.safeFilter(this.productstandard.Text) + "%' ");
                }
                if (Common.safeFilter(this.productpy.Text).Trim().Length > 0)
                {
                    strFind.Append(" and 产品拼音码 like '%" + Common.safeFilter(this.productpy.Text) + "%' ");
                }
                // A type value of "0" adds no type clause, so every type is matched.
                if (this.producttype.SelectedValue.ToString() != "0")
                {
                    strFind.Append(" and 产品类型id =" + Common.safeFilter(this.producttype.SelectedValue.ToString()));
                }
                if (Common.safeFilter(this.probarcodeena.Text).Trim().Length > 0)
                {
                    strFind.Append(" and 国际条形码 like '%" + Common.safeFilter(this.probarcodeena.Text) + "%' ");
                }
                if (Common.safeFilter(this.probarcode39.Text).Trim().Length > 0)
                {
                    strFind.Append(" and 内部条形码 like '%" + Common.safeFilter(this.probarcode39.Text) + "%' ");
                }
                strFind.Insert(0, " isaction = 0 ");
                return strFind.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：getWhere() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
                // Returning "" on failure makes srchProduct fall back to " 1=1 ", which drops the
                // isaction condition as well.
                return "";
            }
        }
        #endregion 查询

        #region 产品信息加载
        /// <summary>
        /// BindcboSource runs first so that getWhere finds a selected type. srchProduct runs while
        /// dtISD is still null, so its pending-quantity pass finds no detail rows. The dgdISD
        /// handlers are attached only after InitdgdISD has built the columns they read by name.
        /// </summary>
        private void Refo_FormISBInfo_Load(object sender, EventArgs e)
        {
            BindcboSource();
            srchProduct();
            InitdgdISD();
            this.dgdISD.CurrentCellDirtyStateChanged += new EventHandler(dgdISD_CurrentCellDirtyStateChanged);
            this.dgdISD.CellClick += new DataGridViewCellEventHandler(dgdISD_CellClick);
        }

        /// <summary>
        /// Commits an edited cell right away, so the new value reaches dtISD without the user
        /// having to leave the cell.
        /// </summary>
        void dgdISD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgdISD.IsCurrentCellDirty)
            {
                this.dgdISD.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }

        }

        /// <summary>
        /// Handles a click on a delete cell (header clicks have RowIndex -1). It subtracts the
        /// line's quantity from the first dgdP row on the current page with the same code, lowers
        /// the total quantity and amount, removes the dtISD row at the same index and renumbers 序号
        /// from 1. For example, removing 3 units at 2.5 from totals of 10 and 40 leaves 7 and 32.5.
        /// </summary>
        void dgdISD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgdISD.Columns[e.ColumnIndex].Name.Equals("del") && e.RowIndex != -1)
                {
                    string count = this.dgdISD.Rows[e.RowIndex].Cells["数量"].Value.ToString();
                    string code = this.dgdISD.Rows[e.RowIndex].Cells["编码"].Value.ToString();
                    string price = this.dgdISD.Rows[e.RowIndex].Cells["售价"].Value.ToString();

                    for (int i = 0; i < this.dgdP.Rows.Count; i++)
                    {
                        if (this.dgdP.Rows[i].Cells["编码"].Value.ToString().Equals(code))
                        {
                            int cur_store_num = Int32.Parse(this.dgdP.Rows[i].Cells["库存"].Value.ToString()) - Int32.Parse(count);
                            this.dgdP.Rows[i].Cells["库存"].Value = cur_store_num.ToString();
                            break;
                        }
                    }

                    // Each total is lowered only while it is above zero, so an already-zero label
                    // is left as it is.
                    if (Int32.Parse(this.lblAllNum.Text) > 0)
                    {
                        this.lblAllNum.Text = string.Format("{0}", Int32.Parse(this.lblAllNum.Text) - Int32.Parse(count));
                    }
                    if (decimal.Parse(this.sumprice.Text) > 0)
                    {
                        this.sumprice.Text = string.Format("{0}", decimal.Parse(this.sumprice.Text) - Int32.Parse(count) * decimal.Parse(price));
                    }


                    if (dtISD != null)
                    {

                        // Removing by grid row index works because sorting is turned off on dgdISD
                        // and users cannot add rows, which keeps grid order the same as dtISD
                        // order.
                        dtISD.Rows.RemoveAt(e.RowIndex);
                        this.dgdISD.DataSource = dtISD;

                        if (dgdISD.Rows.Count > 0)
                        {

                            for (int i = 0; i < dgdISD.Rows.Count; i++)
                            {
                                int iNum = i + 1;
                                this.dgdISD.Rows[i].Cells["序号"].Value = iNum.ToString();

                            }
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdISD_CellClick() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }


        #region 初始下拉框
        /// <summary>
        /// Fills the type combo with an extra "任意" entry valued "0", fills the state combo, loads
        /// the stores, and gives rcbCustomer its table, filter column and visible columns. The
        /// entry user goes into inputemp. VisibleCols is added to on each call, so this is expected
        /// to run once, from Load.
        /// </summary>
        private void BindcboSource()
        {
            try
            {

                GeneralMethod Tmpgm = new GeneralMethod();
                Tmpgm.BindComboBox("任意", "0", "产品类型", this.producttype);
                Tmpgm.BindComboBox("", "", "入库单状态", this.Storestate);                initStores();                this.rcbCustomer.dataTable = dtCustomer();                this.rcbCustomer.RowFilter = "搜索条件";                this.rcbCustomer.VisibleCols.Add("id");                this.rcbCustomer.VisibleCols.Add("客户类型id");                this.rcbCustomer.VisibleCols.Add("搜索条件");                this.inputemp.Text = Common.EmpName;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindcboSource() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads all stores and puts a "请选择..." row with id 0 at the top. btnBuild_Click treats a
        /// SelectedValue of "0" as no store chosen. DropDownList stops the user from typing a name
        /// that is not in the list.
        /// </summary>
        private void initStores()
        {
            try
            {
                DataSet newds = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                DataRow row = newds.Tables[0].NewRow();
                row["仓库名称"] = "请选择...";
                row["id"] = 0;
                newds.Tables[0].Rows.InsertAt(row, 0);
                //第一行新加入一行（为了显示请选择...）
                this.cboStores.DisplayMember = "仓库名称";
                this.cboStores.ValueMember = "id";
                this.cboStores.DataSource = newds.Tables[0];
                this.cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initStores() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Loads customers into the plain customer combo. A blank row with id 0 and type 1 is
        /// inserted so that it passes the type filter "1 or 3". Sorting by id ascending keeps that
        /// blank row first.
        /// </summary>
        private void initCustomer()
        {
            try
            {
                DataSet newds = Common.query("up_Store_CustomerAll1_query", CommandType.StoredProcedure);
                DataRow row = newds.Tables[0].NewRow();
                row["公司名称"] = "";
                row["id"] = 0; 
                row["客户类型"] = 1;
                newds.Tables[0].Rows.InsertAt(row, 0);
                newds.Tables[0].DefaultView.RowFilter = "客户类型=1 or 客户类型=3";
                newds.Tables[0].DefaultView.Sort = " id ASC ";              
                this.customer.DisplayMember = "公司名称";
                this.customer.ValueMember = "id";
                this.customer.DataSource = newds.Tables[0].DefaultView;              
                this.customer.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initCustomer() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Queries customers of type 1 for rcbCustomer. It returns the first table, or null when
        /// the query returns nothing or throws, which leaves the picker without data.
        /// </summary>
        private DataTable dtCustomer()
        {
            try
            {                Store_Customer_Par_Expand customerPar=new Store_Customer_Par_Expand();                customerPar.customertype.Value=1;                DataSet newds = Store_Balance_Par.query("up_Store_CustomerAll_RICH_query",customerPar.up_Store_CustomerAll_RICH_query_Para, GeneralMethod.conn);
                if (newds == null)
                {
                    return null;
                }
                return newds.Tables[0];
            }
            catch (Exception)
            {

                return null;
            }

        }
        #endregion 初始下拉框

        #endregion 产品信息加载

        #region 具体产品信息
        /// <summary>
        /// Loads the clicked product into the side panel. Header clicks (RowIndex -1) and an empty
        /// grid are ignored.
        /// </summary>
        private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          
            try
            {
                if (!(this.dgdP.Rows.Count <= 0 || e.RowIndex == -1))
                {
                    this.srchSingleProduct(Int32.Parse(this.dgdP.Rows[e.RowIndex].Cells["id"].FormattedValue.ToString()));
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdP_CellClick() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Validates the side panel, collecting every problem into one message before returning. It
        /// then creates an order code if there is none yet, raises the displayed stock of the
        /// selected product row, appends a line to dtISD, and recomputes the totals from all lines.
        /// Adding the same product twice creates two separate lines.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //检测---------
                StringBuilder Sb = new StringBuilder();
                if (!(Common.safeFilter(this.pName.Text).Trim().Length > 0))
                {
                    Sb.Append("-请在[产品库存信息]中选择[产品名称]!\r\n");
                }
                if (Common.safeFilter(this.pPrice.Text).Trim().Length > 0)
                {
                    decimal price;
                    // A price with a decimal point must pass Common.IsValidPrice3bit and
                    // decimal.TryParse; a price without one must pass Common.IsValidNumberValue.
                    // Either way a negative value is rejected.
                    if (this.pPrice.Text.IndexOf('.') >= 0)
                    {
                        if (!(Common.IsValidPrice3bit(this.pPrice.Text) && decimal.TryParse(this.pPrice.Text.ToString(), out price)))
                        {
                            Sb.Append("-[价格]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                        }
                        else
                        {
                            if (price < 0)
                            {
                                Sb.Append("-[价格]不能为负数!\r\n");
                            }
                        }
                    }
                    else
                    {
                        if (!(Common.IsValidNumberValue(this.pPrice.Text) && decimal.TryParse(this.pPrice.Text.ToString(), out price)))
                        {
                            Sb.Append("-[价格]必须是数值，请您重新输入!\r\n");
                        }
                        else
                        {
                            if (price < 0)
                            {
                                Sb.Append("-[价格]不能为负数!\r\n");
                            }
                        }
                    }
                }
                else
                {
                    Sb.Append("-请填写[价格]!\r\n");
                }
                if (Common.safeFilter(this.pNum.Text).Trim().Length > 0)
                {
                    int num;
                    // pNum is limited to 8 characters, so at most 99,999,999 can be typed, which
                    // is below int.MaxValue. A quantity of 0 passes the parse but is rejected as
                    // not positive.
                    if (!(Common.IsValidNumberValue(this.pNum.Text) && int.TryParse(this.pNum.Text.ToString(), out num)))
                    {
                        Sb.Append("-[入库数量]格式不对，必须为整数!\r\n");
                    }
                    else
                    {
                        if (num <= 0)
                        {
                            Sb.Append("-[入库数量]不能小于等于零!\r\n");
                        }
                    }
                }
                else
                {
                    Sb.Append("-请填写[入库数量]!\r\n");
                }
                if (Sb.ToString().Length > 0)
                {
                    Sb.Insert(0, "瑞锋提示:\r\n");
                    MessageBox.Show(Sb.ToString(),
                            "瑞锋软件",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    return;
                }
                // An empty label, or one holding only the "RK" left by a reset, gets a new code on
                // the first add. Later adds in the same order keep that code.
                if (this.lblStorecode.Text.Trim().Replace("RK", "").Length <= 0)
                {
                    makeisbcode();
                }
                // The sum computed from lblCurNum is replaced inside the loop below whenever a row
                // is selected. MultiSelect is off, so at most one dgdP row has the quantity added
                // to its displayed stock.
                int nowstore = 0;
                if (this.lblCurNum.Text.Trim().Length > 0)
                {
                    nowstore = Int32.Parse(this.lblCurNum.Text) + Int32.Parse(this.pNum.Text);
                }
                //库存
                if (dgdP.Rows.Count > 0)
                {
                    for (int i = 0; i < this.dgdP.SelectedRows.Count; i++)
                    {
                        nowstore = Int32.Parse(this.dgdP.SelectedRows[i].Cells["库存"].Value.ToString()) + Int32.Parse(this.pNum.Text);
                        this.dgdP.SelectedRows[i].Cells["库存"].Value = nowstore.ToString();
                    }
                }
                string[] records = { this.txtProductnum.Text, this.pName.Text, this.txtProductstandard.Text, this.pPrice.Text, this.pNum.Text };
                // dtISD is null only if InitdgdISD failed. In that case the line is not stored and
                // the totals below do not change.
                if (dtISD != null)
                {
                    DataRow newrow = dtISD.NewRow();
                    newrow["编码"] = this.txtProductnum.Text;
                    newrow["产品名称"] = this.pName.Text;
                    newrow["产品规格"] = this.txtProductstandard.Text;
                    newrow["售价"] = this.pPrice.Text;
                    newrow["数量"] = this.pNum.Text;
                    dtISD.Rows.Add(newrow);

                    this.dgdISD.DataSource = dtISD;


                    //取消全部列标题排序
                    foreach (DataGridViewColumn column in this.dgdISD.Columns)
                    {
                        // Rebinding can regenerate columns, so the read-only and no-sort settings
                        // are applied again. Only the delete column stays clickable.
                        if (!column.Name.Equals("del"))
                        {
                            column.ReadOnly = true;
                        }
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                }

                // Recomputes the totals from every line instead of adjusting them. For example,
                // lines (2.50, 4) and (10, 1) give a quantity of 5 and an amount of 2.50*4 + 10*1
                // = 20.00. This pass also writes 序号 1..n, which instore stores as pcode.
                Int32 count = 0;
                Int32 sumNum = 0;
                decimal sumPrice = 0;

                if (this.dgdISD.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdISD.Rows.Count; i++)
                    {
                        count = i + 1;
                        this.dgdISD.Rows[i].Cells["序号"].Value = count.ToString();

                        string num = this.dgdISD.Rows[i].Cells["数量"].Value.ToString();
                        string price = this.dgdISD.Rows[i].Cells["售价"].Value.ToString();

                        int innum = int.Parse(num);
                        sumNum += innum;
                        decimal tmpprice = decimal.Parse(price);
                        sumPrice = sumPrice + (tmpprice * innum);
                    }
                    this.lblAllNum.Text = sumNum.ToString();
                    this.sumprice.Text = sumPrice.ToString();
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnAdd_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        #region 入库明细表初始
        /// <summary>
        /// Starts a fresh detail table, discarding any pending lines, and binds it to dgdISD. Every
        /// column is a string. The del column is added after binding, so it comes last.
        /// Columns.Clear removes the previous del column first, which allows the same column object
        /// to be added again on each call.
        /// </summary>
        private void InitdgdISD()
        {
            try
            {
                this.dgdISD.Columns.Clear();
                dtISD = new DataTable();
                dtISD.Columns.Add("序号", typeof(string));
                dtISD.Columns.Add("编码", typeof(string));
                dtISD.Columns.Add("产品名称", typeof(string));
                dtISD.Columns.Add("产品规格", typeof(string));
                dtISD.Columns.Add("售价", typeof(string));
                dtISD.Columns.Add("数量", typeof(string));


                this.dgdISD.DataSource = dtISD;
                this.dgdISD.Columns.Add(del);
                del.Width = 30;
                //定义dgdISD
                this.dgdISD.Columns["序号"].Width = 60;
                this.dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.dgdISD.Columns["编码"].Width = 70;

                this.dgdISD.Columns["售价"].Width = 70;
                this.dgdISD.Columns["售价"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                this.dgdISD.Columns["数量"].Width = 70;
                this.dgdISD.Columns["数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;



                //取消全部列标题排序
                foreach (DataGridViewColumn column in this.dgdISD.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                this.dgdISD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdISD.AllowUserToAddRows = false;
                this.dgdISD.RowHeadersVisible = false;
                this.dgdISD.AllowUserToResizeColumns = false;
                this.dgdISD.AllowUserToResizeRows = false;
                this.dgdISD.MultiSelect = false;

                this.dgdISD.Columns["产品名称"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.dgdISD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：InitdgdISD() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        #endregion 入库明细表初始

        #region 生成入库单号
        /// <summary>
        /// Builds the order code "RK" followed by year, month, day, hour, minute, second and
        /// millisecond, with each part zero-padded to a fixed width. For example, month 3 becomes
        /// "03" and millisecond 7 becomes "007". With a four-digit year, the code is 19 characters
        /// long.
        /// </summary>
        private void makeisbcode()
        {
            try
            {
                this.lblStorecode.Text = "RK";
                this.lblStorecode.Text += System.DateTime.Now.Year.ToString();
                string year = System.DateTime.Now.Month > 9 ? System.DateTime.Now.Month.ToString() : "0" + System.DateTime.Now.Month.ToString();
                this.lblStorecode.Text += year;
                year = System.DateTime.Now.Day > 9 ? System.DateTime.Now.Day.ToString() : "0" + System.DateTime.Now.Day.ToString();
                this.lblStorecode.Text += year;
                year = System.DateTime.Now.Hour > 9 ? System.DateTime.Now.Hour.ToString() : "0" + System.DateTime.Now.Hour.ToString();
                this.lblStorecode.Text += year;
                year = System.DateTime.Now.Minute > 9 ? System.DateTime.Now.Minute.ToString() : "0" + System.DateTime.Now.Minute.ToString();
                this.lblStorecode.Text += year;
                year = System.DateTime.Now.Second > 9 ? System.DateTime.Now.Second.ToString() : "0" + System.DateTime.Now.Second.ToString();
                this.lblStorecode.Text += year;
                if (System.DateTime.Now.Millisecond > 99)
                {
                    year = System.DateTime.Now.Millisecond.ToString();
                }
                else
                {
                    if (System.DateTime.Now.Millisecond > 9)
                    {
                        year = "0" + System.DateTime.Now.Millisecond.ToString();
                    }
                    else
                    {
                        year = "00" + System.DateTime.Now.Millisecond.ToString();
                    }
                }
                this.lblStorecode.Text += year;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：makeisbcode() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #endregion 具体产品信息

        #region 入库添加实现
        /// <summary>
        /// Requires a store and a state other than "0" and at least one detail line, then saves
        /// through instore and refreshes the product grid.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            try
            {
                //检测-------
                StringBuilder Sb = new StringBuilder();
                if (this.cboStores.SelectedValue.ToString().Equals("0"))
                {
                    Sb.Append("-请选择[仓库]!\r\n");
                }
                // A state value of "0" is treated as no state chosen. The message calls this
                // choice the stock-in type.
                if (this.Storestate.SelectedValue.ToString().Equals("0"))
                {
                    Sb.Append("-请选择[入库类型]!\r\n");
                }
                if (Sb.ToString().Length > 0)
                {
                    Sb.Insert(0, "瑞锋提示:\r\n");
                    MessageBox.Show(Sb.ToString(),
                            "瑞锋软件",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    return;
                }
                if (this.dgdISD.Rows.Count <= 0)
                {
                    MessageBox.Show("对不起，请在[入库明细信息]中添加产品入库信息!",
                           "瑞锋软件",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation);
                    return;
                }
                //开始添加
                instore();
                this.srchProduct();



            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnISB_Click() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Saves the order inside one transaction: the header, a log row, and then for each line a
        /// detail row and another log row. After the commit it offers to print, and it resets the
        /// form when printing finishes or when a print lookup returns nothing. The connection is
        /// opened before the try block, so a failure to connect is reported by btnBuild_Click's
        /// catch instead.
        /// </summary>
        private void instore()
        {
            // Without a logged-in PostID nothing is written, and the pending lines are kept.
            if (!(Common.PostID.Trim().Length > 0))
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = GeneralMethod.conn;
            conn.Open();
            SqlTransaction myTrans = conn.BeginTransaction();
            SqlCommand cmd = conn.CreateCommand();
            cmd.Connection = conn;
            cmd.Transaction = myTrans;

            try
            {
                // This concatenated text is never executed. It is stored only as the op text of
                // the Store_Log row below; the insert that actually runs uses the parameters that
                // follow.
                string insert = "insert into Store_ISB(guid,inputempid,inputtime,modifyempid,modifytime,isaction,isbcode,customerid,storeid,isbstate,remarke,isOsbtui,osbcodetui)" +
                 "values(newid()," +
                 Common.PostID + ",getdate()," +
                 Common.PostID + ",getdate(),0,'" +
                 this.lblStorecode.Text + "'," +
                 (this.rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : this.rcbCustomer.SelectedValue.ToString()) + "," +
                 this.cboStores.SelectedValue.ToString() + "," +
                 this.Storestate.SelectedValue.ToString() + ",'" +
                 this.remark.Text + "',1,'')";
                cmd.CommandText = "insert into Store_ISB(guid,inputempid,inputtime,modifyempid,modifytime,isaction,isbcode,customerid,storeid,isbstate,remarke,isOsbtui,osbcodetui)" +
                 "values(newid(),@empid,getdate(),@empid,getdate(),0,@isbcode,@customerid,@storeid,@isbstate,@remarke,1,'')";
                cmd.Parameters.AddWithValue("@empid", Common.PostID);
                cmd.Parameters.AddWithValue("@isbcode", this.lblStorecode.Text);
                // A blank customer selection is saved as customer id "0", the same rule used for
                // the print lookup.
                cmd.Parameters.AddWithValue("@customerid", this.rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : this.rcbCustomer.SelectedValue.ToString());
                cmd.Parameters.AddWithValue("@storeid", this.cboStores.SelectedValue.ToString());
                cmd.Parameters.AddWithValue("@isbstate", this.Storestate.SelectedValue.ToString());
                cmd.Parameters.AddWithValue("@remarke", this.remark.Text);
                cmd.ExecuteNonQuery();
                // The command object is reused for each statement. Clearing the parameters keeps
                // the next statement from sending @empid and the other names a second time.
                cmd.Parameters.Clear();


                string sql = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid(),@empid,@op,@ip,getdate(),0)";
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@empid", Common.PostID);
                cmd.Parameters.AddWithValue("@op", insert);
                // The ip column receives whatever Common.GetMacAddress returns.
                cmd.Parameters.AddWithValue("@ip", Common.GetMacAddress());
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();


                for (int i = 0; i < this.dgdISD.Rows.Count; i++)
                {
                    // Again, this text is built only to be logged, so each detail insert gets its
                    // own Store_Log row.
                    insert = "insert into Store_ISD(guid,isbcode,productnum,innum,price,pcode,premark,isbstate)" +
                 "values(newid(),'" + this.lblStorecode.Text + "','" +
                 this.dgdISD.Rows[i].Cells["编码"].Value.ToString() + "'," +
                 this.dgdISD.Rows[i].Cells["数量"].Value.ToString() + "," +
                 this.dgdISD.Rows[i].Cells["售价"].Value.ToString() + ",'" +
                 this.dgdISD.Rows[i].Cells["序号"].Value.ToString() + "','',"+
                 this.Storestate.SelectedValue.ToString()+")";

                    cmd.CommandText = "insert into Store_ISD(guid,isbcode,productnum,innum,price,pcode,premark,isbstate)" +
                 "values(newid(),@isbcode,@productnum,@innum,@price,@pcode,'',@isbstate)";
                    cmd.Parameters.AddWithValue("@isbcode", this.lblStorecode.Text);
                    cmd.Parameters.AddWithValue("@productnum", this.dgdISD.Rows[i].Cells["编码"].Value.ToString());
                    // Quantity and price are passed as the grid's strings, leaving the server to
                    // convert them to the column types.
                    cmd.Parameters.AddWithValue("@innum", this.dgdISD.Rows[i].Cells["数量"].Value.ToString());
                    cmd.Parameters.AddWithValue("@price", this.dgdISD.Rows[i].Cells["售价"].Value.ToString());
                    cmd.Parameters.AddWithValue("@pcode", this.dgdISD.Rows[i].Cells["序号"].Value.ToString());
                    cmd.Parameters.AddWithValue("@isbstate", this.Storestate.SelectedValue.ToString());
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();


                    sql = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid(),@empid,@op,@ip,getdate(),0)";
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@empid", Common.PostID);
                    cmd.Parameters.AddWithValue("@op", insert);
                    cmd.Parameters.AddWithValue("@ip", Common.GetMacAddress());
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }





                // After this commit every row is saved. Later failures in printing no longer undo
                // the order.
                myTrans.Commit();
                conn.Close();

                MessageBox.Show("入库成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // With no detail lines left in dtISD, there is nothing to print, so the form is
                // reset at once.
                if (!(this.dtISD != null && this.dtISD.Rows.Count > 0))
                {
                    MessageBox.Show("数据错误，无法打印!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.lblStorecode.Text = "RK";
                    this.InitdgdISD();
                    this.cboStores.SelectedValue = "0";
                    this.rcbCustomer.Clear();
                    this.lblAllNum.Text = "0";
                    this.sumprice.Text = "0";
                    this.remark.Text = "";
                    this.srchProduct();
                    return;
                }
                DialogResult result = MessageBox.Show("瑞锋提示:\r\n是否要打印?", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // A new list is created for each print job, so pages from an earlier job are
                    // never printed again.
                    this.IsloadStart();
                    this.m_streams = new List<Stream>();
                    ValueObject vo = this.Storestate.SelectedItem as ValueObject;
                    // printParm is read by index below: 0 company name, 1 title, 2 print text, 3
                    // post name, 4 entry user, 5 remark, 6 state name, 7 store name. All three ini
                    // values come from App.ini in the startup folder.
                    string[] printParm = { Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini"),
                                                     Common.IniReadValue("System", "   ISBTitle", Application.StartupPath + "\\App.ini"),
                                                     Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"),
                                                     Common.PostName,  
                                                     this.inputemp.Text,
                                                     this.remark.Text,
                                                     vo.Name,
                                                     this.cboStores.Text
                                                 };
                    this.IsloadEnd();
                    LocalReport a = new LocalReport();


                    // IsPrintG set to "Yes" selects the grouped layout, which pads the line table
                    // into fixed-size groups. Any other value selects the plain layout.
                    if (Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                    {
                        a.ReportEmbeddedResource = "ISB_info.UI.rptCommonISB_L.rdlc";
                        a.DataSources.Clear();

                        if (this.lblStorecode.Text.Trim().Length <= 0)
                        {
                            goto resetForm;
                        }
                        DataSet printds = GetDSPrint(this.lblStorecode.Text, int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()));

                        if (printds == null)
                        {
                            goto resetForm;
                        }
                        // The print query is expected to return three tables: customer, order
                        // lines and company. Row 0 of the customer and company tables is read
                        // directly, so each must have at least one row.
                        DataTable custbaseDt = printds.Tables[0];
                        DataTable dt = printds.Tables[1];
                        DataTable CompanyMsg = printds.Tables[2];
                        if (!(custbaseDt != null && dt != null && CompanyMsg != null))
                        {
                            goto resetForm;
                        }

                        // printrows is the number of lines in each printed group. A value of 0
                        // makes the modulo below throw after the order is already committed.
                        int printrows = Int32.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));

                        int groupNube = 0;
                        int drNuber = 0;
                        // Numbers the lines and assigns them to groups. For example, with
                        // printrows 5 and 12 lines, rows 0–4 get group 0, rows 5–9 group 1 and
                        // rows 10–11 group 2.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if ((i != 0) && (i % printrows == 0))
                            {
                                groupNube++;
                            }
                            drNuber = i + 1;
                            dt.Rows[i]["序号"] = drNuber.ToString();
                            dt.Rows[i]["组号"] = groupNube.ToString();

                        }
                        int snum = 0;
                        // Pads the last group with blank rows. With 12 lines and printrows 5, 5 −
                        // 12 % 5 = 3 blank rows are added, each with group 12/5, 13/5 and 14/5,
                        // which is 2 every time. When the count is already a multiple of
                        // printrows, nothing is added.
                        if (!(dt.Rows.Count % printrows == 0))
                        {
                            snum = printrows - (dt.Rows.Count % printrows);
                        }

                        for (int i = 0; i < snum; i++)
                        {
                            DataRow dr = dt.NewRow();
                            dr["组号"] = dt.Rows.Count / printrows;
                            dt.Rows.Add(dr);
                        }


                        string tel = "";
                        string mobile = "";
                        // The contact mobile is passed through Common.NumberMD5_D only when it is
                        // not blank.
                        string linkman = (custbaseDt.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(custbaseDt.Rows[0]["联系人手机"].ToString()) : "");
                        // Joins the contact name and mobile with a comma when both exist;
                        // otherwise it uses whichever exists, or "" when neither does. The
                        // telephone fields below are combined the same way.
                        if (custbaseDt.Rows[0]["联系人"].ToString().Trim().Length > 0 && linkman.Trim().Length > 0)
                        {
                            mobile = custbaseDt.Rows[0]["联系人"].ToString() + "," + linkman;
                        }
                        else
                        {
                            if (custbaseDt.Rows[0]["联系人"].ToString().Trim().Length > 0)
                            {
                                mobile = custbaseDt.Rows[0]["联系人"].ToString();
                            }
                            else
                            {
                                if (linkman.Trim().Length > 0)
                                {
                                    mobile = linkman;
                                }
                            }
                        }


                        if (custbaseDt.Rows[0]["联系电话"].ToString().Trim().Length > 0 && custbaseDt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            tel = custbaseDt.Rows[0]["联系电话"].ToString() + "," + custbaseDt.Rows[0]["联系人电话"].ToString();
                        }
                        else
                        {
                            if (custbaseDt.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                            {
                                tel = custbaseDt.Rows[0]["联系电话"].ToString();
                            }
                            else
                            {
                                if (custbaseDt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                                {
                                    tel = custbaseDt.Rows[0]["联系人电话"].ToString();
                                }
                            }
                        }


                        ReportParameter customername = new ReportParameter("customername", custbaseDt.Rows[0]["客户名称"].ToString());
                        ReportParameter linkman1 = new ReportParameter("linkman", mobile);
                        ReportParameter customeraddress = new ReportParameter("customeraddress", custbaseDt.Rows[0]["联系地址"].ToString());
                        ReportParameter linkphone = new ReportParameter("linkphone", tel);
                        ReportParameter printLine3 = new ReportParameter("RefoName", printParm[0]);
                        ReportParameter printLine4 = new ReportParameter("ISBTitle", printParm[1]);
                        ReportParameter printLine5 = new ReportParameter("printT", printParm[2]);
                        ReportParameter isbcode = new ReportParameter("isbcode", this.lblStorecode.Text);
                        ReportParameter postName = new ReportParameter("PostName", printParm[3]);
                        ReportParameter inputempName = new ReportParameter("inputemp", printParm[4]);
                        ReportParameter remark = new ReportParameter("remark", printParm[5]);
                        ReportParameter isbstate = new ReportParameter("isbstate", printParm[6]);
                        ReportParameter storename = new ReportParameter("storename", printParm[7]);




                        //公司信息
                        ReportParameter CompanyMsgAdr = new ReportParameter("CompanyMsgAdr", CompanyMsg.Rows[0]["联系地址"].ToString());
                        ReportParameter CompanyMsgTel = new ReportParameter("CompanyMsgTel", CompanyMsg.Rows[0]["联系电话"].ToString());
                        ReportParameter CompanyMsgFax = new ReportParameter("CompanyMsgFax", CompanyMsg.Rows[0]["传真"].ToString());
                        ReportParameter CompanyMsgMobile = new ReportParameter("CompanyMsgMobile", CompanyMsg.Rows[0]["手机"].ToString());
                        ReportParameter CompanyMsgUrl = new ReportParameter("CompanyMsgUrl", CompanyMsg.Rows[0]["网址"].ToString());



                        a.SetParameters(new ReportParameter[] {
                                                customername,
                                                linkman1,
                                                customeraddress,
                                                linkphone,
                                                printLine3,
                                                printLine4,
                                                printLine5,
                                                isbcode,
                                                postName,
                                                inputempName,
                                                remark,
                                                isbstate,
                                                storename,
                                                CompanyMsgAdr,
                                                CompanyMsgTel,
                                                CompanyMsgFax,
                                                CompanyMsgMobile,
                                                CompanyMsgUrl
                                            }
                                            );


                        //设置第二个数据集，即表格中显示的内容
                        dt.TableName = "dsCommonISD_L_tblISD_L";
                        ReportDataSource rds = new ReportDataSource(dt.TableName, dt);
                        a.DataSources.Add(rds);
                        a.Refresh();
                    }
                    else
                    {
                        // The plain layout renumbers 序号 but does not group or pad the lines, and
                        // it passes the raw contact name and phone.
                        a.ReportEmbeddedResource = "ISB_info.UI.rptCommonISB.rdlc";
                        a.DataSources.Clear();

                        if (this.lblStorecode.Text.Trim().Length <= 0)
                        {
                            goto resetForm;
                        }
                        DataSet printds = GetDSPrint(this.lblStorecode.Text, int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()));

                        if (printds == null)
                        {
                            goto resetForm;
                        }
                        DataTable custbaseDt = printds.Tables[0];
                        DataTable dt = printds.Tables[1];
                        DataTable CompanyMsg = printds.Tables[2];
                        if (!(custbaseDt != null && dt != null && CompanyMsg != null))
                        {
                            goto resetForm;
                        }
                        int drNuber = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            drNuber = i + 1;
                            dt.Rows[i]["序号"] = drNuber.ToString();
                        }
                        ReportParameter customername = new ReportParameter("customername", custbaseDt.Rows[0]["客户名称"].ToString());
                        ReportParameter linkman = new ReportParameter("linkman", custbaseDt.Rows[0]["联系人"].ToString());
                        ReportParameter customeraddress = new ReportParameter("customeraddress", custbaseDt.Rows[0]["联系地址"].ToString());
                        ReportParameter linkphone = new ReportParameter("linkphone", custbaseDt.Rows[0]["联系电话"].ToString());
                        ReportParameter printLine3 = new ReportParameter("RefoName", printParm[0]);
                        ReportParameter printLine4 = new ReportParameter("ISBTitle", printParm[1]);
                        ReportParameter printLine5 = new ReportParameter("printT", printParm[2]);
                        ReportParameter isbcode = new ReportParameter("isbcode", this.lblStorecode.Text);
                        ReportParameter postName = new ReportParameter("PostName", printParm[3]);
                        ReportParameter inputempName = new ReportParameter("inputemp", printParm[4]);
                        ReportParameter remark = new ReportParameter("remark", printParm[5]);
                        ReportParameter isbstate = new ReportParameter("isbstate", printParm[6]);
                        ReportParameter storename = new ReportParameter("storename", printParm[7]);

                        //公司信息
                        ReportParameter CompanyMsgAdr = new ReportParameter("CompanyMsgAdr", CompanyMsg.Rows[0]["联系地址"].ToString());
                        ReportParameter CompanyMsgTel = new ReportParameter("CompanyMsgTel", CompanyMsg.Rows[0]["联系电话"].ToString());
                        ReportParameter CompanyMsgFax = new ReportParameter("CompanyMsgFax", CompanyMsg.Rows[0]["传真"].ToString());
                        ReportParameter CompanyMsgMobile = new ReportParameter("CompanyMsgMobile", CompanyMsg.Rows[0]["手机"].ToString());
                        ReportParameter CompanyMsgUrl = new ReportParameter("CompanyMsgUrl", CompanyMsg.Rows[0]["网址"].ToString());



                        a.SetParameters(new ReportParameter[] {
                                                customername,
                                                linkman,
                                                customeraddress,
                                                linkphone,
                                                printLine3,
                                                printLine4,
                                                printLine5,
                                                isbcode,
                                                postName,
                                                inputempName,
                                                remark,
                                                isbstate,
                                                storename,
                                                CompanyMsgAdr,
                                                CompanyMsgTel,
                                                CompanyMsgFax,
                                                CompanyMsgMobile,
                                                CompanyMsgUrl
                                            }
                                            );


                        //设置第二个数据集，即表格中显示的内容
                        dt.TableName = "dsCommonISD_tblISD";
                        ReportDataSource rds = new ReportDataSource(dt.TableName, dt);
                        a.DataSources.Add(rds);
                        a.Refresh();
                    }

                    // Requests EMF pages 8.5 by 11 inches with zero margins, so PrintPage can draw
                    // each page at full page size.
                    string format = "<DeviceInfo>"
                    + "  <OutputFormat>EMF</OutputFormat>"
                    + "  <PageWidth>8.5in</PageWidth>"
                    + "  <PageHeight>11in</PageHeight>"
                    + "  <MarginTop>0in</MarginTop>"
                    + "  <MarginLeft>0in</MarginLeft>"
                    + "  <MarginRight>0in</MarginRight>"
                    + "  <MarginBottom>0in</MarginBottom>"
                    + "</DeviceInfo>";

                    Warning[] warnings;
                    // Render calls CreateStream once for each page, leaving one EMF stream per
                    // page in m_streams.
                    a.Render("Image", format, CreateStream, out warnings); //这里会调用绘图函数  

                    Print();
                }
            //打印不成时也要清空，否则再点入库会把同一张单子再存一次
            resetForm:
                this.lblStorecode.Text = "RK";
                // Rebuilding dtISD here empties the detail grid, so the saved lines cannot be
                // submitted a second time.
                this.InitdgdISD();

                // Resets the state combo to the entry whose value is "2" and the store combo to
                // its "0" placeholder.
                this.Storestate.SelectedValue = "2";
                this.cboStores.SelectedValue = "0";
                this.rcbCustomer.Clear();
                this.lblAllNum.Text = "0";
                this.sumprice.Text = "0";
                this.remark.Text = "";
                this.srchProduct();
               


            }

            catch (Exception ex)
            {
                if (myTrans.Connection != null) myTrans.Rollback(); // after Commit (an error while printing) there is nothing to roll back
                // The connection is closed whether or not a rollback took place.
                conn.Close();
                MessageBox.Show("错误位置：instore() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }


        #endregion 入库添加实现

        #region 打印面单
        /// <summary>
        /// Appends the menu phrase to the remark, using a comma as a separator when the remark
        /// already has text. For example, "A" becomes "A,货未到".
        /// </summary>
        private void cmnuRemark1_Click(object sender, EventArgs e)
        {
            if (this.remark.Text != "")
            {
                this.remark.Text += ",";
            }
            this.remark.Text += cmnuRemark1.Text;
        }

        /// <summary>
        /// Same as cmnuRemark1_Click, but with the second phrase.
        /// </summary>
        private void cmnuRemark2_Click(object sender, EventArgs e)
        {
            if (this.remark.Text != "")
            {
                this.remark.Text += ",";
            }
            this.remark.Text += cmnuRemark2.Text;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Matches the stream callback that LocalReport.Render expects. Each page gets a new
        /// MemoryStream that stays open in m_streams until PrintPage has drawn it.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            try
            {
                Stream stream = new MemoryStream();
                m_streams.Add(stream);
                return stream;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：CreateStream() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
                return null;
            }
        }

        /// <summary>
        /// Prints the rendered pages on the default printer. It does nothing when no pages were
        /// rendered, and it shows a message when the printer settings are invalid.
        /// </summary>
        private void Print()
        {
            try
            {
                m_currentPageIndex = 0;
                if (m_streams == null || m_streams.Count == 0)
                    return;

                PrintDocument printDoc = new PrintDocument();

                if (!printDoc.PrinterSettings.IsValid)
                {
                    MessageBox.Show("Can't find printer");
                    return;
                }
                // The PrintDocument raises PrintPage once for each page, for as long as the
                // previous call set HasMorePages.
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                printDoc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Print() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rewinds the current stream, loads it as a Metafile and draws it unscaled, clipped to the
        /// page bounds, then closes the stream and moves to the next one. With 3 streams,
        /// HasMorePages is set to true, true and then false.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                m_streams[m_currentPageIndex].Position = 0;
                Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);

                ev.PageSettings.Landscape = false;
                ev.Graphics.DrawImageUnscaledAndClipped(pageImage, ev.PageBounds);

                m_streams[m_currentPageIndex].Close();
                m_currentPageIndex++;
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：PrintPage() \r\n"
                     + "错误内容：" + ex.Message.ToString()
                     , "瑞锋软件"
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Runs the stored procedure up_Store_ISD_print_Query for the given order code and customer
        /// id. It returns the whole DataSet, or null when the query returns nothing or throws, and
        /// instore then skips printing.
        /// </summary>
        private DataSet GetDSPrint(string isbcode, int customerid)
        {
            try
            {                Store_ISB_Par_Expand isbpar=new Store_ISB_Par_Expand();                isbpar.isbcode.Value=isbcode;                isbpar.customerid.Value=customerid;                DataSet dsOSB = Store_ISB_Par.query("up_Store_ISD_print_Query", isbpar.up_Store_ISD_print_Query_Para, GeneralMethod.conn);
               

                if (dsOSB != null)
                {
                    return dsOSB;
                }
                return null;
            }
            catch (Exception)
            {
                
                return null;
            }
        }

        #endregion 打印面单
    }
}
