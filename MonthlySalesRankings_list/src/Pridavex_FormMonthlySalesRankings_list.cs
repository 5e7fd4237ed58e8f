/*
 * Shows a monthly product sales ranking for one store in a grid and hands it to a separate print
 * form. On load it fills the filter combo boxes, then the store list, then runs the first query.
 * Each filter's change handler and the search button call the same LoadMonthlySalesRankings, which
 * reads every filter control, runs a stored procedure and rebuilds the grid from its first result
 * table. The print button passes that bound table, the store name and the current employee name to
 * the print form.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using telteZo.PridavexForms;

using telteZo;
using welviRa;

namespace MonthlySalesRankings_list.UI
{
    public partial class Pridavex_FormMonthlySalesRankings_list : PridavexFormOp2
    {
        public Pridavex_FormMonthlySalesRankings_list()
        {
            InitializeComponent();
            this.Title.Text = "产品月度销售排行";  //标题 
            this.pTitleImg.Image = Properties.Resources.isbadd_1;   //标题图片
            // The bold title font is derived from the form's own font, so it keeps the same family
            // and size.
            this.Title.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
        }

        //加载窗体时 
        private void Pridavex_FormMonthlySalesRankings_list_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: the filter combo boxes must be filled before the query, because
                // LoadMonthlySalesRankings parses their selections. The store list comes second
                // because the query returns early while no store is selected.
                BindcboSource();   //绑定
                initStores();
                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormMonthlySalesRankings_list_Load() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //绑定显示查询条件
        private void BindcboSource()
        {
            try
            {
                GeneralMethod method = new GeneralMethod();
                method.BindComboBox("任意", "0", "产品类型", this.producttype);   //绑定类型
                System.Collections.ArrayList a = new ArrayList();
                // Months are added as the strings "1" to "12"; the value assigned to SelectedValue
                // below has to match one of these strings.
                for (int m = 1; m <= 12; m++)
                {
                    a.Add(m.ToString());
                }
                method.BindComboBox(this.cboMonth, (string[])a.ToArray(typeof(string)));
                method.BindComboBox("", "", "排名方向", this.cboAzimuth);
                method.BindComboBox("", "", "排名等级", this.cboTop);
                method.BindComboBox("", "", "排名方式", this.cboMode);

                // With DropDownList the user cannot type into the box, so cboMonth.Text is always
                // one of the listed months when the query builds its date from it.
                this.cboMonth.DropDownStyle = ComboBoxStyle.DropDownList;
                // Preselects the previous month, clamped at 1: in March this gives "2", while in
                // January Month - 1 is 0 and Math.Max turns it into "1".
                this.cboMonth.SelectedValue = string.Format("{0}", Math.Max(1, DateTime.Now.Month - 1));
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindcboSource() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //仓库
        private void initStores()
        {
            try
            {
                // Uses the first table of the stored procedure's result, which must contain the
                // columns "仓库名称" (shown) and "id" (value). Any exception here is shown as a
                // warning and leaves the store box empty.
                DataSet ds = telteZo.Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                this.cboStores.DisplayMember = "仓库名称";
                this.cboStores.ValueMember = "id";
                this.cboStores.DataSource = ds.Tables[0];
                this.cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initStores() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //加载排行
        private void LoadMonthlySalesRankings()
        {
            try
            {
                // With no store selected, for example when the store list failed to load or came
                // back empty, the grid is left as it is and no query runs.
                if (this.cboStores.SelectedValue == null)
                {
                    return;
                }

                //清除原有数据
                this.dgdInfo.Columns.Clear();

                //设置datagridview的属性!!!!!!
                this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//整行选择
                this.dgdInfo.AllowUserToAddRows = false;  //是否用户可以添加新行
                this.dgdInfo.ReadOnly = true;  //是否只读
                this.dgdInfo.AllowUserToResizeColumns = true;  //允许调整列宽
                this.dgdInfo.AllowUserToResizeRows = false;
                this.dgdInfo.MultiSelect = false;  //单行选择
                this.dgdInfo.RowHeadersVisible = false;  //隐藏行标题列





                //datagridview初始化!!!!!!!
                welviRa.DA.Store_Product_Par_Expand par = new welviRa.DA.Store_Product_Par_Expand();
                // The three text filters are trimmed and passed through safeFilter before they are
                // set as procedure parameters.
                par.productnum.Value = telteZo.Common.safeFilter(this.productnum.Text.Trim());
                par.productname.Value = telteZo.Common.safeFilter(this.productname.Text.Trim());
                par.productpy.Value = telteZo.Common.safeFilter(this.productpy.Text.Trim());
                // int.Parse on SelectedValue throws if the box has no selection or a non-numeric
                // value; the catch below turns this into a warning box.
                par.producttype.Value = int.Parse(this.producttype.SelectedValue.ToString());
                par.storeid.Value = (this.cboStores.SelectedValue).ToString();
                // Builds the first day of the chosen month in the current year, for example month
                // "3" gives "<year>-3-1 00:00:00". The year always comes from the current date.
                par.inputtime.Value = DateTime.Parse(DateTime.Now.Year.ToString() + "-" + this.cboMonth.Text + "-1 00:00:00");
                par.azimuth.Value = int.Parse(this.cboAzimuth.SelectedValue.ToString());
                // Unlike the other ranking filters, top is parsed from the displayed Text rather
                // than SelectedValue, so the shown entries must be plain integers.
                par.top.Value = int.Parse(this.cboTop.Text);
                par.mode.Value = int.Parse(this.cboMode.SelectedValue.ToString());

                // Runs the ranking procedure with the filled parameter set on GeneralMethod.conn
                // and binds its first table, which regenerates the grid columns from the table.
                DataSet dsPers = Store_Product_Par.query("up_Store_MonthlySalesRankings", par.up_Store_MonthlySalesRankings_Para, GeneralMethod.conn);

                dgdInfo.DataSource = dsPers.Tables[0];

                // The formatting below looks columns up by name. If the procedure stops returning
                // one of these names, the lookup yields null and throws, and the grid keeps its
                // data but is only partly formatted.
                this.dgdInfo.Columns["产品拼音码"].Visible = false;

                this.dgdInfo.Columns["序号"].Width = 60;
                this.dgdInfo.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                this.dgdInfo.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                this.dgdInfo.Columns["产品编号"].Width = 80;

                this.dgdInfo.Columns["出库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdInfo.Columns["出库总额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;



                // Overwrites "序号" with each row's 1-based position in grid order, so the third row
                // shows "3". Because the grid is bound to the DataTable, these values also go into
                // the table that printing passes on.
                if (dgdInfo.Rows.Count > 0)
                {
                    int xh = 0;
                    for (int i = 0; i < dgdInfo.Rows.Count; i++)
                    {
                        xh = i + 1;
                        dgdInfo.Rows[i].Cells["序号"].Value = xh.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadMonthlySalesRankings() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// 产品编码：文本框改变
        /// </summary>
        private void productnum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // CanFocus is false while the form is not yet visible, so change events raised
                // while the filters are filled during Load do not run the query. Once the form is
                // shown, every keystroke reruns the full query.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productnum_TextChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        /// <summary>
        /// 产品名称拼音：文本框改变
        /// </summary>
        private void productpy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the query while the form cannot take focus, as in productnum_TextChanged.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productpy_TextChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 产品名称：文本框改变
        /// </summary>
        private void productname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the other filters; each edit to the name reruns the query.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productname_TextChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 产品类别：下拉框改变
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Filling the type box during load raises this event; the guard keeps it from
                // querying then.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：producttype_SelectedIndexChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// 仓库：下拉框改变
        /// </summary>
        private void cboStores_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Store selection changes during initStores are ignored through this guard; the
                // explicit call in Load does the first query instead.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboStores_SelectedIndexChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 月份：下拉框改变
        /// </summary>
        private void cboMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the default month in BindcboSource raises this event before the form is
                // shown, which the guard ignores.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboMonth_SelectedIndexChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 排名方向：下拉框改变
        /// </summary>
        private void cboAzimuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the other ranking filters.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboAzimuth_SelectedIndexChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 排名等级：下拉框改变
        /// </summary>
        private void cboTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard; top is still read from the box's Text when the query runs.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboTop_SelectedIndexChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 排名方式：下拉框改变
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard; the query reads the new mode through SelectedValue.
                if (!this.CanFocus)
                {
                    return;
                }

                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：cboMode_SelectedIndexChanged() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查询按钮：点击事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The button reruns the same query without the CanFocus guard, since it can only
                // be clicked once the form is visible.
                LoadMonthlySalesRankings();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnSearch_Click() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 打印按钮：点击事件
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With AllowUserToAddRows turned off, Rows.Count counts only result rows, so an
                // empty ranking stops here with a prompt.
                if (this.dgdInfo == null || this.dgdInfo.Rows.Count <= 0)
                {
                    GeneralMethod.WinShowPrompt("没有排名结果，无法打印！请重试！", 1);
                    return;
                }

                if (MessageBox.Show("示例提示:\r\n是否要打印?", "示例软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string companyname = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
                    
                    // This cast relies on LoadMonthlySalesRankings binding a DataTable. The table
                    // still holds the hidden pinyin column and the rewritten "序号" values.
                    DataTable dt = (DataTable)this.dgdInfo.DataSource;

                    // The print form gets the table and a two-element array, with the store's
                    // display text first and the employee name second. ShowDialog blocks this form
                    // until the print form closes.
                    Pridavex_FormMonthlySalesRankings_print sqq = new Pridavex_FormMonthlySalesRankings_print(dt, new string[] { this.cboStores.Text, telteZo.Common.EmpName });
                    sqq.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnPrint_Click() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
