/*
 * Shows one store's product sales ranking for a chosen day among the last four, filtered by
 * product number, name, pinyin and type. On Load the filter combo boxes are filled first, then the
 * store list, and then the first query runs. Every later change to a filter box or combo box
 * re-runs LoadDaySalesRankings, which sends the filter values to the stored procedure
 * up_Store_DaySalesRankings, binds the first result table to the grid and renumbers its 序号 column.
 * Printing hands that same bound DataTable, the store name and the employee name to a separate
 * print form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DaySalesRankings_list.UI
{
    public partial class Pridavex_FormDaySalesRankings_list : telteZo.PridavexForms.PridavexFormOp2
    {
        /// <summary>
        /// Calls InitializeComponent first so the controls exist, then sets the header text and
        /// image and gives the header a bold copy of the form's font.
        /// </summary>
        public Pridavex_FormDaySalesRankings_list()
        {
            InitializeComponent();
            this.Title.Text = "产品当天销售排行";
            this.pTitleImg.Image = global::DaySalesRankings_list.Properties.Resources.isbadd_1;
            this.Title.Font = new Font(this.Font, FontStyle.Bold);
        }

        #region 窗体加载

        /// <summary>
        /// The order matters: LoadDaySalesRankings reads SelectedValue from every combo box, and it
        /// returns early when cboStores has nothing selected, so both binding steps must run before
        /// it.
        /// </summary>
        private void Refo_FormDaySalesRankings_list_Load(object sender, EventArgs e)
        {
            try
            {
                this.BindcboSource();
                this.initStores();
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormDaySalesRankings_list_Load() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 绑定查询条件下拉框

        /// <summary>
        /// 绑定查询条件下拉框
        /// </summary>
        private void BindcboSource()
        {
            // Binds product type, day, ranking direction, ranking level and ranking mode; the day
            // list is built here and the other four come from the shared GeneralMethod helper.
            try
            {
                welviRa.GeneralMethod gmtd = new welviRa.GeneralMethod();
                gmtd.BindComboBox("任意", "0", "产品类型", this.producttype);
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                // Counts i down from 3 to 1, so the dates go oldest first; with today on the 10th
                // the list is the 7th, 8th, 9th and then, on the next step, the 10th.
                for (int i = 3; i >= 1; i--)
                {
                    list.Add(DateTime.Now.AddDays(-i).ToShortDateString());
                }
                list.Add(DateTime.Now.ToShortDateString());
                // The dates are paired by index with the labels from CboValue, so this four-item
                // order must match CboValue's cases.
                this.BindComboBox(cboDay, (string[])list.ToArray(typeof(string)));
                gmtd.BindComboBox("", "", "排名方向", this.cboAzimuth);
                gmtd.BindComboBox("", "", "排名等级", this.cboTop);
                gmtd.BindComboBox("", "", "排名方式", this.cboMode);
                // DropDownList blocks typed text, so SelectedValue stays one of the four
                // short-date strings that LoadDaySalesRankings converts back with
                // Convert.ToDateTime.
                this.cboDay.DropDownStyle = ComboBoxStyle.DropDownList;

                // Matches the ValueMember of the last item, so today is preselected; both sides
                // use ToShortDateString in the same culture, so the strings are equal.
                this.cboDay.SelectedValue = (DateTime.Now.ToShortDateString());

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("错误位置：BindcboSource() \r\n错误内容：" + ex.Message.ToString(), "示例软件", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 绑定查询条件下拉框
        /// </summary>
        /// <param name="cbo">查询条件下拉框</param>
        /// <param name="strList">数据</param>
        public void BindComboBox(ComboBox cbo, string[] strList)
        {
            // An empty array returns without touching the combo box; any exception, including a
            // null array, is swallowed and the box keeps its old contents.
            try
            {
                if (strList.Length <= 0)
                {
                    return;
                }
                System.Collections.ArrayList arrDamage = new System.Collections.ArrayList();
                arrDamage.Clear();
                for (int i = 0; i < strList.Length; i++)
                {
                    welviRa.ValueObject obj = new welviRa.ValueObject();
                    // The display text is a relative day label from the item's position, while the
                    // value is the date string itself.
                    obj.Name = CboValue(i);
                    obj.Value = strList[i].ToString();
                    arrDamage.Add(obj);
                }
                cbo.DataSource = arrDamage;
                cbo.DisplayMember = "Name";
                cbo.ValueMember = "Value";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 当天中的时间段
        /// </summary>
        /// <param name="i">索引</param>
        /// <returns>时间段描述</returns>
        private string CboValue(int i)
        {
            // Maps positions 0 to 3 to "three days before" through "today"; any other position
            // gets an empty label.
            try
            {
                switch (i)
                {
                    case 0: return "第前三天";
                    case 1: return "第前二天";
                    case 2: return "第前一天";
                    case 3: return "当    天";
                    default: return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// 加载库房数据
        /// </summary>
        private void initStores()
        {
            try
            {
                // Runs a parameterless stored procedure and binds its first table; its columns
                // must include 仓库名称 for display and id for the value.
                DataSet ds = telteZo.Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure); //加载数据
                this.cboStores.DisplayMember = "仓库名称";
                this.cboStores.ValueMember = "id";
                this.cboStores.DataSource = ds.Tables[0];
                this.cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                // After a failure cboStores has no data source, so its SelectedValue stays null
                // and LoadDaySalesRankings does nothing.
                MessageBox.Show("错误位置：initStores() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadDaySalesRankings()
        {
            try
            {
                // No store selected means no query and the grid keeps its previous rows.
                if (this.cboStores.SelectedValue == null)
                { return; }
                // Clearing the columns lets the grid regenerate them from the new table's schema
                // when DataSource is set below.
                this.dgdInfo.Columns.Clear();
                this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdInfo.AllowUserToAddRows = false;
                this.dgdInfo.ReadOnly = true;
                this.dgdInfo.AllowUserToResizeColumns = true;
                this.dgdInfo.AllowUserToResizeRows = false;
                this.dgdInfo.MultiSelect = false;
                this.dgdInfo.RowHeadersVisible = false;
                welviRa.DA.Store_Product_Par_Expand storeProductPar1 = new welviRa.DA.Store_Product_Par_Expand();
                // Each text filter is trimmed and passed through safeFilter before it becomes a
                // procedure parameter; empty boxes go through as empty strings.
                storeProductPar1.productnum.Value = telteZo.Common.safeFilter(this.productnum.Text.Trim());
                storeProductPar1.productname.Value = telteZo.Common.safeFilter(this.productname.Text.Trim());
                storeProductPar1.productpy.Value = telteZo.Common.safeFilter(this.productpy.Text.Trim());
                // If any of these combo boxes has a null SelectedValue, ToString throws and the
                // catch below shows the message instead of loading.
                storeProductPar1.producttype.Value = Convert.ToInt32(this.producttype.SelectedValue.ToString());
                storeProductPar1.storeid.Value = this.cboStores.SelectedValue.ToString();
                storeProductPar1.inputtime.Value = Convert.ToDateTime(this.cboDay.SelectedValue.ToString());
                storeProductPar1.azimuth.Value = Convert.ToInt32(this.cboAzimuth.SelectedValue.ToString());
                // Uses the displayed text rather than SelectedValue, so the shown text must be an
                // integer, e.g. "10" becomes 10; any other text throws a FormatException that the
                // catch reports.
                storeProductPar1.top.Value = Convert.ToInt32(this.cboTop.Text);
                storeProductPar1.mode.Value = Convert.ToInt32(this.cboMode.SelectedValue.ToString());
                DataSet ds = Store_Product_Par.query("up_Store_DaySalesRankings", storeProductPar1.up_Store_DaySalesRankings_Para, welviRa.GeneralMethod.conn);
                this.dgdInfo.DataSource = ds.Tables[0];
                // These column names must all be in the procedure's result; if one is missing the
                // lookup fails and the catch reports it with the new rows already bound.
                this.dgdInfo.Columns["产品拼音码"].Visible = false;
                this.dgdInfo.Columns["序号"].Width = 60;
                // ColumnHeader auto-sizing then sizes the column to its header text, so the width
                // of 60 set above can change.
                this.dgdInfo.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                this.dgdInfo.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdInfo.Columns["产品编号"].Width = 80;
                this.dgdInfo.Columns["出库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdInfo.Columns["出库总额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Overwrites 序号 with each row's 1-based position, so the third row shows "3"
                // whatever value the procedure returned.
                if (this.dgdInfo.Rows.Count > 0)
                {
                    int id = 0;
                    for (int j = 0; j < this.dgdInfo.Rows.Count; j++)
                    {
                        id = j + 1;
                        this.dgdInfo.Rows[j].Cells["序号"].Value = id.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadDaySalesRankings() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 查询条件
        /// <summary>
        /// The product-number box re-runs the query on every keystroke.
        /// </summary>
        private void productnum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // CanFocus is false until the form is shown and enabled, so change events raised
                // while Load sets the data sources do not start extra queries.
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productnum_TextChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The product-name box re-runs the query on each edit, once the form can take focus.
        /// </summary>
        private void productname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productname_TextChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The pinyin box re-runs the query on each edit, once the form can take focus.
        /// </summary>
        private void productpy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productpy_TextChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A new product type re-runs the query, once the form can take focus.
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：producttype_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 选择仓库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStores_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the store re-runs the query only after the form is shown, which skips the
            // event raised when initStores sets the data source.
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboStores_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Picking another of the four days re-runs the query for that date, once the form can take
        /// focus.
        /// </summary>
        private void cboDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboDay_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A new ranking direction re-runs the query, once the form can take focus.
        /// </summary>
        private void cboAzimuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboAzimuth_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A new ranking level re-runs the query; the value comes from the box's text, as parsed in
        /// LoadDaySalesRankings.
        /// </summary>
        private void cboTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboTop_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A new ranking mode re-runs the query, once the form can take focus.
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus) return;
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboMode_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same load with no CanFocus check, so it queries whenever clicked.
                this.LoadDaySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnSearch_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 打印

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid gets a prompt and nothing is printed.
                if (this.dgdInfo == null || this.dgdInfo.Rows.Count <= 0)
                {
                    welviRa.GeneralMethod.WinShowPrompt("没有排名结果，无法打印！请重试！", 1);
                    return;
                }
                // Printing only continues when the user answers Yes.
                if (System.Windows.Forms.MessageBox.Show("示例提示:\r\n是否要打印?", "示例软件",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Reads CompanyName from the System section of App.ini in the application's
                    // startup folder.
                    string strCompanyName = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + @"\App.ini");
                    // The cast holds because LoadDaySalesRankings binds a DataTable, the first
                    // table of its result.
                    DataTable dt = (DataTable)this.dgdInfo.DataSource;
                    // Passes the bound table plus a two-item array holding the selected store's
                    // display text and the employee name; ShowDialog blocks until the print form
                    // closes.
                    Refo_FormDaySalesRankings_print dg = new Refo_FormDaySalesRankings_print(dt, new string[] { this.cboStores.Text, telteZo.Common.EmpName });
                    dg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnPrint_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
