/*
 * Shows a paged grid of customer extra-parameter settings from the vw_Store_CustomerXSet_all_query
 * view, with buttons to select all, add, delete, edit and refresh. The constructor sets up the
 * base class query and the grid in Init, and the Load event fills the grid through LoadData. Add,
 * edit and successful deletes reload the grid, either through LoadData directly or through
 * btnRefrash_Click. Editing opens Refo_FormCustomerT_update with the selected id and the value of
 * hidden column 2. Each handler catches exceptions and shows them in a warning box that names the
 * method.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace Customertype_list.UI
{
    public partial class Pridavex_FormCustomerT_list : PridavexFormManageBase
    {
        #region  构造函数
        /// <summary>
        /// base.loading and base.loadend wrap InitializeComponent and Init, while the grid itself
        /// is filled later by the Load event that the designer part wires up.
        /// </summary>
        public Pridavex_FormCustomerT_list()
        {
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
            // PageSize, Order and Table are set once here, while LoadData sets the remaining query
            // members Where, Ctr and CtrType on every call before base.initControl.
            PageSize = 10;
            Order = " inputtime desc";
            Table = "vw_Store_CustomerXSet_all_query";
            this.Title.Text = "客户附加参数管理";
            // The details panel is hidden here, as are the print, save, detail and import buttons
            // further down, leaving only add, delete, edit, select-all and refresh.
            pDetails.Visible = false;
            this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgdInfo.AllowUserToAddRows = false;
            dgdInfo.AllowUserToResizeRows = false;
            dgdInfo.AllowUserToResizeColumns = false;
            dgdInfo.RowHeadersVisible = false;
            // Button handlers are subscribed here rather than in the designer part, so Init must
            // run only once per form; a second call would make each click fire its handler twice.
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
                // Where is reset to an always-true condition on every call, so each reload shows
                // every row of the view with no filter carried over.
                Where = " 1=1 ";
                Ctr = this.dgdInfo;
                CtrType = "DataGridView";
                // initControl fills the grid, so the column settings below must come after it, and
                // they are reapplied on every reload because the columns are rebuilt.
                base.initControl();
                // The first three columns stay hidden, but column 2 is still read by btnEdit_Click
                // as the customer type passed to the update form.
                dgdInfo.Columns[0].Visible = false;
                dgdInfo.Columns[1].Visible = false;
                dgdInfo.Columns[2].Visible = false;
                // Column 3 gets a fixed 150-pixel width and column 4 fills the remaining width,
                // while any later column keeps its default size.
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
                MessageBox.Show("瑞锋提示:\r\n错误位置：LoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -加载事件-
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refo_FormCustomerT_list_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：Refo_FormCustomerT_list_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region - 选择全部 -
        /// <summary>
        /// 全选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // The select-all behaviour lives in GeneralMethod.BtnSelectAll, which is handed
                // both the grid and the button itself.
                gm.BtnSelectAll(dgdInfo, btnSelect);
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：btnSelect_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region - 添加 -
        /// <summary>
        /// 添加客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Refo_FormCustomerT_info rfci = null;
            try
            {
                 rfci = new Refo_FormCustomerT_info();
                 // The info dialog is modal, and any result other than Cancel triggers a refresh
                 // on the next line.
                 if (rfci.ShowDialog() != DialogResult.Cancel)
                {
                    btnRefrash_Click(sender, e);
                }
                // This refresh runs whatever the dialog returned, so the grid is reloaded after
                // every add dialog.
                btnRefrash_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnAdd_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion 

        #region -刷新-
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // BtnDelete returns the selected identifiers as a string; an empty string means
                // nothing was selected, and the method stops before asking for confirmation.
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
                // LogicDel works on table Store_CustomerXSet and returns a count. Zero or a
                // negative count is reported as a failure and leaves the grid unchanged, while a
                // positive count reloads it.
                int I = gm.LogicDel(strSelectedBh, "Store_CustomerXSet");
                if (I <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n删除失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n删除成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：btnDelete_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
         
        #region -修改 -
   
        /// <summary>
        /// 修改客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // DgvSelectedId gives the id of the selected record, and a blank or
                // whitespace-only result is treated by the Trim check as no selection.
                string strid = gm.DgvSelectedId(dgdInfo);
                if (!strid.Trim().ToString().Equals(""))
                {
                    // Editing needs exactly one record, so two or more selected rows abort before
                    // any dialog opens.
                    int intcount = dgdInfo.SelectedRows.Count;
                    if (intcount > 1)
                    {
                        MessageBox.Show("瑞锋提示:\r\n修改时只能选择单项", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The update form receives the id and the formatted text of hidden column 2 in
                    // the current row as its customer type; if either is blank, that form warns
                    // and closes.
                    Refo_FormCustomerT_update update = new Refo_FormCustomerT_update(strid, dgdInfo.CurrentRow.Cells[2].FormattedValue.ToString());
                    // Only a non-Cancel result reloads the grid, so closing the update form
                    // without saving leaves the list as it was.
                    if (update.ShowDialog() != DialogResult.Cancel)
                     {
                        btnRefrash_Click(sender, e);
                     }
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n请选择需要修改的项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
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
