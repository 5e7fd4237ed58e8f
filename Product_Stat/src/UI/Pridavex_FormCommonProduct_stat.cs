/*
 * Stock statistics form that reads one set of filter controls and runs three stored-procedure
 * queries with them, binding each result to the grid on its own tab. Load fills the type and year
 * lists, then the store list, then queries. The search button and every tab switch both re-run all
 * three queries, not just the visible one. All three results must share the column names that
 * BindStatGrid styles.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace Product_Stat.UI
{
    /// <summary>
    /// 库存统计：按产品编号、名称、拼音、类型和仓库筛选，统计入库数量、出库数量（起始日期起）和当前库存。
    /// 按仓库统计 up_CommonProductStatNum，按产品统计 up_ProductStatNum，月度统计 up_ProductMonthStat（所选年份各月）。
    /// </summary>
    public partial class Pridavex_FormCommonProduct_stat : PridavexFormOp2
    {
        public Pridavex_FormCommonProduct_stat()
        {
            InitializeComponent();
            this.Title.Text = "库存统计";  //标题
            this.Title.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            //Mono 在标签页第一次显示时重新绑定其中的表格，丢掉 BindStatGrid 的设置：切换标签页时重新查询
            this.tabStat.SelectedIndexChanged += new EventHandler(this.btnSearch_Click);
        }

        private void Pridavex_FormCommonProduct_stat_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: GetStatPar parses the type, store and year selections, so the
                // lists must be bound before LoadProductStat. Each bind method catches its own
                // errors, so Load carries on even if one fails.
                BindcboSource();
                initStores();
                LoadProductStat();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormCommonProduct_stat_Load() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 产品类型（"任意"为 0）与年份（近十年，默认今年）
        /// </summary>
        private void BindcboSource()
        {
            try
            {
                GeneralMethod method = new GeneralMethod();
                method.BindComboBox("任意", "0", "产品类型", this.producttype);
                ArrayList a = new ArrayList();
                // For current year Y this adds Y-9 through Y, ten entries, and index Count-1
                // selects Y.
                for (int y = DateTime.Now.Year - 9; y <= DateTime.Now.Year; y++)
                {
                    a.Add(y.ToString());
                }
                method.BindComboBox(this.cboYear, (string[])a.ToArray(typeof(string)));
                this.cboYear.SelectedIndex = a.Count - 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindcboSource() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 仓库：第一项"任意"（id 0）
        /// </summary>
        private void initStores()
        {
            try
            {
                DataSet ds = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                // NewRow takes the result's schema, so the procedure must return columns 仓库名称 and
                // id. The row is inserted at index 0, so store id 0 is the default selection and
                // is sent as storeid.
                DataRow row = ds.Tables[0].NewRow();
                row["仓库名称"] = "任意";
                row["id"] = 0;
                ds.Tables[0].Rows.InsertAt(row, 0);
                // Display and value members are set before DataSource so that the first selection
                // already reports id as SelectedValue.
                this.cboStores.DisplayMember = "仓库名称";
                this.cboStores.ValueMember = "id";
                this.cboStores.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initStores() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 一次统计的参数：每个存储过程要用新的一组（一个 SqlParameter 只能属于一个命令）
        /// </summary>
        private Store_Product_Par_Expand GetStatPar()
        {
            Store_Product_Par_Expand par = new Store_Product_Par_Expand();
            par.productnum.Value = Common.safeFilter(this.productnum.Text.Trim());
            par.productname.Value = Common.safeFilter(this.productname.Text.Trim());
            par.productpy.Value = Common.safeFilter(this.productpy.Text.Trim());
            // Both int.Parse calls rely on the lists' value members being numeric. A null
            // SelectedValue throws here, and LoadProductStat catches it.
            par.producttype.Value = int.Parse(this.producttype.SelectedValue.ToString());
            par.storeid.Value = int.Parse(this.cboStores.SelectedValue.ToString());
            // The sentinel date string marks "no date chosen" and is sent as DBNull, matching the
            // "不选则为全部" hint. Otherwise the picked date is sent.
            par.inputtime.Value = this.inputtime.DateString == "1900-01-01" ? (object)DBNull.Value : this.inputtime.Datetime;
            par.year.Value = int.Parse(this.cboYear.Text);
            return par;
        }

        /// <summary>
        /// 三个统计表一起查询
        /// </summary>
        private void LoadProductStat()
        {
            try
            {
                // Before initStores has bound the store table, or if that bind failed, there is
                // nothing to query with, so nothing runs.
                if (this.cboStores.SelectedValue == null)
                {
                    return;
                }

                // The queries run in sequence, so an exception in one skips the later ones and
                // leaves their grids showing the previous result.
                DataSet dsStore = Store_Product_Par.query("up_CommonProductStatNum", GetStatPar().up_CommonProductStatNum_Para, GeneralMethod.conn);
                BindStatGrid(this.dgdStore, dsStore.Tables[0]);
                // Alignment is set after BindStatGrid because that method clears and regenerates
                // the columns.
                this.dgdStore.Columns["当前库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataSet dsProduct = Store_Product_Par.query("up_ProductStatNum", GetStatPar().up_ProductStatNum_Para, GeneralMethod.conn);
                BindStatGrid(this.dgdProduct, dsProduct.Tables[0]);
                this.dgdProduct.Columns["当前库存"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataSet dsMonth = Store_Product_Par.query("up_ProductMonthStat", GetStatPar().up_ProductMonthStat_Para, GeneralMethod.conn);
                BindStatGrid(this.dgdMonth, dsMonth.Tables[0]);
                this.dgdMonth.Columns["月份"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadProductStat() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 绑定一个统计表：只读、整行选择，隐藏拼音码，写序号
        /// </summary>
        private void BindStatGrid(DataGridView dgd, DataTable dt)
        {
            // Clearing first drops the previous binding's column settings, so styling always
            // starts from the new table's columns.
            dgd.Columns.Clear();
            dgd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//整行选择
            dgd.AllowUserToAddRows = false;  //是否用户可以添加新行
            dgd.ReadOnly = true;  //是否只读
            dgd.AllowUserToResizeColumns = true;  //允许调整列宽
            dgd.AllowUserToResizeRows = false;
            dgd.MultiSelect = false;  //单行选择
            dgd.RowHeadersVisible = false;  //隐藏行标题列

            //序号写在表中：没有显示的标签页中的表格还没有行
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The result must have a writable 序号 column. Rows are numbered in result order, so
                // three rows get 1, 2 and 3.
                dt.Rows[i]["序号"] = (i + 1).ToString();
            }
            dgd.DataSource = dt;

            // Every result, the monthly one included, must contain these six columns. A missing
            // name returns null here and throws, which LoadProductStat reports.
            dgd.Columns["产品拼音码"].Visible = false;
            dgd.Columns["序号"].Width = 60;
            dgd.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgd.Columns["产品编号"].Width = 90;
            dgd.Columns["单位"].Width = 50;
            dgd.Columns["入库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgd.Columns["出库数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgd.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 查询按钮：点击事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Also reached from the tab control's SelectedIndexChanged, wired in the
                // constructor.
                LoadProductStat();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnSearch_Click() " + "\r\n" + "错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
