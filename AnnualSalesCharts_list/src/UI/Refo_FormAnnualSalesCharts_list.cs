/*
 * Shows a ranked annual product-sales table for one store and year, and lets the user print it. On
 * Load, BindcboSource fills the filter combo boxes and initStores binds the store list.
 * LoadAnnualSalesCharts then reads every filter control into a parameter object, runs
 * up_Store_AnnualSalesCharts and binds the first result table to dgdInfo. The search button and
 * each filter control's change event call LoadAnnualSalesCharts again. btnPrint_Click hands the
 * grid's bound DataTable, the store name and Common.EmpName to the print form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using telteZo.PridavexForms;
using telteZo;
using System.Data;
using System.Data.SqlClient;
using welviRa;
using welviRa.DA;
using AnnualSalesCharts_list.Properties;

namespace AnnualSalesCharts_list.UI
{
    /// <summary>
    /// 产品年度销售排行
    /// </summary>
    public partial class Pridavex_FormAnnualSalesCharts_list : PridavexFormOp2
    {
        /// <summary>
        /// Title, pTitleImg and the bold title font are set only after InitializeComponent has
        /// built the form's controls; the window caption itself is set in the designer.
        /// </summary>
        public Pridavex_FormAnnualSalesCharts_list()
        {
            InitializeComponent();

            //窗口标题
            this.Title.Text = "产品年度销售排行";
            this.pTitleImg.Image = global::AnnualSalesCharts_list.Properties.Resources.isbadd_1;
            this.Title.Font = new Font(this.Font, FontStyle.Bold);
        }

        /// <summary>
        /// The order matters. LoadAnnualSalesCharts reads producttype, cboYear, cboAzimuth, cboTop
        /// and cboMode, which BindcboSource fills. It also returns at once unless initStores has
        /// given cboStores a selected value.
        /// </summary>
        private void Refo_FormAnnualSalesCharts_list_Load(object sender, EventArgs e)
        {
            try
            {
                this.BindcboSource();   //查询和导航控件数据源绑定
                this.initStores();  //初始化仓库
                this.LoadAnnualSalesCharts();   //加载年度销售情报数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "Refo_FormAnnualSalesCharts_list_Load()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #region 初始化方法

        /// <summary>
        /// 查询和导航控件数据源绑定
        /// </summary>
        private void BindcboSource()
        {
            try
            {
                GeneralMethod generalMethod = new GeneralMethod();
                generalMethod.BindComboBox("任意", "0", "产品类型", producttype);

                // Builds 21 year strings in ascending order: the ten years before the current one,
                // the current year, then the ten after. With current year Y the list runs Y-10 to
                // Y+10, and Y sits at index 10.
                ArrayList yearlist = new ArrayList();
                for (int i = 10; i >= 1; i--)
                {
                    yearlist.Add(DateTime.Now.AddYears(-i).Year.ToString());
                }
                yearlist.Add(DateTime.Now.Year.ToString());
                for (int i = 1; i <= 10; i++)
                {
                    yearlist.Add(DateTime.Now.AddYears(i).Year.ToString());
                }
                generalMethod.BindComboBox(cboYear, (string[])yearlist.ToArray(typeof(string)));
                generalMethod.BindComboBox("", "", "排名方向", cboAzimuth);
                generalMethod.BindComboBox("", "", "排名等级", cboTop);
                generalMethod.BindComboBox("", "", "排名方式", cboMode);

                // DropDownList stops free typing, so cboYear.Text is a listed year, or empty if
                // nothing is selected, when LoadAnnualSalesCharts parses it.
                cboYear.DropDownStyle = ComboBoxStyle.DropDownList;
                cboYear.SelectedValue = "10";
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "BindcboSource()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 初始化仓库
        /// </summary>
        private void initStores()
        {
            try
            {
                // The 仓库名称 column is displayed and the id column becomes SelectedValue, which
                // LoadAnnualSalesCharts passes as storeid. Any SelectedIndexChanged raised by this
                // binding is ignored by the handler's CanFocus check while the form is still
                // loading.
                DataSet ds = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                cboStores.DisplayMember = "仓库名称";
                cboStores.ValueMember = "id";
                cboStores.DataSource = ds.Tables[0];
                cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "initStores()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 加载年度销售情报数据
        /// </summary>
        private void LoadAnnualSalesCharts()
        {
            try
            {
                // With no selected store, for example an empty store table, the method returns
                // before touching the grid or running any query.
                if (cboStores.SelectedValue == null)
                    return;
                #region 载入前先配置好显示格式

                // Clearing the columns lets the grid regenerate them from each new result table.
                // The named-column lookups after binding throw, and are caught below, if the
                // returned table lacks any of those columns.
                dgdInfo.Columns.Clear();
                dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdInfo.AllowUserToAddRows = false;//禁止最后的添加行
                dgdInfo.ReadOnly = true;
                dgdInfo.AllowUserToResizeColumns = true;
                dgdInfo.AllowUserToResizeRows = false;//设置不可改变表头
                dgdInfo.MultiSelect = false;
                #endregion
                dgdInfo.RowHeadersVisible = false;//去掉列表前的空白列

                Store_Product_Par_Expand par = new Store_Product_Par_Expand();
                // The three text filters are trimmed and passed through Common.safeFilter before
                // they become parameter values.
                par.productnum.Value = Common.safeFilter(productnum.Text.Trim());
                par.productname.Value = Common.safeFilter(productname.Text.Trim());
                par.productpy.Value = Common.safeFilter(productpy.Text.Trim());
                // int.Parse throws when a combo box has no selected value or a non-numeric one,
                // and the catch below reports it in a message box.
                par.producttype.Value = int.Parse(producttype.SelectedValue.ToString());

                par.storeid.Value = cboStores.SelectedValue.ToString();
                // The year text becomes January 1 of that year at midnight, so "Y" gives Y-01-01
                // 00:00:00. An empty year text makes DateTime.Parse throw.
                par.inputtime.Value = DateTime.Parse(cboYear.Text + "-1-1 00:00:00");
                par.azimuth.Value = int.Parse(cboAzimuth.SelectedValue.ToString());
                // Unlike the other lists, the ranking level is parsed from the displayed text, so
                // cboTop entries must show plain integers.
                par.top.Value = int.Parse(cboTop.Text);
                par.mode.Value = int.Parse(cboMode.SelectedValue.ToString());

                // Only the first table the procedure returns is shown in the grid.
                DataSet dataset = Store_Product_Par.query("up_Store_AnnualSalesCharts", par.up_Store_AnnualSalesCharts_Para, GeneralMethod.conn);

                dgdInfo.DataSource = dataset.Tables[0];
                // 产品拼音码 stays in the bound table, which btnPrint_Click hands to the print form,
                // but it is hidden in the grid.
                dgdInfo.Columns["产品拼音码"].Visible = false;//隐藏
                dgdInfo.Columns["序号"].Width = 60;
                dgdInfo.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgdInfo.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdInfo.Columns["产品编号"].Width = 80;
                dgdInfo.Columns["出库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgdInfo.Columns["出库总额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                #region 序列显示自增
                if (dgdInfo.Rows.Count > 0)
                {
                    // Overwrites 序号 with 1-based row positions as strings, so the first row shows
                    // "1" and the third "3", whatever the procedure returned in that column.
                    for (int i = 0; i < dgdInfo.Rows.Count; i++)
                    {
                        dgdInfo.Rows[i].Cells["序号"].Value = (i + 1).ToString();/*在这里添加了自增*/
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "LoadAnnualSalesCharts()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion
        #region 事件方法

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // LoadAnnualSalesCharts reports its own errors, so this catch only sees failures
                // raised outside it.
                this.LoadAnnualSalesCharts();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "btnSearch_Click()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void productnum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // CanFocus is false until the form is visible and enabled, so changes made during
                // Load binding run no extra queries. After that, each typed character runs the
                // procedure again.
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "productnum_TextChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void productname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "productname_TextChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void productpy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "productpy_TextChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// This handler fires when the type list is bound as well as when the user picks a type;
        /// the CanFocus check filters out the load-time case.
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "producttype_SelectedIndexChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A new store changes storeid in the next query. If no store is selected,
        /// LoadAnnualSalesCharts returns without querying.
        /// </summary>
        private void cboStores_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "cboStores_SelectedIndexChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "cboYear_SelectedIndexChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cboAzimuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "cboAzimuth_SelectedIndexChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cboTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "cboTop_SelectedIndexChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CanFocus)
                    return;

                this.LoadAnnualSalesCharts();   //加载数据
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "cboMode_SelectedIndexChanged()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid, including one never loaded because no store was selected, shows a
                // prompt and skips printing.
                if ((dgdInfo == null || dgdInfo.Rows.Count <= 0) == true)
                {
                    GeneralMethod.WinShowPrompt("没有排名结果，无法打印！请重试！", 1);
                    return;
                }
                if ((System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n" + "是否要打印?", "瑞锋软件", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) == true)
                {
                    string strTitle = telteZo.Common.IniReadValue("System", "CompanyName", System.Windows.Forms.Application.StartupPath + "\\App.ini");
                    // The cast holds because LoadAnnualSalesCharts binds a DataTable. The print
                    // form receives that same table object, including the hidden 产品拼音码 column and
                    // the renumbered 序号 values.
                    DataTable dt = (DataTable)dgdInfo.DataSource;
                    // The header values are the displayed store name and Common.EmpName, which
                    // Main sets before this form runs.
                    Refo_FormAnnualSalesCharts_Print printDialog = new Refo_FormAnnualSalesCharts_Print(dt, new string[] { cboStores.Text, telteZo.Common.EmpName });
                    printDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：" + "btnPrint_Click()" + " " + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
    }
}
