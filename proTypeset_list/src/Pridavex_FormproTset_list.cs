/*
 * Lists the product types and their additional-parameter sets in a paged grid read from a query
 * view, and lets the user add, edit and logically delete sets. The constructor runs Init once,
 * which stores the base-class query settings and attaches the toolbar handlers. LoadData runs on
 * Load, on Refresh and after each successful dialog or delete; it sets the target grid, calls the
 * base class's initControl and then hides and sizes the columns. Add and Edit open modal dialogs
 * and reload unless the dialog returns Cancel, while Delete passes the selected rows to a logical
 * delete on Store_ProductXSet. Each handler catches its own exceptions and shows them in a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace proTypeset_list.UI
{
    /// <summary>
    /// 产品参数设置：每个产品类型带哪些附加参数（Store_ProductXSet），列表、添加、修改、删除
    /// </summary>
    public partial class Pridavex_FormproTset_list : PridavexFormManageBase
    {
        #region  构造函数
        public Pridavex_FormproTset_list()
        {
            // base.loading is paired with the base.loadend at the end, so the whole designer
            // layout and Init run between the two calls, just as LoadData brackets its own work.
            base.loading();
            InitializeComponent();
            Init();
            base.loadend();
        }

        /// <summary>
        /// 表初始化
        /// </summary>
        private void Init()
        {
            // initControl in LoadData reads these base-class settings later, so they must be set
            // before the first load: ten rows per page, newest inputtime first, taken from the
            // view named here.
            PageSize = 10;
            Order = " inputtime desc";
            Table = "vw_Store_ProductXSet_all_query";
            this.Title.Text = "产品附加参数管理";
            // The details panel and the print, save, detail and import buttons are hidden because
            // this form offers only listing, select-all, add, edit, delete and refresh.
            pDetails.Visible = false;
            this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgdInfo.AllowUserToAddRows = false;
            dgdInfo.AllowUserToResizeRows = false;
            dgdInfo.AllowUserToResizeColumns = false;
            dgdInfo.RowHeadersVisible = false;
            // The handlers are attached here and not in the designer file; Init runs once from the
            // constructor, so each handler is attached exactly once.
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnRefrash.Click += new EventHandler(this.btnRefrash_Click);
            this.btnPrint.Visible = false;
            this.btnSave.Visible = false;
            this.btnDetial.Visible = false;
            this.btnImport.Visible = false;
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void LoadData()
        {
            try
            {
                base.loading();
                // Where is reset to an always-true condition on every load, so the list is never
                // filtered; Ctr and CtrType name the grid as the control that initControl works
                // on.
                Where = " 1=1 ";
                Ctr = this.dgdInfo;
                CtrType = "DataGridView";
                base.initControl();
                //id、录入时间、产品类型编号不显示；编号(列2)修改时传给修改窗体
                dgdInfo.Columns[0].Visible = false;
                dgdInfo.Columns[1].Visible = false;
                dgdInfo.Columns[2].Visible = false;
                // Every column from index 1 on becomes read-only; column 3 gets a fixed width of
                // 150 and column 4 takes the remaining width, while the other visible columns keep
                // their default sizing.
                for (int i = 1; i < dgdInfo.Columns.Count; i++)
                {
                    dgdInfo.Columns[i].ReadOnly = true;
                    switch (i)
                    {
                        case 3:
                            dgdInfo.Columns[i].Width = 150;
                            break;
                        case 4:
                            dgdInfo.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            break;
                    }
                }
                base.loadend();
            }
            catch (Exception ex)
            {
                // loadend is repeated here because the exception skips the call at the end of the
                // try block, which would leave base.loading unpaired.
                base.loadend();
                MessageBox.Show("瑞锋提示:\r\n错误位置：LoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -加载事件-
        private void Pridavex_FormproTset_list_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadData catches its own errors, so this catch only sees failures that happen
                // outside it.
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：Pridavex_FormproTset_list_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region - 选择全部 -
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // The helper gets both the grid and the select button itself, and does all the
                // work for this action.
                gm.BtnSelectAll(dgdInfo, btnSelect);
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：btnSelect_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region - 添加 -
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Pridavex_FormproTset_info info = new Pridavex_FormproTset_info();
                // Any result other than Cancel, including OK, reloads through the refresh handler;
                // a dialog closed with Close or the window's close box returns Cancel and skips
                // the reload.
                if (info.ShowDialog() != DialogResult.Cancel)
                {
                    btnRefrash_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnAdd_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -刷新-
        private void btnRefrash_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnRefrash_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region - 删除 -
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // BtnDelete returns the selection as one string, which LogicDel takes unchanged;
                // an empty string means nothing was chosen and stops the delete before the
                // confirmation.
                string strSelectedBh = gm.BtnDelete(dgdInfo, true);
                if (strSelectedBh.Length <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n请选择需要删除的项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (MessageBox.Show("瑞锋提示:\r\n真的要删除吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                //逻辑删除
                int I = gm.LogicDel(strSelectedBh, "Store_ProductXSet");
                // LogicDel's result decides the outcome: zero or less reports a failure and leaves
                // the grid as it is, otherwise the grid is reloaded.
                if (I <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n删除失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("瑞锋提示:\r\n删除成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：btnDelete_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -修改 -
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                string strid = gm.DgvSelectedId(dgdInfo);
                // DgvSelectedId yields a blank value when nothing is selected; the check for more
                // than one row comes next because the dialog edits exactly one set.
                if (strid.Trim().Equals(""))
                {
                    MessageBox.Show("瑞锋提示:\r\n请选择需要修改的项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dgdInfo.SelectedRows.Count > 1)
                {
                    MessageBox.Show("瑞锋提示:\r\n修改时只能选择单项", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //列2为产品类型编号
                Pridavex_FormproTset_update update = new Pridavex_FormproTset_update(strid, dgdInfo.SelectedRows[0].Cells[2].FormattedValue.ToString());
                if (update.ShowDialog() != DialogResult.Cancel)
                {
                    btnRefrash_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnEdit_Click()\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
