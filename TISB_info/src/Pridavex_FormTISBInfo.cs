/*
 * Records returns against existing stock receipts. A search fills the upper grid with receipts,
 * and a click on one loads its lines into the lower grid, which has an editable return-quantity
 * column. Confirming writes a return header and its lines in one SQL transaction and can then
 * print a report. A click on the last, link column of the upper grid can instead move the whole
 * receipt into deletion tables, after several eligibility checks. The grids, the hidden id labels
 * and the generated code in lblStorecode are shared state: srchSingleISB must run before
 * maketisbcode, btnBuild_Click and Baofei, and each action ends with FormTclear followed by
 * srchIsb. Lines are told apart by the fore color of column 7, DarkRed for editable and Blue for
 * exhausted.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.Reporting.WinForms;
using RichCombox;
using welviRa;
using welviRa.DA;
using Common = telteZo.Common;
namespace TISB_info.UI
{
    /// <summary>
    /// Form built on FormTISBorTOSB, from which it inherits most of the controls it uses: the date
    /// pickers, combo boxes, labels, panels, the search and confirm buttons and the loading panel.
    /// This class adds the two grids, the link and text columns and the supplier picker.
    /// </summary>
    public class Pridavex_FormTISBInfo : welviRa.BaseUI.FormTISBorTOSB
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Upper grid: one row per receipt found by srchIsb, with the baof link column appended
        /// last.
        /// </summary>
        private DataGridView dgdP;
        /// <summary>
        /// Lower grid: the lines of the selected receipt. InitdgdISD rebuilds its columns as an
        /// empty layout, and srchSingleISB rebuilds them as bound data plus txt at index 7.
        /// </summary>
        private DataGridView dgdISD;
        private DataGridViewComboBoxColumn cbo;
        /// <summary>
        /// Editable return-quantity column, inserted at index 7 by srchSingleISB. The DarkRed fore
        /// color its cell template gets in the constructor is what btnBuild_Click and tuistore test
        /// to find editable rows.
        /// </summary>
        private DataGridViewTextBoxColumn txt;
        private Label state;
        /// <summary>
        /// Link column appended as the last column of dgdP; dgdP_CellClick recognises a click on it
        /// by comparing the column index with Columns.Count - 1.
        /// </summary>
        private DataGridViewLinkColumn baof;
        private Label label9;
        /// <summary>
        /// Supplier picker. Its selected value, not the customerid label, is what tuistore writes
        /// as the return's customer.
        /// </summary>
        private RichCombox.RichCombox rcbCustomer;
        private Label label18;
        /// <summary>
        /// Empty table bound by InitdgdISD, so the lower grid shows only its headers while no
        /// receipt is loaded.
        /// </summary>
        private DataTable dtISD = null;
        /// <summary>
        /// One MemoryStream per rendered report page. CreateStream fills the list during
        /// LocalReport.Render, and PrintPage reads the streams in order.
        /// </summary>
        private List<Stream> m_streams;
        /// <summary>
        /// Index of the next page in m_streams to draw; Print resets it to 0 before each print job.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// Disposes the designer component container before the base form releases its own
        /// resources.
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
        /// Designer-generated layout: it resizes and repositions inherited panels and labels,
        /// places dgdP and dgdISD, and wires the search and confirm buttons, the dgdP cell click
        /// and the form Load event. The txt column's default style formats numbers with N0 and
        /// shows 0 for null, and btnPrint is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormTISBInfo));
            this.dgdP = new System.Windows.Forms.DataGridView();
            this.dgdISD = new System.Windows.Forms.DataGridView();
            this.cbo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state = new System.Windows.Forms.Label();
            this.baof = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.rcbCustomer = new RichCombox.RichCombox();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlFixedSingle.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlYuR.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlMx.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel16.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).BeginInit();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Size = new System.Drawing.Size(917, 631);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(10, 629);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(905, 0);
            this.panel2.Size = new System.Drawing.Size(10, 629);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(895, 28);
            // 
            // panel4
            // 
            this.panel4.Size = new System.Drawing.Size(895, 28);
            // 
            // label3
            // 
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.Text = "默认为7天";
            // 
            // btnSearch
            // 
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlYuR
            // 
            this.pnlYuR.Size = new System.Drawing.Size(895, 208);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdP);
            this.groupBox1.Controls.SetChildIndex(this.dgdP, 0);
            this.groupBox1.Controls.SetChildIndex(this.pnlIsload, 0);
            // 
            // panel5
            // 
            this.panel5.Size = new System.Drawing.Size(895, 10);
            // 
            // pnlMx
            // 
            this.pnlMx.Size = new System.Drawing.Size(895, 350);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgdISD);
            this.groupBox2.Size = new System.Drawing.Size(631, 350);
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(631, 0);
            this.panel7.Size = new System.Drawing.Size(5, 350);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label18);
            this.panel16.Controls.Add(this.rcbCustomer);
            this.panel16.Controls.Add(this.state);
            this.panel16.Controls.Add(this.label9);
            this.panel16.Location = new System.Drawing.Point(636, 0);
            this.panel16.Size = new System.Drawing.Size(264, 350);
            this.panel16.Controls.SetChildIndex(this.label9, 0);
            this.panel16.Controls.SetChildIndex(this.state, 0);
            this.panel16.Controls.SetChildIndex(this.label10, 0);
            this.panel16.Controls.SetChildIndex(this.lblStorecode, 0);
            this.panel16.Controls.SetChildIndex(this.label12, 0);
            this.panel16.Controls.SetChildIndex(this.lblAllNum, 0);
            this.panel16.Controls.SetChildIndex(this.label13, 0);
            this.panel16.Controls.SetChildIndex(this.sumprice, 0);
            this.panel16.Controls.SetChildIndex(this.panel17, 0);
            this.panel16.Controls.SetChildIndex(this.panel18, 0);
            this.panel16.Controls.SetChildIndex(this.label14, 0);
            this.panel16.Controls.SetChildIndex(this.label15, 0);
            this.panel16.Controls.SetChildIndex(this.label16, 0);
            this.panel16.Controls.SetChildIndex(this.label17, 0);
            this.panel16.Controls.SetChildIndex(this.remark, 0);
            this.panel16.Controls.SetChildIndex(this.panel19, 0);
            this.panel16.Controls.SetChildIndex(this.btnBuild, 0);
            this.panel16.Controls.SetChildIndex(this.btnPrint, 0);
            this.panel16.Controls.SetChildIndex(this.inputemp, 0);
            this.panel16.Controls.SetChildIndex(this.label5, 0);
            this.panel16.Controls.SetChildIndex(this.txtCode, 0);
            this.panel16.Controls.SetChildIndex(this.Stores, 0);
            this.panel16.Controls.SetChildIndex(this.customer, 0);
            this.panel16.Controls.SetChildIndex(this.panel6, 0);
            this.panel16.Controls.SetChildIndex(this.label7, 0);
            this.panel16.Controls.SetChildIndex(this.cboRecedeState, 0);
            this.panel16.Controls.SetChildIndex(this.label8, 0);
            this.panel16.Controls.SetChildIndex(this.customerid, 0);
            this.panel16.Controls.SetChildIndex(this.storeid, 0);
            this.panel16.Controls.SetChildIndex(this.rcbCustomer, 0);
            this.panel16.Controls.SetChildIndex(this.label18, 0);
            // 
            // customer
            // 
            this.customer.Location = new System.Drawing.Point(62, 178);
            // 
            // Stores
            // 
            this.Stores.Location = new System.Drawing.Point(62, 152);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(62, 127);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(28, 153);
            // 
            // inputemp
            // 
            this.inputemp.Location = new System.Drawing.Point(62, 289);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(149, 319);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Visible = false;
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(64, 319);
            this.btnBuild.TabIndex = 10;
            this.btnBuild.Text = "确认[&Y]";
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // panel19
            // 
            this.panel19.Location = new System.Drawing.Point(6, 311);
            // 
            // remark
            // 
            this.remark.BackColor = System.Drawing.Color.White;
            this.remark.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.remark.Location = new System.Drawing.Point(62, 200);
            this.remark.ReadOnly = false;
            this.remark.TabIndex = 9;
            this.remark.TabStop = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(28, 200);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(4, 128);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(28, 179);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(4, 289);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(6, 116);
            // 
            // storeid
            // 
            this.storeid.Location = new System.Drawing.Point(9, 237);
            // 
            // customerid
            // 
            this.customerid.Location = new System.Drawing.Point(7, 221);
            // 
            // pUp
            // 
            this.pUp.Size = new System.Drawing.Size(916, 631);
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
            this.dgdP.Size = new System.Drawing.Size(792, 188);
            this.dgdP.TabIndex = 6;
            this.dgdP.TabStop = false;
            this.dgdP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdP_CellClick);
            // 
            // dgdISD
            // 
            this.dgdISD.BackgroundColor = System.Drawing.Color.White;
            this.dgdISD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdISD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdISD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdISD.GridColor = System.Drawing.Color.Gray;
            this.dgdISD.Location = new System.Drawing.Point(3, 17);
            this.dgdISD.Name = "dgdISD";
            this.dgdISD.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgdISD.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdISD.RowTemplate.Height = 23;
            this.dgdISD.Size = new System.Drawing.Size(625, 330);
            this.dgdISD.TabIndex = 8;
            this.dgdISD.TabStop = false;
            // 
            // cbo
            // 
            this.cbo.HeaderText = "";
            this.cbo.Name = "cbo";
            // 
            // txt
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = "0";
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.DarkRed;
            this.txt.DefaultCellStyle = dataGridViewCellStyle1;
            this.txt.HeaderText = "";
            this.txt.Name = "txt";
            // 
            // state
            // 
            this.state.AutoSize = true;
            this.state.Location = new System.Drawing.Point(188, 4);
            this.state.Name = "state";
            this.state.Size = new System.Drawing.Size(0, 12);
            this.state.TabIndex = 33;
            this.state.Visible = false;
            // 
            // baof
            // 
            this.baof.HeaderText = "";
            this.baof.Name = "baof";
            this.baof.ToolTipText = "报 废";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 34;
            this.label9.Text = "供 货 商:";
            // 
            // rcbCustomer
            // 
            this.rcbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.rcbCustomer.DataSource = null;
            this.rcbCustomer.dataTable = null;
            this.rcbCustomer.Location = new System.Drawing.Point(62, 89);
            this.rcbCustomer.Name = "rcbCustomer";
            this.rcbCustomer.SetTextShowCol = 3;
            this.rcbCustomer.Size = new System.Drawing.Size(179, 22);
            this.rcbCustomer.TabIndex = 8;
            this.rcbCustomer.VisibleCols = ((System.Collections.ArrayList)(resources.GetObject("rcbCustomer.VisibleCols")));
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(243, 94);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 35;
            this.label18.Text = "*";
            // 
            // Pridavex_FormTISBInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 694);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormTISBInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入库退货";
            this.Load += new System.EventHandler(this.Pridavex_FormTISBInfo_Load);
            this.pnlFixedSingle.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlYuR.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlMx.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).EndInit();
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.ResumeLayout(false);

        }

        public Pridavex_FormTISBInfo()
        {
            components = null;
            InitializeComponent();
            this.Title.Text = "产品入库退货";
            this.pTitleImg.Image = global::TISB_info.Properties.Resources.isbadd_1;
            this.Title.Font = new Font(this.Font, FontStyle.Bold);
            pnlFixedSingle.AutoScroll = true;
            // Setting the cell template's own Style, not only the column's DefaultCellStyle, gives
            // each cell of txt a DarkRed Style.ForeColor. That is the value the row checks read
            // through Cell.Style.
            txt.CellTemplate.Style.SelectionBackColor = Color.FromArgb(255, 255, 192);
            txt.CellTemplate.Style.SelectionForeColor = Color.DarkRed;
            txt.CellTemplate.Style.BackColor = Color.FromArgb(255, 255, 192);
            txt.CellTemplate.Style.ForeColor = Color.DarkRed;
        } 

        private void Pridavex_FormTISBInfo_Load(object sender, EventArgs e)
        {
            // Any failure in Init or in the handler wiring is shown in a message box, and the form
            // stays open.
            try
            {
                Init();
                // Init runs before these two handlers are attached, so the zeros the first
                // srchSingleISB writes into column 7 do not go through dgdISD_CellValueChanged.
                dgdISD.CellValueChanged += new DataGridViewCellEventHandler(dgdISD_CellValueChanged);
                dgdISD.CurrentCellDirtyStateChanged += new EventHandler(dgdISD_CurrentCellDirtyStateChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormTISBInfo_Load() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Committing as soon as the current cell turns dirty makes dgdISD raise CellValueChanged
        /// right after an edit, instead of when the user leaves the cell, so the return-quantity
        /// check runs immediately.
        /// </summary>
        private void dgdISD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgdISD.IsCurrentCellDirty)
            {
                dgdISD.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }


        private void Init()
        {
            // Order matters. InitdgdISD gives the detail grid its empty layout, and initStores and
            // BindcboSource fill the combo boxes whose SelectedValue srchIsb parses. The date
            // range is set to the last seven days before the first search runs.
            InitdgdISD();
            initStores();
            BindcboSource();
            startT.Value = DateTime.Now.AddDays(-7);
            endT.Value = DateTime.Now;
            srchIsb();
        }

        private void srchIsb()
        {
            try
            {
                // Columns are cleared before rebinding so that the baof column, added after the
                // data columns, stays last; dgdP_CellClick relies on that position.
                dgdP.Columns.Clear();
                dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdP.AllowUserToAddRows = false;
                dgdP.ReadOnly = true;
                dgdP.AllowUserToResizeColumns = true;
                dgdP.AllowUserToResizeRows = false;
                dgdP.MultiSelect = false;
                welviRa.DA.Store_ISB_Par_Expand p = new welviRa.DA.Store_ISB_Par_Expand();
                // The code and product name filters are trimmed and passed through
                // telteZo.Common.safeFilter before they reach the stored procedure.
                p.isbcode.Value = telteZo.Common.safeFilter(txtStorecode.Text.Trim());
                p.startdate.Value = startT.Value;
                p.enddate.Value = endT.Value;
                // initStores puts a row with id 0 at the top of cboStores. int.Parse throws on a
                // missing or non-numeric value, and the catch reports it.
                p.storeid.Value = int.Parse(cboStores.SelectedValue.ToString());
                p.isbstate.Value = int.Parse(Storestate.SelectedValue.ToString());
                p.productname.Value = telteZo.Common.safeFilter(productname.Text.Trim());
                DataSet ds1 = Store_ISB_Par.query("up_Store_ISBForTui_query", p.ISBForTui_query_Para, GeneralMethod.conn);
                dgdP.DataSource = ds1.Tables[0];
                dgdP.Columns.Add(baof);
                baof.Text = "报 废"; // set once the column is in a grid: Mono throws when it is not
                baof.UseColumnTextForLinkValue = false; // Mono gives the flag to the new cells only when it changes
                baof.UseColumnTextForLinkValue = true;
                baof.LinkBehavior = LinkBehavior.HoverUnderline;
                foreach (DataGridViewColumn column in dgdP.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Hides the first result column.
                dgdP.Columns[0].Visible = false;
                baof.Width = 50;
                baof.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // These column names must come back from up_Store_ISBForTui_query; a missing name
                // throws and skips the rest of the layout through the catch.
                dgdP.Columns["备注"].Width = 40;
                dgdP.Columns["序号"].Width = 60;
                dgdP.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["入库单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // When the search finds any receipts, the first one, unless it is a pre-receipt, is
                // loaded into the detail grid and a new return code is generated. Otherwise the
                // detail grid keeps the empty layout from FormTclear.
                if (dgdP.Rows.Count > 0)
                {
                    // 显示序号
                    int Ix = 0;
                    // 序号 is filled on the client with 1-based positions, so three rows get 1, 2
                    // and 3.
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        Ix = i + 1;
                        dgdP.Rows[i].Cells["序号"].Value = Ix.ToString();
                    }
                    // The state test matches by prefix on the formatted text, the same test
                    // dgdP_CellClick applies to a clicked row.
                    if (!dgdP.Rows[0].Cells["入库单状态"].FormattedValue.ToString().StartsWith("预入库"))
                    {
                        srchSingleISB(dgdP.Rows[0].Cells["入库单号"].FormattedValue.ToString());
                        maketisbcode();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchIsb() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void InitdgdISD()
        {
            try
            {
                // Builds a fresh all-string table with the ten display columns and no rows, and
                // binds it so the lower grid shows headers only. This layout has no txt column, so
                // until srchSingleISB runs, index 7 is 可退数量 rather than the editable column.
                dgdISD.Columns.Clear();
                dtISD = new DataTable();
                dtISD.Columns.Add("序号", typeof(string));
                dtISD.Columns.Add("产品编号", typeof(string));
                dtISD.Columns.Add("产品名称", typeof(string));
                dtISD.Columns.Add("产品规格", typeof(string));
                dtISD.Columns.Add("价格", typeof(string));
                dtISD.Columns.Add("仓库库存", typeof(string));
                dtISD.Columns.Add("已退数量", typeof(string));
                dtISD.Columns.Add("可退数量", typeof(string));
                dtISD.Columns.Add("退货数量", typeof(string));
                dtISD.Columns.Add("单位", typeof(string));
                dgdISD.DataSource = dtISD;
                dgdISD.Columns["序号"].Width = 60;
                dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["产品规格"].Width = 60;
                dgdISD.Columns["产品编号"].Width = 60;
                dgdISD.Columns["产品编号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["产品编号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgdISD.Columns["价格"].Width = 60;
                dgdISD.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdISD.Columns["仓库库存"].Width = 60;
                dgdISD.Columns["仓库库存"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["仓库库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdISD.Columns["已退数量"].Width = 60;
                dgdISD.Columns["已退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["已退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdISD.Columns["可退数量"].Width = 60;
                dgdISD.Columns["可退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["可退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdISD.Columns["退货数量"].Width = 60;
                dgdISD.Columns["退货数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["退货数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdISD.Columns["单位"].Width = 40;
                dgdISD.Columns["单位"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Sorting is turned off on every column, so row positions keep matching the 序号
                // numbering written by position.
                foreach (DataGridViewColumn column in dgdISD.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dgdISD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdISD.AllowUserToAddRows = false;
                dgdISD.RowHeadersVisible = false;
                dgdISD.AllowUserToResizeColumns = false;
                dgdISD.AllowUserToResizeRows = false;
                dgdISD.MultiSelect = false;
                dgdISD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：InitdgdISD() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void initStores()
        {
            try
            {
                DataSet ds = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                // Puts a 任意 row with id 0 at the top of the store list so the search can run
                // across all stores. DropDownList blocks free-text entry, so SelectedValue is
                // always one of the listed ids.
                DataRow nRow = ds.Tables[0].NewRow();
                nRow["仓库名称"] = "任意";
                nRow["id"] = 0;
                ds.Tables[0].Rows.InsertAt(nRow, 0);
                cboStores.DisplayMember = "仓库名称";
                cboStores.ValueMember = "id";
                cboStores.DataSource = ds.Tables[0];
                cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initStores() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void BindcboSource()
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                gm.BindComboBox("任意", "0", "入库单状态", Storestate);
                gm.BindComboBox("", "", "退货单状态", cboRecedeState);
                // dtCustomer returns null when the query fails, and in that case the picker gets
                // no rows.
                rcbCustomer.dataTable = dtCustomer();
                // The filter column and the VisibleCols entries refer to columns of the table
                // returned by up_Store_CustomerAll_RICH_query.
                rcbCustomer.RowFilter = "搜索条件";
                rcbCustomer.VisibleCols.Add("id");
                rcbCustomer.VisibleCols.Add("客户类型id");
                rcbCustomer.VisibleCols.Add("搜索条件");
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindcboSource() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 查询供货商
        /// </summary>
        /// <returns></returns>
        private DataTable dtCustomer()
        {
            try
            {
                Store_Customer_Par_Expand Cp = new Store_Customer_Par_Expand();
                // Requests customers of type 1 only.
                Cp.customertype.Value = 1;
                DataSet ds1 = Store_Balance_Par.query("up_Store_CustomerAll_RICH_query", Cp.up_Store_CustomerAll_RICH_query_Para, GeneralMethod.conn);
                // A null DataSet and any exception both yield null.
                if (ds1 == null)
                {
                    return null;
                }
                else
                {
                    return ds1.Tables[0];
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // GeneralMethod.TCompare receives both dates as strings; a positive result means the
            // start is later than the end, and the search is refused.
            if (GeneralMethod.TCompare(startT.Value.ToString(), endT.Value.ToString()) > 0)
            {
                MessageBox.Show("-[起始日期]不能大于[结束日期]!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Clearing first means that a search finding no receipts, or a pre-receipt at the top,
            // leaves the detail area empty instead of showing the previous receipt.
            FormTclear();
            srchIsb();
        }

        private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks, with row index -1, are ignored.
                if (e.RowIndex == -1)
                {
                    return;
                }
                // Receipts whose 入库单状态 starts with 预入库 can be neither returned nor scrapped. The
                // detail area is cleared so that nothing from an earlier receipt stays selectable.
                if (dgdP.Rows[e.RowIndex].Cells["入库单状态"].FormattedValue.ToString().StartsWith("预入库"))
                {
                    MessageBox.Show("-此入库单是预入库，无法进行入库退货操作!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    FormTclear();
                    return;
                }
                if (dgdP.Rows.Count > 0 && e.RowIndex != -1)
                {
                    string strInBill = dgdP.Rows[e.RowIndex].Cells["入库单号"].FormattedValue.ToString();
                    // Any click on a row loads that receipt and generates a fresh return code, so
                    // the scrap branch below always works on the row that was clicked.
                    srchSingleISB(strInBill);
                    maketisbcode();
                    // Only the last column, the baof link added by srchIsb, leads to the scrap
                    // path.
                    if (e.ColumnIndex == dgdP.Columns.Count - 1)
                    {
                        if (MessageBox.Show("是否报废此入库单，请谨慎选择?", "恒远提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GeneralMethod gml = new GeneralMethod();
                            // The time limit applies only when the 报废是否限时 setting reads YES,
                            // compared after trimming and upper-casing.
                            if (gml.GetItemvalue("1", "报废是否限时").Trim().ToUpper().Equals("YES"))
                            {
                                // Server time, not the local clock, is the reference for both time
                                // checks.
                                DateTime dtp = GeneralMethod.ServerNowTime();
                                // A receipt whose time is at or after the server time is rejected
                                // outright.
                                if (DateTime.Compare(DateTime.Parse(dgdP.Rows[e.RowIndex].Cells["入库时间"].FormattedValue.ToString()), dtp) >= 0)
                                {
                                    GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：当前单子的入库时间 大于或等于 当前本地时间，请重新设置当前本地时间或者联系管理员!",1);
                                    return;
                                }
                                // With days = 3, a receipt entered at 10:00 can be scrapped until
                                // 10:00 three days later; after that, AddDays(days) falls before
                                // the server time and the request is refused. A non-numeric
                                // setting makes double.Parse throw into the catch.
                                double days = double.Parse(gml.GetItemvalue("天数", "报废限时"));
                                if (DateTime.Compare(DateTime.Parse(dgdP.Rows[e.RowIndex].Cells["入库时间"].FormattedValue.ToString()).AddDays(days), dtp) < 0)
                                {
                                    GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：当前单子的入库时间已经超出可以报废的时间（" + string.Format("{0}", days) + "天）!", 1);
                                    return;
                                }
                            }
                            // Scrapping needs every line to still have a returnable quantity,
                            // meaning IsDarkRed finds no Blue cell. It also needs no earlier
                            // return recorded for the receipt (IsTui). Otherwise the method stops
                            // here.
                            if (!(IsDarkRed() && IsTui(strInBill)))
                            {
                                GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：之前可能某产品已经退过货或者某产品已经不可再退!",1);
                                return;
                            }
                            // IsRKTui also requires each line's current stock to cover its
                            // received quantity.
                            if (!IsRKTui(strInBill))
                            {
                                GeneralMethod.WinShowPrompt("此单子不能进行报废操作！\r\n原因：此单子的某产品库存不足，不能进行入库退货!",1);
                                return;
                            }
                            // All checks passed: Baofei moves the receipt to the deletion tables
                            // and refreshes the form.
                            Baofei();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdP_CellClick() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 判断是否可以进入报废操作
        /// </summary>
        /// <param name="strInBill"></param>
        /// <returns></returns>
        private bool IsRKTui(string strInBill)
        {
            try
            {
                bool blResult = true;
                // An empty code, or an empty result set below, answers false without further
                // checks.
                if (strInBill.Trim().Length <= 0)
                {
                    return false;
                }
                Store_ISB_Par_Expand ip = new Store_ISB_Par_Expand();
                ip.isbcode.Value = telteZo.Common.safeFilter(strInBill.Trim());
                DataSet ds = Store_ISB_Par.query("up_Store_ISDRKTH_BaoFei_query", ip.up_Store_ISDRKTH_BaoFei_query_Para, GeneralMethod.conn);
                if (!(ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0))
                {
                    return false;
                }
                // Each row compares innum with curnum. A row with innum 10 and curnum 8 makes the
                // answer false, while innum 8 and curnum 10 passes. Non-numeric values throw, and
                // the catch shows the error and answers false.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (int.Parse(dr["innum"].ToString()) > int.Parse(dr["curnum"].ToString()))
                    {
                        blResult = false;
                        break;
                    }
                }
                return blResult;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：IsRKTui() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 判断此入库单是否已退货完全(true:此单子只入库 false:此单子已有退货的数据)
        /// </summary>
        /// <param name="strInBill"></param>
        /// <returns></returns>
        private bool IsTui(string strInBill)
        {
            try
            {
                if (strInBill.Trim().Length <= 0)
                {
                    return false;
                }
                //检查此入库单是否退货过 用SQL取得
                Store_ISB_Par_Expand ip = new Store_ISB_Par_Expand();
                ip.isbcode.Value = telteZo.Common.safeFilter(strInBill.Trim());
                DataSet dsTui = Store_ISB_Par.query("up_Store_IsTui", ip.up_Store_IsTui_Para, GeneralMethod.conn);
                if (dsTui.Tables[0] == null)
                {
                    return false;
                }
                else
                {
                    // Any row returned by up_Store_IsTui counts as an earlier return, so true
                    // means zero rows. A null table also answers false.
                    return dsTui.Tables[0].Rows.Count > 0 ? false : true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：IsTui() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 判断此入库单的可退数量和退货数量，true:都不相等 false:可退数量等于零
        /// </summary>
        /// <returns></returns>
        private bool IsDarkRed()
        {
            try
            {
                bool blResult = true;
                // Reads column 7's own Style.ForeColor, which srchSingleISB sets to Blue for rows
                // whose 可退数量 is "0". One such row makes the result false, and an empty grid gives
                // true.
                for (int i = 0; i < dgdISD.Rows.Count; i++)
                {
                    Color cor = dgdISD.Rows[i].Cells[7].Style.ForeColor;
                    if (cor.Name.ToString().Equals("Blue"))
                    {
                        blResult = false;
                        break;
                    }
                }
                return blResult;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：IsDarkRed() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 添加操作日志
        /// </summary>
        private void AddLog(SqlCommand sqlCommand, string strSQL)
        {
            // Reuses the caller's command, and with it the connection and transaction, so each log
            // row commits or rolls back together with the statement it records. It replaces
            // CommandText and clears the parameters, so callers set both again before their next
            // statement. The logged op is the SQL text with its @ placeholders, not the values,
            // and a null MAC address is stored as an empty string.
            sqlCommand.CommandText = @"insert into Store_Log(id,empid,op,ip,odate,isaction)values(newid(),@empid,@op,@ip,getdate(),0)";
            sqlCommand.Parameters.Clear();
            sqlCommand.Parameters.AddWithValue("@empid", Common.PostID);
            sqlCommand.Parameters.AddWithValue("@op", strSQL);
            sqlCommand.Parameters.AddWithValue("@ip", telteZo.Common.GetMacAddress() ?? "");
            sqlCommand.ExecuteNonQuery();
        }

        private void Baofei()
        {
            // Requires a logged-in user plus the store and customer ids that srchSingleISB put
            // into the hidden labels. FormTclear empties those labels, so a scrap with no receipt
            // loaded stops here.
            if (Common.PostID.Trim().Length <= 0 || customerid.Text.Trim().Length <= 0 || storeid.Text.Trim().Length <= 0)
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = welviRa.GeneralMethod.conn;
            // Open and BeginTransaction run before the try, so a failure there is not rolled back
            // here and propagates to the catch in dgdP_CellClick.
            sqlConnection.Open();
            SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Transaction = sqlTransaction;
            try
            {
                string strSQL;
                //建立报废入库单头操作
                strSQL = @"insert into Store_ISBDEL(guid,inputempid,inputtime,modifyempid,modifytime,isaction,isbcode,customerid,storeid,isbstate,remarke,isOsbtui,osbcodetui,shallrefund,actualrefund,moneytype)values(newid(),@inputempid,getdate(),@modifyempid,getdate(),0,@isbcode,@customerid,@storeid,2,@remarke,2,@osbcodetui,0,0,'-1')";
                // The deletion header takes the newly generated code from lblStorecode as isbcode
                // and the source receipt code from txtCode as osbcodetui. The state values are
                // fixed and both refunds are zero.
                sqlCommand.CommandText = strSQL;
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@inputempid", Common.PostID);
                sqlCommand.Parameters.AddWithValue("@modifyempid", Common.PostID);
                sqlCommand.Parameters.AddWithValue("@isbcode", lblStorecode.Text);
                sqlCommand.Parameters.AddWithValue("@customerid", customerid.Text);
                sqlCommand.Parameters.AddWithValue("@storeid", storeid.Text);
                sqlCommand.Parameters.AddWithValue("@remarke", remark.Text);
                sqlCommand.Parameters.AddWithValue("@osbcodetui", txtCode.Text);
                sqlCommand.ExecuteNonQuery();
                //添加操作日志
                AddLog(sqlCommand, strSQL);
                // 删除入库单头操作
                strSQL = @"delete from Store_ISB where isbcode = @isbcode";
                // The live receipt header is deleted by the source code in txtCode.
                sqlCommand.CommandText = strSQL;
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@isbcode", txtCode.Text);
                sqlCommand.ExecuteNonQuery();
                //添加操作日志
                AddLog(sqlCommand, strSQL);

                // For each detail line, a copy goes to Store_ISDDEL under the generated code, then
                // the live line with the same product number is removed from Store_ISD. Every
                // statement is logged inside the same transaction.
                for (int i = 0; i < dgdISD.Rows.Count; i++)
                {
                    strSQL = @"insert into Store_ISDDEL(guid,isbcode,productnum,innum,price,pcode,premark,isbstate)values(newid(),@isbcode,@productnum,@innum,@price,'','',2)";
                    sqlCommand.CommandText = strSQL;
                    sqlCommand.Parameters.Clear();
                    sqlCommand.Parameters.AddWithValue("@isbcode", lblStorecode.Text);
                    sqlCommand.Parameters.AddWithValue("@productnum", dgdISD.Rows[i].Cells["产品编号"].Value.ToString());
                    // innum is read from cell 6 by index, so it depends on the column order of the
                    // bound detail table.
                    sqlCommand.Parameters.AddWithValue("@innum", dgdISD.Rows[i].Cells[6].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@price", dgdISD.Rows[i].Cells["价格"].Value.ToString());
                    sqlCommand.ExecuteNonQuery();
                    //添加操作日志
                    AddLog(sqlCommand, strSQL);
                    //同理处理Store_ISD表明细
                    strSQL = @"delete from Store_ISD where isbcode = @isbcode and productnum = @productnum";
                    sqlCommand.CommandText = strSQL;
                    sqlCommand.Parameters.Clear();
                    sqlCommand.Parameters.AddWithValue("@isbcode", txtCode.Text);
                    sqlCommand.Parameters.AddWithValue("@productnum", dgdISD.Rows[i].Cells["产品编号"].Value.ToString());
                    sqlCommand.ExecuteNonQuery();
                    AddLog(sqlCommand, strSQL);
                }
                // Commit happens only after every header and line statement has succeeded; the
                // form is then reset and the receipt list reloaded.
                sqlTransaction.Commit();
                sqlConnection.Close();
                MessageBox.Show("[" + lblStorecode.Text + "]入库退货单报废成功!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FormTclear();
                srchIsb();
            }
            catch (Exception ex)
            {
                // Any failure inside the try undoes all inserts, deletes and log rows made so far.
                sqlTransaction.Rollback();
                sqlConnection.Close();
                MessageBox.Show("错误位置：Baofei() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void maketisbcode()
        {
            try
            {
                // Builds TRK followed by the year, then a two-digit month, day, hour, minute and
                // second, then a three-digit millisecond: 20 characters for a four-digit year. For
                // example, hour 9, minute 5, second 3 and millisecond 42 contribute 09, 05, 03 and
                // 042. Each part reads DateTime.Now separately.
                lblStorecode.Text = @"TRK" + (DateTime.Now.Year).ToString();
                string strM = DateTime.Now.Month > 9 ? DateTime.Now.Month.ToString() : "0" + DateTime.Now.Month.ToString();
                lblStorecode.Text += strM;
                strM = DateTime.Now.Day > 9 ? DateTime.Now.Day.ToString() : "0" + DateTime.Now.Day.ToString();
                lblStorecode.Text += strM;
                strM = DateTime.Now.Hour > 9 ? DateTime.Now.Hour.ToString() : "0" + DateTime.Now.Hour.ToString();
                lblStorecode.Text += strM;
                strM = DateTime.Now.Minute > 9 ? DateTime.Now.Minute.ToString() : "0" + DateTime.Now.Minute.ToString();
                lblStorecode.Text += strM;
                strM = DateTime.Now.Second > 9 ? DateTime.Now.Second.ToString() : "0" + DateTime.Now.Second.ToString();
                lblStorecode.Text += strM;
                // Milliseconds are padded to three digits: 7 becomes 007, 42 becomes 042, and 123
                // stays 123.
                if (DateTime.Now.Millisecond > 99)
                {
                    strM = DateTime.Now.Millisecond.ToString();
                }
                else if (DateTime.Now.Millisecond > 9)
                {
                    strM = "0" + DateTime.Now.Millisecond.ToString();
                }
                else
                {
                    strM = "00" + DateTime.Now.Millisecond.ToString();
                }
                lblStorecode.Text += strM;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：maketisbcode() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void srchSingleISB(string strIsbCode)
        {
            try
            {
                welviRa.DA.Store_ISB_Par_Expand ip = new welviRa.DA.Store_ISB_Par_Expand();
                ip.isbcode.Value = strIsbCode;
                // The procedure returns the receipt header in table 0 and its lines in table 1. An
                // empty table 0 makes Rows[0] throw, the catch reports it, and the fields keep
                // their earlier values.
                DataSet ds1 = Store_ISB_Par.query("up_Store_ISBAndISDForTui_qurey", ip.Store_ISBAndISD_qurey_Para, GeneralMethod.conn);
                txtCode.Text = ds1.Tables[0].Rows[0]["入库单编号"].ToString();
                customer.Text = ds1.Tables[0].Rows[0]["客户名称"].ToString();
                Stores.Text = ds1.Tables[0].Rows[0]["仓库"].ToString();
                remark.Text = ds1.Tables[0].Rows[0]["备注"].ToString();
                inputemp.Text = ds1.Tables[0].Rows[0]["录入人员"].ToString();
                storeid.Text = ds1.Tables[0].Rows[0]["仓库id"].ToString();
                customerid.Text = ds1.Tables[0].Rows[0]["客户id"].ToString();
                // A customer id of 0 leaves the supplier picker unchanged, so the user must pick a
                // supplier before confirming.
                if (!customerid.Text.Trim().Equals("0"))
                {
                    rcbCustomer.SelectedValue = customerid.Text;
                }
                if (ds1.Tables[1] != null)
                {
                    // Columns are cleared before rebinding so txt can be inserted at exactly index
                    // 7, the position every later check reads by index.
                    dgdISD.Columns.Clear();
                    dgdISD.DataSource = ds1.Tables[1];
                    dgdISD.Columns.Insert(7, txt);
                    // Every column except txt is made read-only, leaving the return quantity as
                    // the only editable cell.
                    foreach (DataGridViewColumn column in dgdISD.Columns)
                    {
                        if (!column.Name.Equals("txt"))
                        {
                            column.ReadOnly = true;
                        }
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dgdISD.Columns["产品规格"].Width = 60;
                    dgdISD.Columns["序号"].Width = 60;
                    dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["产品编号"].Width = 60;
                    dgdISD.Columns["产品编号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["产品编号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgdISD.Columns["价格"].Width = 60;
                    dgdISD.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgdISD.Columns["仓库库存"].Width = 60;
                    dgdISD.Columns["仓库库存"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["仓库库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgdISD.Columns["已退数量"].Width = 60;
                    dgdISD.Columns["已退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["已退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgdISD.Columns["可退数量"].Width = 60;
                    dgdISD.Columns["可退数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["可退数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    txt.Width = 60;
                    // The header text is set here because the designer leaves it empty.
                    txt.HeaderText = "退货数量";
                    txt.ToolTipText = "恒远提示：\r\n可输入需要退货的数量（只能为正整数）";
                    txt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgdISD.Columns["单位"].Width = 40;
                    dgdISD.Columns["单位"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // 显示序号
                    if (dgdISD.Rows.Count > 0)
                    {
                        int t = 0;
                        int AllNum = 0;
                        decimal Allprice = 0;
                        int Ix = 0;
                        for (int i = 0; i < dgdISD.Rows.Count; i++)
                        {
                            Ix = i + 1;
                            dgdISD.Rows[i].Cells["序号"].Value = Ix.ToString();
                            // Each row's return quantity starts at 0.
                            dgdISD.Rows[i].Cells[7].Value = 0;
                            string sy = dgdISD.Rows[i].Cells["可退数量"].Value.ToString();
                            // A 可退数量 of exactly "0" marks a line as exhausted. Its return cell
                            // becomes read-only and Blue, which IsDarkRed, btnBuild_Click and
                            // tuistore read as not returnable. Other rows keep the DarkRed
                            // template color.
                            if (sy.Equals("0"))
                            {
                                dgdISD.Rows[i].DefaultCellStyle.BackColor = Color.Silver;
                                dgdISD.Rows[i].DefaultCellStyle.SelectionBackColor = Color.Silver;
                                dgdISD.Rows[i].Cells[7].ReadOnly = true;
                                dgdISD.Rows[i].Cells[7].Style.SelectionForeColor = Color.Blue;
                                dgdISD.Rows[i].Cells[7].Style.ForeColor = Color.Blue;
                                dgdISD.Rows[i].Cells[7].Style.SelectionBackColor = Color.IndianRed;
                                dgdISD.Rows[i].Cells[7].Style.BackColor = Color.IndianRed;
                                dgdISD.Rows[i].Cells[7].ToolTipText = "恒远提示：\r\n此数据为[已(预)退/售]，无法双击单元格进行编辑";
                            }
                            else
                            {
                                dgdISD.Rows[i].Cells[7].ToolTipText = "恒远提示：\r\n此数据为[未全退]，可以双击单元格进行编辑";
                            }
                            // 入库数量 must be present in table 1 even though it is not among the
                            // columns laid out above; it is read only for the totals.
                            string strNum = dgdISD.Rows[i].Cells["入库数量"].Value.ToString();
                            string strPrice = dgdISD.Rows[i].Cells["价格"].Value.ToString();
                            // Totals are built from the receipt's quantities times price, not
                            // from the return quantities. For example, rows (quantity 3, price
                            // 2.50) and (quantity 4, price 1.00) give a total quantity of 7 and a
                            // total amount of 11.50. A non-numeric quantity or price value throws,
                            // and the catch block reports it.
                            t = int.Parse(strNum.ToString());
                            AllNum += t;
                            decimal dPrice = decimal.Parse(strPrice.ToString());
                            Allprice = Allprice + (dPrice * t);
                        }
                        // The totals cover the whole receipt and are not recalculated when return
                        // quantities change.
                        lblAllNum.Text = AllNum.ToString();
                        sumprice.Text = Allprice.ToString(); ;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchSingleISB() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void dgdISD_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only edits to column 7 on real rows are checked.
                if (dgdISD.Rows.Count > 0 && e.RowIndex != -1 && e.ColumnIndex == 7)
                {
                    // An empty value skips the format check, then fails int.Parse, so it also ends
                    // in the catch and is reset to 0. Setting the cell back to "0" raises this
                    // event again, and 0 passes both checks when 可退数量 is a non-negative number.
                    if (dgdISD.Rows[e.RowIndex].Cells[7].Value.ToString().Length > 0 && !Common.IsValidNumberValue(dgdISD.Rows[e.RowIndex].Cells[7].Value.ToString()))
                    {
                        MessageBox.Show("-此值只能为正整数!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgdISD.Rows[e.RowIndex].Cells[7].Value = "0";
                        return;
                    }
                    // With a 可退数量 of 5, entering 5 is kept, while entering 7 is refused and reset
                    // to 0.
                    if (!(int.Parse(dgdISD.Rows[e.RowIndex].Cells[7].Value.ToString()) <= int.Parse(dgdISD.Rows[e.RowIndex].Cells["可退数量"].Value.ToString())))
                    {
                        MessageBox.Show("-[退货数量]不能大于[可退数量]，请重试!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgdISD.Rows[e.RowIndex].Cells[7].Value = "0";
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // Any parse failure, including a null cell value, lands here and resets the cell
                // to 0.
                MessageBox.Show("-此值只能为正整数!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dgdISD.Rows[e.RowIndex].Cells[7].Value = "0";
            }
        }
        private void btnBuild_Click(object sender, EventArgs e)
        {
            try
            {
                // Problems are gathered into one message so the user sees all of them at once;
                // nothing is written unless msg stays empty.
                StringBuilder msg = new StringBuilder();
                int iS = 0;
                int iY = 0;
                if (dgdISD == null || dgdISD.Rows.Count <= 0)
                {
                    msg.Append("-[明细信息]中没有数据，请重试!\r\n");
                }
                // iS sums the entered quantities of editable (DarkRed) rows and iY counts the
                // other rows. With three rows, one Blue and two DarkRed holding 2 and 0, iS is 2
                // and iY is 1, so the quantity checks pass.
                foreach (DataGridViewRow dr in dgdISD.Rows)
                {
                    if (dr.Cells[7].Style.ForeColor.Name.ToString().Equals("DarkRed"))
                    {
                        iS += int.Parse(dr.Cells[7].Value.ToString());
                    }
                    else
                    {
                        iY++;
                    }
                }
                // When every row is Blue, or the grid has no rows at all (0 equals 0), the
                // all-exhausted message is added; otherwise a zero total adds the all-zero
                // message.
                if (iY == dgdISD.Rows.Count)
                {
                    msg.Append(@"-此[" + lblStorecode.Text + "]单号中的可退数量都为零，无法入库退货，请重试!\r\n");
                }
                else
                {
                    if (iS == 0 && iY != dgdISD.Rows.Count)
                    {
                        msg.Append(@"-此[" + lblStorecode.Text + "]单号中的退货数量都为零，无法入库退货，请重试!\r\n");
                    }
                }
                // A return type whose selected value is the string "0" counts as not chosen.
                if (cboRecedeState.SelectedValue.Equals("0"))
                {
                    msg.Append("-请选择[退货类型]!\r\n");
                }
                // An empty selected value and blank text both count as no supplier.
                if (rcbCustomer.SelectedValue.ToString().Equals("") || rcbCustomer.Text.Trim().ToString().Equals(""))
                {
                    msg.Append("-请选择[供货商]!\r\n");
                }
                if (msg.ToString().Length > 0)
                {
                    msg.Insert(0, "恒远提示:\r\n");
                    MessageBox.Show(msg.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // 再次判断此单子是否在检验范围
                if (!IsTInCheck())
                {
                    // IsTInCheck re-reads the returnable quantities from the database. If another
                    // return has already used them up, the form is reset and reloaded instead of
                    // writing.
                    MessageBox.Show("-此[" + lblStorecode.Text + "]单号，无法进行入库退货!\r\n其原因：可能被其它入库退货点抢先入库退货了!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    FormTclear();
                    srchIsb();
                    return;
                }
                // All checks passed: tuistore writes the return and offers printing.
                tuistore();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnBuild_Click() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void tuistore()
        {
            // Same guard as in Baofei: a logged-in user plus the store and customer ids loaded by
            // srchSingleISB.
            if (Common.PostID.Trim().Length <= 0 || customerid.Text.Trim().Length <= 0 || storeid.Text.Trim().Length <= 0)
            {
                MessageBox.Show("-用户ID丢失，请重新登录!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = welviRa.GeneralMethod.conn;
            // Open and BeginTransaction are outside the try, so failures there reach the catch in
            // btnBuild_Click.
            sqlConnection.Open();
            SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.Connection = sqlConnection;
            sqlCommand.Transaction = sqlTransaction;
            try
            {
                string strSQL; // 此临时变量记录写入日志表的语句
                // The return header takes the generated code from lblStorecode, the supplier from
                // rcbCustomer, the return type from cboRecedeState and the source receipt code
                // from txtCode.
                strSQL = @"insert into Store_OSB(guid,inputempid,inputtime,modifyempid,modifytime,isaction,osbcode,customerid,storeid,osbstate,remarke,isIsbtui,isbcodetui)values(newid(),@inputempid,getdate(),@modifyempid,getdate(),0,@osbcode,@customerid,@storeid,@osbstate,@remarke,2,@isbcodetui)";
                sqlCommand.CommandText = strSQL;
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@inputempid", Common.PostID);
                sqlCommand.Parameters.AddWithValue("@modifyempid", Common.PostID);
                sqlCommand.Parameters.AddWithValue("@osbcode", lblStorecode.Text);
                sqlCommand.Parameters.AddWithValue("@customerid", rcbCustomer.SelectedValue);
                sqlCommand.Parameters.AddWithValue("@storeid", storeid.Text);
                sqlCommand.Parameters.AddWithValue("@osbstate", cboRecedeState.SelectedValue.ToString());
                sqlCommand.Parameters.AddWithValue("@remarke", remark.Text);
                sqlCommand.Parameters.AddWithValue("@isbcodetui", txtCode.Text);
                sqlCommand.ExecuteNonQuery();
                AddLog(sqlCommand, strSQL);
                for (int i = 0; i < dgdISD.Rows.Count; i++)
                {
                    // Only editable (DarkRed) rows with a quantity other than "0" become return
                    // lines. Rows holding 2 and 0 plus one Blue row give a single line.
                    if (!dgdISD.Rows[i].Cells[7].Style.ForeColor.Name.ToString().Equals("DarkRed") || dgdISD.Rows[i].Cells[7].Value.ToString().Equals("0"))
                    {
                        continue;
                    }
                    strSQL = @"insert into Store_OSD(guid,osbcode,productnum,outnum,price,pcode,premark,osbstate)values(newid(),@osbcode,@productnum,@outnum,@price,'','',@osbstate)";
                    sqlCommand.CommandText = strSQL;
                    sqlCommand.Parameters.Clear();
                    sqlCommand.Parameters.AddWithValue("@osbcode", lblStorecode.Text);
                    sqlCommand.Parameters.AddWithValue("@productnum", dgdISD.Rows[i].Cells["产品编号"].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@outnum", dgdISD.Rows[i].Cells[7].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@price", dgdISD.Rows[i].Cells["价格"].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@osbstate", cboRecedeState.SelectedValue.ToString());
                    sqlCommand.ExecuteNonQuery();
                    AddLog(sqlCommand, strSQL);
                }
                // Commit covers the header, every line and every log row together. If a statement
                // throws before this point, the catch runs without Commit, and the finally closes
                // the connection, which rolls back the pending transaction.
                sqlTransaction.Commit();
                sqlConnection.Close();
                MessageBox.Show("[" + lblStorecode.Text + "]入库退货确认成功!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Printing runs only after the data is committed, so a failure from here on does
                // not affect the saved return.
                if (dgdISD == null || dgdISD.Rows.Count <= 0)
                {
                    MessageBox.Show("数据错误，无法打印!", "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    lblStorecode.Text = "TRK";
                    InitdgdISD();
                    return;
                }
                if (MessageBox.Show("恒远提示:\r\n是否要打印?", "恒远软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    base.IsloadStart();
                    // A fresh list for each print job; CreateStream fills it during Render.
                    this.m_streams = new List<Stream>();
                    string PridavexName;
                    string TISBTitle;
                    string printT;
                    // The company name, title and print caption come from the System section of
                    // App.ini in the application's startup folder.
                    PridavexName = Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
                    TISBTitle = Common.IniReadValue("System", "TISBTitle", Application.StartupPath + "\\App.ini");
                    printT = Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini");
                    // An IsPrintG value of exactly Yes, case-sensitive, selects the grouped
                    // layout; any other value uses rptISBCommon.
                    if (Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                    {
                        base.IsloadEnd();
                        LocalReport report1 = new LocalReport();
                        //报表实体化
                        report1.ReportEmbeddedResource = "TISB_info.UI.rptCommonTISB_L.rdlc";
                        report1.DataSources.Clear();
                        // Each goto resetForm skips printing but still resets the form and reloads
                        // the list.
                        if (!(lblStorecode.Text.Trim().Length > 0))
                        {
                            goto resetForm;
                        }
                        // customerid.Text must parse as an int; a non-numeric value throws into
                        // the catch.
                        DataSet ds = this.GetDSPrint(lblStorecode.Text.Trim(), int.Parse(customerid.Text));
                        if (ds == null)
                        {
                            goto resetForm;
                        }
                        DataTable dt = ds.Tables[0];
                        DataTable dtj = ds.Tables[1];
                        DataTable dtjh = ds.Tables[2];
                        if (!(dt != null && dtj != null && dtjh != null))
                        {
                            goto resetForm;
                        }
                        // printrows sets how many lines fill one group; a value of 0 makes the
                        // modulo below throw.
                        int prows = int.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));
                        int zh = 0;
                        int index = 0;
                        for (int ri = 0; ri < dtj.Rows.Count; ri++)
                        {
                            if (ri != 0 && ri % prows == 0)
                            {
                                zh++;
                            }
                            index = ri + 1;
                            dtj.Rows[ri]["序号"] = index.ToString();
                            dtj.Rows[ri]["组号"] = zh.ToString();
                        }
                        int bl = 0;
                        // The last group is padded with blank rows. With 7 lines and prows 5, bl =
                        // 5 - 2 = 3, and the pad rows get groups 7 / 5, 8 / 5 and 9 / 5, all 1. A
                        // count that is already a multiple of prows adds nothing.
                        if (dtj.Rows.Count % prows != 0)
                        {
                            bl = prows - dtj.Rows.Count % prows;
                        }
                        for (int k = 0; k < bl; k++)
                        {
                            DataRow nRow = dtj.NewRow();
                            nRow["组号"] = dtj.Rows.Count / prows;
                            dtj.Rows.Add(nRow);
                        }
                        String phone1 = "";
                        String lxr1 = "";
                        // The contact's mobile number is passed through Common.NumberMD5_D before
                        // printing; a blank value stays blank.
                        string mob = dt.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(dt.Rows[0]["联系人手机"].ToString()) : "";
                        // Contact and mobile are joined with a comma when both exist. Otherwise
                        // whichever one is present is used, or an empty string.
                        if (dt.Rows[0]["联系人"].ToString().Trim().Length > 0 && mob.Trim().Length > 0)
                        {
                            lxr1 = dt.Rows[0]["联系人"].ToString() + "," + mob;
                        }
                        else
                        {
                            if (dt.Rows[0]["联系人"].ToString().Trim().Length > 0)
                            {
                                lxr1 = dt.Rows[0]["联系人"].ToString();
                            }
                            else
                            {
                                if (mob.Trim().Length > 0)
                                {
                                    lxr1 = mob;
                                }
                            }
                        }
                        // The same rule combines 联系电话 and 联系人电话 into one phone line.
                        if (dt.Rows[0]["联系电话"].ToString().Trim().Length > 0 && dt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            phone1 = dt.Rows[0]["联系电话"].ToString() + "," + dt.Rows[0]["联系人电话"].ToString();
                        }
                        else
                        {
                            if (dt.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                            {
                                phone1 = dt.Rows[0]["联系电话"].ToString();
                            }
                            else
                            {
                                if (dt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                                {
                                    phone1 = dt.Rows[0]["联系人电话"].ToString();
                                }
                            }
                        }

                        ReportParameter p1 = new ReportParameter("customername", dt.Rows[0]["客户名称"].ToString());
                        ReportParameter p15 = new ReportParameter("linkman", lxr1);
                        ReportParameter p2 = new ReportParameter("customeraddress", dt.Rows[0]["联系地址"].ToString());
                        ReportParameter p16 = new ReportParameter("linkphone", phone1);
                        ReportParameter p3 = new ReportParameter("PridavexName", PridavexName);
                        ReportParameter p4 = new ReportParameter("TISBTitle", TISBTitle);
                        ReportParameter p5 = new ReportParameter("printT", printT);
                        ReportParameter p6 = new ReportParameter("Tisbcode", lblStorecode.Text);
                        ReportParameter p7 = new ReportParameter("PostName", Common.PostName);
                        ReportParameter p8 = new ReportParameter("inputemp", inputemp.Text);
                        ReportParameter p9 = new ReportParameter("remark", remark.Text);
                        ReportParameter p10 = new ReportParameter("isbstate", cboRecedeState.Text);
                        ReportParameter p11 = new ReportParameter("storename", Stores.Text);
                        ReportParameter p12 = new ReportParameter("CompanyMsgAdr", dtjh.Rows[0]["联系地址"].ToString());
                        ReportParameter p13 = new ReportParameter("CompanyMsgTel", dtjh.Rows[0]["联系电话"].ToString());
                        ReportParameter p14 = new ReportParameter("CompanyMsgFax", dtjh.Rows[0]["传真"].ToString());
                        ReportParameter p17 = new ReportParameter("CompanyMsgMobile", dtjh.Rows[0]["手机"].ToString());
                        ReportParameter p18 = new ReportParameter("CompanyMsgUrl", dtjh.Rows[0]["网址"].ToString());
                        // Parameter names must match those declared in the embedded report; the
                        // first row of table 2 supplies the company details.
                        report1.SetParameters(new ReportParameter[] { p1, p15, p2, p16, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p17, p18 }); 
                        // The data source name must match the dataset name inside
                        // rptCommonTISB_L.rdlc, so the table is renamed before it is wrapped.
                        dtj.TableName = "dsCommonISD_L_tblTISD_L";
                        ReportDataSource rds = new ReportDataSource(dtj.TableName, dtj);
                        report1.DataSources.Add(rds);
                        report1.Refresh();
                        string deviceInfo =
                            "<DeviceInfo>" +
                            "  <OutputFormat>EMF</OutputFormat>" +
                            "  <PageWidth>8.5in</PageWidth>" +
                            "  <PageHeight>11in</PageHeight>" +
                            "  <MarginTop>0in</MarginTop>" +
                            "  <MarginLeft>0in</MarginLeft>" +
                            "  <MarginRight>0in</MarginRight>" +
                            "  <MarginBottom>0in</MarginBottom>" +
                            "</DeviceInfo>";
                        Warning[] warnings;
                        // Render calls CreateStream once per page and writes EMF output into each
                        // stream; Print then sends the pages to the default printer.
                        report1.Render("Image", deviceInfo, this.CreateStream, out warnings);
                        this.Print();
                    }
                    else
                    {
                        // The plain layout uses the raw contact and phone fields and numbers the
                        // lines with no grouping or padding.
                        base.IsloadEnd();
                        LocalReport report2 = new LocalReport();
                        report2.ReportEmbeddedResource = "TISB_info.UI.rptISBCommon.rdlc";
                        report2.DataSources.Clear();
                        if (!(lblStorecode.Text.Trim().Length > 0))
                        {
                            goto resetForm;
                        }
                        DataSet ds = this.GetDSPrint(lblStorecode.Text.Trim(), int.Parse(customerid.Text));
                        if (ds == null)
                        {
                            goto resetForm;
                        }
                        DataTable dt = ds.Tables[0];
                        DataTable dtj = ds.Tables[1];
                        DataTable dtjh = ds.Tables[2];
                        if (!(dt != null && dtj != null && dtjh != null))
                        {
                            goto resetForm;
                        }
                        int index = 0;
                        for (int ri = 0; ri < dtj.Rows.Count; ri++)
                        {
                            index = ri + 1;
                            dtj.Rows[ri]["序号"] = index.ToString();
                        }
                        ReportParameter p1 = new ReportParameter("customername", dt.Rows[0]["客户名称"].ToString());
                        ReportParameter p15 = new ReportParameter("linkman", dt.Rows[0]["联系人"].ToString());
                        ReportParameter p2 = new ReportParameter("customeraddress", dt.Rows[0]["联系地址"].ToString());
                        ReportParameter p16 = new ReportParameter("linkphone", dt.Rows[0]["联系电话"].ToString());
                        ReportParameter p3 = new ReportParameter("PridavexName", PridavexName);
                        ReportParameter p4 = new ReportParameter("TISBTitle", TISBTitle);
                        ReportParameter p5 = new ReportParameter("printT", printT);
                        ReportParameter p6 = new ReportParameter("Tisbcode", lblStorecode.Text);
                        ReportParameter p7 = new ReportParameter("PostName", Common.PostName);
                        ReportParameter p8 = new ReportParameter("inputemp", inputemp.Text);
                        ReportParameter p9 = new ReportParameter("remark", remark.Text);
                        ReportParameter p10 = new ReportParameter("isbstate", cboRecedeState.Text);
                        ReportParameter p11 = new ReportParameter("storename", Stores.Text);
                        ReportParameter p12 = new ReportParameter("CompanyMsgAdr", dtjh.Rows[0]["联系地址"].ToString());
                        ReportParameter p13 = new ReportParameter("CompanyMsgTel", dtjh.Rows[0]["联系电话"].ToString());
                        ReportParameter p14 = new ReportParameter("CompanyMsgFax", dtjh.Rows[0]["传真"].ToString());
                        ReportParameter p17 = new ReportParameter("CompanyMsgMobile", dtjh.Rows[0]["手机"].ToString());
                        ReportParameter p18 = new ReportParameter("CompanyMsgUrl", dtjh.Rows[0]["网址"].ToString());
                        report2.SetParameters(new ReportParameter[] { p1, p15, p2, p16, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p17, p18 }); ;
                        dtj.TableName = "dsCommonISD_tblISD"; // 明细表的数据源
                        ReportDataSource rds = new ReportDataSource(dtj.TableName, dtj);
                        report2.DataSources.Add(rds);
                        report2.Refresh();
                        string deviceInfo =
                            "<DeviceInfo>" +
                            "  <OutputFormat>EMF</OutputFormat>" +
                            "  <PageWidth>8.5in</PageWidth>" +
                            "  <PageHeight>11in</PageHeight>" +
                            "  <MarginTop>0in</MarginTop>" +
                            "  <MarginLeft>0in</MarginLeft>" +
                            "  <MarginRight>0in</MarginRight>" +
                            "  <MarginBottom>0in</MarginBottom>" +
                            "</DeviceInfo>";
                        Warning[] warnings;
                        // Same EMF page rendering and printing as in the grouped layout.
                        report2.Render("Image", deviceInfo, this.CreateStream, out warnings);
                        this.Print();
                    }
                }
            // Reached after printing, after declining to print, and from every goto: the return
            // code is reset and the receipt list reloaded.
            resetForm:
                FormTclear();
                srchIsb();
            }
            catch (Exception ex)
            {
                // Also reached when printing fails after Commit; the form is still reset and
                // reloaded.
                MessageBox.Show("错误位置：tuistore() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                FormTclear();
                srchIsb();
                return;
            }
            finally
            {
                // Runs on every path; Close on a connection that is already closed has no effect.
                sqlConnection.Close();
            }
        }
        private void FormTclear()
        {
            try
            {
                // Resets the generated code to the bare TRK prefix and the detail grid to its
                // empty layout, and empties the hidden id labels that Baofei and tuistore require.
                lblStorecode.Text = @"TRK";
                InitdgdISD();
                lblAllNum.Text = "0";
                sumprice.Text = "0"; ;
                rcbCustomer.Clear();
                txtCode.Text = "";
                Stores.Text = "";
                storeid.Text = "";
                customer.Text = "";
                customerid.Text = "";
                remark.Text = "";
                inputemp.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：FormTclear() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 检测此单子是否可退，以免点击确认操作的同时，已经有人把此单子退货了（true可退,false不可退）
        /// </summary>
        /// <returns></returns>
        private bool IsTInCheck()
        {
            bool blResult = false;
            try
            {
                // With no source receipt code or no lines, the answer is false.
                if (txtCode.Text.Trim().Length <= 0 || dgdISD.Rows.Count <= 0)
                {
                    return false;
                }
                Store_ISB_Par_Expand ip = new Store_ISB_Par_Expand();
                ip.isbcode.Value = txtCode.Text;
                ip.storeid.Value = int.Parse(storeid.Text);
                // Fetches fresh returnable quantities for the receipt and store; an empty result
                // answers false.
                DataSet ds = Store_ISB_Par.query("up_Store_ISBAndISDForTui_CHECK_qurey", ip.up_Store_ISBAndISDForTui_CHECK_qurey_Para, GeneralMethod.conn);
                if (!(ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0))
                {
                    return false;
                }
                // For each line with a return quantity above 0, the fresh rows are searched for a
                // matching product code in cell 1 and a 价格 equal to cell 3. If the entered
                // quantity exceeds the fresh 可退数量, blResult turns true and both loops stop.
                // Entering 4 against a fresh 可退数量 of 3 blocks, entering 3 passes, and a line with
                // no matching fresh row does not block.
                foreach (DataGridViewRow dr in dgdISD.Rows)
                {
                    if (blResult)
                    {
                        break;
                    }
                    int itxtCount = int.Parse(dr.Cells[7].Value.ToString());
                    if (!(itxtCount > 0))
                    {
                        continue;
                    }
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        int rkk = int.Parse(ds.Tables[0].Rows[i]["可退数量"].ToString());
                        if (dr.Cells[1].Value.ToString().Equals(ds.Tables[0].Rows[i]["产品编号"].ToString())
                            && dr.Cells[3].Value.ToString().Equals(ds.Tables[0].Rows[i]["价格"].ToString())
                            && itxtCount > rkk)
                        {
                            blResult = true;
                            break;
                        }
                    }
                }
                // blResult marks a conflict, so the answer is its negation.
                return blResult ? false : true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：IsTInCheck() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            try
            {
                // Callback given to LocalReport.Render: each page gets a new MemoryStream, which
                // is kept in m_streams for PrintPage.
                Stream stream = new MemoryStream();
                this.m_streams.Add(stream);
                return stream;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：CreateStream() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
        }

        private void Print()
        {
            try
            {
                // The page index restarts at 0, and nothing is printed when no pages were
                // rendered.
                this.m_currentPageIndex = 0;
                if (m_streams == null || m_streams.Count == 0) return;
                PrintDocument printDoc = new PrintDocument();
                // Stops when no valid default printer is configured.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    MessageBox.Show("Can't find printer");
                    return;
                }
                printDoc.PrintPage += new PrintPageEventHandler(this.PrintPage);
                // Print raises PrintPage once per page until HasMorePages is false.
                printDoc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Print() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                // Rewinds the stream, which Render left at its end, so the metafile can be read
                // from the start.
                m_streams[this.m_currentPageIndex].Position = 0;
                Metafile pageImage = new Metafile(m_streams[this.m_currentPageIndex]);
                ev.PageSettings.Landscape = false;
                // Draws the page at its native size without scaling, clipped to the page bounds.
                ev.Graphics.DrawImageUnscaledAndClipped(pageImage, ev.PageBounds);
                // Each stream is closed once drawn, and HasMorePages stays true while streams
                // remain, so 3 pages print as indexes 0, 1 and 2.
                m_streams[this.m_currentPageIndex].Close();
                this.m_currentPageIndex++;
                ev.HasMorePages = (this.m_currentPageIndex < this.m_streams.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：PrintPage() \r\n错误内容：" + ex.Message.ToString(), "恒远软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private DataSet GetDSPrint(string Tisbcode, int customerid)
        {
            try
            {
                // Loads print data for the generated code and customer. tuistore expects the
                // customer in table 0, the lines in table 1 and company details in table 2. An
                // exception, like a null result, returns null, which tuistore treats as nothing to
                // print.
                welviRa.DA.Store_ISB_Par_Expand p = new welviRa.DA.Store_ISB_Par_Expand();
                p.Tisbcode.Value = Tisbcode;
                p.customerid.Value = customerid;
                DataSet ds = Store_ISB_Par.query("up_Store_TISBInfo_print_Query", p.up_Store_TISBInfo_print_Query_Para, GeneralMethod.conn);
                if (ds != null)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
