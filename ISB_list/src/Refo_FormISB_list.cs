/*
 * Drives a stock-in document query form. On load it builds an empty detail grid, fills the store
 * and state drop-downs, sets a seven-day date range and runs a search. srchIsb loads every header
 * through a stored procedure, filters and sorts it in memory with the expression from getWhere,
 * shows it in dgdP, and loads the first row's lines through srchSingleISB, which fills the side
 * labels, the detail grid dgdISD and the quantity and amount totals. Clicking a header row reloads
 * the details for that code. The print buttons read settings from App.ini in the startup folder:
 * one opens a preview dialog, one passes the whole header list to a bill dialog, and one renders
 * an RDLC report to in-memory EMF pages that CreateStream collects and Print and PrintPage send to
 * the printer through the shared m_streams and m_currentPageIndex.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using telteZo;
using welviRa;
using welviRa.BaseUI;
using ISB_list;
using Microsoft.Reporting.WinForms;

namespace ISB_list.UI
{
    public partial class Pridavex_FormISB_list : FormList
    {
        /// <summary>
        /// Detail lines currently bound to dgdISD. This is either the empty seven-column table
        /// built by InitdgdISD or the line table returned by srchSingleISB, and the row-delete
        /// handler removes rows from whichever one it is.
        /// </summary>
        private DataTable dtISD;
        /// <summary>
        /// Detached copy of the filtered, newest-first header list, taken on each search. srchIsb
        /// empties its rows before it is replaced.
        /// </summary>
        private DataTable dtISBP;

        #region 瑞锋表管理模块UI通用功能

        private void Refo_FormISB_list_Load(object sender, EventArgs e)
        {
            // Any exception that escapes Init is shown in a warning box, so the form still opens.
            try
            {
                Init();

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormISB_list_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {

            // The detail grid is built first so that it has its columns even when the search below
            // finds no headers.
            InitdgdISD();
            // Both drop-downs must be bound before srchIsb runs, because getWhere calls ToString
            // on their SelectedValue. While a drop-down is unbound that value is null, and the
            // search would end in its own warning box.
            this.initStores();
            this.initIsbstate();
            // A start date seven days back matches the label text next to the pickers. getWhere
            // moves the end forward to the next midnight, so entries made today are included.
            startT.Value = System.DateTime.Now.AddDays(-7);
            endT.Value = System.DateTime.Now;

            this.srchIsb();
        }
        #endregion

        #region 瑞锋表管理模块业务逻辑处理
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Rejects a range whose start is later than its end, as judged by
            // GeneralMethod.TCompare on the two values' string forms. The check runs before
            // anything on screen is cleared.
            if ((GeneralMethod.TCompare(startT.Value.ToString(), endT.Value.ToString()) > 0))
            {
                MessageBox.Show("-[起始日期]不能大于[结束日期]!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Resets the side panel before searching: the code label returns to the bare RK prefix
            // and the totals go to zero. If the new search finds nothing, nothing from the
            // previous document stays on screen.
            lblStorecode.Text = "RK";
            InitdgdISD();
            this.lblAllNum.Text = "0";
            this.sumprice.Text = "0";
            this.remark.Text = "";
            this.Storestate.Text = "";
            this.Stores.Text = "";
            this.customer.Text = "";
            this.inputemp.Text = "";
            this.txtInputTime.Text = "";
            this.srchIsb();
        }

        /// <summary>
        /// 仓库
        /// </summary>
        private void initStores()
        {
            try
            {
                // A synthetic 任意 row with id 0 is inserted at position 0 of the store list.
                // getWhere reads a selected value of "0" as no store filter.
                DataSet ds = telteZo.Common.query("up_Store_StoresAll1_query", System.Data.CommandType.StoredProcedure);
                DataRow dr_StoresState = ds.Tables[0].NewRow();
                dr_StoresState["仓库名称"] = "任意";
                dr_StoresState["id"] = 0;
                ds.Tables[0].Rows.InsertAt(dr_StoresState, 0);
                cboStores.DisplayMember = "仓库名称";
                cboStores.ValueMember = "id";
                cboStores.DataSource = ds.Tables[0];
                // DropDownList stops the user from typing free text, so SelectedValue can only
                // come from a bound row.
                cboStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initStores() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// 删除入库单明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdISD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Acts only on clicks in the del column and ignores the column header, whose
                // RowIndex is -1.
                if (dgdISD.Columns[e.ColumnIndex].Name.Equals("del") && e.RowIndex != -1)
                {
                    // Reads the clicked line's quantity, code and price as strings. A missing
                    // column or an empty cell throws and ends in the warning box below.
                    string strnum = dgdISD.Rows[e.RowIndex].Cells["数量"].Value.ToString();
                    string strcode = dgdISD.Rows[e.RowIndex].Cells["编码"].Value.ToString();
                    string strprice = dgdISD.Rows[e.RowIndex].Cells["售价"].Value.ToString();
                    int j;
                    // Finds the first header-grid row with the same code and lowers its 库存 cell by
                    // the removed quantity; for example, 20 minus a quantity of 5 writes "15". The
                    // break stops at the first match.
                    for (j = 0; j < dgdP.Rows.Count; j++)
                    {
                        if (dgdP.Rows[j].Cells["编码"].Value.ToString().Equals(strcode))
                        {
                            int newstoragenum = int.Parse(dgdP.Rows[j].Cells["库存"].Value.ToString()) - int.Parse(strnum);
                            dgdP.Rows[j].Cells["库存"].Value = newstoragenum.ToString();
                            break;
                        }
                    }
                    // The piece total is lowered only while it is positive, so a zero total stays
                    // at zero; for example, 12 pieces minus a line of 5 gives 7.
                    if (int.Parse(lblAllNum.Text) > 0)
                    {
                        lblAllNum.Text = string.Format("{0}", int.Parse(lblAllNum.Text) - int.Parse(strnum));
                    }
                    // The amount total drops by quantity times price. A line of 5 at 2.50 takes
                    // 12.50 off, so 40.00 becomes 27.50.
                    if (decimal.Parse(sumprice.Text) > 0)
                    {
                        sumprice.Text = string.Format("{0}", decimal.Parse(sumprice.Text) - (int.Parse(strnum) * decimal.Parse(strprice)));
                    }
                    if (dtISD != null)
                    {
                        // The row is removed through the data row bound to the clicked grid row.
                        dtISD.Rows.Remove(((DataRowView)dgdISD.Rows[e.RowIndex].DataBoundItem).Row);
                        // Rebinding the same table refreshes the grid after the row has been
                        // removed from it.
                        dgdISD.DataSource = dtISD;
                        if (dgdISD.Rows.Count > 0)
                        {
                            for (j = 0; j < dgdISD.Rows.Count; j++)
                            {
                                int num = j + 1;
                                dgdISD.Rows[j].Cells["序号"].Value = num.ToString();
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdISD_CellClick() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 入库单状态
        /// </summary>
        private void initIsbstate()
        {
            // Passes 任意 and "0", the same pair that initStores inserts by hand, and getWhere reads
            // a state value of "0" as no state filter.
            GeneralMethod gm = new GeneralMethod();
            gm.BindComboBox("任意", "0", "入库单状态", cboState);
        }

        /// <summary>
        /// 初始化入库单明细
        /// </summary>
        private void InitdgdISD()
        {
            try
            {
                // A new table on every call drops the previous document's lines. Rebinding then
                // shows only these seven empty string columns.
                dtISD = new DataTable();
                dtISD.Columns.Add("序号", typeof(string));
                dtISD.Columns.Add("产品编号", typeof(string));
                dtISD.Columns.Add("产品名称", typeof(string));
                dtISD.Columns.Add("产品规格", typeof(string));
                dtISD.Columns.Add("价格", typeof(string));
                dtISD.Columns.Add("数量", typeof(string));
                dtISD.Columns.Add("单位", typeof(string));
                dgdISD.DataSource = dtISD;
                dgdISD.Columns["序号"].Width = 60;
                dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Full-row, single, read-only selection with no new-row line keeps this grid a
                // display list, so rows leave it only through the delete handler.
                dgdISD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdISD.AllowUserToAddRows = false;
                dgdISD.RowHeadersVisible = false;
                dgdISD.ReadOnly = true;
                dgdISD.AllowUserToResizeColumns = false;
                dgdISD.AllowUserToResizeRows = false;
                dgdISD.MultiSelect = false;
                dgdISD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：InitdgdISD() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查询入库单
        /// </summary>
        private void srchIsb()
        {
            try
            {
                // The previous copy's rows are emptied before the copy is replaced by the new
                // result.
                if (dtISBP != null)
                {
                    dtISBP.Rows.Clear();
                }
                // Columns are cleared because the new data source brings its own set. The grid
                // settings below are reapplied on every search.
                dgdP.Columns.Clear();
                dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdP.AllowUserToAddRows = false;            //设置不允许用户添加行// 
                dgdP.ReadOnly = true;
                dgdP.AllowUserToResizeColumns = true;
                dgdP.AllowUserToResizeRows = false;
                dgdP.MultiSelect = false;
                // Loads every header; all filtering happens on the client in the DataView, not in
                // the stored procedure.
                DataSet Ds = Store_ISB_Par.query("up_Store_ISBCode_list_query", GeneralMethod.conn);
                // getWhere returns a DataView RowFilter expression, not SQL, so its like, = and
                // date comparisons follow DataView expression rules.
                Ds.Tables[0].DefaultView.RowFilter = getWhere(); //过滤 DataView.RowFilter 
                // Sorts newest entry time first. A DataGridView bound to a DataTable shows that
                // table's DefaultView, so this filter and sort are what the user sees in dgdP.
                Ds.Tables[0].DefaultView.Sort = " 入库时间 DESC"; // DataView.Sort
                // ToTable copies only the rows that pass the filter, in sorted order, into dtISBP.
                dtISBP = Ds.Tables[0].DefaultView.ToTable();
                dgdP.DataSource = Ds.Tables[0];
                // Hides the key and flag columns, which stay in the data for filtering and for
                // GetDgvToTable but are not shown to the user.
                dgdP.Columns["guid"].Visible = false;
                dgdP.Columns["isaction"].Visible = false;
                dgdP.Columns["仓库id"].Visible = false;
                dgdP.Columns["客户id"].Visible = false;
                dgdP.Columns["入库单状态"].Visible = false;
                dgdP.Columns["isOsbtui"].Visible = false;
                // 序号 is sized to its header and centred, and 入库单号 takes the remaining width.
                dgdP.Columns["序号"].Width = 60;
                dgdP.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdP.Columns["入库单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Numbers the visible rows from 1 in display order, then loads the first row, the
                // newest document, into the detail panel. With no rows, the panel keeps the blank
                // state the caller left.
                if (dgdP.Rows.Count > 0)
                {
                    for (int i = 0; i < dgdP.Rows.Count; i++)
                    {
                        int num = i + 1;
                        dgdP.Rows[i].Cells["序号"].Value = num.ToString();
                    }
                    this.srchSingleISB(dgdP.Rows[0].Cells["入库单号"].FormattedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchIsb() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private string getWhere()
        {
            string where = "";
            // A code box holding only the RK prefix and spaces adds no condition. Otherwise the
            // whole filtered text, prefix included, is matched anywhere in 入库单号.
            if (telteZo.Common.safeFilter(txtStorecode.Text).Replace("RK", "").Trim().Length > 0)
            {
                where = where + " and 入库单号 like '%" + telteZo.Common.safeFilter(txtStorecode.Text) + "%' ";
            }
            // The customer name is matched as a substring after it passes through
            // telteZo.Common.safeFilter.
            if (telteZo.Common.safeFilter(txtCustomer.Text).Trim().Length > 0)
            {
                where = where + " and 客户 like '%" + telteZo.Common.safeFilter(txtCustomer.Text) + "%' ";
            }
            // Store id 0 is the 任意 row added in initStores and adds no condition. Any other id is
            // compared without quotes, that is, as a number.
            if (cboStores.SelectedValue.ToString() != "0")
            {
                where = where + " and 仓库id = " + telteZo.Common.safeFilter(cboStores.SelectedValue.ToString());
            }
            // State value "0" is the 任意 entry and adds no condition; any other value is compared
            // without quotes.
            if (cboState.SelectedValue.ToString() != "0")
            {
                where = where + " and 入库单状态 = " + telteZo.Common.safeFilter(cboState.SelectedValue.ToString());
            }
            // Only the date part is used. A start picked at any time on day D becomes >= D, so
            // earlier entries on that day are included. The short date format follows the current
            // culture.
            if (telteZo.Common.safeFilter(startT.Value.ToString()).Trim().Length > 0)
            {
                where = where + " and 入库时间 >= '" + DateTime.Parse(telteZo.Common.safeFilter(startT.Value.ToString())).ToShortDateString() + "'";
            }
            // Adding one day before the strict less-than keeps the whole end day; an end of day E
            // at 15:00 still admits a row stamped E 23:59.
            if (telteZo.Common.safeFilter(endT.Value.ToString()).Trim().Length > 0)
            {
                where = where + " and 入库时间 < '" + DateTime.Parse(telteZo.Common.safeFilter(endT.Value.ToString())).AddDays(1).ToShortDateString() + "'";
            }

            where = " isaction = 0 AND isOsbtui=1 " + where;

            // The fixed conditions isaction = 0 and isOsbtui=1 are placed first, which also
            // absorbs the leading "and" of the first optional clause. With no options set, the
            // filter is just those two conditions.
            return where;
        }


        private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on any header row reloads the detail panel, while RowIndex -1 (the
                // column header) is ignored. FormattedValue supplies the displayed code text.
                if (dgdP.Rows.Count > 0 && e.RowIndex != -1)
                {
                    this.srchSingleISB(dgdP.Rows[e.RowIndex].Cells["入库单号"].FormattedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdP_CellClick() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查询单个入库单
        /// </summary>
        /// <param name="strIsbCode"></param>
        private void srchSingleISB(string strIsbCode)
        {
            // Every failure here is swallowed without a message, including a query that returns no
            // header row. In that case the labels and grid keep what they already showed.
            try
            {
                // The document code is the only parameter. The result is read with the header in
                // table 0 and its lines in table 1.
                welviRa.DA.Store_ISB_Par_Expand psl = new welviRa.DA.Store_ISB_Par_Expand();
                psl.isbcode.Value = strIsbCode;
                DataSet Ds = Store_ISB_Par.query("up_Store_ISBAndISD_qurey", psl.Store_ISBAndISD_qurey_Para, GeneralMethod.conn);
                // Fills the side labels from the first header row. The hidden customerid label and
                // lblStorecode are what the print handlers later read back, parsing customerid as
                // an int.
                customer.Text = Ds.Tables[0].Rows[0]["客户名称"].ToString();
                inputemp.Text = Ds.Tables[0].Rows[0]["录入人员"].ToString();
                Stores.Text = Ds.Tables[0].Rows[0]["仓库"].ToString();
                Storestate.Text = Ds.Tables[0].Rows[0]["入库单状态"].ToString();
                remark.Text = Ds.Tables[0].Rows[0]["备注"].ToString();
                customerid.Text = Ds.Tables[0].Rows[0]["客户id"].ToString();
                lblStorecode.Text = strIsbCode;
                txtInputTime.Text = Ds.Tables[0].Rows[0]["录入时间"].ToString();
                // Replaces the detail grid's columns with those of the returned table. dtISD now
                // refers to that table, so the delete handler removes rows from it.
                if (Ds.Tables[1] != null)
                {
                    dgdISD.Columns.Clear();
                    dtISD = Ds.Tables[1];
                    dgdISD.DataSource = dtISD;
                    // Sorting is turned off so the 序号 numbers written below stay in the order the
                    // lines were returned.
                    foreach (DataGridViewColumn column in dgdISD.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // Column 0 of the returned table is hidden, whatever its name.
                    dgdISD.Columns[0].Visible = false;
                    dgdISD.Columns["产品编号"].Width = 70;
                    dgdISD.Columns["序号"].Width = 60;
                    dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.Columns["产品规格"].Width = 70;
                    dgdISD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgdISD.Columns["数量"].Width = 60;
                    dgdISD.Columns["数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgdISD.Columns["单位"].Width = 60;
                    dgdISD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgdISD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Numbers the lines and totals them. Quantity is parsed as int and price as
                    // decimal, and each line adds quantity times price; lines (3, 10.00) and (2,
                    // 4.50) give 5 pieces and 39.00.
                    if (dgdISD.Rows.Count > 0)
                    {
                        int i = 0;
                        int sumnum = 0;
                        decimal sumprices = 0;
                        for (i = 0; i < dgdISD.Rows.Count; i++)
                        {
                            int num = i + 1;
                            dgdISD.Rows[i].Cells["序号"].Value = num.ToString();
                            string s1 = dgdISD.Rows[i].Cells["数量"].Value.ToString();
                            string s2 = dgdISD.Rows[i].Cells["价格"].Value.ToString();
                            int s = int.Parse(s1.ToString());
                            sumnum = sumnum + s;
                            decimal s0 = decimal.Parse(s2.ToString());
                            sumprices = decimal.Add(sumprices, s0 * s);
                        }
                        lblAllNum.Text = sumnum.ToString();
                        sumprice.Text = sumprices.ToString();
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With no detail lines it warns, resets the code label to RK and rebuilds an empty
                // detail grid instead of opening a preview.
                if (dgdISD == null || dgdISD.Rows.Count <= 0)
                {
                    MessageBox.Show("数据错误，无法打印!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblStorecode.Text = "RK";
                    InitdgdISD();
                    return;
                }
                // IsloadEnd runs before ShowDialog, so the loading indicator covers only the
                // settings reads and dialog construction, not the time the preview is open.
                this.IsloadStart();
                // The company name, title and print-time text come from the System section of
                // App.ini in the startup folder.
                string d2 = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
                string d3 = telteZo.Common.IniReadValue("System", "   ISBTitle", Application.StartupPath + "\\App.ini");
                string d5 = telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini");
                // IsPrintG equal to Yes, ignoring surrounding spaces, picks the _L preview form.
                // Both forms receive the code, the customer id and a positional array: company,
                // title, print time, PostName, entry clerk, remark, state and store.
                if (telteZo.Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                {
                    string isbcode = this.lblStorecode.Text;
                    // customerid is the hidden label filled by srchSingleISB. If it is empty or
                    // not a number, int.Parse throws into the warning box below.
                    int customerid = int.Parse(this.customerid.Text);
                    Refo_FormCommonISBPrint_L child = new Refo_FormCommonISBPrint_L(isbcode, customerid, new string[] { d2, d3, d5, telteZo.Common.PostName, this.inputemp.Text, this.remark.Text, this.Storestate.Text, this.Stores.Text });
                    this.IsloadEnd();
                    child.ShowDialog();
                }
                else
                {
                    string isbcode = this.lblStorecode.Text;
                    int customerid = int.Parse(this.customerid.Text);
                    Refo_FormCommonISBPrint child = new Refo_FormCommonISBPrint(isbcode, customerid, new string[] { d2, d3, d5, telteZo.Common.PostName, this.inputemp.Text, this.remark.Text, this.Storestate.Text, this.Stores.Text });
                    this.IsloadEnd();
                    child.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnPrint_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Microsoft.ReportViewer 直接打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint1_Click(object sender, EventArgs e)
        {
            try
            {
                // A new list is created on each run so pages from an earlier job are not printed
                // again. CreateStream appends to it during Render, and Print reads it.
                m_streams = new List<Stream>();
                if (dgdISD == null || dgdISD.Rows.Count <= 0)
                {
                    MessageBox.Show("数据错误，无法打印!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lblStorecode.Text = "RK";
                    InitdgdISD();
                    return;
                }
                // Nothing is queried or rendered unless the user confirms.
                if (MessageBox.Show("瑞锋提示:\r\n是否要打印?", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.IsloadStart();
                    string d2 = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
                    string d3 = telteZo.Common.IniReadValue("System", "ISBTitle", Application.StartupPath + "\\App.ini");
                    string d5 = telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini");
                    // IsPrintG decides the layout. Yes selects rptCommonISB_L, which uses
                    // fixed-size page groups and padding rows; anything else selects rptCommonISB
                    // with plain numbering.
                    if (telteZo.Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
                    {
                        // The loading indicator is ended before the early returns below, so none
                        // of those returns leaves it running.
                        this.IsloadEnd();
                        LocalReport localReport = new LocalReport();
                        localReport.ReportEmbeddedResource = "ISB_list.UI.rptCommonISB_L.rdlc";

                        localReport.DataSources.Clear();
                        // An empty code label means no document is loaded, so nothing is printed.
                        if (lblStorecode.Text.Trim().Length <= 0)
                        {
                            return;
                        }
                        // GetDSPrint returns null on failure. Otherwise tables 0, 1 and 2 are read
                        // as the header, the lines and the company details.
                        DataSet ds = GetDSPrint(lblStorecode.Text.Trim(), int.Parse(this.customerid.Text));
                        if (ds == null)
                        {
                            return;
                        }
                        DataTable dt = ds.Tables[0];//入库单信息
                        DataTable dtMx = ds.Tables[1];//入库单明细
                        DataTable dCompanyMsg = ds.Tables[2];//本公司信息

                        if (dt == null || dtMx == null || dCompanyMsg == null)
                        {
                            return;
                        }

                        //组号
                        int PAGE_RECODENO = int.Parse(telteZo.Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));
                        int groupIndex = 0;
                        int numindex = 0;
                        for (int l = 0; l < dtMx.Rows.Count; l++)
                        {
                            if (l != 0 && l % PAGE_RECODENO == 0)
                            {
                                groupIndex = groupIndex + 1;
                            }
                            numindex = l + 1;
                            dtMx.Rows[l]["序号"] = numindex.ToString();
                            dtMx.Rows[l]["组号"] = groupIndex.ToString();
                        }

                        //补齐记录组合
                        int miss = 0;
                        // Pads the last group to a full page with blank rows. With 23 lines at 10
                        // per group, 3 are left in group 2, so miss is 7 and the table grows to
                        // 30. An exact multiple adds nothing.
                        if ((dtMx.Rows.Count) % PAGE_RECODENO != 0)
                        {
                            miss = PAGE_RECODENO - ((dtMx.Rows.Count) % PAGE_RECODENO);
                        }
                        //补齐记录
                        for (int j = 0; j < miss; j++)
                        {
                            DataRow temprow = dtMx.NewRow();
                            // Count is read before each Add. With 23 to 29 rows the division gives
                            // 2 every time, so all padding rows join the last group.
                            temprow["组号"] = dtMx.Rows.Count / PAGE_RECODENO;
                            dtMx.Rows.Add(temprow);
                        }

                        //联系人联系电话
                        string TELcontent = "";
                        string Linkmancontent = "";
                        // A non-blank mobile number is passed through telteZo.Common.NumberMD5_D.
                        // The contact name and that result are joined with a comma when both
                        // exist; otherwise whichever is present is used, or an empty string.
                        string Linkmanmobile = (dt.Rows[0]["联系人手机"].ToString().Trim().Length > 0) ? telteZo.Common.NumberMD5_D(dt.Rows[0]["联系人手机"].ToString()) : "";
                        if (dt.Rows[0]["联系人"].ToString().Trim().Length > 0 && Linkmanmobile.Trim().Length > 0)
                        {
                            Linkmancontent = dt.Rows[0]["联系人"].ToString() + "," + Linkmanmobile;
                        }
                        else if (dt.Rows[0]["联系人"].ToString().Trim().Length > 0)
                        {
                            Linkmancontent = dt.Rows[0]["联系人"].ToString();
                        }
                        else if (Linkmanmobile.Trim().Length > 0)
                        {
                            Linkmancontent = Linkmanmobile;
                        }
                        // Phones follow the same rule: 联系电话 and 联系人电话 are joined with a comma, or
                        // the non-blank one is used alone, or the text is left empty.
                        if (dt.Rows[0]["联系电话"].ToString().Trim().Length > 0 && dt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            TELcontent = dt.Rows[0]["联系电话"].ToString() + "," + dt.Rows[0]["联系人电话"].ToString();
                        }
                        else if (dt.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                        {
                            TELcontent = dt.Rows[0]["联系电话"].ToString();
                        }
                        else if (dt.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                        {
                            TELcontent = dt.Rows[0]["联系人电话"].ToString();
                        }
                        // LocalReport.SetParameters rejects names the report does not declare, so
                        // these must match rptCommonISB_L.rdlc. Eighteen values are taken from the
                        // header row, App.ini, the side labels and the company row.
                        ReportParameter pcustomername = new ReportParameter("customername", dt.Rows[0]["客户名称"].ToString());
                        ReportParameter plinkman = new ReportParameter("linkman", Linkmancontent);
                        ReportParameter pcustomeraddress = new ReportParameter("customeraddress", dt.Rows[0]["联系地址"].ToString());
                        ReportParameter plinkphone = new ReportParameter("linkphone", TELcontent);
                        ReportParameter pRefoName = new ReportParameter("RefoName", d2);
                        ReportParameter pISBTitle = new ReportParameter("ISBTitle", d3);
                        ReportParameter pprintT = new ReportParameter("printT",d5);
                        ReportParameter pisbcode = new ReportParameter("isbcode", this.lblStorecode.Text);
                        ReportParameter pPostName = new ReportParameter("PostName", telteZo.Common.PostName);
                        ReportParameter pinputemp = new ReportParameter("inputemp", this.inputemp.Text);
                        ReportParameter premark = new ReportParameter("remark", this.remark.Text);
                        ReportParameter pisbstate = new ReportParameter("isbstate", this.Storestate.Text);
                        ReportParameter pstorename = new ReportParameter("storename", this.Stores.Text);
                        ReportParameter pCompanyMsgAdr = new ReportParameter("CompanyMsgAdr", dCompanyMsg.Rows[0]["联系地址"].ToString());
                        ReportParameter pCompanyMsgTel = new ReportParameter("CompanyMsgTel", dCompanyMsg.Rows[0]["联系电话"].ToString());
                        ReportParameter pCompanyMsgFax = new ReportParameter("CompanyMsgFax", dCompanyMsg.Rows[0]["传真"].ToString());
                        ReportParameter pCompanyMsgMobile = new ReportParameter("CompanyMsgMobile", dCompanyMsg.Rows[0]["手机"].ToString());
                        ReportParameter pCompanyMsgUrl = new ReportParameter("CompanyMsgUrl", dCompanyMsg.Rows[0]["网址"].ToString());
                        localReport.SetParameters(new ReportParameter[]			
				             {pcustomername,
				              plinkman,                                                        
				              pcustomeraddress,          //客户地址
				              plinkphone,
				              pRefoName,                  //公司名称
				              pISBTitle,                  //入库单标题
                              pprintT,                      //打印时间
				              pisbcode,                   //入库单号
				              pPostName,                  //默认岗位
				              pinputemp,                  //录入人员
				              premark,                     //入库单备注
				              pisbstate,                   //入库单状态
				              pstorename,                  //仓库名称
				              pCompanyMsgAdr,              //公司地址
				              pCompanyMsgTel,              //公司电话
				              pCompanyMsgFax,              //公司传真
				              pCompanyMsgMobile,           //公司手机
                              pCompanyMsgUrl                 //公司网站
				             });
                        // The data source is registered under this table name, which must match
                        // the detail dataset name in the report.
                        dtMx.TableName = "dsCommonISD_L_tblISD_L";
                        //数据源绑定
                        ReportDataSource rptds = new ReportDataSource(dtMx.TableName, dtMx);
                        localReport.DataSources.Add(rptds);
                        localReport.Refresh();

                        // Renders EMF pages at 8.5 by 11 inches with no margins. Render calls
                        // CreateStream once per page, so m_streams ends up with one metafile
                        // stream per page.
                        string deviceInfo = @"<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>8.5in</PageWidth>  <PageHeight>11in</PageHeight>  <MarginTop>0in</MarginTop>  <MarginLeft>0in</MarginLeft>  <MarginRight>0in</MarginRight>  <MarginBottom>0in</MarginBottom></DeviceInfo>";
                        Warning[] warnings;
                        localReport.Render("Image", deviceInfo, CreateStream, out warnings);

                        // Sends the collected pages to the default printer.
                        Print();
                    }
                    else
                    {
                        // This layout differs from the one above in three ways: lines are numbered
                        // without groups or padding, contact and phone come straight from the
                        // header row, and the data source name is different.
                        this.IsloadEnd();
                        LocalReport localReport = new LocalReport();
                        localReport.ReportEmbeddedResource = "ISB_list.UI.rptCommonISB.rdlc";

                        localReport.DataSources.Clear();
                        if (lblStorecode.Text.Trim().Length <= 0)
                        {
                            return;
                        }
                        DataSet ds = GetDSPrint(lblStorecode.Text.Trim(), int.Parse(this.customerid.Text));
                        if (ds == null)
                        {
                            return;
                        }
                        DataTable dt = ds.Tables[0];//入库单信息
                        DataTable dtMx = ds.Tables[1];//入库单明细
                        DataTable dCompanyMsg = ds.Tables[2];//本公司信息

                        if (dt == null || dtMx == null || dCompanyMsg == null)
                        {
                            return;
                        }

                        // Only 序号 is renumbered from 1; no 组号 or padding rows are set for this
                        // report.
                        int numindex = 0;
                        for (int l = 0; l < dtMx.Rows.Count; l++)
                        {
                            numindex = l + 1;
                            dtMx.Rows[l]["序号"] = numindex.ToString();
                        }
                        ReportParameter pcustomername = new ReportParameter("customername", dt.Rows[0]["客户名称"].ToString());
                        ReportParameter plinkman = new ReportParameter("linkman", dt.Rows[0]["联系人"].ToString());
                        ReportParameter pcustomeraddress = new ReportParameter("customeraddress", dt.Rows[0]["联系地址"].ToString());
                        ReportParameter plinkphone = new ReportParameter("linkphone", dt.Rows[0]["联系电话"].ToString());
                        ReportParameter pRefoName = new ReportParameter("RefoName", d2);
                        ReportParameter pISBTitle = new ReportParameter("ISBTitle", d3);
                        ReportParameter pprintT = new ReportParameter("printT", d5);
                        ReportParameter pisbcode = new ReportParameter("isbcode", this.lblStorecode.Text);
                        ReportParameter pPostName = new ReportParameter("PostName", telteZo.Common.PostName);
                        ReportParameter pinputemp = new ReportParameter("inputemp", this.inputemp.Text);
                        ReportParameter premark = new ReportParameter("remark", this.remark.Text);
                        ReportParameter pisbstate = new ReportParameter("isbstate", this.Storestate.Text);
                        ReportParameter pstorename = new ReportParameter("storename", this.Stores.Text);
                        ReportParameter pCompanyMsgAdr = new ReportParameter("CompanyMsgAdr", dCompanyMsg.Rows[0]["联系地址"].ToString());
                        ReportParameter pCompanyMsgTel = new ReportParameter("CompanyMsgTel", dCompanyMsg.Rows[0]["联系电话"].ToString());
                        ReportParameter pCompanyMsgFax = new ReportParameter("CompanyMsgFax", dCompanyMsg.Rows[0]["传真"].ToString());
                        ReportParameter pCompanyMsgMobile = new ReportParameter("CompanyMsgMobile", dCompanyMsg.Rows[0]["手机"].ToString());
                        ReportParameter pCompanyMsgUrl = new ReportParameter("CompanyMsgUrl", dCompanyMsg.Rows[0]["网址"].ToString());
                        localReport.SetParameters(new ReportParameter[]			
				             {pcustomername,
				              plinkman,                                                        
				              pcustomeraddress,          //客户地址
				              plinkphone,
				              pRefoName,                  //公司名称
				              pISBTitle,                  //入库单标题
                              pprintT,                    //打印时间
				              pisbcode,                   //入库单号
				              pPostName,                  //默认岗位
				              pinputemp,                  //录入人员
				              premark,                     //入库单备注
				              pisbstate,                   //入库单状态
				              pstorename,                  //仓库名称
				              pCompanyMsgAdr,              //公司地址
				              pCompanyMsgTel,              //公司电话
				              pCompanyMsgFax,              //公司传真
				              pCompanyMsgMobile,           //公司手机
                              pCompanyMsgUrl               //公司网站
				             });
                        // The data source is registered under this table name, which must match
                        // the detail dataset name in rptCommonISB.rdlc.
                        dtMx.TableName = "dsCommonISD_tblISD";
                        //数据源绑定
                        ReportDataSource rptds = new ReportDataSource(dtMx.TableName, dtMx);
                        localReport.DataSources.Add(rptds);
                        localReport.Refresh();

                        string deviceInfo = @"<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>8.5in</PageWidth>  <PageHeight>11in</PageHeight>  <MarginTop>0in</MarginTop>  <MarginLeft>0in</MarginLeft>  <MarginRight>0in</MarginRight>  <MarginBottom>0in</MarginBottom></DeviceInfo>";
                        Warning[] warnings;
                        localReport.Render("Image", deviceInfo, CreateStream, out warnings);

                        Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnPrint1_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        ///  Microsoft.ReportViewer 渲染时为每页创建内存流
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileNameExtension"></param>
        /// <param name="encoding"></param>
        /// <param name="mimeType"></param>
        /// <param name="willSeek"></param>
        /// <returns></returns>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            // Gives each rendered page its own MemoryStream, kept in m_streams in render order so
            // PrintPage can draw the pages in sequence. The streams stay open until PrintPage
            // closes them.
            try
            {
                Stream stream = new MemoryStream();
                m_streams.Add(stream);
                return stream;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：CreateStream() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }
        private void Print()
        {
            try
            {
                // The page index restarts at 0 so the job begins with the first rendered page. If
                // no pages were rendered, nothing is printed.
                m_currentPageIndex = 0;
                if (m_streams == null || m_streams.Count == 0)
                    return;

                PrintDocument printDoc = new PrintDocument();

                // IsValid is false when the default printer settings name no usable printer, and
                // the job stops with a message.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    MessageBox.Show("Can't find printer");
                    return;
                }
                // PrintDocument raises PrintPage repeatedly until a handler sets HasMorePages to
                // false.
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                printDoc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Print() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                // Rewinds the stream Render wrote, draws it in portrait without scaling across the
                // full page bounds, then closes it and moves on. HasMorePages stays true until
                // every stream is used, so three streams give three PrintPage calls.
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
                MessageBox.Show("错误位置：PrintPage() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Pages from the latest direct print: filled by CreateStream, then read and closed one by
        /// one by PrintPage.
        /// </summary>
        private System.Collections.Generic.List<Stream> m_streams;
        /// <summary>
        /// Index of the next page PrintPage will draw; Print resets it to 0.
        /// </summary>
        private int m_currentPageIndex;

        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="isbcode"></param>
        /// <param name="customerid"></param>
        /// <returns></returns>
        private DataSet GetDSPrint(string isbcode, int customerid)
        {
            try
            {
                // Unlike srchSingleISB, this query also takes the customer id. A null dataset or
                // any exception returns null, which the caller treats as nothing to print.
                welviRa.DA.Store_ISB_Par_Expand para = new welviRa.DA.Store_ISB_Par_Expand();
                para.isbcode.Value = isbcode;
                para.customerid.Value = customerid;
                DataSet Ds = Store_ISB_Par.query("up_Store_ISD_print_Query", para.up_Store_ISD_print_Query_Para, GeneralMethod.conn);
                if (Ds != null)
                {
                    return Ds;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Wired to the detail grid's CellContentClick in the designer; its empty body means
        /// content clicks there do nothing.
        /// </summary>
        private void dgdISD_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        private void btnPrintBill_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first, then requires at least one header row. The whole
                // header grid, converted by GeneralMethod.GetDgvToTable, goes to the bill dialog,
                // and the progress bar covers only that dialog's construction.
                if (MessageBox.Show("瑞锋提示:\r\n是否要打印?", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (dgdP.Rows.Count <= 0)
                    {
                        GeneralMethod.WinShowPrompt("-没有入库单信息，请重新查询!", 1);
                        return;
                    }
                    GeneralMethod gm = new GeneralMethod(); //菜单加载提示;
                    gm.ProgressBarStart();
                    Refo_FormCommonISBPrint_Bill child = new Refo_FormCommonISBPrint_Bill(GeneralMethod.GetDgvToTable(dgdP));
                    gm.ProgressBarEnd();
                    child.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnPrintBill_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
