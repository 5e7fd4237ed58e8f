/*
 * Lists outbound orders that still hold unconfirmed transfer lines and confirms the lines of one
 * chosen order. srchOsb runs a single query that returns two tables: table 0 is bound to the upper
 * grid, and table 1, holding details for every listed order, is cached in dtDBOSD. srchDBOSD then
 * filters that cache for one order number when the grid is reloaded or a row is clicked.
 * btnConfirm_Click re-reads the order's lines from the database, inserts each through
 * Store_Col_OSD_DEL, queries again for remaining lines and reloads both grids. Load runs
 * initStores before srchOsb because srchOsb parses cboStores.SelectedValue.
 */
using System;
using System.Data;
using System.Windows.Forms;

using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace DBOSB_Confirm
{
    /// <summary>
    /// 调拨单核销：出库时从其他仓库调拨的产品（Store_DBOSD）在这里核销。
    /// 上表是调拨产品还没有核销的出库单，下表是所选单子的调拨明细；
    /// 核销把单子的调拨明细移到 Store_DBOSD_DEL，之后出库退货中才能报废此单。
    /// </summary>
    public partial class Pridavex_FormDBOSB_Confirm : PridavexFormOp2
    {
        /// <summary>
        /// Holds the details for all orders from the last srchOsb, so a row click needs no database
        /// call; it stays null until a query succeeds, and srchDBOSD returns early while it is
        /// null.
        /// </summary>
        private DataTable dtDBOSD = null;   //调拨明细（查询结果的第二个表）

        public Pridavex_FormDBOSB_Confirm()
        {
            InitializeComponent();
            this.Title.Text = "调拨单核销";  //标题
            // The bold title font is derived from the form's own font.
            this.Title.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
        }

        private void Pridavex_FormDBOSB_Confirm_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: srchOsb parses cboStores.SelectedValue, which exists only
                // after initStores has bound the store list.
                this.initStores();
                this.srchOsb();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormDBOSB_Confirm_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 仓库：第一项"任意"（id 0）
        /// </summary>
        private void initStores()
        {
            try
            {
                DataSet set = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                // A "任意" row with id 0 is inserted at index 0, so it is the first item and srchOsb
                // sends storeid 0 when it is chosen.
                DataRow row = set.Tables[0].NewRow();
                row["仓库名称"] = "任意";
                row["id"] = 0;
                set.Tables[0].Rows.InsertAt(row, 0);
                // DisplayMember and ValueMember are set before DataSource, so the combo shows
                // store names and yields ids from the moment it is bound.
                this.cboStores.DisplayMember = "仓库名称";
                this.cboStores.ValueMember = "id";
                this.cboStores.DataSource = set.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initStores() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 查询调拨产品未核销的出库单（单号、日期、仓库；日期不填即不限），并显示第一张单子的调拨明细
        /// </summary>
        private void srchOsb()
        {
            try
            {
                // Clearing the columns lets them be regenerated from the new DataSource, so the
                // column setup below is applied again after every query.
                this.dgdOSB.Columns.Clear();
                this.dgdOSB.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdOSB.AllowUserToAddRows = false;
                this.dgdOSB.ReadOnly = true;
                this.dgdOSB.AllowUserToResizeColumns = true;
                this.dgdOSB.AllowUserToResizeRows = false;
                this.dgdOSB.MultiSelect = false;
                this.dgdOSB.RowHeadersVisible = false;

                Store_OSB_Par_Expand osbPar = new Store_OSB_Par_Expand();
                osbPar.osbcode.Value = Common.safeFilter(this.txtOsbcode.Text.Trim());
                // A DateString of "1900-01-01" is treated as no date and sent as DBNull, leaving
                // that end of the range open; the same rule holds for the end date.
                osbPar.startdate.Value = this.startT.DateString == "1900-01-01" ? (object)DBNull.Value : this.startT.Datetime;
                osbPar.enddate.Value = this.endT.DateString == "1900-01-01" ? (object)DBNull.Value : this.endT.Datetime;
                osbPar.storeid.Value = int.Parse(this.cboStores.SelectedValue.ToString());
                DataSet set = Store_OSB_Par.query("up_Store_OSBForConfirm_query", osbPar.up_Store_OSBForConfirm_query_Para, GeneralMethod.conn);
                // Table 1 has to be taken from the same result as table 0, so the cached details
                // match the orders shown above.
                this.dtDBOSD = set.Tables[1];
                this.dgdOSB.DataSource = set.Tables[0];
                foreach (DataGridViewColumn column in this.dgdOSB.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // The first result column is hidden from the grid but stays in the bound table.
                this.dgdOSB.Columns[0].Visible = false;
                this.dgdOSB.Columns["序号"].Width = 60;
                this.dgdOSB.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdOSB.Columns["出库单号"].Width = 150;
                this.dgdOSB.Columns["出库时间"].Width = 140;
                this.dgdOSB.Columns["调拨数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSB.Columns["调拨金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdOSB.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 序号 is filled in on the client as 1, 2, 3… in display order; sorting is turned
                // off above, so the numbers stay in row order.
                for (int i = 0; i < this.dgdOSB.Rows.Count; i++)
                {
                    this.dgdOSB.Rows[i].Cells["序号"].Value = (i + 1).ToString();
                }
                // The detail grid follows the first order; with no orders, an empty code is passed
                // so the details are filtered for an empty order number.
                if (this.dgdOSB.Rows.Count > 0)
                {
                    this.srchDBOSD(this.dgdOSB.Rows[0].Cells["出库单号"].FormattedValue.ToString());
                }
                else
                {
                    this.srchDBOSD("");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchOsb() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 显示一张出库单的调拨明细
        /// </summary>
        private void srchDBOSD(string strOsbCode)
        {
            try
            {
                if (this.dtDBOSD == null)
                {
                    return;
                }
                this.dgdDBOSD.Columns.Clear();
                this.dgdDBOSD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdDBOSD.AllowUserToAddRows = false;
                this.dgdDBOSD.ReadOnly = true;
                this.dgdDBOSD.AllowUserToResizeRows = false;
                this.dgdDBOSD.MultiSelect = false;
                this.dgdDBOSD.RowHeadersVisible = false;

                DataView dv = new DataView(this.dtDBOSD);
                // Single quotes are doubled so the code stays a valid RowFilter literal; O'1
                // becomes 出库单号 = 'O''1'.
                dv.RowFilter = "出库单号 = '" + strOsbCode.Replace("'", "''") + "'";
                this.dgdDBOSD.DataSource = dv;
                // These columns stay in the view but are hidden from the user.
                this.dgdDBOSD.Columns["出库单号"].Visible = false;
                this.dgdDBOSD.Columns["pcode"].Visible = false;
                this.dgdDBOSD.Columns["premark"].Visible = false;
                this.dgdDBOSD.Columns["osbstate"].Visible = false;
                this.dgdDBOSD.Columns["isaction"].Visible = false;
                this.dgdDBOSD.Columns["序号"].Width = 60;
                this.dgdDBOSD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdDBOSD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdDBOSD.Columns["调拨数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdDBOSD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Numbering counts only the rows left after the filter, so each order's details
                // start again at 1.
                for (int i = 0; i < this.dgdDBOSD.Rows.Count; i++)
                {
                    this.dgdDBOSD.Rows[i].Cells["序号"].Value = (i + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：srchDBOSD() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The dates are compared only when both are set; a start date later than the end date
            // blocks the search with a message, and any other case searches.
            if ((this.startT.DateString != "1900-01-01") && (this.endT.DateString != "1900-01-01") && (GeneralMethod.TCompare(this.startT.DateString, this.endT.DateString) > 0))
            {
                MessageBox.Show("-[起始日期]不能大于[结束日期]!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.srchOsb();
            }
        }

        private void dgdOSB_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is -1 for a column-header click, which leaves the details unchanged.
            if ((this.dgdOSB.Rows.Count > 0) && (e.RowIndex != -1))
            {
                this.srchDBOSD(this.dgdOSB.Rows[e.RowIndex].Cells["出库单号"].FormattedValue.ToString());
            }
        }

        /// <summary>
        /// 核销所选出库单：它还没有核销的调拨明细逐条移到 Store_DBOSD_DEL（存储过程 Store_Col_OSD_DEL），
        /// 再查此单是否还有未核销的调拨产品
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.dgdOSB.Rows.Count <= 0) || (this.dgdOSB.CurrentRow == null))
                {
                    GeneralMethod.WinShowPrompt("请先选择要核销的出库单!", 1);
                    return;
                }
                // Confirmation uses the grid's current row, which follows the last clicked or
                // keyboard-selected order.
                string strOsbCode = this.dgdOSB.CurrentRow.Cells["出库单号"].FormattedValue.ToString();
                if (MessageBox.Show("是否核销出库单[" + strOsbCode + "]中的调拨产品?", "瑞锋提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                Store_OSB_Par_Expand expand = new Store_OSB_Par_Expand();
                expand.osbcode.Value = strOsbCode;
                // The lines are re-read from the database instead of dtDBOSD, so they reflect the
                // current state; zero rows means the order is already confirmed, and the grid is
                // refreshed.
                DataSet set = Store_OSB_Par.query("up_Store_IsDBOSD_DiaoBo_query", expand.up_Store_IsDBOSD_DiaoBo_query_Para, GeneralMethod.conn);
                DataTable dtDiaoBo = set.Tables[0];
                if (dtDiaoBo.Rows.Count <= 0)
                {
                    GeneralMethod.WinShowPrompt("此单子不能进行核销操作！\r\n原因：该单子已经被核销过了!", 1);
                    this.srchOsb();
                    return;
                }
                for (int i = 0; i < dtDiaoBo.Rows.Count; i++)
                {
                    Store_DBOSD_DEL_Par par = new Store_DBOSD_DEL_Par();
                    par.osbcode.Value = dtDiaoBo.Rows[i]["osbcode"].ToString();
                    par.productnum.Value = dtDiaoBo.Rows[i]["productnum"].ToString();
                    // outnum and price are parsed from the cell text, so an empty or non-numeric
                    // value throws and the catch below reports it.
                    par.outnum.Value = float.Parse(dtDiaoBo.Rows[i]["outnum"].ToString());
                    par.price.Value = decimal.Parse(dtDiaoBo.Rows[i]["price"].ToString());
                    par.pcode.Value = dtDiaoBo.Rows[i]["pcode"].ToString();
                    par.premark.Value = dtDiaoBo.Rows[i]["premark"].ToString();
                    // osbstate and isaction are passed as raw cell objects, so a DBNull value
                    // reaches the parameter unchanged.
                    par.osbstate.Value = dtDiaoBo.Rows[i]["osbstate"];
                    par.isaction.Value = dtDiaoBo.Rows[i]["isaction"];
                    // Each line is inserted by a separate call that reuses the same connection.
                    Store_DBOSD_DEL_Par.insert("Store_Col_OSD_DEL", par.getAllPara(), GeneralMethod.conn);
                }

                Store_OSB_Par_Expand expand2 = new Store_OSB_Par_Expand();
                expand2.osbcode.Value = strOsbCode;
                // A second check after the inserts decides the message: no remaining rows means
                // fully confirmed, and any remaining rows ask the user to confirm again.
                DataSet set2 = Store_OSB_Par.query("up_Store_IsDBOSD_query", expand2.up_Store_IsDBOSD_query_Para, GeneralMethod.conn);
                if (set2.Tables[0].Rows.Count <= 0)
                {
                    MessageBox.Show("[" + strOsbCode + "]调拨单核销成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("[" + strOsbCode + "]调拨单没有全部核销，请重新核销!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // The reload runs in both cases, refreshing the order list and pointing the detail
                // grid at the first remaining order.
                this.srchOsb();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnConfirm_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
