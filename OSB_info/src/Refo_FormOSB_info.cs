/*
 * Runs a product stock-out screen. The user picks a warehouse, filters a paged product grid and
 * stages outgoing lines (price, quantity and an optional transfer quantity) in an in-memory detail
 * table. Submitting re-checks current stock, then writes the order header, lines, transfer rows
 * and settlement rows, with a Store_Log row after every statement, inside one SQL transaction, and
 * adjusts the customer's balance. It can then render and print a local report. The staged order
 * lives in dtOSD, storeid, lblStorecode, lblAllNum, sumprice and lblSumprice, which several paths
 * reset together before calling srchProduct again.
 */
using welviRa.BaseUI;
using telteZo.RefoCtrls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using welviRa;
using welviRa.DA;
using Microsoft.Reporting.WinForms;


namespace OSB_info.UI
{
    /// <summary>
    /// Stock-out form built on FormCommonOSB. Most of its state sits in inherited controls such as
    /// cboStore, storeid, pName, pPrice, pNum, lblStorecode, Storestate, amountpaid and balance.
    /// This class adds the paged product grid, the detail grid of staged lines and the customer
    /// picker.
    /// </summary>
    public class Pridavex_FormOSB_info : FormCommonOSB
    {
        /// <summary>
        /// Designer container; Dispose releases it together with the components created from it in
        /// InitializeComponent, such as the remark context menu.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Context menu attached to the remark box; each of its three items appends a fixed phrase
        /// to the remark text.
        /// </summary>
        private ContextMenuStrip cMnuRemark;
        private ToolStripMenuItem cmnuRemark1;
        private ToolStripMenuItem cmnuRemark2;
        private ToolStripMenuItem cmnuRemark3;
        /// <summary>
        /// Product grid that refoPageNav fills page by page from the query srchProduct builds. It
        /// is read-only with single full-row selection, but its 可出库存 cells are changed in memory as
        /// lines are staged or removed.
        /// </summary>
        private DataGridView dgdP;
        /// <summary>
        /// Image column reused as the delete button of dgdOSD. InitdgdOSD clears the grid's columns
        /// before adding it again, and dgdOSD_CellClick recognises a click on it by the column name
        /// del.
        /// </summary>
        private DataGridViewImageColumn del;
        /// <summary>
        /// Detail grid bound to dtOSD; it shows the lines staged for the current order, and
        /// outstore reads the lines to write from its rows.
        /// </summary>
        private DataGridView dgdOSD;
        /// <summary>
        /// Pager that runs the product query using the ConString, Table, Where, Order and PageSize
        /// set in srchProduct; the constructor wires its buttons to this form's handlers.
        /// </summary>
        private RefoPageNav refoPageNav;
        /// <summary>
        /// Customer picker. Its SelectedValue is the customer id used for the balance lookup, for
        /// the check in btnBuild_Click and for every customer column written in outstore.
        /// </summary>
        private RichCombox.RichCombox rcbCustomer;
        /// <summary>
        /// Editable order total. btnAdd_Click and dgdOSD_CellClick keep it in step with the
        /// computed total, and btnBuild_Click refuses it when it is larger than lblSumprice.
        /// </summary>
        private TextBox sumprice;
        /// <summary>
        /// Extra filter on 产品规格; each text change runs the product search again.
        /// </summary>
        private TextBox productstandard;
        private Label label31;
        /// <summary>
        /// Hidden copy of the computed total; btnBuild_Click uses it as the upper bound for a
        /// hand-edited sumprice.
        /// </summary>
        private Label lblSumprice;
        /// <summary>
        /// Backing table of dgdOSD, with string columns only. Its row order matches the grid rows
        /// because InitdgdOSD turns sorting off, and dgdOSD_CellClick relies on that when it
        /// removes a row by grid row index.
        /// </summary>
        private DataTable dtOSD = null;//出库明细
        /// <summary>
        /// Page number that the paging handlers keep alongside refoPageNav. It starts at 1 and is
        /// set from lblAllPages, txtGoPage or by stepping one page.
        /// </summary>
        private int iCurPage = 1;
        /// <summary>
        /// Rendered report pages, one MemoryStream per page in render order. CreateStream fills the
        /// list and PrintPage reads it.
        /// </summary>
        private List<Stream> m_streams;
        /// <summary>
        /// Index into m_streams of the next page to print; Print resets it to 0 and PrintPage
        /// advances it after each page.
        /// </summary>
        private int m_currentPageIndex;

        #region Default

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormOSB_info));
            this.cMnuRemark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuRemark1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuRemark2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuRemark3 = new System.Windows.Forms.ToolStripMenuItem();
            this.dgdP = new System.Windows.Forms.DataGridView();
            this.del = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgdOSD = new System.Windows.Forms.DataGridView();
            this.refoPageNav = new telteZo.RefoCtrls.RefoPageNav();
            this.sumprice = new System.Windows.Forms.TextBox();
            this.productstandard = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.lblSumprice = new System.Windows.Forms.Label();
            this.rcbCustomer = new RichCombox.RichCombox();
            this.pnlFixedSingle.SuspendLayout();
            this.pnlISDD.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel13.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlProductD.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlProShow.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel23.SuspendLayout();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.cMnuRemark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdOSD)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Size = new System.Drawing.Size(829, 692);
            // 
            // pnlISDD
            // 
            this.pnlISDD.Location = new System.Drawing.Point(0, 339);
            this.pnlISDD.Size = new System.Drawing.Size(819, 346);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.rcbCustomer);
            this.panel16.Controls.Add(this.sumprice);
            this.panel16.Size = new System.Drawing.Size(269, 346);
            this.panel16.Controls.SetChildIndex(this.label17, 0);
            this.panel16.Controls.SetChildIndex(this.label262, 0);
            this.panel16.Controls.SetChildIndex(this.customer, 0);
            this.panel16.Controls.SetChildIndex(this.panel19, 0);
            this.panel16.Controls.SetChildIndex(this.sumprice, 0);
            this.panel16.Controls.SetChildIndex(this.btnBuild, 0);
            this.panel16.Controls.SetChildIndex(this.btnPrint, 0);
            this.panel16.Controls.SetChildIndex(this.label14, 0);
            this.panel16.Controls.SetChildIndex(this.sumprice_1, 0);
            this.panel16.Controls.SetChildIndex(this.remark, 0);
            this.panel16.Controls.SetChildIndex(this.inputemp, 0);
            this.panel16.Controls.SetChildIndex(this.cboStores, 0);
            this.panel16.Controls.SetChildIndex(this.label127, 0);
            this.panel16.Controls.SetChildIndex(this.label28, 0);
            this.panel16.Controls.SetChildIndex(this.label24, 0);
            this.panel16.Controls.SetChildIndex(this.moneytype, 0);
            this.panel16.Controls.SetChildIndex(this.amountpaid, 0);
            this.panel16.Controls.SetChildIndex(this.label27, 0);
            this.panel16.Controls.SetChildIndex(this.balance, 0);
            this.panel16.Controls.SetChildIndex(this.rcbCustomer, 0);
            this.panel16.Controls.SetChildIndex(this.label10, 0);
            this.panel16.Controls.SetChildIndex(this.lblStorecode, 0);
            this.panel16.Controls.SetChildIndex(this.label12, 0);
            this.panel16.Controls.SetChildIndex(this.lblAllNum, 0);
            this.panel16.Controls.SetChildIndex(this.label13, 0);
            this.panel16.Controls.SetChildIndex(this.panel17, 0);
            this.panel16.Controls.SetChildIndex(this.panel18, 0);
            this.panel16.Controls.SetChildIndex(this.label15, 0);
            this.panel16.Controls.SetChildIndex(this.label16, 0);
            this.panel16.Controls.SetChildIndex(this.Storestate, 0);
            this.panel16.Controls.SetChildIndex(this.label11, 0);
            this.panel16.Controls.SetChildIndex(this.label23, 0);
            this.panel16.Controls.SetChildIndex(this.txtStoreName, 0);
            this.panel16.Controls.SetChildIndex(this.label29, 0);
            this.panel16.Controls.SetChildIndex(this.storeid, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Visible = false;
            // 
            // btnBuild
            // 
            this.btnBuild.TabIndex = 16;
            this.btnBuild.Text = "出 库[&C]";
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // remark
            // 
            this.remark.ContextMenuStrip = this.cMnuRemark;
            this.remark.TabIndex = 15;
            // 
            // Storestate
            // 
            this.Storestate.TabIndex = 11;
            // 
            // customer
            // 
            this.customer.Location = new System.Drawing.Point(175, 143);
            this.customer.Size = new System.Drawing.Size(66, 20);
            this.customer.Visible = false;
            this.customer.SelectedIndexChanged += new System.EventHandler(this.customer_SelectedIndexChanged);
            // 
            // sumprice_1
            // 
            this.sumprice_1.Location = new System.Drawing.Point(226, 7);
            this.sumprice_1.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgdOSD);
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 334);
            this.panel10.Size = new System.Drawing.Size(819, 5);
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(0, 301);
            this.panel8.Size = new System.Drawing.Size(819, 33);
            // 
            // panel11
            // 
            this.panel11.Size = new System.Drawing.Size(814, 33);

            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(468, 4);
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
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(0, 296);
            this.panel7.Size = new System.Drawing.Size(819, 5);
            // 
            // pnlProductD
            // 
            this.pnlProductD.Size = new System.Drawing.Size(819, 239);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(598, 0);
            this.panel6.Size = new System.Drawing.Size(211, 239);
            // 
            // groupBox1
            // 
            this.groupBox1.Size = new System.Drawing.Size(208, 239);
            // 
            // pnlProShow
            // 
            this.pnlProShow.Size = new System.Drawing.Size(202, 219);
            // 
            // panel22
            // 
            this.panel22.Size = new System.Drawing.Size(202, 27);
            // 
            // panel20
            // 
            this.panel20.Size = new System.Drawing.Size(202, 27);
            // 
            // panel15
            // 
            this.panel15.Size = new System.Drawing.Size(202, 27);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(593, 0);
            this.panel5.Size = new System.Drawing.Size(5, 239);
            // 
            // panel4
            // 
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Size = new System.Drawing.Size(588, 239);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.refoPageNav);
            this.groupBox2.Controls.Add(this.dgdP);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Size = new System.Drawing.Size(582, 239);
            this.groupBox2.Controls.SetChildIndex(this.dgdP, 0);
            this.groupBox2.Controls.SetChildIndex(this.refoPageNav, 0);
            this.groupBox2.Controls.SetChildIndex(this.pnlIsload, 0);
            // 
            // pnlIsload
            // 
            this.pnlIsload.Location = new System.Drawing.Point(294, 190);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(5, 239);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.productstandard);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Size = new System.Drawing.Size(819, 28);
            this.panel2.Controls.SetChildIndex(this.label6, 0);
            this.panel2.Controls.SetChildIndex(this.label4, 0);
            this.panel2.Controls.SetChildIndex(this.probarcodeena, 0);
            this.panel2.Controls.SetChildIndex(this.probarcode39, 0);
            this.panel2.Controls.SetChildIndex(this.btnSearch, 0);
            this.panel2.Controls.SetChildIndex(this.label31, 0);
            this.panel2.Controls.SetChildIndex(this.productstandard, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(715, 2);
            this.btnSearch.TextChanged += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // probarcode39
            // 
            this.probarcode39.Location = new System.Drawing.Point(384, 4);
            this.probarcode39.Size = new System.Drawing.Size(137, 21);
            this.probarcode39.TextChanged += new System.EventHandler(this.probarcode39_TextChanged);
            // 
            // probarcodeena
            // 
            this.probarcodeena.Size = new System.Drawing.Size(137, 21);
            this.probarcodeena.TextChanged += new System.EventHandler(this.probarcodeena_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(286, 8);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(819, 29);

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
            this.pnlR10.Location = new System.Drawing.Point(819, 0);
            this.pnlR10.Size = new System.Drawing.Size(10, 692);
            // 
            // amountpaid
            // 
            this.amountpaid.MaxLength = 8;
            this.amountpaid.TabIndex = 13;
            // 
            // label262
            // 
            this.label262.Text = "实付金额:";
            // 
            // moneytype
            // 
            this.moneytype.TabIndex = 14;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(245, 119);
            // 
            // panel24
            // 
            this.panel24.Size = new System.Drawing.Size(202, 27);
            // 
            // panel21
            // 
            this.panel21.Size = new System.Drawing.Size(202, 27);
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.lblSumprice);
            this.panel23.Size = new System.Drawing.Size(202, 67);
            this.panel23.Controls.SetChildIndex(this.lblSumprice, 0);
            this.panel23.Controls.SetChildIndex(this.label22, 0);
            this.panel23.Controls.SetChildIndex(this.txtDescription, 0);
            // 
            // txtDescription
            // 
            this.txtDescription.Size = new System.Drawing.Size(123, 48);
            // 
            // cboStore
            // 
            this.cboStore.SelectedIndexChanged += new System.EventHandler(this.cboStore_SelectedIndexChanged);
            // 
            // balance
            // 
            this.balance.ForeColor = System.Drawing.Color.DodgerBlue;
            // 
            // pUp
            // 
            this.pUp.Font = new System.Drawing.Font("宋体", 9F);
            this.pUp.Size = new System.Drawing.Size(819, 692);
            // 
            // cMnuRemark
            // 
            this.cMnuRemark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuRemark1,
            this.cmnuRemark2,
            this.cmnuRemark3});
            this.cMnuRemark.Name = "cMnuRemark";
            this.cMnuRemark.Size = new System.Drawing.Size(131, 70);
            // 
            // cmnuRemark1
            // 
            this.cmnuRemark1.Name = "cmnuRemark1";
            this.cmnuRemark1.Size = new System.Drawing.Size(130, 22);
            this.cmnuRemark1.Text = "货未发";
            this.cmnuRemark1.Click += new System.EventHandler(this.cmnuRemark1_Click);

            // 
            // cmnuRemark2
            // 
            this.cmnuRemark2.Name = "cmnuRemark2";
            this.cmnuRemark2.Size = new System.Drawing.Size(130, 22);
            this.cmnuRemark2.Text = "货款未付";
            this.cmnuRemark2.Click += new System.EventHandler(this.cmnuRemark2_Click);
            // 
            // cmnuRemark3
            // 
            this.cmnuRemark3.Name = "cmnuRemark3";
            this.cmnuRemark3.Size = new System.Drawing.Size(130, 22);
            this.cmnuRemark3.Text = "货款未结清";
            this.cmnuRemark3.Click += new System.EventHandler(this.cmnuRemark3_Click);
            // 
            // dgdP
            // 
            this.dgdP.BackgroundColor = System.Drawing.Color.White;
            this.dgdP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdP.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgdP.Location = new System.Drawing.Point(3, 17);
            this.dgdP.Name = "dgdP";
            this.dgdP.RowHeadersVisible = false;
            this.dgdP.RowTemplate.Height = 23;
            this.dgdP.Size = new System.Drawing.Size(576, 201);
            this.dgdP.TabIndex = 10;
            this.dgdP.TabStop = false;
            this.dgdP.SelectionChanged += new System.EventHandler(this.dgdP_SelectionChanged);
            // 
            // del
            // 
            this.del.HeaderText = "";
            this.del.Image = global::OSB_info.Properties.Resources.cas;
            this.del.Name = "del";
            this.del.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgdOSD
            // 
            this.dgdOSD.BackgroundColor = System.Drawing.Color.White;
            this.dgdOSD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdOSD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdOSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdOSD.Location = new System.Drawing.Point(3, 17);
            this.dgdOSD.Name = "dgdOSD";
            this.dgdOSD.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.dgdOSD.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdOSD.RowTemplate.Height = 23;
            this.dgdOSD.Size = new System.Drawing.Size(524, 323);
            this.dgdOSD.TabIndex = 8;
            this.dgdOSD.TabStop = false;
            // 
            // refoPageNav
            // 
            this.refoPageNav.BackColor = System.Drawing.Color.White;
            this.refoPageNav.BackGround = null;
            this.refoPageNav.BgColor = System.Drawing.Color.White;
            this.refoPageNav.ConString = null;
            this.refoPageNav.Ctr = null;
            this.refoPageNav.CtrType = telteZo.RefoCtrls.RefoPageNav.CtrTypLib.DataGridView;
            this.refoPageNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.refoPageNav.iColXuHao = -1;
            this.refoPageNav.Location = new System.Drawing.Point(3, 218);
            this.refoPageNav.Name = "refoPageNav";
            this.refoPageNav.Order = null;
            this.refoPageNav.PageSize = 0;
            this.refoPageNav.Size = new System.Drawing.Size(576, 19);
            this.refoPageNav.SplitColor = System.Drawing.Color.White;
            this.refoPageNav.TabIndex = 11;
            this.refoPageNav.Table = null;
            this.refoPageNav.TextColor = System.Drawing.SystemColors.ControlText;
            this.refoPageNav.Where = null;
            // 
            // sumprice
            // 
            this.sumprice.BackColor = System.Drawing.Color.Purple;
            this.sumprice.ForeColor = System.Drawing.Color.White;
            this.sumprice.Location = new System.Drawing.Point(161, 29);
            this.sumprice.Name = "sumprice";
            this.sumprice.Size = new System.Drawing.Size(64, 21);
            this.sumprice.TabIndex = 10;
            this.sumprice.Text = "0";
            this.sumprice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // productstandard
            // 
            this.productstandard.Location = new System.Drawing.Point(599, 4);
            this.productstandard.Name = "productstandard";
            this.productstandard.Size = new System.Drawing.Size(100, 21);
            this.productstandard.TabIndex = 5;
            this.productstandard.TextChanged += new System.EventHandler(this.productstandard_TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(537, 8);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(59, 12);
            this.label31.TabIndex = 9;
            this.label31.Text = "产品规格:";
            // 
            // lblSumprice
            // 
            this.lblSumprice.AutoSize = true;
            this.lblSumprice.Location = new System.Drawing.Point(15, 30);
            this.lblSumprice.Name = "lblSumprice";
            this.lblSumprice.Size = new System.Drawing.Size(11, 12);
            this.lblSumprice.TabIndex = 8;
            this.lblSumprice.Text = "0";
            this.lblSumprice.Visible = false;
            // 
            // rcbCustomer
            // 
            this.rcbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.rcbCustomer.DataSource = null;
            this.rcbCustomer.dataTable = null;
            this.rcbCustomer.Location = new System.Drawing.Point(62, 113);
            this.rcbCustomer.Name = "rcbCustomer";
            this.rcbCustomer.SetTextShowCol = 3;
            this.rcbCustomer.Size = new System.Drawing.Size(179, 22);
            this.rcbCustomer.TabIndex = 12;
            this.rcbCustomer.VisibleCols = ((System.Collections.ArrayList)(resources.GetObject("rcbCustomer.VisibleCols")));
            this.rcbCustomer.TxtChanged += new System.EventHandler(this.rcbCustomer_TxtChanged);
            // 
            // Pridavex_FormOSB_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 755);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormOSB_info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品出库";
            this.Load += new System.EventHandler(this.Refo_FormOSB_info_Load);
            this.pnlFixedSingle.ResumeLayout(false);
            this.pnlISDD.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlProductD.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlProShow.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.cMnuRemark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdOSD)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds the designer layout, then sets the title text, bold title font and title image,
        /// and attaches the five pager buttons to this form's handlers.
        /// </summary>
        public Pridavex_FormOSB_info()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Title.Text = "产品出库";
            this.pTitleImg.Image = global::OSB_info.Properties.Resources.isbadd_1;
            // Bold variant of the form's own font, so the title keeps the form's font family and
            // size.
            this.Title.Font = new Font(this.Font, FontStyle.Bold);


            // Lets the fixed panel scroll once its content grows past the visible area.
            this.pnlFixedSingle.AutoScroll = true;

            //---ucPageNav-------
            refoPageNav.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            refoPageNav.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            refoPageNav.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            refoPageNav.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            refoPageNav.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // The page-info panel and the Go button are hidden. btnGo_Click stays attached, but no
            // visible button raises it.
            refoPageNav.p_PageInfo.Visible = false;
            refoPageNav.btnGo.Visible = false;
        }

        /// <summary>
        /// The call order matters. BindcboSource fills cboStore before srchProduct, which returns
        /// at once while cboStore.SelectedValue is null. InitdgdOSD then creates dtOSD and the del
        /// column. Only after that are the detail grid's dirty-state and click events attached.
        /// </summary>
        private void Refo_FormOSB_info_Load(object sender, EventArgs e)
        {
            BindcboSource();
            srchProduct();

            InitdgdOSD();
            this.dgdOSD.CurrentCellDirtyStateChanged += new EventHandler(this.dgdOSD_CurrentCellDirtyStateChanged);
            this.dgdOSD.CellClick += new DataGridViewCellEventHandler(this.dgdOSD_CellClick);
        }

        #region  ucRefoPageNav
        /// <summary>
        /// First-page handler; sets iCurPage to 1. When isChang is false and lblCurPage already
        /// reads 1, it calls KeepDown, which also deducts staged quantities. Otherwise it only
        /// re-marks low-stock rows and shows the first row's product.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                iCurPage = 1;
                // The condition is true only when isChang is false and the pager label shows page
                // 1.
                if (!(refoPageNav.isChang || (refoPageNav.lblCurPage.Text != "1")))
                {
                    KeepDown();
                    return;
                }

                // Low-stock marking, repeated in every pager handler, srchProduct and KeepDown. A
                // row whose 仓库库存 is at or below 库存下限 gets a light-yellow background and, on every
                // cell, a tooltip naming the limit. Example: stock 3 with limit 5 marks the row.
                // An empty limit counts as 0, so then only stock 0 or below is marked.
                if (dgdP.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                    {
                        int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                        // An empty 库存下限 is parsed as 0; a non-numeric value throws and ends in the
                        // catch with a message box.
                        int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                        if (iCurRow <= iHalfRow)
                        {
                            dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                            for (int i = 0; i < dgdP.Columns.Count; i++)
                            {
                                dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                            }
                        }
                    }

                    //显示第一行数据-----
                    srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    //---------------------
                }
                else
                {
                    // No rows on this page: the product name is cleared, and btnAdd_Click treats
                    // an empty name as no product selected.
                    pName.Text = "";
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnFirst_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Go handler. On page 1, on the last page, or when isChang is false, it only re-marks rows
        /// and shows the first product. Otherwise it reads the target page from txtGoPage into
        /// iCurPage and calls KeepDown.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // lblAllPages must hold an integer. Example: with 4 pages, iCurPage 2 and isChang
                // true, the else branch runs.
                if (iCurPage == 1 || iCurPage == int.Parse(refoPageNav.lblAllPages.Text) || !refoPageNav.isChang)
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                        {
                            int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                            int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                            if (iCurRow <= iHalfRow)
                            {
                                dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                                for (int i = 0; i < dgdP.Columns.Count; i++)
                                {
                                    dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                                }
                            }
                        }

                        //显示第一行数据-----
                        srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                        //---------------------
                    }
                    else
                    {
                        pName.Text = "";
                    }
                }
                else
                {
                    // A non-numeric txtGoPage throws here; the catch reports it and iCurPage keeps
                    // its old value.
                    iCurPage = int.Parse(refoPageNav.txtGoPage.Text);
                    KeepDown();
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnGo_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Last-page handler; sets iCurPage to the total page count. Like btnFirst_Click, it calls
        /// KeepDown only when isChang is false and the current-page label already equals the total.
        /// Otherwise it only re-marks rows and shows the first product.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: lblAllPages reading 4 sets iCurPage to 4 before the check runs.
                iCurPage = int.Parse(refoPageNav.lblAllPages.Text);
                if (!(refoPageNav.isChang || (refoPageNav.lblCurPage.Text != refoPageNav.lblAllPages.Text)))
                {
                    KeepDown();
                    return;
                }

                if (dgdP.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                    {
                        int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                        int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                        if (iCurRow <= iHalfRow)
                        {
                            dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                            for (int i = 0; i < dgdP.Columns.Count; i++)
                            {
                                dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                            }
                        }
                    }

                    //显示第一行数据-----
                    srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    //---------------------
                }
                else
                {
                    pName.Text = "";
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnLast_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Next-page handler. Below the last page it increments iCurPage and calls KeepDown. On the
        /// last page it leaves iCurPage alone and only re-marks rows and shows the first product.
        /// Example: with 3 pages, iCurPage 2 becomes 3, and at 3 it stays 3.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (iCurPage != int.Parse(refoPageNav.lblAllPages.Text))
                {
                    iCurPage += 1;
                    KeepDown();
                }
                else
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                        {
                            int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                            int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                            if (iCurRow <= iHalfRow)
                            {
                                dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                                for (int i = 0; i < dgdP.Columns.Count; i++)
                                {
                                    dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                                }
                            }
                        }

                        //显示第一行数据-----
                        srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                        //---------------------
                    }
                    else
                    {
                        pName.Text = "";
                    }
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnNext_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Previous-page handler, the mirror of btnNext_Click. Above page 1 it decrements iCurPage
        /// and calls KeepDown. On page 1 it only re-marks rows and shows the first product.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (iCurPage != 1)
                {
                    iCurPage -= 1;
                    KeepDown();
                }
                else
                {
                    if (dgdP.Rows.Count > 0)
                    {
                        for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                        {
                            int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                            int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                            if (iCurRow <= iHalfRow)
                            {
                                dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                                for (int i = 0; i < dgdP.Columns.Count; i++)
                                {
                                    dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                                }
                            }
                        }

                        //显示第一行数据-----
                        srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                        //---------------------
                    }
                    else
                    {
                        pName.Text = "";
                    }
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnUp_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 总页控制
        /// <summary>
        /// 总共页控制
        /// </summary>
        private void KeepDown()
        {
            // Refreshes the current page for the pending order. It marks low-stock rows, shows the
            // first row's product, then subtracts every staged 数量 in dgdOSD from 可出库存 on the page
            // row with the same 编码. Example: 可出库存 10 with a staged line of 3 becomes 7. The 调拨
            // part of a line is not subtracted.
            try
            {
                if (dgdP.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                    {
                        int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                        int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                        if (iCurRow <= iHalfRow)
                        {
                            dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                            for (int i = 0; i < dgdP.Columns.Count; i++)
                            {
                                dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                            }
                        }
                    }

                    //显示第一行数据-----
                    srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    //---------------------
                }
                else
                {
                    pName.Text = "";
                }

                // Runs only when lines are staged. It compares every page row with every staged
                // line, and each matching pair subtracts once per call.
                if (dgdOSD.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgdOSD.Rows.Count; j++)
                        {
                            // When the detail grid has no 数量 column, the whole method returns
                            // without touching the remaining rows.
                            if (dgdOSD.Rows[0] != null && dgdOSD.Columns["数量"] != null)
                            {
                                string inNum = dgdOSD.Rows[j].Cells["数量"].Value.ToString();

                                string code = dgdOSD.Rows[j].Cells["编码"].Value.ToString();
                                if (dgdP.Rows[i].Cells["编码"].Value.ToString() == code)
                                {
                                    // The new value is stored as a string because every later read
                                    // parses the cell text with int.Parse.
                                    int availableStock = int.Parse(dgdP.Rows[i].Cells["可出库存"].Value.ToString()) - int.Parse(inNum);
                                    dgdP.Rows[i].Cells["可出库存"].Value = availableStock.ToString();
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnUp_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 产品类型
        /// <summary>
        /// Type filter handler. It is skipped while the form can't take focus, so binding the combo
        /// during load doesn't start a search.
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.CanFocus) return;
            srchProductChange();
        }

        /// <summary>
        /// The text filters search again on every keystroke; each run rebuilds the grid through
        /// srchProductChange.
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

        /// <summary>
        /// The barcode boxes follow the same path; getWhere matches their text with LIKE on the
        /// barcode columns.
        /// </summary>
        private void probarcodeena_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        private void probarcode39_TextChanged(object sender, EventArgs e)
        {
            srchProductChange();
        }

        /// <summary>
        /// Warehouse change, guarded like the type filter. srchProduct compares the new store with
        /// storeid and resets a pending order when they differ.
        /// </summary>
        private void cboStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.CanFocus) return;
            srchProductChange();
        }

        /// <summary>
        /// Attached to both Click and TextChanged of the search button. It calls srchProduct
        /// directly and so skips the type check in srchProductChange.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            srchProduct();
        }

        /// <summary>
        /// Commits a cell edit as soon as the cell turns dirty, so the cell value is current
        /// without the user leaving the cell.
        /// </summary>
        private void dgdOSD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgdOSD.IsCurrentCellDirty)
            {
                this.dgdOSD.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// Removes a staged line when its del cell is clicked. It returns the line's 数量 to 可出库存 of
        /// the matching product row, lowers lblAllNum and the totals by 数量 plus 调拨, removes the
        /// dtOSD row and renumbers 序号. Example: a line with 数量 4 and 调拨 1 at 售价 2.5 lowers the
        /// count by 5 and the total by 12.5.
        /// </summary>
        private void dgdOSD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row, which holds no line.
                if (dgdOSD.Columns[e.ColumnIndex].Name.Equals("del") && e.RowIndex != -1)
                {
                    string num = dgdOSD.Rows[e.RowIndex].Cells["数量"].Value.ToString();

                    string code = dgdOSD.Rows[e.RowIndex].Cells["编码"].Value.ToString();

                    string price = dgdOSD.Rows[e.RowIndex].Cells["售价"].Value.ToString();
                    string diao = dgdOSD.Rows[e.RowIndex].Cells["调拨"].Value.ToString() == "" ? "0" : dgdOSD.Rows[e.RowIndex].Cells["调拨"].Value.ToString(); //调拨数量也计入总数量、总金额（与添加时相同）


                    //返回数量----
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        // Only the rows of the current page are searched. If the product is on
                        // another page, no row gets the quantity back. The first match ends the
                        // loop.
                        if (dgdP.Rows[i].Cells["编码"].Value.ToString().Equals(code))
                        {
                            // Only 数量 is handed back, because btnAdd_Click deducted only 数量 from
                            // 可出库存.
                            int availableStock = int.Parse(dgdP.Rows[i].Cells["可出库存"].Value.ToString()) + int.Parse(num);
                            dgdP.Rows[i].Cells["可出库存"].Value = availableStock.ToString();
                            break;
                        }
                    }
                    //----


                    //----------------计算总数量-----------------

                    if (int.Parse(lblAllNum.Text) > 0)
                    {
                        // Count and total are lowered only while positive, so a zero count or
                        // total stays as it is. The total drops by this line's 售价 times 数量 plus
                        // 调拨.
                        lblAllNum.Text = string.Format("{0}", int.Parse(lblAllNum.Text) - int.Parse(num) - int.Parse(diao));
                    }
                    if (decimal.Parse(sumprice.Text) > 0)
                    {
                        sumprice.Text = string.Format("{0}", decimal.Parse(sumprice.Text) - (int.Parse(num) + int.Parse(diao)) * decimal.Parse(price));

                        // The hidden bound follows the edited total, so a hand-edited sumprice
                        // becomes the new upper bound for btnBuild_Click.
                        lblSumprice.Text = sumprice.Text;
                    }


                    //----------------删除明细-----------------
                    if (dtOSD != null)
                    {
                        // The grid row index is used as the table row index. This holds because
                        // InitdgdOSD makes every column NotSortable.
                        dtOSD.Rows.RemoveAt(e.RowIndex);

                        // Binding the same table again makes the grid redraw without the removed
                        // row.
                        dgdOSD.DataSource = dtOSD;

                        if (dgdOSD.Rows.Count > 0)
                        {
                            for (int j = 0; j < dgdOSD.Rows.Count; j++)
                            {
                                int xh = j + 1;
                                // 序号 is renumbered from 1 so it stays consecutive; outstore writes
                                // it into pcode.
                                dgdOSD.Rows[j].Cells["序号"].Value = xh.ToString();
                            }
                        }
                    }
                    //-----------------------------------------
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "dgdOSD_CellClick() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 事件函数库
        //仓库选择改变，改变查询语句
        private void srchProductChange()
        {
            try
            {
                // When the type combo's SelectedValue is a ValueObject and the chosen item has
                // Value 0, the grid is emptied and no query runs. In every other case the full
                // search runs.
                if (producttype.SelectedValue.GetType().Name.Equals("ValueObject"))
                {
                    ValueObject svobj = producttype.SelectedItem as ValueObject;
                    if (svobj.Value.ToString().Equals("0"))
                    {
                        dgdP.DataSource = null;
                        return;
                    }
                }

                srchProduct();
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "srchProductChange() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        private void srchProduct()
        {
            try
            {
                // With no warehouse selected, the method returns without touching the grid or the
                // staged order.
                if (cboStore.SelectedValue == null)
                {
                    return;
                }

                // storeid holds the warehouse of the previous search. When another warehouse is
                // picked, the staged order belongs to the old one, so the number, details, state,
                // count, totals and remark are reset first. When storeid is empty, nothing is
                // reset.
                if (storeid.Text.Trim().Length > 0 && !cboStore.SelectedValue.ToString().Equals(storeid.Text))
                {
                    lblStorecode.Text = "CK";//出库单号
                    InitdgdOSD();
                    Storestate.SelectedValue = "2";
                    lblAllNum.Text = "0";
                    sumprice.Text = "0";
                    lblSumprice.Text = "0";
                    remark.Text = "";
                }
                this.txtStoreName.Text = cboStore.Text.ToString();
                storeid.Text = cboStore.SelectedValue.ToString();
                // Columns are cleared so the pager can rebuild them from the new query's result.
                dgdP.Columns.Clear();
                dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdP.AllowUserToAddRows = false;
                dgdP.ReadOnly = true;
                dgdP.AllowUserToResizeColumns = true;
                dgdP.AllowUserToResizeRows = false;
                dgdP.MultiSelect = false;

                // Derived-table query handed to the pager as its Table. The inner level computes
                // 仓库库存 as this warehouse's total in-quantity minus its total out-quantity, with
                // missing totals as 0. The outer level computes 可出库存 as 仓库库存 minus the pre-booked
                // out-quantity. Example: in 50, out 20 and pre-booked 5 give 仓库库存 30 and 可出库存 25.
                StringBuilder sb = new StringBuilder();
                //数量+调拨
                sb.Append(" (select [id],库存上限,库存下限,isaction,产品类型id,内部条形码,国际条形码,产品拼音码,");
                sb.Append("仓库id,序号='',编码, 产品名称,产品规格,产品类型,价格,仓库库存");
                sb.Append(" ,可出库存=(tmpT.仓库库存 - isnull((select outnum as outnum from  vw_Store_beforehand_Outnum_groupbystore ");
                sb.Append(" where vw_Store_beforehand_Outnum_groupbystore.productnum=tmpT.编码 ");
                // storeid is parsed as an integer before being spliced in, so non-numeric text
                // throws here and the catch reports it.
                sb.Append(" and vw_Store_beforehand_Outnum_groupbystore.storeid=" + int.Parse(this.storeid.Text) + "),0)) ");
                sb.Append(" ,总库存  from  ");
                sb.Append(" (select [id],库存上限,库存下限,isaction,产品类型id,内部条形码,国际条形码,产品拼音码, ");
                sb.Append(" 仓库id,序号='',产品内部编码 as 编码, 产品名称,产品规格, 价格, ");
                sb.Append(" 仓库库存=(isnull((select isnull(innum,0) as innum  ");
                sb.Append(" from  vw_Store_Innum_groupbystore   ");
                sb.Append(" where vw_Store_Innum_groupbystore.productnum= vw_Store_Product_new_out_All_query.产品内部编码 ");
                sb.Append(" and vw_Store_Innum_groupbystore.storeid=" + int.Parse(this.storeid.Text) + ") ,0) -  ");
                sb.Append(" isnull((select outnum as outnum from  vw_Store_Outnum_groupbystore  ");
                sb.Append(" where vw_Store_Outnum_groupbystore.productnum=vw_Store_Product_new_out_All_query.产品内部编码 ");
                sb.Append(" and vw_Store_Outnum_groupbystore.storeid=" + int.Parse(this.storeid.Text) + ") ,0)), ");
                sb.Append(" 当前库存 as 总库存, 产品类型 ");
                sb.Append("  from vw_Store_Product_new_out_All_query) AS tmpT) AS tmpV ");


                refoPageNav.ConString = GeneralMethod.conn;
                // Seven products per page, ordered by warehouse stock from largest to smallest.
                refoPageNav.PageSize = 7;
                refoPageNav.Order = " 仓库库存 desc";
                refoPageNav.Table = sb.ToString();
                // 序号 is the tenth name in the select list, index 9, right after the nine columns
                // hidden below.
                refoPageNav.iColXuHao = 9;
                // getWhere always starts with the isaction filter, so the 1=1 fallback applies
                // only when getWhere failed and returned an empty string.
                refoPageNav.Where = (getWhere().Trim().Length <= 0 ? " 1=1 " : getWhere());
                refoPageNav.Ctr = this.dgdP;
                refoPageNav.CtrType = RefoPageNav.CtrTypLib.DataGridView;
                // Runs the query and fills dgdP; the column setup below indexes the columns that
                // exist after this call.
                refoPageNav.initControl();
                // Columns 0 to 8 match the first nine names of the select list: id, the two stock
                // limits, isaction, 产品类型id, both barcodes, 产品拼音码 and 仓库id. They are hidden, but
                // code can still read their cells, such as 库存下限 and id.
                dgdP.Columns[0].Visible = false;
                dgdP.Columns[1].Visible = false;
                dgdP.Columns[2].Visible = false;
                dgdP.Columns[3].Visible = false;
                dgdP.Columns[4].Visible = false;
                dgdP.Columns[5].Visible = false;
                dgdP.Columns[6].Visible = false;
                dgdP.Columns[7].Visible = false;
                dgdP.Columns[8].Visible = false;

                // When the App.ini value isOutM equals No, the price column is hidden; any other
                // value leaves it shown.
                if (telteZo.Common.IniReadValue("System", "isOutM", Application.StartupPath + "\\App.ini").Equals("No"))
                {
                    this.dgdP.Columns["价格"].Visible = false;
                }
                // Sorting is turned off, so the rows stay in the query order, largest stock first.
                foreach (DataGridViewColumn var in dgdP.Columns)
                {
                    var.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dgdP.Columns["序号"].Width = 60;
                dgdP.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["编码"].Width = 70;
                dgdP.Columns["编码"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["价格"].Width = 50;
                dgdP.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdP.Columns["仓库库存"].Width = 60;
                dgdP.Columns["仓库库存"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["仓库库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdP.Columns["可出库存"].Width = 60;
                dgdP.Columns["可出库存"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["可出库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdP.Columns["总库存"].Width = 60;
                dgdP.Columns["总库存"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["总库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdP.Columns["产品规格"].Width = 65;
                dgdP.Columns["产品类型"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                if (dgdP.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dgdP.Rows.Count; iRow++)
                    {
                        int iCurRow = int.Parse(dgdP.Rows[iRow].Cells["仓库库存"].Value.ToString());
                        int iHalfRow = int.Parse(dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() == "" ? "0" : dgdP.Rows[iRow].Cells["库存下限"].Value.ToString());

                        if (iCurRow <= iHalfRow)
                        {
                            dgdP.Rows[iRow].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                            for (int i = 0; i < dgdP.Columns.Count; i++)
                            {
                                dgdP.Rows[iRow].Cells[i].ToolTipText = "库存以达下限,此产品库存下限为[" + dgdP.Rows[iRow].Cells["库存下限"].Value.ToString() + "]";
                            }
                        }
                    }

                    //显示第一行数据-----
                    srchSingleProduct(int.Parse(dgdP.Rows[0].Cells["id"].FormattedValue.ToString()));
                    //---------------------
                }
                else
                {
                    pName.Text = "";
                }

                // Same deduction as in KeepDown: staged 数量 is taken off the freshly loaded 可出库存,
                // so staged lines stay reflected after a new search.
                if (dgdOSD.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgdOSD.Rows.Count; j++)
                        {
                            if (dgdOSD.Rows[0] != null && dgdOSD.Columns["数量"] != null)
                            {
                                string inNum = dgdOSD.Rows[j].Cells["数量"].Value.ToString();

                                string code = dgdOSD.Rows[j].Cells["编码"].Value.ToString();
                                if (dgdP.Rows[i].Cells["编码"].Value.ToString() == code)
                                {
                                    int availableStock = int.Parse(dgdP.Rows[i].Cells["可出库存"].Value.ToString()) - int.Parse(inNum);
                                    dgdP.Rows[i].Cells["可出库存"].Value = availableStock.ToString();
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "srchProduct() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 根据编码查询
        /// </summary>
        private void srchSingleProduct(int id)
        {
            try
            {
                // Loads one product by id through the stored procedure and fills the detail panel.
                // The price goes to both oldPrice and the editable pPrice, rounded to two decimals
                // with decimal.Round's to-even rule; for example 2.345 becomes 2.34.
                Store_Product_Par_Expand __par = new Store_Product_Par_Expand();
                __par.id.Value = id;
                DataSet ds = Store_Product_Par.query("up_Store_ProductSingle_query", __par.up_Store_ProductISBOrOSBSingle_query_Para, GeneralMethod.conn);

                // When no row comes back, the panel keeps the previous product's values.
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    txtProductnum.Text = ds.Tables[0].Rows[0]["产品内部编码"].ToString();
                    txtProductpy.Text = ds.Tables[0].Rows[0]["产品拼音码"].ToString();
                    txtProductstandard.Text = ds.Tables[0].Rows[0]["产品规格"].ToString();
                    txtProducttype.Text = ds.Tables[0].Rows[0]["产品类型"].ToString();
                    txtSubProducttype.Text = ds.Tables[0].Rows[0]["产品子类型"].ToString();
                    txtDescription.Text = ds.Tables[0].Rows[0]["产品描述"].ToString();
                    pName.Text = ds.Tables[0].Rows[0]["产品名称"].ToString();
                    lblUnit.Text = ds.Tables[0].Rows[0]["单位"].ToString();
                    oldPrice.Text = decimal.Round(decimal.Parse(ds.Tables[0].Rows[0]["价格"].ToString()), 2).ToString();
                    pPrice.Text = decimal.Round(decimal.Parse(ds.Tables[0].Rows[0]["价格"].ToString()), 2).ToString();
                    // lblCurNum shows the procedure's 当前库存, not the per-warehouse 仓库库存 of the
                    // grid.
                    lblCurNum.Text = ds.Tables[0].Rows[0]["当前库存"].ToString();
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "srchSingleProduct() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        private string getWhere()
        {
            try
            {
                // Builds the filter body. Each filled text box adds a LIKE on its column, the type
                // adds an equality unless its value is 0, and the warehouse adds 仓库id equal to it
                // or to 0. Example: name abc with warehouse 3 and type 0 gives " isaction = 0  and
                // 产品名称 like N'%abc%'  and (仓库id =3 OR 仓库id=0) ".
                StringBuilder sb = new StringBuilder();
                if (!telteZo.Common.safeFilter(productname.Text).Trim().Equals(""))
                {
                    // Each value passes through safeFilter, then escapeSqlText doubles its single
                    // quotes. The N prefix makes the pattern a Unicode literal, so Chinese text
                    // matches.
                    sb.Append(" and 产品名称 like N'%" + escapeSqlText(telteZo.Common.safeFilter(productname.Text)) + "%' ");
                }
                if (!telteZo.Common.safeFilter(productstandard.Text).Trim().Equals(""))
                {
                    sb.Append(" and 产品规格 like N'%" + escapeSqlText(telteZo.Common.safeFilter(productstandard.Text)) + "%' ");
                }
                if (!telteZo.Common.safeFilter(productpy.Text).Trim().Equals(""))
                {
                    sb.Append(" and 产品拼音码 like N'%" + escapeSqlText(telteZo.Common.safeFilter(productpy.Text)) + "%' ");
                }

                // SelectedValue must not be null here; a null throws, and the catch then returns
                // an empty string.
                if (producttype.SelectedValue.ToString() != "0")
                {
                    sb.Append(" and 产品类型id =" + telteZo.Common.safeFilter(producttype.SelectedValue.ToString()));
                }

                if (!telteZo.Common.safeFilter(probarcodeena.Text).Trim().Equals(""))
                {
                    sb.Append(" and 国际条形码 like N'%" + escapeSqlText(telteZo.Common.safeFilter(probarcodeena.Text)) + "%' ");
                }
                if (!telteZo.Common.safeFilter(probarcode39.Text).Trim().Equals(""))
                {
                    sb.Append(" and 内部条形码 like N'%" + escapeSqlText(telteZo.Common.safeFilter(probarcode39.Text)) + "%' ");
                }
                // A null warehouse or the value 0 adds no warehouse filter.
                if (cboStore.SelectedValue != null && cboStore.SelectedValue.ToString() != "0")
                {
                    sb.Append(" and (仓库id =" + cboStore.SelectedValue.ToString());
                    sb.Append(" OR 仓库id=0) ");
                }

                // Inserted at the front last, so the clause starts with the isaction test and
                // every appended piece can begin with and.
                sb.Insert(0, " isaction = 0 ");
                return sb.ToString();
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "getWhere() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The empty string makes srchProduct fall back to 1=1.
                return "";
            }
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string escapeSqlText(string value)
        {
            // Doubles each single quote so the value stays inside a T-SQL string literal; for
            // example it's becomes it''s. A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        #region 绑定下拉列表框
        private void BindcboSource()
        {
            try
            {
                // Fills the combos in order: product type with 任意 mapped to 0, order state with an
                // empty entry, and currency with a prompt mapped to 0. It then binds warehouses
                // and the customer picker, and sets the clerk name from telteZo.Common.EmpName.
                GeneralMethod clss = new GeneralMethod();
                //-------------
                clss.BindComboBox("任意", "0", "产品类型", producttype);
                clss.BindComboBox("", "", "出库单状态", Storestate);
                clss.BindComboBox("请选择...", "0", "货币类型", moneytype);
                //----------

                //绑定仓库下拉列表框----------------------------
                initStores();
                //----------------------------------------------

                //绑定客户下拉列表框-----------------------------
                rcbCustomer.dataTable = dtCustomer();
                rcbCustomer.RowFilter = "搜索条件";
                rcbCustomer.VisibleCols.Add("id");
                rcbCustomer.VisibleCols.Add("客户类型id");
                rcbCustomer.VisibleCols.Add("搜索条件");
                //-----------------------------------------------
                //初始化制单人---------------
                inputemp.Text = telteZo.Common.EmpName;
                //---------------------------
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "BindcboSource() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads customers of type 2 for the picker. It returns null when the query yields no
        /// DataSet or throws, which leaves the picker without data.
        /// </summary>
        private DataTable dtCustomer()
        {
            try
            {
                Store_Customer_Par_Expand __par = new Store_Customer_Par_Expand();
                __par.customertype.Value = 2;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerAll_RICH_query", __par.up_Store_CustomerAll_RICH_query_Para, GeneralMethod.conn);
                if (ds == null)
                {
                    return null;
                }
                return ds.Tables[0];
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Binds warehouses by id, showing 仓库名称, as a drop-down list. Assigning DataSource can
        /// raise SelectedIndexChanged, which cboStore_SelectedIndexChanged ignores while the form
        /// can't take focus.
        /// </summary>
        private void initStores()
        {
            try
            {
                DataSet ds = telteZo.Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);

                cboStore.DisplayMember = "仓库名称";
                cboStore.ValueMember = "id";
                cboStore.DataSource = ds.Tables[0];
                cboStore.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "initStores() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Binds the hidden customer combo. It inserts a 请选择... row with id 0 at the top, keeps
        /// 客户类型 2 or 3 and sorts by id ascending, so the id-0 row comes before any positive id.
        /// </summary>
        private void initCustomer()
        {
            try
            {
                DataSet ds = telteZo.Common.query("up_Store_CustomerAll1_query", CommandType.StoredProcedure);

                DataRow dr = ds.Tables[0].NewRow();
                dr["公司名称"] = "请选择...";
                dr["id"] = 0;
                dr["客户类型"] = 2;
                ds.Tables[0].Rows.InsertAt(dr, 0);

                ds.Tables[0].DefaultView.RowFilter = "客户类型=2 or 客户类型=3";
                ds.Tables[0].DefaultView.Sort = " id ASC ";

                customer.DisplayMember = "公司名称";
                customer.ValueMember = "id";
                customer.DataSource = ds.Tables[0].DefaultView;
                customer.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "initCustomer() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        #endregion

        #region 表单内部事件

        /// <summary>
        /// Shows the newly selected product in the detail panel. It is ignored while the grid can't
        /// take focus, and when no row is selected the index lookup throws and the handler returns
        /// quietly.
        /// </summary>
        private void dgdP_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int iRow = 0;
                if (!dgdP.CanFocus)
                {
                    return;
                }
                try
                {
                    iRow = dgdP.SelectedRows[0].Index;
                }
                catch
                {
                    return;
                }

                if (dgdP.Rows.Count > 0 && iRow <= dgdP.Rows.Count)
                {
                    srchSingleProduct(int.Parse(dgdP.Rows[iRow].Cells["id"].FormattedValue.ToString()));

                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "dgdP_SelectionChanged() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //添加出库明细
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Stages the selected product as an order line. It validates name, price, quantity and
            // warehouse, and offers a transfer when the quantity exceeds 可出库存. It creates the
            // order number on the first line and deducts the quantity from the grid. It then
            // merges into a line with the same 编码 or adds a new one, renumbers the lines, and
            // recomputes count and total.
            int pnumInt = 0;
            decimal pricecl = 0;
            // Stays empty unless the transfer dialog confirms; an empty string means the line has
            // no transfer.
            string diaoNum = "";
            try
            {
                #region 数据检验

                // All validation messages are collected and shown together; any message stops the
                // add before anything changes.
                StringBuilder sb = new StringBuilder();
                if (telteZo.Common.safeFilter(pName.Text).Trim().Length <= 0)
                {
                    sb.Append("-请在[产品库存信息]中选择[产品名称]!\r\n");
                }
                if (telteZo.Common.safeFilter(pPrice.Text).Trim().Length <= 0)
                {
                    sb.Append("-请填写[价格]!\r\n");
                }
                else if (pPrice.Text.IndexOf('.') >= 0)
                {
                    // A price with a decimal point must pass IsValidPrice3bit and parse as
                    // decimal; the message allows at most three decimals.
                    if (!telteZo.Common.IsValidPrice3bit(pPrice.Text) || !decimal.TryParse(pPrice.Text.ToString(), out pricecl))
                    {
                        sb.Append("-[价格]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else
                    {
                        if (pricecl < 0)
                        {
                            sb.Append("-[价格]不能为负数!\r\n");
                        }
                    }
                }
                else if (!telteZo.Common.IsValidNumberValue(pPrice.Text) || !decimal.TryParse(pPrice.Text.ToString(), out pricecl))
                {
                    sb.Append("-[价格]必须是数值，请您重新输入!\r\n");
                }
                else
                {
                    if (pricecl < 0)
                    {
                        sb.Append("-[价格]不能为负数!\r\n");
                    }
                }

                if (telteZo.Common.safeFilter(pNum.Text).Trim().Length <= 0)
                {
                    sb.Append("-请填写[出库数量]!\r\n");
                }
                else if (!telteZo.Common.IsValidNumberValue(pNum.Text) || !int.TryParse(pNum.Text.ToString(), out pnumInt))
                {
                    sb.Append("-[出库数量]格式不对，必须为整数!\r\n");
                }
                else
                {
                    // Zero and negative quantities are refused.
                    if (pnumInt <= 0)
                    {
                        sb.Append("-[出库数量]不能小于等于零!\r\n");
                    }
                    else  //比较数量
                    {
                        if (dgdP.Rows.Count > 0)
                        {
                            // Compared against the selected row's 可出库存, which already reflects
                            // lines staged earlier.
                            if (int.Parse(dgdP.Rows[dgdP.SelectedRows[0].Index].Cells["可出库存"].Value.ToString()) < pnumInt)
                            {
                                // The user is asked first. Yes opens the transfer dialog with the
                                // order number, product name, available quantity and requested
                                // quantity.
                                DialogResult dr = MessageBox.Show("[出库数量]大于[可出库存],确定要调拨出库吗?", "星桥提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr == DialogResult.Yes)
                                {
                                    Refo_FormOSBDiaoBo __frm = new Refo_FormOSBDiaoBo(this.lblStorecode.Text, this.pName.Text, dgdP.Rows[dgdP.SelectedRows[0].Index].Cells["可出库存"].Value.ToString(), pnumInt.ToString());
                                    DialogResult dtl = __frm.ShowDialog();
                                    // Only a Yes result from the dialog keeps the add going. It
                                    // supplies the transfer quantity and replaces pNum with the
                                    // quantity shipped from stock. The dialog decides how the two
                                    // are split.
                                    if (dtl == DialogResult.Yes)
                                    {
                                        diaoNum = __frm.DiaoNum.ToString();
                                        this.pNum.Text = __frm.RealOutNum.ToString();
                                    }
                                    else
                                    {
                                        sb.Append("-[出库数量]不能大于[可出库存]，请您重新输入!\r\n");
                                    }
                                }
                                else
                                {
                                    sb.Append("-[出库数量]不能大于[可出库存]，请您重新输入!\r\n");
                                }
                            }
                        }
                    }
                }

                // storeid is set by srchProduct; empty means no search has bound a warehouse yet.
                if (storeid.Text.Trim().Length <= 0)
                {
                    sb.Append("-请重新选择仓库!\r\n");
                }
                if (sb.ToString().Length > 0)
                {
                    sb.Insert(0, "星桥提示:\r\n");
                    MessageBox.Show(sb.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                #endregion

                // The order number is created only while lblStorecode holds just the CK prefix, so
                // later lines reuse the same number until a reset.
                if (lblStorecode.Text.Trim().Replace("CK", "").Length <= 0)
                {//生成条码
                    makeosbcode();
                }
                if (dgdP.Rows.Count > 0)
                {
                    // Deducts only the stock part from the selected row's 可出库存; this is pNum,
                    // possibly reduced by the dialog. Example: 10 minus 4 leaves 6.
                    int p = int.Parse(dgdP.Rows[dgdP.SelectedRows[0].Index].Cells["可出库存"].Value.ToString()) - int.Parse(pNum.Text);
                    dgdP.Rows[dgdP.SelectedRows[0].Index].Cells["可出库存"].Value = p.ToString();
                }
                //----------------------添加出库明细---------------------
                if (dtOSD != null)
                {
                    bool isAdd = true;
                    for (int i = 0; i < dtOSD.Rows.Count; i++)
                    {
                        // Lines are keyed by 编码. Adding the same product again sums 数量, sets 售价 to
                        // the latest price and adds to 调拨.
                        if (dtOSD.Rows[i]["编码"].ToString().Equals(txtProductnum.Text))
                        {
                            string s = string.Format("{0}", int.Parse(dtOSD.Rows[i]["数量"].ToString()) + int.Parse(pNum.Text));
                            dtOSD.Rows[i]["数量"] = s;
                            // If the line already has a transfer, the new one is added to it, with
                            // an empty new value counting as 0. Otherwise the line's 调拨 becomes
                            // this add's value, which may be empty.
                            if (dtOSD.Rows[i]["调拨"].ToString() != "")
                            {
                                int dbnum = int.Parse(dtOSD.Rows[i]["调拨"].ToString()) + int.Parse(diaoNum == "" ? "0" : diaoNum);
                                diaoNum = dbnum.ToString();
                            }
                            dtOSD.Rows[i]["调拨"] = diaoNum;
                            // The whole line takes the latest price, including quantities added
                            // earlier at another price.
                            dtOSD.Rows[i]["售价"] = pPrice.Text;
                            isAdd = false;
                            break;
                        }
                    }

                    if (isAdd)
                    {
                        DataRow _row = dtOSD.NewRow();
                        _row["编码"] = txtProductnum.Text;
                        _row["产品名称"] = pName.Text;
                        _row["产品规格"] = txtProductstandard.Text;
                        _row["售价"] = pPrice.Text;
                        _row["数量"] = pNum.Text;
                        _row["调拨"] = diaoNum;
                        dtOSD.Rows.Add(_row);
                    }
                    // Binds the table again and refreshes, so the new or changed row shows at
                    // once.
                    dgdOSD.DataSource = dtOSD;
                    dgdOSD.Refresh();
                }
                #region 明细序号
                // Count and total are rebuilt from every line rather than adjusted, so after an
                // add they always match the grid.
                if (dgdOSD.Rows.Count > 0)
                {
                    int xh = 0;
                    int allnum = 0;
                    decimal allsum = 0;


                    for (int i = 0; i < dgdOSD.Rows.Count; i++)
                    {
                        xh = i + 1;
                        dgdOSD.Rows[i].Cells["序号"].Value = xh.ToString();


                        #region 计算
                        int num = 0;
                        string pnum = dgdOSD.Rows[i].Cells["数量"].Value.ToString();
                        // An empty 调拨 counts as 0.
                        if (dgdOSD.Rows[i].Cells["调拨"].Value.ToString() != "")
                        {
                            num = int.Parse(dgdOSD.Rows[i].Cells["调拨"].Value.ToString());
                        }
                        string price = dgdOSD.Rows[i].Cells["售价"].Value.ToString();
                        int inum = int.Parse(pnum);
                        // Example: 数量 5, 调拨 2 and 售价 3.5 add 7 to the count and 24.5 to the total.
                        allnum += inum + num;
                        decimal iprice = decimal.Parse(price);
                        allsum = decimal.Add(allsum, iprice * (inum + num));
                        #endregion 计算

                    }
                    lblAllNum.Text = allnum.ToString();
                    sumprice.Text = allsum.ToString();
                    // Both the editable total and the hidden bound are overwritten, which discards
                    // any hand-edited total.
                    lblSumprice.Text = allsum.ToString();
                }
                #endregion 明细序号
                //---------------------------------------------
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnAdd_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 建立明细
        /// </summary>
        private void InitdgdOSD()
        {
            try
            {
                // Clearing the columns also detaches the reused del column so it can be appended
                // again. A new dtOSD with seven string columns replaces the old table and drops
                // any staged lines.
                dgdOSD.Columns.Clear();

                dtOSD = new DataTable();
                dtOSD.Columns.Add("序号", typeof(string));
                dtOSD.Columns.Add("编码", typeof(string));
                dtOSD.Columns.Add("产品名称", typeof(string));
                dtOSD.Columns.Add("产品规格", typeof(string));
                dtOSD.Columns.Add("售价", typeof(string));
                dtOSD.Columns.Add("数量", typeof(string));
                dtOSD.Columns.Add("调拨", typeof(string));
                dgdOSD.DataSource = dtOSD;

                // Appended after the bound columns, so del is always the last column.
                dgdOSD.Columns.Add(del);
                foreach (DataGridViewColumn var in dgdOSD.Columns)
                {
                    if (!var.Name.Equals("del"))
                    {
                        // Every data column is read-only; only del responds to clicks, through
                        // dgdOSD_CellClick.
                        var.ReadOnly = true;
                    }
                    var.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                del.Width = 30;

                dgdOSD.Columns["产品规格"].Width = 80;
                dgdOSD.Columns["序号"].Width = 60;
                dgdOSD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["售价"].Width = 70;
                dgdOSD.Columns["售价"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["售价"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdOSD.Columns["数量"].Width = 70;
                dgdOSD.Columns["数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdOSD.Columns["编码"].Width = 60;
                dgdOSD.Columns["编码"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["编码"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgdOSD.Columns["调拨"].Width = 70;
                dgdOSD.Columns["调拨"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["调拨"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdOSD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdOSD.AllowUserToAddRows = false;
                dgdOSD.RowHeadersVisible = false;
                dgdOSD.AllowUserToResizeColumns = false;
                dgdOSD.AllowUserToResizeRows = false;
                dgdOSD.MultiSelect = false;

                // 产品名称 takes whatever width the fixed-width columns leave.
                dgdOSD.Columns["产品名称"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdOSD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "InitdgdOSD() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 得出库单号
        /// </summary>
        private void makeosbcode()
        {
            try
            {
                // Builds the order number as CK, then the year, then month, day, hour, minute and
                // second padded to two digits, then milliseconds padded to three. That gives CK
                // followed by 17 digits. Example: millisecond 7 is written 007 and 45 is written
                // 045.
                lblStorecode.Text = "CK" + DateTime.Now.Year.ToString();                          //得到条形码中的年
                string str = DateTime.Now.Month > 9 ? DateTime.Now.Month.ToString() : "0" + DateTime.Now.Month.ToString();//得到条形码中的月
                lblStorecode.Text += str;
                str = DateTime.Now.Day > 9 ? DateTime.Now.Day.ToString() : "0" + DateTime.Now.Day.ToString();//得到条形码中的日
                lblStorecode.Text += str;
                str = DateTime.Now.Hour > 9 ? DateTime.Now.Hour.ToString() : "0" + DateTime.Now.Hour.ToString();//得到时间的小时
                lblStorecode.Text += str;
                str = DateTime.Now.Minute > 9 ? DateTime.Now.Minute.ToString() : "0" + DateTime.Now.Minute.ToString();//得到时间的小分
                lblStorecode.Text += str;
                str = DateTime.Now.Second > 9 ? DateTime.Now.Second.ToString() : "0" + DateTime.Now.Second.ToString();//得到时间的秒
                lblStorecode.Text += str;
                if (DateTime.Now.Millisecond > 99)                                         //得到时间的毫秒
                {
                    str = DateTime.Now.Millisecond.ToString();
                }
                else if (DateTime.Now.Millisecond > 9)
                {
                    str = "0" + DateTime.Now.Millisecond.ToString();
                }
                else
                {
                    str = "00" + DateTime.Now.Millisecond.ToString();
                }
                lblStorecode.Text += str;
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "makeisbcode() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        /// <summary>
        /// Submits the staged order. It validates total, order state, amount paid, customer and
        /// currency, and requires at least one line and a total no larger than the computed one. It
        /// confirms any gap between total and paid-plus-balance, re-checks stock with isOut, then
        /// calls outstore. Any exception resets the form and runs the search again.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            try
            {

                #region 数据检验
                decimal sumdeclar; decimal amoutdeclarInt;
                // A total with a decimal point must pass IsValidPrice3bit, and one without must
                // pass IsValidNumberValue. Either way it must parse as decimal and must not be
                // negative.
                if (sumprice.Text.IndexOf('.') >= 0)
                {
                    if (!telteZo.Common.IsValidPrice3bit(sumprice.Text) || !decimal.TryParse(sumprice.Text.ToString(), out sumdeclar))
                    {
                        sb.Append("-[总价]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else
                    {
                        if (sumdeclar < 0)
                        {
                            sb.Append("-[总价]不能为负数!\r\n");
                        }
                    }
                }
                else if (!telteZo.Common.IsValidNumberValue(sumprice.Text) || !decimal.TryParse(sumprice.Text.ToString(), out sumdeclar))
                {
                    sb.Append("-[总价]必须是数值，请您重新输入!\r\n");
                    //----
                    sumprice.Text = "0";
                    // A non-numeric total resets both total fields to 0, but the message still
                    // stops the submit.
                    lblSumprice.Text = "0";
                }
                else
                {
                    if (sumdeclar < 0)
                    {
                        sb.Append("-[总价]不能为负数!\r\n");
                    }
                }
                //-----------------------
                if (Storestate.SelectedValue.ToString().Equals("0"))
                {
                    sb.Append("-请选择[出库类型]!\r\n");
                }

                // The amount paid follows the same rules as the total, and a non-numeric value is
                // reset to 0.
                if (amountpaid.Text.IndexOf('.') >= 0)
                {
                    if (!telteZo.Common.IsValidPrice3bit(amountpaid.Text) || !decimal.TryParse(amountpaid.Text.ToString(), out amoutdeclarInt))
                    {
                        sb.Append("-[应收账款]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else
                    {
                        if (amoutdeclarInt < 0)
                        {
                            sb.Append("-[应收账款]不能为负数!\r\n");
                        }
                    }
                }
                else if (!telteZo.Common.IsValidNumberValue(amountpaid.Text) || !decimal.TryParse(amountpaid.Text.ToString(), out amoutdeclarInt))
                {
                    sb.Append("-[应收账款]必须是数值，请您重新输入!\r\n");
                    //----
                    amountpaid.Text = "0";
                }
                else
                {
                    if (amoutdeclarInt < 0)
                    {
                        sb.Append("-[应收账款]不能为负数!\r\n");
                    }
                }

                // Requires both a selected value and visible text in the customer picker.
                if (rcbCustomer.SelectedValue.ToString().Equals("") || rcbCustomer.Text.Trim().ToString().Equals(""))
                {
                    sb.Append("-请选择[销售商]!\r\n");
                }

                if (moneytype.SelectedValue.ToString().Equals("0"))
                {
                    sb.Append("-请选择[支付类型]!\r\n");
                }

                if (sb.ToString().Length > 0)
                {
                    sb.Insert(0, "星桥提示:\r\n");
                    MessageBox.Show(sb.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Checked after the field validation, so an empty order is reported only once
                // every field is valid.
                if (dgdOSD.Rows.Count <= 0)
                {
                    MessageBox.Show("对不起，请在[出库明细信息]中添加产品出库信息!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Example: computed total 100 with an edited total of 120 is refused, and the
                // edited total goes back to 100. An edited 90 passes.
                if (decimal.Parse(lblSumprice.Text) < decimal.Parse(sumprice.Text))
                {

                    GeneralMethod.WinShowPrompt("修改的金额不得超过此单号的原价！请您重试！", 1);
                    sumprice.Text = this.lblSumprice.Text;
                    return;
                }

                // Paying capacity is the amount paid plus the shown balance, each rounded to three
                // decimals. Example: paid 60 and balance 30 give 90.
                decimal amounpaisum = decimal.Round(decimal.Parse(amountpaid.Text), 3) + decimal.Round(decimal.Parse(balance.Text), 3);


                #region ...总价与(实付金额加卡上余额）价相等
                // Only a mismatch asks the user. Example: total 100 with capacity 90 asks about a
                // shortfall of 10, and capacity 120 asks about an excess of 20. What outstore then
                // writes depends only on paid versus total.
                if (decimal.Round(amounpaisum, 3).CompareTo(decimal.Round(decimal.Parse(sumprice.Text), 3)) != 0)
                {
                    if (decimal.Round(amounpaisum, 3).CompareTo(decimal.Round(decimal.Parse(sumprice.Text), 3)) < 0)
                    {
                        string priceR = string.Format("{0}", decimal.Round(decimal.Parse(sumprice.Text), 3) - decimal.Round(amounpaisum, 3));
                        if (MessageBox.Show("星桥提示:\r\n[应付金额(总价)]：" + sumprice.Text + "\r\n[实付金额]：" + amountpaid.Text + "\r\n[客户余额]：" + balance.Text + "\r\n[金额相差]：" + priceR + "\r\n  该客户给予的价钱不足，是否继续？", "星桥系统", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }

                    }
                    else
                    {
                        string priceR = string.Format("{0}", decimal.Round(amounpaisum, 3) - decimal.Round(decimal.Parse(sumprice.Text), 3));
                        if (MessageBox.Show("星桥提示:\r\n[应付金额(总价)]：" + sumprice.Text + "\r\n[实付金额]：" + amountpaid.Text + "\r\n[客户余额]：" + balance.Text + "\r\n[金额相差]：" + priceR + "\r\n  该客户给予的价钱大于应付金额，是否继续？如果继续，系统会把多余金额自动记录到该客户！", "星桥系统", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                #endregion
                // Stock is read again just before writing. If any line now exceeds 可出库存, or the
                // check fails or finds no row, the order is discarded and the grid reloaded.
                if (!isOut())
                {//重新刷新一下

                    MessageBox.Show("-[出库明细信息]中某些产品的当前仓库库存可能不足，无法出库！\r\n其原因可能是：被其它出库点抢先出库了，导致当前仓库的库存不足。\r\n请您重新查询后再做出库!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblStorecode.Text = "CK";//出库单号
                    InitdgdOSD();
                    Storestate.SelectedValue = "2";
                    rcbCustomer.Clear();
                    lblAllNum.Text = "0";
                    sumprice.Text = "0";
                    lblSumprice.Text = "0";
                    remark.Text = "";
                    srchProduct();
                    return;
                }
                #endregion

                #region 入库单
                // Writes and then prints the order. Its own errors are handled inside it. Failures
                // outside its try blocks, such as opening the connection, come back to the catch
                // below.
                outstore();
                #endregion

            }
            catch (System.Exception er)
            {
                // Every failure discards the staged order and reloads the products, so no
                // half-entered order stays on screen.
                MessageBox.Show("错误位置：" + "btnBuild_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblStorecode.Text = "CK";//出库单号
                InitdgdOSD();
                Storestate.SelectedValue = "2";
                rcbCustomer.Clear();
                lblAllNum.Text = "0";
                sumprice.Text = "0";
                lblSumprice.Text = "0";
                remark.Text = "";
                srchProduct();
            }
        }

        /// <summary>
        /// Writes the order in one SQL transaction: the header into Store_OSB, each line into
        /// Store_OSD, each transfer into Store_DBOSD, a settlement-type row when something was
        /// paid, then the balance change and settlement row. A Store_Log row follows every
        /// statement. After the commit it offers arrears clearing and printing, then resets the
        /// form.
        /// </summary>
        private void outstore()
        {
            // PostID is written as the employee id in every row; an empty value stops before
            // anything is read or written.
            if (telteZo.Common.PostID.Trim().Length <= 0)
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The customer balance is read again from the database, not taken from the balance
            // box. It is rounded to three decimals and stays 0 when the stored value is zero or
            // the query doesn't return exactly one row.
            decimal balanceEx = new decimal(0);
            try
            {
                //-----------------------
                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                balance.customerid.Value = rcbCustomer.SelectedValue.ToString();
                DataSet ds2 = Store_Balance_Par.query("up_Store_CustomerBalance_query", balance.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if (ds2.Tables[0] != null && ds2.Tables[0].Rows.Count == 1)
                {
                    if (decimal.Parse(ds2.Tables[0].Rows[0]["balance"].ToString()).CompareTo(new decimal(0)) == 0)
                    {
                        balanceEx = new decimal(0);
                    }
                    else
                    {
                        balanceEx = decimal.Round(decimal.Parse(ds2.Tables[0].Rows[0]["balance"].ToString()), 3);
                    }
                }
                //--------------------------
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "outstore22() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //--------end-----

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = GeneralMethod.conn;
            // Opened outside the try, so an open failure propagates to btnBuild_Click, which
            // resets the form.
            conn.Open();
            // Every command below runs on this one transaction, so header, lines, balance and
            // settlement rows commit or roll back together.
            SqlTransaction sqltran = conn.BeginTransaction();
            SqlCommand com = conn.CreateCommand();
            com.Connection = conn;
            com.Transaction = sqltran;

            string SqlExp = "";
            string ordr_SqlExp = "";
            try
            {
                #region ...
                // Header row. The remark goes in as a parameter, the customer id falls back to 0
                // when empty, and amountspayable and amountpaid are the total and the paid amount
                // rounded to three decimals.
                SqlExp = "insert into Store_OSB(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,customerid,storeid,osbstate,remarke,isIsbtui,isbcodetui,amountspayable,amountpaid,moneytype)values(newid()," + telteZo.Common.PostID + ",getdate(),"
                + telteZo.Common.PostID + ",getdate(),0,'" + lblStorecode.Text + "'," + (rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()) +
                  "," + int.Parse(storeid.Text) + "," + Storestate.SelectedValue.ToString() + ",@remark,1,'',"
                  + decimal.Round(decimal.Parse(sumprice.Text), 3) + ", " + decimal.Round(decimal.Parse(amountpaid.Text), 3) + ", " + moneytype.SelectedValue.ToString() + ")";

                #endregion
                com.CommandText = SqlExp;
                // remark is the only parameter; the collection is cleared right after, so the
                // following statements start with none.
                com.Parameters.AddWithValue("@remark", remark.Text);
                com.ExecuteNonQuery();
                com.Parameters.Clear();
                // Audit row holding the full statement text as a literal, with its single quotes
                // doubled, plus the GetMacAddress value and the time.
                ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                com.CommandText = ordr_SqlExp;
                com.ExecuteNonQuery();

                for (int i = 0; i < dgdOSD.Rows.Count; i++)
                {
                    // One Store_OSD row per line. outnum is 数量 only, price is 售价 as entered, and
                    // pcode is the line's 序号.
                    SqlExp = "insert into Store_OSD(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate)values(newid(),'" + lblStorecode.Text + "',";
                    SqlExp += "'" + escapeSqlText(dgdOSD.Rows[i].Cells["编码"].Value.ToString()) + "'," + int.Parse(dgdOSD.Rows[i].Cells["数量"].Value.ToString());

                    SqlExp += "," + dgdOSD.Rows[i].Cells["售价"].Value.ToString() + ",'" + dgdOSD.Rows[i].Cells["序号"].Value.ToString() + "','',"
                    + Storestate.SelectedValue.ToString() + ")";
                    com.CommandText = SqlExp;
                    com.ExecuteNonQuery();
                    ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                    com.CommandText = ordr_SqlExp;
                    com.ExecuteNonQuery();



                    //添加调拨信息
                    if (dgdOSD.Rows[i].Cells["调拨"].Value.ToString() != "")
                    {
                        // The transfer quantity goes into Store_DBOSD as a separate row under the
                        // same order number and at the same price.
                        SqlExp = "insert into Store_DBOSD(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate,isaction)values(newid(),'" + lblStorecode.Text + "',";
                        SqlExp += "'" + escapeSqlText(dgdOSD.Rows[i].Cells["编码"].Value.ToString()) + "'," + int.Parse(dgdOSD.Rows[i].Cells["调拨"].Value.ToString());

                        SqlExp += "," + dgdOSD.Rows[i].Cells["售价"].Value.ToString() + ",'','',"
                        + Storestate.SelectedValue.ToString() + ",0)";
                        com.CommandText = SqlExp;
                        com.ExecuteNonQuery();
                        ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                        com.CommandText = ordr_SqlExp;
                        com.ExecuteNonQuery();
                    }
                }
                //---------------------------------------
                //账目登记账户
                //---------------------------
                decimal realpayables = decimal.Round(decimal.Parse(sumprice.Text), 3);
                // Settlement compares the amount due, which is the total rounded to three
                // decimals, with the amount paid.
                decimal amountpaidEx = decimal.Round(decimal.Parse(amountpaid.Text), 3);

                //结认类型
                if (amountpaidEx > 0)
                {
                    // The settlement-type row with the paid amount and currency is written only
                    // when something was paid.
                    SqlExp = "insert into Store_SettleAccountsTypes(guid,inputempid,inputtime,modifyempid,modifytime,isaction,billcode,realpayables,customerid,moneytype)values(newid()," + telteZo.Common.PostID + ",getdate(),"
                    + telteZo.Common.PostID + ",getdate(),0,'',"
                    + amountpaidEx + "," + int.Parse(rcbCustomer.SelectedValue.ToString()) + "," + moneytype.SelectedValue.ToString() + ")";
                    com.CommandText = SqlExp;
                    com.ExecuteNonQuery();
                    ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                    com.CommandText = ordr_SqlExp;
                    com.ExecuteNonQuery();
                }
                //----------------------
                //------账户余额---------
                if (realpayables > amountpaidEx)//补差
                {
                    // Shortfall: the customer's balance covers what it can. Example: due 100, paid
                    // 60, balance 50 takes 40 from the balance and settles 100. Balance 30 takes
                    // all 30 and settles 90. Balance 0 settles 60 and leaves the balance
                    // unchanged.
                    if (balanceEx > 0)
                    {
                        decimal num = realpayables - amountpaidEx;
                        if (balanceEx >= num)
                        {//直接抵消所需金额(余额超过出库金额)
                            // Balance rows are matched by customer id with isaction 0. The amount
                            // taken from the balance is added to the paid amount in the settlement
                            // row written next.
                            SqlExp = " update Store_Balance  set balance=balance - " + num + "  where isaction=0 and customerid='" + rcbCustomer.SelectedValue.ToString() + "' ";
                            com.CommandText = SqlExp;
                            com.ExecuteNonQuery();
                            ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                            com.CommandText = ordr_SqlExp;
                            com.ExecuteNonQuery();
                            //结算金额
                            SqlExp = "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid()," + telteZo.Common.PostID + ",getdate(),"
                                + telteZo.Common.PostID + ",getdate(),0,'" + lblStorecode.Text + "'," + (amountpaidEx + num) + ")";
                            com.CommandText = SqlExp;
                            com.ExecuteNonQuery();
                            ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                            com.CommandText = ordr_SqlExp;
                            com.ExecuteNonQuery();
                        }
                        else
                        {
                            SqlExp = " update Store_Balance  set balance=balance - " + balanceEx + "  where isaction=0 and customerid='" + rcbCustomer.SelectedValue.ToString() + "' ";
                            com.CommandText = SqlExp;
                            com.ExecuteNonQuery();
                            ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                            com.CommandText = ordr_SqlExp;
                            com.ExecuteNonQuery();
                            //结算金额
                            SqlExp = "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid()," + telteZo.Common.PostID + ",getdate(),"
                                + telteZo.Common.PostID + ",getdate(),0,'" + lblStorecode.Text + "'," + (amountpaidEx + balanceEx) + ")";
                            com.CommandText = SqlExp;
                            com.ExecuteNonQuery();
                            ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                            com.CommandText = ordr_SqlExp;
                            com.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // No positive balance: only the paid amount is settled.
                        SqlExp = "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid()," + telteZo.Common.PostID + ",getdate(),"
                       + telteZo.Common.PostID + ",getdate(),0,'" + lblStorecode.Text + "'," + amountpaidEx + ")";
                        com.CommandText = SqlExp;
                        com.ExecuteNonQuery();
                        ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                        com.CommandText = ordr_SqlExp;
                        com.ExecuteNonQuery();
                    }
                }
                else//超于部分
                {
                    // Paid at least the amount due: the excess is added to the balance, and the
                    // settlement records paid minus excess, which equals the amount due. Example:
                    // due 100, paid 120 credits 20 and settles 100; an exact payment credits 0.
                    decimal num = amountpaidEx - realpayables;
                    //充值到帐户
                    SqlExp = " update Store_Balance  set balance=balance + " + num + "  where isaction=0 and customerid='" + rcbCustomer.SelectedValue.ToString() + "' ";
                    com.CommandText = SqlExp;
                    com.ExecuteNonQuery();
                    ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                    com.CommandText = ordr_SqlExp;
                    com.ExecuteNonQuery();
                    //结算金额
                    SqlExp = "insert into Store_SettleAccounts(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,amountpaid)values(newid()," + telteZo.Common.PostID + ",getdate(),"
                    + telteZo.Common.PostID + ",getdate(),0,'" + lblStorecode.Text + "'," + (amountpaidEx - num) + ")";
                    com.CommandText = SqlExp;
                    com.ExecuteNonQuery();
                    ordr_SqlExp = "insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid()," + telteZo.Common.PostID + ",'" + SqlExp.Replace("'", "''") + "','" + telteZo.Common.GetMacAddress() + "',getdate(),0)";
                    com.CommandText = ordr_SqlExp;
                    com.ExecuteNonQuery();
                }
                //--------------------------

                sqltran.Commit();

                // From here on the data is committed; a later error can't undo it and only resets
                // the form in the catch.
                conn.Close();
                MessageBox.Show("出库成功!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //-----------------查询客户未结款记录-----------
                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                // Arrears query after the commit. When the customer has both a positive balance
                // and positive arrears, the user can open the make-up bill form for that customer.
                balance.customerid.Value = rcbCustomer.SelectedValue.ToString();
                DataSet swds = Store_Balance_Par.query("up_Store_CustomerBalanceArrearage_query", balance.up_Store_CustomerBalanceArrearage_query_Para, GeneralMethod.conn);
                if (swds.Tables[0] != null && swds.Tables[0].Rows.Count == 1)
                {
                    decimal balanceDa = decimal.Parse(swds.Tables[0].Rows[0]["balance"].ToString()).CompareTo(new decimal(0)) == 0 ? new decimal(0) : decimal.Round(decimal.Parse(swds.Tables[0].Rows[0]["balance"].ToString()), 3);
                    decimal arrDa = decimal.Parse(swds.Tables[0].Rows[0]["欠款金额"].ToString()).CompareTo(new decimal(0)) == 0 ? new decimal(0) : decimal.Round(decimal.Parse(swds.Tables[0].Rows[0]["欠款金额"].ToString()), 3);
                    if (balanceDa > 0 && arrDa > 0)
                    {
                        if (MessageBox.Show("星桥提示:\r\n该客户到目前还有欠款单子，并且该客户有余额：" + balanceDa + "，请问是否消除所记录的欠款单子！", "星桥系统", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // An empty customer value is passed to the form as 0.
                            CommonDialogs.UI.Pridavex_MakeUpBill_Form frm = new CommonDialogs.UI.Pridavex_MakeUpBill_Form(int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length<=0?"0":rcbCustomer.SelectedValue.ToString()), "", false);
                            frm.ShowDialog();
                        }
                    }
                }
                //---------------------------------------------

                if (dtOSD == null || dtOSD.Rows.Count <= 0)
                {
                    // With no staged lines there is nothing to print; the form is reset and the
                    // method ends.
                    MessageBox.Show("数据错误，无法打印!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblStorecode.Text = "CK";//出库单号
                    InitdgdOSD();
                    Storestate.SelectedValue = "2";
                    rcbCustomer.Clear();
                    lblAllNum.Text = "0";
                    sumprice.Text = "0";
                    lblSumprice.Text = "0";
                    remark.Text = "";
                    srchProduct();
                    return;
                }
                //------------打印--------

                if (MessageBox.Show("星桥提示:\r\n是否要打印?", "星桥系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Shows the loading indicator; both print branches end it right away, before
                    // building the report.
                    IsloadStart();

                    // New list for this print job; CreateStream adds one stream per rendered page
                    // to it.
                    m_streams = new List<Stream>();

                    // Order-state item whose Name fills the osbstate report parameter.
                    ValueObject svobj = Storestate.SelectedItem as ValueObject;

                    // When the App.ini value IsPrintG equals Yes, the grouped template
                    // rptCommonOSB_L is used; any other value uses rptCommonOSB.
                    if (telteZo.Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                    {
                        this.IsloadEnd();
                        LocalReport report = new LocalReport();
                        //此为模版对一个DataSet一个Table建立就行
                        report.ReportEmbeddedResource = "OSB_info.UI.rptCommonOSB_L.rdlc";
                        report.DataSources.Clear();

                        // An empty order number or customer id 0 skips printing and goes straight
                        // to the reset.
                        if (lblStorecode.Text.Trim().Length <= 0 || int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()) == 0)
                        {
                            goto resetForm;
                        }
                        // Print data is read again from the database by order number and customer,
                        // not built from the grid.
                        DataSet dsp = GetDSPrint(lblStorecode.Text.Trim(), int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()));
                        if (dsp == null)
                        {
                            goto resetForm;
                        }

                        // Indexing Tables[1] and Tables[2] requires the procedure to return at
                        // least three tables; fewer throws into the catch after the commit.
                        DataTable d1 = dsp.Tables[0];
                        DataTable d2 = dsp.Tables[1];
                        DataTable d3 = dsp.Tables[2];//公司配置

                        if (d1 == null || d2 == null || d3 == null)
                        {
                            goto resetForm;
                        }

                        // printrows from App.ini sets lines per group. It must parse as a non-zero
                        // integer because it is used as a divisor below.
                        int printrows = int.Parse(telteZo.Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));
                        int num = 0;
                        int xh = 0;
                        #region
                        for (int index = 0; index < d2.Rows.Count; index++)
                        {
                            if (index != 0 && index % printrows == 0)
                            {
                                num++;
                            }
                            xh = index + 1;
                            d2.Rows[index]["序号"] = xh.ToString();
                            d2.Rows[index]["组号"] = num.ToString();
                        }

                        int __a = 0;
                        // Pads the last group to a full printrows lines with blank rows. Example:
                        // 23 lines with printrows 10 add 7 rows, each grouped 23/10 up to 29/10,
                        // all 2, which matches the last group.
                        if (d2.Rows.Count % printrows != 0)
                        {
                            __a = printrows - d2.Rows.Count % printrows;
                        }

                        for (int i = 0; i < __a; i++)
                        {
                            DataRow drTmp = d2.NewRow();
                            drTmp["组号"] = d2.Rows.Count / printrows;
                            d2.Rows.Add(drTmp);
                        }
                        #endregion

                        string custCPhone = "";
                        string custHName = "";
                        // When the contact mobile is present it is passed through NumberMD5_D; an
                        // empty one stays empty.
                        string custBH = d1.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? telteZo.Common.NumberMD5_D(d1.Rows[0]["联系人手机"].ToString()) : "";

                        // The contact text joins the name and that result with a comma when both
                        // exist. Otherwise it uses whichever one exists, or stays empty.
                        if (d1.Rows[0]["联系人"].ToString().Trim().Length > 0 && custBH.Trim().Length > 0)
                        {
                            custHName =
                                d1.Rows[0]["联系人"].ToString() + "," + custBH;
                        }
                        else if (d1.Rows[0]["联系人"].ToString().Trim().Length > 0)
                        {
                            custHName = d1.Rows[0]["联系人"].ToString();
                        }
                        else if (custBH.Trim().Length > 0)
                        {
                            custHName = custBH;
                        }

                        // The phone text joins 联系电话 and 联系人电话 the same way: both present gives the
                        // two values separated by a comma, otherwise whichever exists.
                        if (d1.Rows[0]["联系电话"].ToString().Trim().Length > 0 && d1.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            custCPhone =
                                d1.Rows[0]["联系电话"].ToString() + "," + d1.Rows[0]["联系人电话"].ToString();
                        }
                        else if (d1.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                        {
                            custCPhone = d1.Rows[0]["联系电话"].ToString();
                        }
                        else if (d1.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            custCPhone = d1.Rows[0]["联系人电话"].ToString();
                        }

                        ReportParameter p1 = new ReportParameter("customername", d1.Rows[0]["客户名称"].ToString());
                        ReportParameter p2 = new ReportParameter("linkman", custHName);
                        ReportParameter p3 = new ReportParameter("customeraddress", d1.Rows[0]["联系地址"].ToString());
                        ReportParameter p4 = new ReportParameter("linkphone", custCPhone);
                        ReportParameter p5 = new ReportParameter("RefoName", telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini"));
                        ReportParameter p6 = new ReportParameter("OSBTitle", telteZo.Common.IniReadValue("System", "OSBTitle", Application.StartupPath + "\\App.ini"));
                        ReportParameter p7 = new ReportParameter("printT", telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"));
                        ReportParameter p8 = new ReportParameter("amountspayable", sumprice.Text);
                        ReportParameter p9 = new ReportParameter("amountpaid", amountpaid.Text);
                        ReportParameter p10 = new ReportParameter("osbcode", lblStorecode.Text);
                        ReportParameter p11 = new ReportParameter("PostName", telteZo.Common.PostName);
                        ReportParameter p12 = new ReportParameter("inputemp", inputemp.Text);
                        ReportParameter p13 = new ReportParameter("remark", remark.Text);
                        ReportParameter p14 = new ReportParameter("osbstate", svobj.Name);
                        ReportParameter p15 = new ReportParameter("storename", this.txtStoreName.Text);

                        ReportParameter p16 = new ReportParameter("CompanyMsgAdr", d3.Rows[0]["联系地址"].ToString());
                        ReportParameter p17 = new ReportParameter("CompanyMsgTel", d3.Rows[0]["联系电话"].ToString());
                        ReportParameter p18 = new ReportParameter("CompanyMsgFax", d3.Rows[0]["传真"].ToString());
                        ReportParameter p19 = new ReportParameter("CompanyMsgMobile", d3.Rows[0]["手机"].ToString());
                        ReportParameter p20 = new ReportParameter("CompanyMsgUrl", d3.Rows[0]["网址"].ToString());

                        // All twenty parameters are set in one call; their names must match the
                        // parameters the embedded template declares.
                        report.SetParameters(new ReportParameter[] { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20 });

                        // The table name becomes the report data-source name and must match the
                        // dataset name in the grouped template.
                        d2.TableName = "dsCommonOSD_L_tblOSD_L";

                        ReportDataSource rds = new ReportDataSource(d2.TableName, d2);
                        report.DataSources.Add(rds);

                        report.Refresh();

                        // EMF output on an 8.5 by 11 inch page with zero margins; PrintPage draws
                        // each EMF page at the printer page bounds.
                        string deviceInfo = "<DeviceInfo>" +
              "  <OutputFormat>EMF</OutputFormat>" +
              "  <PageWidth>8.5in</PageWidth>" +
              "  <PageHeight>11in</PageHeight>" +
              "  <MarginTop>0in</MarginTop>" +
              "  <MarginLeft>0in</MarginLeft>" +
              "  <MarginRight>0in</MarginRight>" +
              "  <MarginBottom>0in</MarginBottom>" +
              "</DeviceInfo>";
                        #region --------------输出订单单据------------


                        Warning[] warnings;
                        // Rendering with the Image format calls CreateStream once per page and
                        // fills m_streams before Print reads it.
                        report.Render("Image", deviceInfo, CreateStream, out warnings);
                        Print();
                        #endregion
                    }
                    else
                    {
                        this.IsloadEnd();
                        // Plain template with the same checks and parameters. Lines are only
                        // numbered, with no groups or padding, and contact and phone come straight
                        // from 联系人 and 联系电话.
                        LocalReport report = new LocalReport();
                        //此为模版对一个DataSet一个Table建立就行
                        report.ReportEmbeddedResource = "OSB_info.UI.rptCommonOSB.rdlc";
                        report.DataSources.Clear();

                        if (lblStorecode.Text.Trim().Length <= 0 || int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()) == 0)
                        {
                            goto resetForm;
                        }
                        DataSet dsp = GetDSPrint(lblStorecode.Text.Trim(), int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString()));
                        if (dsp == null)
                        {
                            goto resetForm;
                        }

                        DataTable d1 = dsp.Tables[0];
                        DataTable d2 = dsp.Tables[1];
                        DataTable d3 = dsp.Tables[2];//公司配置

                        if (d1 == null || d2 == null || d3 == null)
                        {
                            goto resetForm;
                        }

                        int xh = 0;
                        for (int index = 0; index < d2.Rows.Count; index++)
                        {

                            xh = index + 1;
                            d2.Rows[index]["序号"] = xh.ToString();


                        }

                        ReportParameter p1 = new ReportParameter("customername", d1.Rows[0]["客户名称"].ToString());
                        ReportParameter p2 = new ReportParameter("linkman", d1.Rows[0]["联系人"].ToString());
                        ReportParameter p3 = new ReportParameter("customeraddress", d1.Rows[0]["联系地址"].ToString());
                        ReportParameter p4 = new ReportParameter("linkphone", d1.Rows[0]["联系电话"].ToString());
                        ReportParameter p5 = new ReportParameter("RefoName", telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini"));
                        ReportParameter p6 = new ReportParameter("OSBTitle", telteZo.Common.IniReadValue("System", "OSBTitle", Application.StartupPath + "\\App.ini"));
                        ReportParameter p7 = new ReportParameter("printT", telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"));
                        ReportParameter p8 = new ReportParameter("amountspayable", sumprice.Text);
                        ReportParameter p9 = new ReportParameter("amountpaid", amountpaid.Text);
                        ReportParameter p10 = new ReportParameter("osbcode", lblStorecode.Text);
                        ReportParameter p11 = new ReportParameter("PostName", telteZo.Common.PostName);
                        ReportParameter p12 = new ReportParameter("inputemp", inputemp.Text);
                        ReportParameter p13 = new ReportParameter("remark", remark.Text);
                        ReportParameter p14 = new ReportParameter("osbstate", svobj.Name);
                        ReportParameter p15 = new ReportParameter("storename", this.txtStoreName.Text);
                        ReportParameter p16 = new ReportParameter("CompanyMsgAdr", d3.Rows[0]["联系地址"].ToString());
                        ReportParameter p17 = new ReportParameter("CompanyMsgTel", d3.Rows[0]["联系电话"].ToString());
                        ReportParameter p18 = new ReportParameter("CompanyMsgFax", d3.Rows[0]["传真"].ToString());
                        ReportParameter p19 = new ReportParameter("CompanyMsgMobile", d3.Rows[0]["手机"].ToString());
                        ReportParameter p20 = new ReportParameter("CompanyMsgUrl", d3.Rows[0]["网址"].ToString());

                        report.SetParameters(new ReportParameter[] { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20 });

                        // Data-source name the plain template expects.
                        d2.TableName = "dsCommonOSD_tblOSD";

                        ReportDataSource rds = new ReportDataSource(d2.TableName, d2);
                        report.DataSources.Add(rds);
                        report.Refresh();

                        string deviceInfo = "<DeviceInfo>" +
                   "  <OutputFormat>EMF</OutputFormat>" +
                   "  <PageWidth>8.5in</PageWidth>" +
                   "  <PageHeight>11in</PageHeight>" +
                   "  <MarginTop>0in</MarginTop>" +
                   "  <MarginLeft>0in</MarginLeft>" +
                   "  <MarginRight>0in</MarginRight>" +
                   "  <MarginBottom>0in</MarginBottom>" +
                   "</DeviceInfo>";
                        #region --------------输出订单单据------------


                        Warning[] warnings;
                        report.Render("Image", deviceInfo, CreateStream, out warnings);
                        Print();
                        #endregion
                    }
                }
                //-----------------------------
            //打印不成时也要清空，否则再点出库会把同一张单子再存一次
            resetForm:
                lblStorecode.Text = "CK";//出库单号
                // Every path after the commit ends here. srchProduct then reloads 可出库存 from the
                // database, now including this order.
                InitdgdOSD();
                Storestate.SelectedValue = "2";
                rcbCustomer.Clear();
                lblAllNum.Text = "0";
                sumprice.Text = "0";
                lblSumprice.Text = "0";
                remark.Text = "";
                srchProduct();
            }
            catch (System.Exception er)
            {
                if (sqltran.Connection != null) sqltran.Rollback(); // after Commit (an error while printing) there is nothing to roll back
                // Closes the connection on every failure path; the staged order is then discarded
                // as on any other failure.
                conn.Close();
                MessageBox.Show("错误位置：" + "outstore() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lblStorecode.Text = "CK";//出库单号
                InitdgdOSD();
                Storestate.SelectedValue = "2";
                rcbCustomer.Clear();
                lblAllNum.Text = "0";
                sumprice.Text = "0";
                lblSumprice.Text = "0";
                remark.Text = "";
                srchProduct();
            }
        }

        /// <summary>
        /// Appends the item's text to the remark, with a comma before it unless the remark is
        /// empty. Example: from an empty remark, two picks give the first text, then first,second.
        /// </summary>
        private void cmnuRemark1_Click(object sender, EventArgs e)
        {
            if (remark.Text != "")
            {
                remark.Text += ",";
            }
            remark.Text += cmnuRemark1.Text;
        }

        /// <summary>
        /// Same append rule as the first item, using the second item's text.
        /// </summary>
        private void cmnuRemark2_Click(object sender, EventArgs e)
        {
            if (remark.Text != "")
            {
                remark.Text += ",";
            }
            remark.Text += cmnuRemark2.Text;
        }

        private void cmnuRemark3_Click(object sender, EventArgs e)
        {
            if (remark.Text != "")
            {
                remark.Text += ",";
            }
            remark.Text += cmnuRemark3.Text;
        }
        /// <summary>
        /// Handler of the hidden customer combo. It reads rcbCustomer, not the combo itself, and
        /// loads that customer's balance into the balance box. A zero balance or an empty picker
        /// shows 0.
        /// </summary>
        private void customer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!base.CanFocus)
                {
                    return;
                }
                if (rcbCustomer.SelectedValue.ToString().Equals("") || rcbCustomer.Text.ToString().Trim().Length <= 0)
                {
                    this.balance.Text = "0";
                    return;
                }
                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                balance.customerid.Value = rcbCustomer.SelectedValue.ToString();

                DataSet ds2 = Store_Balance_Par.query("up_Store_CustomerBalance_query", balance.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if (ds2.Tables[0] != null && ds2.Tables[0].Rows.Count == 1)
                {
                    // A non-zero balance is shown exactly as the database returns it, unrounded;
                    // btnBuild_Click later parses this text.
                    this.balance.Text = decimal.Parse(ds2.Tables[0].Rows[0]["balance"].ToString()).CompareTo(new decimal(0)) == 0 ? "0" : (ds2.Tables[0].Rows[0]["balance"].ToString());
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "customer_SelectedIndexChanged() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// A text change in the picker loads the balance the same way and is skipped while the form
        /// can't take focus. When the query doesn't return exactly one row, the previous balance
        /// text stays.
        /// </summary>
        private void rcbCustomer_TxtChanged(object sender, EventArgs e)
        {
            try
            {
                if (!base.CanFocus)
                {
                    return;
                }
                if (rcbCustomer.SelectedValue.ToString().Equals("") || rcbCustomer.Text.ToString().Trim().Length <= 0)
                {
                    this.balance.Text = "0";
                    return;
                }
                Store_Balance_Par_Expand balance = new Store_Balance_Par_Expand();
                balance.customerid.Value = this.rcbCustomer.SelectedValue.ToString();

                DataSet ds2 = Store_Balance_Par.query("up_Store_CustomerBalance_query", balance.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if (ds2.Tables[0] != null && ds2.Tables[0].Rows.Count == 1)
                {
                    this.balance.Text = decimal.Parse(ds2.Tables[0].Rows[0]["balance"].ToString()).CompareTo(new decimal(0)) == 0 ? "0" : (ds2.Tables[0].Rows[0]["balance"].ToString());
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "rcbCustomer_TxtChanged() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查看出库能出
        /// </summary>
        private bool isOut()
        {
            // Starts as no shortage and is set once a line's 数量 exceeds the current 可出库存.
            bool isEx = false;
            try
            {
                // Checks every line against a fresh per-warehouse stock query. It returns false
                // with no lines, a missing table, a line whose 编码 isn't found, a shortage or any
                // exception. It returns true only when every line fits.
                if (dgdOSD.Rows.Count > 0)
                {

                    welviRa.DA.Store_Product_Par_Expand __parCurNum = new welviRa.DA.Store_Product_Par_Expand();
                    __parCurNum.storeid.Value = int.Parse(storeid.Text);
                    DataSet dsCurNum = Store_Product_Par.query("up_Store_ProductAll_new_out_isout_query", __parCurNum.up_Store_ProductAll_out_isout_query_Para, GeneralMethod.conn);

                    for (int i = 0; i < dgdOSD.Rows.Count; i++)
                    {
                        if (dsCurNum.Tables[0] == null)
                        {
                            return false;
                        }
                        // The row filter matches the line's 编码 exactly, and each pass replaces the
                        // previous filter.
                        dsCurNum.Tables[0].DefaultView.RowFilter = " 编码='" + dgdOSD.Rows[i].Cells["编码"].Value.ToString() + "'";
                        if (dsCurNum.Tables[0].DefaultView.Count <= 0)
                        {
                            return false;
                        }
                        // Only 数量 is compared, not 调拨, and only when exactly one stock row
                        // matches. Example: 可出库存 5 with 数量 6 makes the whole check return false.
                        if (dsCurNum.Tables[0].DefaultView.Count == 1 && int.Parse(dsCurNum.Tables[0].DefaultView[0]["可出库存"].ToString()) < int.Parse(dgdOSD.Rows[i].Cells["数量"].Value.ToString()))
                        {
                            isEx = true;
                            break;
                        }
                    }
                    return !isEx;
                }
                //------
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region Local Report


        /// <summary>
        /// 出库调拨
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDB_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "btnDB_Click() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Stream factory passed to LocalReport.Render. Each call appends a new MemoryStream to
        /// m_streams and returns it, so m_streams must exist before rendering starts.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding,
                                    string mimeType, bool willSeek)
        {
            try
            {
                Stream stream = new MemoryStream();
                m_streams.Add(stream);
                return stream;
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "CreateStream() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Prints the rendered pages with a new PrintDocument on the default printer. It returns
        /// without printing when there are no pages or the printer settings are not valid.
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
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);

                // The print job raises PrintPage once per page until HasMorePages is false.
                printDoc.Print();
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "Print() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Draws one rendered page per call. It rewinds the page stream, loads it as a Metafile,
        /// draws it unscaled and clipped to the page bounds in portrait, closes the stream and
        /// moves on. Example: 3 streams give 3 calls, with HasMorePages true after the first two.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                m_streams[m_currentPageIndex].Position = 0;
                Metafile pageImage = new
                   Metafile(m_streams[m_currentPageIndex]);

                ev.PageSettings.Landscape = false ;

                ev.Graphics.DrawImageUnscaledAndClipped(pageImage, ev.PageBounds);

                m_streams[m_currentPageIndex].Close();
                m_currentPageIndex++;
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (System.Exception er)
            {
                MessageBox.Show("错误位置：" + "PrintPage() \r\n错误内容：" + er.Message.ToString(), "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the print procedure for one order number and customer. It returns null when no
        /// DataSet comes back or the call throws, and outstore then skips printing.
        /// </summary>
        private DataSet GetDSPrint(string osbcode, int customerid)
        {
            try
            {
                welviRa.DA.Store_OSB_Par_Expand osbexp = new welviRa.DA.Store_OSB_Par_Expand();
                osbexp.osbcode.Value = osbcode;
                osbexp.customerid.Value = customerid;
                DataSet ds = Store_OSB_Par.query("up_Store_OSD_print_Query", osbexp.up_Store_OSD_print_Query_Para, GeneralMethod.conn);
                if (ds != null)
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
    }
}
