/*
 * Windows Forms screen that fetches a list of orders through a stored procedure, filters and sorts
 * it on the client, and shows it in the upper grid dgdP; the selected row's header fields and line
 * items are shown in dgdOSD and the side labels. Load calls Init, which builds the placeholder
 * detail grid, fills both combo boxes, sets a seven-day date range and runs srchOsb, which then
 * loads the first row through srchSingleOSB. The labels lblStorecode, customerid, lblWeifu and
 * sumprice hold the currently selected order, and the payment, price-update and print handlers
 * read those labels. btnPrint opens a preview dialog. btnPrint1 renders an embedded RDLC report to
 * EMF pages, which CreateStream collects into m_streams and Print and PrintPage send to the
 * default printer one page at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text;
using telteZo;
using welviRa;
using welviRa.BaseUI;
using welviRa.DA;
using telteZo.PridavexForms;
using Microsoft.Reporting.WinForms;

namespace OSB_list.UI
{
    /// <summary>
    /// Derives from FormList; the title, filter boxes, date pickers, detail labels, panels and the
    /// IsloadStart/IsloadEnd calls used here are inherited from it, while the two grids, the link
    /// column and the extra buttons and labels are declared below.
    /// </summary>
    public class Pridavex_FormOSB_list : FormList
    {
        /// <summary>
        /// Placeholder table bound to dgdOSD by InitdgdOSD while no order is selected;
        /// srchSingleOSB binds the query's second table instead and does not reuse this field.
        /// </summary>
        private System.Data.DataTable dtOSD = null;
        /// <summary>
        /// Copy of only the filtered and sorted order rows, taken in srchOsb and cleared before
        /// each new query; the grid itself stays bound to the query's source table.
        /// </summary>
        private System.Data.DataTable dtOSBP = null;
        /// <summary>
        /// One in-memory stream per rendered EMF page; a new list is created on each btnPrint1
        /// click, CreateStream fills it during Render, and PrintPage reads it in order.
        /// </summary>
        private System.Collections.Generic.List<System.IO.Stream> m_streams;
        /// <summary>
        /// Index of the next page stream PrintPage will draw; Print resets it to 0 before printing
        /// starts.
        /// </summary>
        private int m_currentPageIndex;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgdP;
        private System.Windows.Forms.DataGridView dgdOSD;
        /// <summary>
        /// Link column that srchOsb appends after every rebind, so it is always the last column of
        /// dgdP; dgdP_CellClick identifies it by that position alone.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn btnBuJ;
        /// <summary>
        /// Hidden label holding the selected order's customer id as text; the print handlers run
        /// int.Parse on it, so an empty value makes them fail into their catch blocks.
        /// </summary>
        private System.Windows.Forms.Label customerid;
        /// <summary>
        /// Hidden label that receives the line total computed in srchSingleOSB, which can differ
        /// from the payable amount shown in sumprice.
        /// </summary>
        private System.Windows.Forms.Label lblRelPrice;
        public System.Windows.Forms.Button btnUpSumprice;
        /// <summary>
        /// Hidden label holding the selected order's unpaid amount as text; btnUpSumprice_Click
        /// parses it as a decimal.
        /// </summary>
        private System.Windows.Forms.Label lblWeifu;
        private System.Windows.Forms.Button btnPrint1;
        private System.Windows.Forms.Button btnPrintBill;

        /// <summary>
        /// 出库单查询
        /// </summary>
        public Pridavex_FormOSB_list()
        {
            InitializeComponent();
            Title.Text = "出库单查询";//设置窗体标题文字
            pTitleImg.Image = OSB_list.Properties.Resources.isbadd_1;
            // Bold variant of the form's current font, so the title keeps the same family and
            // size.
            Title.Font = new Font(Font, FontStyle.Bold);
            //显示边框
            pnlFixedSingle.BorderStyle = BorderStyle.FixedSingle;
            // Scroll bars appear only when the content outgrows the bordered panel.
            pnlFixedSingle.AutoScroll = true;
        }

        /// <summary>
        /// Any exception that Init does not catch itself is shown in a message box, and the form
        /// stays open in whatever state it had reached.
        /// </summary>
        private void Pridavex_FormOSB_list_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormOSB_list_Load() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The combo boxes must be bound before srchOsb, because getWhere calls ToString on
            // cboStores.SelectedValue and cboState.SelectedValue and would throw if nothing were
            // selected.
            InitdgdOSD();
            initStores();
            initOsbstate();
            // Start is seven days ago; getWhere moves the end bound one day forward, so the whole
            // current day is included.
            this.startT.Value = DateTime.Now.AddDays(-7);
            this.endT.Value = DateTime.Now;
            srchOsb();
        }
        #endregion

        #region 查询按钮
        /// <summary>
        /// 查询按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // If TCompare returns a positive value for the two date texts, the search stops with a
            // warning before any detail field is cleared.
            if (GeneralMethod.TCompare(startT.Value.ToString(), endT.Value.ToString()) > 0)
            {
                MessageBox.Show("-[起始日期]不能大于[结束日期]!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Resets the detail area first, so when the new result is empty no values from the
            // previously selected order remain; srchOsb refills the fields only if it finds at
            // least one row.
            this.lblStorecode.Text = "CK";
            InitdgdOSD();
            this.lblAllNum.Text = "0";
            this.sumprice.Text = "0";
            this.remark.Text = "";
            this.Storestate.Text = "";
            this.Stores.Text = "";
            this.customer.Text = "";
            this.inputemp.Text = "";
            this.txtInputTime.Text = "";
            srchOsb();
        }
        #endregion

        #region 加载仓库COMBOX
        /// <summary>
        /// 初始化仓库/调拨方
        /// </summary>
        private void initStores()
        {
            try
            {
                // A row with id 0 is inserted ahead of the real stores, and getWhere treats the
                // selected value "0" as "no store filter".
                DataSet ds = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                DataRow dr = ds.Tables[0].NewRow();
                dr["仓库名称"] = "任意";
                dr["id"] = 0;
                // InsertAt(0) puts the row first, so it is the default selection after binding.
                ds.Tables[0].Rows.InsertAt(dr, 0);

                // DisplayMember and ValueMember are set before DataSource, so the binding applies
                // them as soon as it happens.
                this.cboStores.DisplayMember = "仓库名称";
                this.cboStores.ValueMember = "id";
                this.cboStores.DataSource = ds.Tables[0];
                this.cboStores.DropDownStyle = ComboBoxStyle.DropDownList; //仓库样式为下拉状态

            }
            catch (System.Exception e)
            {
                MessageBox.Show("错误位置：initStores() \r\n错误内容：" + e.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 加载出库类型COMBOX
        /// <summary>
        /// 初始化出库类型
        /// </summary>
        private void initOsbstate()
        {
            GeneralMethod general = new GeneralMethod();
            // getWhere treats the "0" value passed here as "no state filter".
            general.BindComboBox("任意", "0", "出库单状态", cboState);
        }
        #endregion

        #region dgdOSD 及 dgdP字段加载
        /// <summary>
        /// Builds an empty eight-column string table and binds it to dgdOSD, so the detail grid
        /// shows its headers while no order is loaded. It is called on load, before each search and
        /// when a print request is refused, and each call replaces the previous binding with a new
        /// table.
        /// </summary>
        private void InitdgdOSD()
        {
            try
            {
                dtOSD = new DataTable();
                dtOSD.Columns.Add("序号", typeof(string));
                dtOSD.Columns.Add("产品编号", typeof(string));
                dtOSD.Columns.Add("产品名称", typeof(string));
                dtOSD.Columns.Add("产品规格", typeof(string));
                dtOSD.Columns.Add("价格", typeof(string));
                dtOSD.Columns.Add("数量", typeof(string));
                dtOSD.Columns.Add("单位", typeof(string));
                dtOSD.Columns.Add("调拨", typeof(string));
                dgdOSD.DataSource = dtOSD;
                // Sorting is turned off so the row order stays as bound and matches the sequence
                // numbers written later.
                foreach (DataGridViewColumn dgvc in dgdOSD.Columns)
                {
                    dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                dgdOSD.Columns["产品规格"].Width = 70;//产品规格
                dgdOSD.Columns["序号"].Width = 60;//序号
                dgdOSD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["价格"].Width = 80;//价格
                dgdOSD.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdOSD.Columns["数量"].Width = 60;//数量
                dgdOSD.Columns["数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdOSD.Columns["产品编号"].Width = 70;//产品编号
                dgdOSD.Columns["产品编号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["产品编号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgdOSD.Columns["调拨"].Width = 60;//调拨
                dgdOSD.Columns["调拨"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdOSD.Columns["调拨"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgdOSD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//选取方式，整行选取
                dgdOSD.AllowUserToAddRows = false;
                dgdOSD.RowHeadersVisible = false;
                dgdOSD.ReadOnly = true;
                dgdOSD.AllowUserToResizeColumns = false; //禁止调整列宽度
                dgdOSD.AllowUserToResizeRows = false; //禁止调整行高度
                dgdOSD.MultiSelect = false;//禁止多选
                dgdOSD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  //列头居中
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：InitdgdOSD() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 查询出客户的出库单
        /// <summary>
        /// dgdP操作 | 选择出库单
        /// </summary>
        private void srchOsb()
        {
            try
            {

                // dtOSBP is null only before the first search.
                if (dtOSBP != null)
                {
                    dtOSBP.Rows.Clear();
                }
                // Clearing the columns also removes btnBuJ, so after the rebind it can be appended
                // again as the last column.
                dgdP.Columns.Clear();
                dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//选取方式，整行选取
                dgdP.AllowUserToAddRows = false;
                dgdP.ReadOnly = true;
                dgdP.AllowUserToResizeColumns = true; //允许调整列宽度
                dgdP.AllowUserToResizeRows = false; //禁止调整行高度
                dgdP.MultiSelect = false;//禁止多选

                // The whole list comes back from the procedure; all narrowing happens on the
                // client through RowFilter.
                DataSet ds = Store_OSB_Par.query("up_Store_CommonOSBCode_list_query", GeneralMethod.conn);
                // The filter uses DataColumn expression syntax, and the sort puts the newest 出库时间
                // first.
                ds.Tables[0].DefaultView.RowFilter = getWhere();
                ds.Tables[0].DefaultView.Sort = " 出库时间 DESC";
                dtOSBP = ds.Tables[0].DefaultView.ToTable();

                //加载
                dgdP.DataSource = ds.Tables[0]; ;

                // Appended after binding so it lands after the generated columns; dgdP_CellClick
                // parses the cell directly to its left as a decimal, so the column order returned
                // by the query matters.
                dgdP.Columns.Add(this.btnBuJ);
                this.btnBuJ.Text = "补 缴"; // set once the column is in a grid: Mono throws when it is not
                this.btnBuJ.UseColumnTextForLinkValue = false; // Mono gives the flag to the new cells only when it changes
                this.btnBuJ.UseColumnTextForLinkValue = true;
                this.btnBuJ.LinkBehavior = LinkBehavior.HoverUnderline;
                this.btnBuJ.Width = 50;
                this.btnBuJ.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // These columns are hidden, not removed: dgdP_CellClick still reads 客户id, and the
                // filter still uses 仓库id, 出库单状态, isaction and isIsbtui.
                dgdP.Columns["id"].Visible = false;
                dgdP.Columns["isaction"].Visible = false;
                dgdP.Columns["仓库id"].Visible = false;
                dgdP.Columns["客户id"].Visible = false;
                dgdP.Columns["出库单状态"].Visible = false;
                dgdP.Columns["isIsbtui"].Visible = false;
                dgdP.Columns["序号"].Width = 60;
                dgdP.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["出库时间"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["未付金额"].Width = 80;
                dgdP.Columns["未付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Fill lets the code column take whatever width the other columns leave.
                dgdP.Columns["出库单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  //列头居中

                if (dgdP.Rows.Count > 0)
                {
                    // Writes 1-based numbers into the 序号 cells in display order; for example,
                    // three rows get "1", "2" and "3".
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        int k = i + 1;
                        dgdP.Rows[i].Cells["序号"].Value = k.ToString();
                    }
                    // Row 0 is the newest order because of the sort, so it becomes the initially
                    // shown detail and unpaid amount.
                    srchSingleOSB(dgdP.Rows[0].Cells["出库单号"].FormattedValue.ToString());

                    lblWeifu.Text = dgdP.Rows[0].Cells["未付金额"].FormattedValue.ToString();
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("错误位置：srchOsb() \r\n错误内容：" + e.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds a RowFilter expression. Each optional clause starts with " and ", and the fixed
        /// base condition is put in front at the end. For example, store 3, state "任意" and an empty
        /// customer box give " isaction = 0 AND isIsbtui=1  and 仓库id = 3 and 出库时间 &gt;=
        /// '&lt;start&gt;' and 出库时间 &lt; '&lt;end+1&gt;'", plus a code clause if one applies.
        /// </summary>
        private string getWhere()
        {
            string s = "";

            // The code box defaults to "CK", so removing "CK" before the length check means a bare
            // prefix adds no clause: "CK" is skipped, while "CK12" adds like '%CK12%'.
            if (Common.safeFilter(this.txtStorecode.Text).Replace("CK", "").Trim().Length > 0)
            {
                s += " and 出库单号 like '%" + Common.safeFilter(this.txtStorecode.Text) + "%' ";
            }
            if (Common.safeFilter(this.txtCustomer.Text).Trim().Length > 0)
            {
                s += " and 客户 like '%" + Common.safeFilter(this.txtCustomer.Text) + "%' ";
            }
            // "0" is the id of the "任意" row inserted in initStores.
            if (!this.cboStores.SelectedValue.ToString().Equals("0"))
            {
                s += " and 仓库id = " + Common.safeFilter(this.cboStores.SelectedValue.ToString());
            }

            if (!this.cboState.SelectedValue.ToString().Equals("0"))
            {
                s += " and 出库单状态 = " + Common.safeFilter(this.cboState.SelectedValue.ToString());
            }

            if (Common.safeFilter(this.startT.Value.ToString()).Trim().Length > 0)
            {
                // ToShortDateString drops the time, so the lower bound is midnight at the start of
                // the chosen day.
                s += " and 出库时间 >= '" + DateTime.Parse(Common.safeFilter(this.startT.Value.ToString())).ToShortDateString() + "'";
            }

            if (Common.safeFilter(this.endT.Value.ToString()).Trim().Length > 0)
            {
                // One day is added and the comparison is strict: an end date of the 10th becomes <
                // the 11th, which keeps all of the 10th.
                s += " and 出库时间 < '" + DateTime.Parse(Common.safeFilter(this.endT.Value.ToString())).AddDays(1).ToShortDateString() + "'";
            }

            // Putting the base condition first means that, with no optional clauses, the filter is
            // the base condition alone, and that no clause ever starts the expression with "and".
            s = " isaction = 0 AND isIsbtui=1 " + s;

            return s;
        }
        #endregion

        #region 补缴事件
        /// <summary>
        /// dgdP补交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((dgdP.Rows.Count > 0) && (e.RowIndex != -1) && (e.ColumnIndex == dgdP.Columns.Count - 1))
                {
                    // A zero amount in the neighbouring cell only shows a prompt. A non-numeric or
                    // empty cell makes Parse throw, and the catch below reports it.
                    if (Decimal.Parse(dgdP[e.ColumnIndex - 1, e.RowIndex].Value.ToString()).CompareTo(0) == 0)
                    {
                        GeneralMethod.WinShowPrompt("当前客户的[未付金额]为零，并没有欠款，无须补缴款。请您重新选择!", 1);
                    }
                    else
                    {
                        // Opens the payment dialog with the row's hidden 客户id and its code. The
                        // list is queried again after the dialog closes, whatever it returns, so
                        // the unpaid amounts reflect any change.
                        CommonDialogs.UI.Pridavex_MakeUpBill_Form rMUB = new CommonDialogs.UI.Pridavex_MakeUpBill_Form(int.Parse(dgdP.Rows[e.RowIndex].Cells["客户id"].FormattedValue.ToString()), dgdP.Rows[e.RowIndex].Cells["出库单号"].FormattedValue.ToString(), true);
                        rMUB.ShowDialog();
                        srchOsb();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：dgdP_CellClick() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region dgdP 的单击选择事件
        /// <summary>
        /// dgdP 的SelectionChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdP_SelectionChanged(object sender, EventArgs e)
        {

            try
            {
                int iRow = 0;
                // CanFocus is false while the form is not visible or is disabled, for example
                // before it is shown or while a modal dialog it owns is open; such selection
                // changes are ignored.
                if (!this.CanFocus)
                {
                    return;
                }
                try
                {
                    // SelectedRows is empty during some rebinds, and indexing [0] then throws; the
                    // exception is caught and the handler simply exits.
                    iRow = this.dgdP.SelectedRows[0].Index;
                }
                catch (System.Exception)
                {
                    return;
                }
                if (dgdP.Rows.Count > 0 && iRow <= dgdP.Rows.Count)
                {
                    srchSingleOSB(dgdP.Rows[iRow].Cells["出库单号"].FormattedValue.ToString());

                    lblWeifu.Text = dgdP.Rows[iRow].Cells["未付金额"].FormattedValue.ToString();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：dgdP_SelectionChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 查询一个出库
        /// <summary>
        /// 查询一个出库
        /// </summary>
        /// <param name="strOsbCode"></param>
        private void srchSingleOSB(string strOsbCode)
        {
            try
            {
                Store_OSB_Par_Expand rOsbP = new Store_OSB_Par_Expand();
                rOsbP.osbcode.Value = strOsbCode;
                DataSet ds = Store_OSB_Par.query("up_Store_OSBAndOSD_list_qurey", rOsbP.up_Store_OSBAndOSD_list_qurey_Para, GeneralMethod.conn);
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    #region 赋值
                    customer.Text = ds.Tables[0].Rows[0]["客户名称"].ToString();
                    inputemp.Text = ds.Tables[0].Rows[0]["录入人员"].ToString();
                    Stores.Text = ds.Tables[0].Rows[0]["仓库"].ToString();
                    Storestate.Text = ds.Tables[0].Rows[0]["出库单状态"].ToString();
                    remark.Text = ds.Tables[0].Rows[0]["备注"].ToString();
                    // lblStorecode becomes the code used later by the price update and both print
                    // paths.
                    lblStorecode.Text = strOsbCode;
                    txtInputTime.Text = ds.Tables[0].Rows[0]["录入时间"].ToString();
                    customerid.Text = ds.Tables[0].Rows[0]["客户id"].ToString();
                    #endregion

                    if (ds.Tables[1] != null)
                    {
                        // Clearing the columns first drops the layout left by the placeholder
                        // table, so the grid regenerates its columns from the query's line table.
                        dgdOSD.Columns.Clear();
                        dgdOSD.DataSource = ds.Tables[1];
                        foreach (DataGridViewColumn dgvc in dgdOSD.Columns)
                        {
                            dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // The first column of the line table is hidden by position, not by name.
                        dgdOSD.Columns[0].Visible = false;
                        dgdOSD.Columns["产品规格"].Width = 70;//产品规格
                        dgdOSD.Columns["序号"].Width = 60;//序号
                        dgdOSD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["价格"].Width = 80;//价格
                        dgdOSD.Columns["价格"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgdOSD.Columns["数量"].Width = 60;//数量
                        dgdOSD.Columns["数量"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgdOSD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["产品编号"].Width = 70;//产品编号
                        dgdOSD.Columns["产品编号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["产品编号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dgdOSD.Columns["调拨"].Width = 60;//调拨
                        dgdOSD.Columns["调拨"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgdOSD.Columns["调拨"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgdOSD.Columns["单位"].Width = 55;

                        dgdOSD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if (dgdOSD.Rows.Count > 0)
                        {
                            #region  显示
                            // isdbhxdh ends as 1 only when the isDBHX query returns no rows; in
                            // that case each shown 数量 is reduced by its 调拨 value. A null table 0
                            // returns early, before the totals are updated.
                            int isdbhxdh = 0;
                            Store_OSB_Par_Expand rIsdb = new Store_OSB_Par_Expand();
                            rIsdb.osbcode.Value = strOsbCode;
                            DataSet rDsIsDb = Store_OSB_Par.query("up_Store_OSB_isDBHX_list_Query", rIsdb.up_Store_OSB_isDBHX_list_Query_Para, GeneralMethod.conn);
                            if (rDsIsDb.Tables[0] == null)
                            {
                                return;
                            }
                            if (rDsIsDb.Tables[0].Rows.Count > 0)
                            {
                                isdbhxdh = 0;
                            }
                            else
                            {
                                isdbhxdh = 1;
                            }


                            int k = 0;
                            int numall = 0;
                            decimal curPrice = 0;
                            #region 显示
                            for (int i = 0; i < dgdOSD.Rows.Count; i++)
                            {
                                k = i + 1;
                                dgdOSD.Rows[i].Cells["序号"].Value = k.ToString();
                                if (isdbhxdh != 0)
                                {
                                    // For example, 数量 10 and 调拨 3 are shown as 7.
                                    dgdOSD.Rows[i].Cells["数量"].Value = String.Format("{0}", int.Parse(dgdOSD.Rows[i].Cells["数量"].Value.ToString()) - int.Parse(dgdOSD.Rows[i].Cells["调拨"].Value.ToString()));
                                }

                                int shownNum = int.Parse(dgdOSD.Rows[i].Cells["数量"].Value.ToString());
                                int transferNum = int.Parse(dgdOSD.Rows[i].Cells["调拨"].Value.ToString());
                                string price = dgdOSD.Rows[i].Cells["价格"].Value.ToString();
                                // The transfer is added back for the totals, so in the subtracting
                                // case num returns to the original 数量 (7 + 3 = 10). Without
                                // subtraction it is 数量 plus 调拨 (10 + 3 = 13). With price 2.5 and
                                // num 10, 25 is added to curPrice.
                                int num = shownNum + transferNum;
                                numall += num;
                                decimal bb = decimal.Parse(price.ToString());
                                curPrice = decimal.Add(curPrice, bb * num);
                            }
                            lblAllNum.Text = numall.ToString();
                            lblRelPrice.Text = curPrice.ToString();
                            // sumprice shows the payable amount stored on the header, not the
                            // computed curPrice, which goes to the hidden lblRelPrice.
                            sumprice.Text = ds.Tables[0].Rows[0]["应付金额"].ToString();

                            #endregion
                            #endregion
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region 打印单个出库单
        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            try
            {
                // With no detail rows it refuses to print, resets the code label to "CK" and the
                // unpaid amount to "0", and rebinds the placeholder table.
                if (!(this.dgdOSD != null && this.dgdOSD.Rows.Count > 0))
                {
                    MessageBox.Show("数据错误，无法打印!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.lblStorecode.Text = "CK";
                    this.lblWeifu.Text = "0";
                    InitdgdOSD();
                    return;
                }
                IsloadStart();
                // Settings come from the System section of App.ini in the application's startup
                // folder.
                string CompanyName = Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
                string OSBTitle = Common.IniReadValue("System", "OSBTitle", Application.StartupPath + "\\App.ini");
                string printT = Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini");

                // Only the exact trimmed value "Yes" selects the _L print form; any other value
                // uses the plain one.
                if (Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                {
                    // Both print forms get the selected code, the customer id parsed from the
                    // hidden label, and the same eight strings in the same order. IsloadEnd runs
                    // before ShowDialog, so the loading state is ended before the modal dialog
                    // blocks.
                    Pridavex_FormCommonOSBPrint_L rFOP_L = new Pridavex_FormCommonOSBPrint_L(this.lblStorecode.Text, int.Parse(customerid.Text), new string[] { CompanyName, OSBTitle, printT, Common.PostName, inputemp.Text, remark.Text, Storestate.Text, Stores.Text });
                    this.IsloadEnd();
                    rFOP_L.ShowDialog();
                }
                else
                {
                    Pridavex_FormCommonOSBPrint rFOP = new Pridavex_FormCommonOSBPrint(this.lblStorecode.Text, int.Parse(customerid.Text), new string[] { CompanyName, OSBTitle, printT, Common.PostName, inputemp.Text, remark.Text, Storestate.Text, Stores.Text });
                    this.IsloadEnd();
                    rFOP.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：btnPrint_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 更新出库单相应价格
        /// <summary>
        /// 更新出库单相应价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpSumprice_Click(object sender, EventArgs e)
        {
            try
            {
                // The unpaid amount is parsed before the confirmation prompt, so a non-numeric
                // label errors out without asking.
                decimal isWfprice = Decimal.Parse(this.lblWeifu.Text);
                if (GeneralMethod.WinShowPrompt("真的要修改单号：" + this.lblStorecode.Text + "的价格吗？", 2) == DialogResult.No)
                {
                    return;
                }
                // A zero or negative unpaid amount blocks editing after the user has confirmed.
                if (isWfprice <= 0)
                {
                    GeneralMethod.WinShowPrompt("单号：" + this.lblStorecode.Text + " 已经付款完毕，无法修改当前价格!", 1);
                    return;
                }
                // The difference between the payable total and the unpaid amount; for example, 500
                // − 120 gives 380.
                decimal updPrice = Decimal.Parse(this.sumprice.Text) - isWfprice;
                Pridavex_FormOSBprice_update rupdprice = new Pridavex_FormOSBprice_update(this.lblStorecode.Text, this.sumprice.Text, updPrice);
                try
                {
                    // Any result other than Cancel repeats the search as if the button were
                    // pressed, which clears the details and reselects the newest order.
                    if (rupdprice.ShowDialog() != DialogResult.Cancel)
                    {
                        btnSearch_Click(sender, e);
                    }
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：btnUpSumprice_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 另一种方式打印单个出库单
        /// <summary>
        /// 将出库单直接打印到打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            try
            {
                // A new list each time, so pages from an earlier print are not sent again.
                m_streams = new List<Stream>();
                #region
                if (!(this.dgdOSD != null && this.dgdOSD.Rows.Count > 0))
                {
                    MessageBox.Show("数据错误，无法打印!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.lblStorecode.Text = "CK";
                    this.lblWeifu.Text = "0";
                    InitdgdOSD();
                    return;
                }
                if (MessageBox.Show("示例提示:\r\n是否要打印?", "示例软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    IsloadStart();
                    string CompanyName = Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
                    string OSBTitle = Common.IniReadValue("System", "OSBTitle", Application.StartupPath + "\\App.ini");
                    string printT = Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini");
                    if (Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                    {
                        IsloadEnd();

                        LocalReport report = new LocalReport();
                        report.ReportEmbeddedResource = "OSB_list.UI.rptCommonOSB_L.rdlc";
                        report.DataSources.Clear();
                        // Requires a code and a non-zero customer id. An empty customerid label
                        // makes int.Parse throw, and the outer catch reports it.
                        if (!(this.lblStorecode.Text.Trim().Length > 0 && int.Parse(this.customerid.Text) != 0))
                        {
                            return;
                        }
                        DataSet ds = GetDSPrint(this.lblStorecode.Text.Trim(), int.Parse(this.customerid.Text));
                        if (ds == null)
                        {
                            return;
                        }
                        DataTable dt = ds.Tables[0];
                        DataTable dt1 = ds.Tables[1];
                        DataTable dt2 = ds.Tables[2];
                        if (dt == null || dt1 == null || dt2 == null)
                        {
                            return;
                        }
                        #region
                        // Row count per printed page, read from App.ini. A value of 0 makes the
                        // modulo below throw, and a non-numeric value makes Parse throw; both end
                        // in the outer catch.
                        int pageRows = int.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));//出库单每页显示的行数
                        int iPages = 0;
                        // Gives every line its sequence number and a page group. With pageRows 5
                        // and 12 rows, rows 0–4 get group 0, rows 5–9 group 1 and rows 10–11 group
                        // 2.
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            if (i != 0 && i % pageRows == 0) iPages++;
                            dt1.Rows[i]["序号"] = (i + 1).ToString();
                            dt1.Rows[i]["组号"] = iPages.ToString();
                        }
                        int k = 0;
                        // Pads the last page with blank rows. In the example, 12 % 5 = 2, so k =
                        // 3; each blank row gets 组号 = Count / pageRows at the moment it is added
                        // (12/5, 13/5, 14/5 are all 2), giving 15 rows in three full groups.
                        if (dt1.Rows.Count % pageRows != 0)
                        {
                            k = pageRows - dt1.Rows.Count % pageRows;
                        }
                        for (int i = 0; i < k; i++)
                        {
                            DataRow dr = dt1.NewRow();
                            dr["组号"] = dt1.Rows.Count / pageRows;
                            dt1.Rows.Add(dr);
                        }

                        string linkPhone = "", linkMan = "";
                        // The contact mobile is passed through Common.NumberMD5_D only when it is
                        // not blank; otherwise it stays empty.
                        string customermobile = dt.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(dt.Rows[0]["联系人手机"].ToString()) : "";
                        // Contact name and mobile are joined as "name,mobile" when both are
                        // present; otherwise whichever one is present is used, or the value is
                        // empty.
                        if (dt.Rows[0]["联系人"].ToString().Trim().Length > 0 && customermobile.Trim().Length > 0)
                        {
                            linkMan = dt.Rows[0]["联系人"].ToString() + "," + customermobile;
                        }
                        else
                        {
                            if (dt.Rows[0]["联系人"].ToString().Trim().Length > 0)
                            {
                                linkMan = dt.Rows[0]["联系人"].ToString();
                            }
                            else
                            {
                                if (customermobile.Trim().Length > 0)
                                {
                                    linkMan = customermobile;
                                }
                            }
                        }

                        // Same joining rule for the two phone columns: "phone1,phone2", or the
                        // single non-blank one, or empty.
                        if (dt.Rows[0]["联系电话"].ToString().Trim().Length > 0 && dt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            linkPhone = dt.Rows[0]["联系电话"].ToString() + "," + dt.Rows[0]["联系人电话"].ToString();
                        }
                        else
                        {
                            if (dt.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                            {
                                linkPhone = dt.Rows[0]["联系电话"].ToString();
                            }
                            else
                            {
                                if (dt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                                {
                                    linkPhone = dt.Rows[0]["联系人电话"].ToString();
                                }
                            }
                        }


                        // Eighteen parameters; their names must match those declared in the report
                        // definition. dt must have at least one row, or the indexing throws into
                        // the outer catch.
                        ReportParameter paraCustomer = new ReportParameter("customername", dt.Rows[0]["客户名称"].ToString());
                        ReportParameter paraLinkman = new ReportParameter("linkman", linkMan);
                        ReportParameter paraCustomerAddress = new ReportParameter("customeraddress", dt.Rows[0]["联系地址"].ToString());
                        ReportParameter paraLinkPhone = new ReportParameter("linkphone", linkPhone);
                        ReportParameter paraPridavexName = new ReportParameter("PridavexName", CompanyName);
                        ReportParameter paraOSBName = new ReportParameter("OSBTitle", OSBTitle);
                        ReportParameter printTime = new ReportParameter("printT", printT);
                        ReportParameter paracode = new ReportParameter("osbcode", this.lblStorecode.Text);
                        ReportParameter ppostname = new ReportParameter("PostName", Common.PostName);
                        ReportParameter pinputEmp = new ReportParameter("inputemp", inputemp.Text);
                        ReportParameter premark = new ReportParameter("remark", remark.Text);
                        ReportParameter posstate = new ReportParameter("osbstate", Storestate.Text);
                        ReportParameter psname = new ReportParameter("storename", Stores.Text);
                        // Company details come from the first row of the third result table.
                        ReportParameter pCompanyMsgAdr = new ReportParameter("CompanyMsgAdr", dt2.Rows[0]["联系地址"].ToString());
                        ReportParameter pCompanyMsgTel = new ReportParameter("CompanyMsgTel", dt2.Rows[0]["联系电话"].ToString());
                        ReportParameter pCompanyMsgFax = new ReportParameter("CompanyMsgFax", dt2.Rows[0]["传真"].ToString());
                        ReportParameter pCompanyMsgMobile = new ReportParameter("CompanyMsgMobile", dt2.Rows[0]["手机"].ToString());
                        ReportParameter pCompanyMsgUrl = new ReportParameter("CompanyMsgUrl", dt2.Rows[0]["网址"].ToString());
                        report.SetParameters(new ReportParameter[] { paraCustomer, paraLinkman, paraCustomerAddress, paraLinkPhone, paraPridavexName, paraOSBName, printTime, paracode, ppostname, pinputEmp, premark, posstate, psname, pCompanyMsgAdr, pCompanyMsgTel, pCompanyMsgFax, pCompanyMsgMobile, pCompanyMsgUrl });
                        // The table name is used as the ReportDataSource name, which must match
                        // the data set name the report layout binds to.
                        dt1.TableName = "dsCommonOSD_L_tblOSD_L";
                        ReportDataSource rds_per = new ReportDataSource(dt1.TableName, dt1);
                        report.DataSources.Add(rds_per);
                        report.Refresh();

                        // EMF pages 8.5 by 11.69 inches with zero margins; rendering with "Image"
                        // calls CreateStream once for each page.
                        string deviceInfo = @"<DeviceInfo>" +
                            "  <OutputFormat>EMF</OutputFormat>" +
                            "  <PageWidth>8.5in</PageWidth>" +
                            "  <PageHeight>11.69in</PageHeight>" +
                            "  <MarginTop>0in</MarginTop>" +
                            "  <MarginLeft>0in</MarginLeft>" +
                            "  <MarginRight>0in</MarginRight>" +
                            "  <MarginBottom>0in</MarginBottom>" +
                        "</DeviceInfo>";
                        Warning[] warnings;
                        report.Render("Image", deviceInfo, CreateStream, out warnings);
                        // Print sends whatever pages CreateStream collected during Render to the
                        // default printer.
                        Print();
                        #endregion
                    }
                    else
                    {
                        IsloadEnd();

                        LocalReport report = new LocalReport();
                        report.ReportEmbeddedResource = "OSB_list.UI.rptCommonOSB.rdlc";
                        report.DataSources.Clear();
                        if (!(this.lblStorecode.Text.Trim().Length > 0 && int.Parse(this.customerid.Text) != 0))
                        {
                            return;
                        }
                        DataSet ds = GetDSPrint(this.lblStorecode.Text.Trim(), int.Parse(this.customerid.Text));
                        if (ds == null)
                        {
                            return;
                        }
                        DataTable dt = ds.Tables[0];
                        DataTable dt1 = ds.Tables[1];
                        DataTable dt2 = ds.Tables[2];
                        if (dt == null || dt1 == null || dt2 == null)
                        {
                            return;
                        }
                        #region
                        // The plain layout only numbers the rows: no page groups or padding, and
                        // contact name and phone come from single columns without joining.
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            dt1.Rows[i]["序号"] = (i + 1).ToString();
                        }
                        ReportParameter paraCustomer = new ReportParameter("customername", dt.Rows[0]["客户名称"].ToString());
                        ReportParameter paraLinkman = new ReportParameter("linkman", dt.Rows[0]["联系人"].ToString());
                        ReportParameter paraCustomerAddress = new ReportParameter("customeraddress", dt.Rows[0]["联系地址"].ToString());
                        ReportParameter paraLinkPhone = new ReportParameter("linkphone", dt.Rows[0]["联系电话"].ToString());
                        ReportParameter paraPridavexName = new ReportParameter("PridavexName", CompanyName);
                        ReportParameter paraOSBName = new ReportParameter("OSBTitle", OSBTitle);
                        ReportParameter printTime = new ReportParameter("printT", printT);
                        ReportParameter paracode = new ReportParameter("osbcode", this.lblStorecode.Text);

                        ReportParameter ppostname = new ReportParameter("PostName", Common.PostName);
                        ReportParameter pinputEmp = new ReportParameter("inputemp", inputemp.Text);
                        ReportParameter premark = new ReportParameter("remark", remark.Text);
                        ReportParameter posstate = new ReportParameter("osbstate", Storestate.Text);
                        ReportParameter psname = new ReportParameter("storename", Stores.Text);
                        ReportParameter pCompanyMsgAdr = new ReportParameter("CompanyMsgAdr", dt2.Rows[0]["联系地址"].ToString());
                        ReportParameter pCompanyMsgTel = new ReportParameter("CompanyMsgTel", dt2.Rows[0]["联系电话"].ToString());
                        ReportParameter pCompanyMsgFax = new ReportParameter("CompanyMsgFax", dt2.Rows[0]["传真"].ToString());
                        ReportParameter pCompanyMsgMobile = new ReportParameter("CompanyMsgMobile", dt2.Rows[0]["手机"].ToString());
                        ReportParameter pCompanyMsgUrl = new ReportParameter("CompanyMsgUrl", dt2.Rows[0]["网址"].ToString());
                        report.SetParameters(new ReportParameter[] { paraCustomer, paraLinkman, paraCustomerAddress, paraLinkPhone, paraPridavexName, paraOSBName, printTime, paracode, ppostname, pinputEmp, premark, posstate, psname, pCompanyMsgAdr, pCompanyMsgTel, pCompanyMsgFax, pCompanyMsgMobile, pCompanyMsgUrl });
                        dt1.TableName = "dsCommonOSD_tblOSD";
                        ReportDataSource rds_per = new ReportDataSource(dt1.TableName, dt1);
                        report.DataSources.Add(rds_per);
                        report.Refresh();

                        string deviceInfo = @"<DeviceInfo>" +
                            "  <OutputFormat>EMF</OutputFormat>" +
                            "  <PageWidth>8.5in</PageWidth>" +
                            "  <PageHeight>11.69in</PageHeight>" +
                            "  <MarginTop>0in</MarginTop>" +
                            "  <MarginLeft>0in</MarginLeft>" +
                            "  <MarginRight>0in</MarginRight>" +
                            "  <MarginBottom>0in</MarginBottom>" +
                        "</DeviceInfo>";
                        Warning[] warnings;
                        report.Render("Image", deviceInfo, CreateStream, out warnings);
                        Print();
                        #endregion
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：btnPrint1_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Matches the callback signature LocalReport.Render expects; the name, extension, encoding
        /// and type arguments are ignored, and each stream is kept in render order so page order is
        /// preserved.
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
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：CreateStream() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
        }
        /// <summary>
        /// Prints to the default printer in portrait. Print() raises PrintPage repeatedly until a
        /// handler sets HasMorePages to false. With no rendered pages it returns before any printer
        /// is touched.
        /// </summary>
        private void Print()
        {
            try
            {
                m_currentPageIndex = 0;
                {
                    if (m_streams == null || m_streams.Count == 0)
                        return;
                }

                PrintDocument printDoc = new PrintDocument();
                printDoc.DefaultPageSettings.Landscape = false;
                // IsValid is false when the default printer cannot be resolved, for example when
                // none is installed.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    MessageBox.Show("Can't find printer");
                    return;
                }
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);

                printDoc.Print();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：Print() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Draws one stored page per call. The stream is rewound because rendering leaves its
        /// position at the end, and the image is drawn unscaled and clipped to the page bounds. The
        /// stream is closed once drawn, and HasMorePages stays true while streams remain; with 3
        /// streams it runs for indexes 0, 1 and 2 and stops after the third.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                m_streams[m_currentPageIndex].Position = 0;
                System.Drawing.Imaging.Metafile pageImage = new System.Drawing.Imaging.Metafile(m_streams[m_currentPageIndex]);

                ev.Graphics.DrawImageUnscaledAndClipped(pageImage, ev.PageBounds);

                m_streams[m_currentPageIndex].Close();
                m_currentPageIndex++;
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：PrintPage() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Fetches the print data for one order and customer; the callers expect header, lines and
        /// company details in tables 0, 1 and 2. It returns null when the query returns null or
        /// throws.
        /// </summary>
        private DataSet GetDSPrint(string osbcode, int customerid)
        {
            try
            {
                Store_OSB_Par_Expand rOsbP = new Store_OSB_Par_Expand();
                rOsbP.osbcode.Value = osbcode;
                rOsbP.customerid.Value = customerid;
                DataSet ds = Store_OSB_Par.query("up_Store_OSD_print_Query", rOsbP.up_Store_OSD_print_Query_Para, GeneralMethod.conn);
                if (ds != null)
                {
                    return ds;
                }
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        #endregion

        #region 打印出库单
        /// <summary>
        /// 打印出库单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintBill_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("示例提示:\r\n是否要打印?", "示例软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (dgdP.Rows.Count <= 0)
                    {
                        GeneralMethod.WinShowPrompt("-没有出库单信息，请重新查询!", 1);
                        return;
                    }
                    GeneralMethod gm = new GeneralMethod();
                    gm.ProgressBarStart();
                    Pridavex_FormCommonOSBPrint_Bill rFCB = new Pridavex_FormCommonOSBPrint_Bill(GeneralMethod.GetDgvToTable(dgdP));
                    gm.ProgressBarEnd();
                    rFCB.ShowDialog();

                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：btnPrintBill_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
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
        /// Sizes and relabels the inherited panels and labels, places this form's grids, buttons
        /// and hidden labels, and wires the events: search, preview, price update, direct print,
        /// bill print, the two dgdP grid events and Load. The SuspendLayout/ResumeLayout and
        /// BeginInit/EndInit pairs hold back layout until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormOSB_list));
            this.dgdP = new System.Windows.Forms.DataGridView();
            this.dgdOSD = new System.Windows.Forms.DataGridView();
            this.btnBuJ = new System.Windows.Forms.DataGridViewLinkColumn();
            this.customerid = new System.Windows.Forms.Label();
            this.lblRelPrice = new System.Windows.Forms.Label();
            this.btnUpSumprice = new System.Windows.Forms.Button();
            this.lblWeifu = new System.Windows.Forms.Label();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnPrintBill = new System.Windows.Forms.Button();
            this.pnlFixedSingle.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlYuR.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlMx.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdOSD)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Size = new System.Drawing.Size(859, 596);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(10, 596);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(10, 596);
            // 
            // txtStorecode
            // 
            this.txtStorecode.Text = "CK";
            // 
            // label6
            // 
            this.label6.Text = "出库单号:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnPrintBill);
            this.panel4.Controls.SetChildIndex(this.label2, 0);
            this.panel4.Controls.SetChildIndex(this.btnSearch, 0);
            this.panel4.Controls.SetChildIndex(this.label1, 0);
            this.panel4.Controls.SetChildIndex(this.label3, 0);
            this.panel4.Controls.SetChildIndex(this.startT, 0);
            this.panel4.Controls.SetChildIndex(this.endT, 0);
            this.panel4.Controls.SetChildIndex(this.btnPrintBill, 0);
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
            // label4
            // 
            this.label4.Text = "出库类型:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdP);
            this.groupBox1.Text = "出库单";
            this.groupBox1.Controls.SetChildIndex(this.dgdP, 0);
            this.groupBox1.Controls.SetChildIndex(this.pnlIsload, 0);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnPrint1);
            this.panel16.Controls.Add(this.lblWeifu);
            this.panel16.Controls.Add(this.btnUpSumprice);
            this.panel16.Controls.Add(this.lblRelPrice);
            this.panel16.Controls.Add(this.customerid);
            this.panel16.Size = new System.Drawing.Size(254, 315);
            this.panel16.Controls.SetChildIndex(this.customerid, 0);
            this.panel16.Controls.SetChildIndex(this.lblRelPrice, 0);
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
            this.panel16.Controls.SetChildIndex(this.btnPrint, 0);
            this.panel16.Controls.SetChildIndex(this.inputemp, 0);
            this.panel16.Controls.SetChildIndex(this.label5, 0);
            this.panel16.Controls.SetChildIndex(this.Storestate, 0);
            this.panel16.Controls.SetChildIndex(this.Stores, 0);
            this.panel16.Controls.SetChildIndex(this.customer, 0);
            this.panel16.Controls.SetChildIndex(this.label7, 0);
            this.panel16.Controls.SetChildIndex(this.txtInputTime, 0);
            this.panel16.Controls.SetChildIndex(this.btnUpSumprice, 0);
            this.panel16.Controls.SetChildIndex(this.lblWeifu, 0);
            this.panel16.Controls.SetChildIndex(this.btnPrint1, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(89, 285);
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.Text = "打印预览";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label16
            // 
            this.label16.Text = "出库类型:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(28, 118);
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.Text = "客户:";
            // 
            // lblStorecode
            // 
            this.lblStorecode.Text = "CK";
            // 
            // label10
            // 
            this.label10.Text = "出库单号:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgdOSD);
            // 
            // label7
            // 
            this.label7.Text = "出库时间:";
            // 
            // pUp
            // 
            this.pUp.Size = new System.Drawing.Size(859, 596);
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
            this.dgdP.Size = new System.Drawing.Size(806, 188);
            this.dgdP.TabIndex = 7;
            this.dgdP.TabStop = false;
            this.dgdP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdP_CellClick);
            this.dgdP.SelectionChanged += new System.EventHandler(this.dgdP_SelectionChanged);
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
            this.dgdOSD.Size = new System.Drawing.Size(557, 295);
            this.dgdOSD.TabIndex = 9;
            this.dgdOSD.TabStop = false;
            // 
            // btnBuJ
            // 
            this.btnBuJ.HeaderText = "";
            this.btnBuJ.Name = "btnBuJ";
            this.btnBuJ.ToolTipText = "补 缴";
            // 
            // customerid
            // 
            this.customerid.AutoSize = true;
            this.customerid.Location = new System.Drawing.Point(13, 158);
            this.customerid.Name = "customerid";
            this.customerid.Size = new System.Drawing.Size(0, 12);
            this.customerid.TabIndex = 25;
            this.customerid.Visible = false;
            // 
            // lblRelPrice
            // 
            this.lblRelPrice.AutoSize = true;
            this.lblRelPrice.Location = new System.Drawing.Point(9, 185);
            this.lblRelPrice.Name = "lblRelPrice";
            this.lblRelPrice.Size = new System.Drawing.Size(11, 12);
            this.lblRelPrice.TabIndex = 26;
            this.lblRelPrice.Text = "0";
            this.lblRelPrice.Visible = false;
            // 
            // btnUpSumprice
            // 
            this.btnUpSumprice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpSumprice.ForeColor = System.Drawing.Color.Blue;
            this.btnUpSumprice.Location = new System.Drawing.Point(159, 285);
            this.btnUpSumprice.Name = "btnUpSumprice";
            this.btnUpSumprice.Size = new System.Drawing.Size(82, 23);
            this.btnUpSumprice.TabIndex = 8;
            this.btnUpSumprice.Text = "修改总价[&U]";
            this.btnUpSumprice.UseVisualStyleBackColor = true;
            this.btnUpSumprice.Click += new System.EventHandler(this.btnUpSumprice_Click);
            // 
            // lblWeifu
            // 
            this.lblWeifu.AutoSize = true;
            this.lblWeifu.Location = new System.Drawing.Point(13, 202);
            this.lblWeifu.Name = "lblWeifu";
            this.lblWeifu.Size = new System.Drawing.Size(11, 12);
            this.lblWeifu.TabIndex = 27;
            this.lblWeifu.Text = "0";
            this.lblWeifu.Visible = false;
            // 
            // btnPrint1
            // 
            this.btnPrint1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint1.ForeColor = System.Drawing.Color.Blue;
            this.btnPrint1.Location = new System.Drawing.Point(6, 285);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(75, 23);
            this.btnPrint1.TabIndex = 28;
            this.btnPrint1.Text = "保 存[P]";
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // btnPrintBill
            // 
            this.btnPrintBill.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintBill.Location = new System.Drawing.Point(624, 2);
            this.btnPrintBill.Name = "btnPrintBill";
            this.btnPrintBill.Size = new System.Drawing.Size(75, 23);
            this.btnPrintBill.TabIndex = 23;
            this.btnPrintBill.Text = "打印出库单";
            this.btnPrintBill.UseVisualStyleBackColor = true;
            this.btnPrintBill.Click += new System.EventHandler(this.btnPrintBill_Click);
            // 
            // Pridavex_FormOSB_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 659);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormOSB_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出库单明细";
            this.Load += new System.EventHandler(this.Pridavex_FormOSB_list_Load);
            this.pnlFixedSingle.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlYuR.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlMx.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdOSD)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
