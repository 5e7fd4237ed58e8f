/*
 * Lists warehouse records in the dgdInfo grid and lets the user query, add, edit and logically
 * delete them. The form load, the query button and the refresh button all run GetWhere and then
 * LoadData: GetWhere turns the name box, the date pickers and the checkbox into a SQL condition
 * string, and LoadData hands that string to the base form through Where before calling
 * initControl. The add and edit buttons open dialog forms and reload the list afterwards. Delete
 * passes several checks on the selection before it runs a logical-delete stored procedure.
 * Throughout, a 注销时间 cell whose text is "--" is what marks a warehouse as still active.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using Save;
using welviRa;
using welviRa.DA;
using telteZo;
using telteZo.PridavexForms;

namespace Stores_list.UI
{
    /// <summary>
    ///【文件功能描述】：仓库列表(list)
    /// </summary>
    public partial class Pridavex_FormStoresList_list : PridavexFormManageBase
    {
        /// <summary>
        /// 构造
        /// </summary>
        public Pridavex_FormStoresList_list()
        {
            // The designer must create the controls first, because InitControls and Init write to
            // them. Both must run before the Load event, whose GetWhere reads the pickers and the
            // checkbox.
            InitializeComponent();
            InitControls();
            Init();
        }

        #region 相关方法
        /// <summary>
        /// 初使化Control
        /// </summary>
        void InitControls()
        {
            // The default query window covers the last 30 days up to today. GetWhere later cuts
            // both ends down to whole days.
            this.dtpStartTime.Value = DateTime.Now.AddDays(-30);
            this.dtpEndTime.Value = DateTime.Now;
        }

        /// <summary>
        /// 初使化数据
        /// </summary>
        private void Init()
        {
            // 隐藏相关按钮
            btnDetial.Visible = false;
            // btnDetial, btnImport, btnSave and btnPrint are hidden; the remaining base-form
            // buttons are wired at the end of this method.
            btnImport.Visible = false;
            btnSave.Visible = false;
            btnPrint.Visible = false;
            //三、设置相关属性
            this.PageSize = 10;
            // Settings on the base form: 10 rows per page, newest 建仓时间 first, and the view name to
            // read. They are set here so they are in place before LoadData first calls
            // initControl.
            this.Order = " 建仓时间 desc";
            this.Table = "vw_Store_Stores_all_query";

            this.Title.Text = "仓库管理";
            // The checkbox starts checked, so the first load only shows rows with isaction = 0.
            this.pDetails.Visible = false;
            // 设置[是否显示已注销仓库]的点中值
            this.cbFilterIsLogoutStore.Checked = true;
            // 设置整行显示
            this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 设置标题显示居中
            this.dgdInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 设置自动添加空行
            this.dgdInfo.AllowUserToAddRows = false;
            // 设置只读
            this.dgdInfo.ReadOnly = true;
            // 隐藏行头
            this.dgdInfo.RowHeadersVisible = false;
            //禁止用户改变DataGridView的所有行的行高
            this.dgdInfo.AllowUserToResizeRows = false;
            #region btn事件绑定
            
            // The constructor runs Init once, so each handler is attached once; attaching it a
            // second time would run the handler twice per click. btnQuery is wired in the designer
            // instead.
            this.btnRefrash.Click += new EventHandler(btnRefrash_Click);
            this.btnSelect.Click += new EventHandler(btnSelect_Click);
            this.btnAdd.Click += new EventHandler(btnAdd_Click);
            this.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.btnEdit.Click += new EventHandler(btnEdit_Click);
            
            #endregion
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        string GetWhere()
        {
            // Each optional part is written as " and ...", and an isaction clause is put in front
            // at the end. The result therefore always starts with a complete condition and is
            // never empty.
            StringBuilder where = new StringBuilder();
            string date1 = "";
            string date2 = "";
            // A name filter is only added when the text is not blank after filtering and trimming.
            // Single quotes are doubled so that a name containing an apostrophe stays inside the
            // SQL literal.
            if (Common.safeFilter(this.tbStoreName.Text).Trim().Length > 0)
            {
                where.Append(" and 仓库名称 like '%");
                where.Append(Common.safeFilter(this.tbStoreName.Text).Replace("'", "''"));
                where.Append("%' ");
            }
            if (Common.safeFilter(dtpStartTime.Value.ToShortDateString()).Trim().Length > 0)
            {
                // ToShortDateString drops the time of day, so the lower bound is midnight of the
                // start day. The upper bound is midnight of the day after the end day, and it is
                // compared with "<". As a result, records made at any time on the end day are
                // included. Both bounds are written in the current culture's DateTime format.
                date1 = DateTime.Parse(Common.safeFilter(this.dtpStartTime.Value.ToShortDateString())).ToString();
                date2 = DateTime.Parse(Common.safeFilter(this.dtpEndTime.Value.AddDays(1).ToShortDateString())).ToString();
                where.Append(" and 建仓时间 >= '");
                where.Append(date1);
                where.Append("' ");
                where.Append(" and 建仓时间 < '");
                where.Append(date2);
                where.Append("' ");
            }
            // When checked, only isaction = 0 rows match. When unchecked, both 0 and 1 match.
            if (cbFilterIsLogoutStore.Checked)
            {
                where.Insert(0," isaction = 0 ");
            }
            else
            {
                where.Insert(0," (isaction = 0 OR isaction = 1) ");
            }
            return where.ToString();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        void LoadData(string where)
        {
            // loading() runs before the try. If anything inside the try throws, loadend is skipped
            // and the error is shown in a message box instead.
            loading();
            try
            {
                if (where != null && where.Trim().Length > 0)
                {
                    this.Where = where;
                }
                else
                {
                    // " 1 = 1 " matches every row. GetWhere's output is never blank, so the
                    // callers in this class never reach this branch.
                    this.Where = " 1 = 1 ";
                }

                // The grid and its type name are given to the base form before initControl, which
                // is expected to fill dgdInfo.
                this.Ctr = this.dgdInfo;
                this.CtrType = "DataGridView";
                initControl();

                // 设定列宽
                this.dgdInfo.Columns[0].Visible = false;
                // Columns are picked by position, not by name. If the view's column order changes,
                // these lines hide or format different columns. If there are fewer than six
                // columns, the indexer throws and the catch below reports it.
                this.dgdInfo.Columns[1].Visible = false;
                this.dgdInfo.Columns[2].Width = 180;
                
                this.dgdInfo.Columns[2].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;

                // Column 3 takes up whatever width is left, so the grid spans the full width.
                this.dgdInfo.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
                this.dgdInfo.Columns[4].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                
                this.dgdInfo.Columns[5].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;

                this.loadend();
            }
            catch (Exception e)
            {
                MessageBox.Show("错误位置:LoadData() \r\n错误内容：" + e.Message.ToString(), "星河科技");
            }
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        bool Check()
        {
            // isRight is set from whether any error text was collected. Only the start-after-end
            // check adds text at present.
            bool isRight = false;
            try
            {
                //提示消息
                StringBuilder strError = new StringBuilder();
                //起始时间与结束时间的比较
                if (GeneralMethod.TCompare(dtpStartTime.Text, dtpEndTime.Text) > 0)
                {
                    // TCompare returns a value above zero when the start picker's text is later
                    // than the end's. In that case the query is stopped and a warning is shown.
                    strError.Append("-[起始时间]不能大于[结束时间]!\r\n");
                }
                if (strError.ToString().Length > 0)
                {
                    isRight = false;
                }
                else
                {
                    isRight = true;
                }

                if (strError.Length > 0)
                {
                    MessageBox.Show(strError.ToString(), "星河科技", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return isRight;
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:Check()\r\n错误内容：" + ep.Message.ToString(), "星河科技");
                // An exception here also counts as failed validation, so btnQuery_Click will not
                // query.
                return false;
            }
        }

        /// <summary>
        /// 判断该选中仓库是否已经删除
        /// </summary>
        /// <param name="dgv">dgvInfo</param>
        /// <returns></returns>
        private bool deleteCheck(DataGridView dgv)
        {
            DataGridViewSelectedRowCollection rows = null;
            // Starts as true, so an empty selection passes. btnDelete_Click then catches that case
            // when no ids come back.
            bool isRight = true;
            string stopTime = null;
            try
            {
                rows = dgv.SelectedRows;
                isRight = true;
                foreach (DataGridViewRow dr in rows)
                {
                    // Any selected row whose 注销时间 text is not "--" fails the whole check. A null
                    // cell value throws, and the catch returns false.
                    stopTime = dr.Cells["注销时间"].Value.ToString();
                    if (stopTime.Trim().ToString().Equals("--") == false)
                    {
                        isRight = false;
                        break;
                    }
                }
                return isRight;
            }
            catch (Exception ep)
            {
                // After the error is shown, the method returns false, so btnDelete_Click stops
                // with its already-deleted warning.
                MessageBox.Show("错误位置:deleteCheck() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
                return false;
            }
        }
        #endregion
        #region  Button  Events

        /// <summary>
        /// 显示所有的仓库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnRefrash_Click(object sender, EventArgs e)
        {
            string where = null;
            try
            {
                where = GetWhere();
                LoadData(where);
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:btnRefrash_Click \r\n错误内容：" + ep.Message.ToString(), "星河科技");
            }


        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSelect_Click(object sender, EventArgs e)
        {
            GeneralMethod gm = null;

            try
            {
                // BtnSelectAll receives both the grid and the button, so the selection change and
                // any change to the button are handled inside GeneralMethod.
                gm = new GeneralMethod();

                gm.BtnSelectAll(this.dgdInfo, this.btnSelect);
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:btnSelect_Click() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
            }
        }

        /// <summary>
        /// 添加仓库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAdd_Click(object sender, EventArgs e)
        {
            // The add dialog takes no id. When it returns anything other than Cancel, the list is
            // re-queried with the current filter, and reLoadCurPage then runs whether or not that
            // happened.
            Pridavex_FormStoresList_info form = null;

            form = new Pridavex_FormStoresList_info();

            if(DialogResult.Cancel != form.ShowDialog())
            {
                this.btnRefrash_Click(sender,e);
            }
            this.reLoadCurPage();
        }

        /// <summary>
        /// 删除仓库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            // Only an explicit Cancel stops the delete here. The checks below run before any
            // database write, so a failed check leaves the data unchanged.
            dr = MessageBox.Show("真的要删除本仓库吗?", "星河提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                return;
            }


            GeneralMethod gm = null;
            string idStrings = null;
            //需要删除的数据个数
            int count = 0;
            bool isUse = false;
            
            try
            {
                //判断用户选中的仓库是否已经删除掉
                if (deleteCheck(this.dgdInfo) == false)
                {
                    MessageBox.Show("用户选中的仓库时已经被删除的，用户不可以再对其进行删除操作", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                    
                gm = new GeneralMethod();
                //拿到dgdinfo中选中行所对应的主键值             
                idStrings = gm.DgvSelectedId(this.dgdInfo);
                if (idStrings == null || idStrings.Trim().Length <= 0)
                {
                    MessageBox.Show("请选择需要删除的仓库!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //判断选中的仓库中是否有被使用到的
                isUse = storesIsUse(idStrings);
                if (isUse)
                {
                    MessageBox.Show("用户选中的仓库已经被使用，仓库中有商品，用户不可以对该仓库执行删除操作", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Store_Stores_Par_Expand para = new Store_Stores_Par_Expand();
                para.idstring.Value = idStrings;
                // up_Store_Stores_LogicDel_update receives the same id string. Only a negative
                // count is treated as failure; a count of zero is accepted.
                count = Store_Stores_Par.update("up_Store_Stores_LogicDel_update", para.up_Store_Stores_LogicDel_update_Para, GeneralMethod.conn);
                if (count < 0)
                {
                    MessageBox.Show("删除仓库是把失败,请重试", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //重新刷新当前界面
                this.reLoadCurPage();
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置：btnDelete_Click() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
            }
        }


        /// <summary>
        /// 判断列表中选中行的仓库是否未被注销
        /// </summary>
        /// <param name="dgv">界面控件dgdInfo</param>
        /// <returns>如果选中仓库未被注销，返回true;否则，返回false</returns>
        bool Validate(DataGridView dgv)
        {
            DataGridViewSelectedRowCollection rows;
            string stopTime = null;
            try
            {
                //用户选中的行对象集合
                rows = dgv.SelectedRows;
                // No selection counts as not editable.
                if (rows == null || rows.Count < 1)
                {
                    // Only the first selected row is examined. btnEdit_Click has already made sure
                    // a single id was selected.
                    return false;
                }

                //获得修改仓库是否已注销标记
                if(rows.Count > 0)
                {
                    //获得修改仓库注销时间
                    stopTime = rows[0].Cells["注销时间"].Value.ToString().Trim();                             
                }
                //如果该仓库已经被注销，返回false
                if (stopTime == null || stopTime.Trim().ToString().Equals(""))
                {
                    // A blank 注销时间 is treated the same as a deregistered warehouse, so it also
                    // blocks editing.
                    return false;
                }
                if (stopTime.Trim().ToString().Equals("--") == false)
                {
                    // Any text other than "--" means the warehouse has a stop time, so the method
                    // returns false.
                    return false;
                }

                return true;

            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置：Validate() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
                return false;
            }

        }

        /// <summary>
        /// 判断仓库是否被使用
        /// </summary>
        /// <param name="idStrings"></param>
        /// <returns></returns>
        private bool storesIsUse(string idStrings)
        {
            bool isUse = false;
           
            try
            {
                DataSet ds = null;
                DataTable dt = null;

                SqlParameter[] paramArr = new SqlParameter[1];
                // The ids are sent as one varchar parameter, @idstring, in the same form that
                // DgvSelectedId returned them.
                SqlParameter para1 = new SqlParameter("@idstring", SqlDbType.VarChar);

                //判断传入过来的参数是否合法
                if (idStrings == null || idStrings.Trim().Equals(""))
                {
                    // A blank id string throws into this method's own catch, which shows the
                    // message and returns true.
                    throw new Exception("Pridavex_FormStoresList_list.storesIsUse():输入的参数idStrings无效");
                }

                para1.Value = idStrings;

                paramArr[0] = para1;
                // up_Store_Stores_ISB_queryStoreIdByIds returns rows for the given ids. Any row at
                // all means at least one selected warehouse is in use.
                ds = Store_ISB_Par.query("up_Store_Stores_ISB_queryStoreIdByIds", paramArr, GeneralMethod.conn);
                
                //dt是根据idstring查询Store_ISB表中记录返回的结果集
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    isUse = true;
                }
                else
                {
                    isUse = false;
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:storesIsUse() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
                // If the lookup throws, the error is shown and the method returns true.
                isUse = true;
                return isUse;
            }
            return isUse;
        }

        #region 按钮的处理
        /// <summary>
        /// 按钮查询的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnQuery_Click(object sender, EventArgs e)
        {
            string where = null;
            try
            {
                // 查询之前，先校验数据的正确性
                if (!Check())
                {
                    // A failed Check means the date range is reversed or validation threw. The
                    // grid keeps its current contents.
                    return;
                }
                // 获取查询语句
                where = GetWhere();
                // 进行数据的绑定
                LoadData(where);
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:btnQuery_Click() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
            }
        }

        /// <summary>
        /// 按钮编辑的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnEdit_Click(object sender, EventArgs e)
        {
            GeneralMethod gm = null;
            string id = null;
            Pridavex_FormStoresList_update update = null;
            try
            {
                gm = new GeneralMethod();
                // 拿到dgdinfo中选中行所对应的主键值
                id = gm.DgvSelectedId(this.dgdInfo);
                if (id == null || id.Length <= 0)
                {
                    MessageBox.Show("请选择需要修改的项!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // IndexOf(",") > 0 signals a comma-joined id string, meaning more than one row is
                // selected. Editing only allows one row.
                if (id.IndexOf(",") > 0)
                {
                    MessageBox.Show("修改时只能选择单项!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //断用户要编辑的仓库是否已经被注销
                if (Validate(this.dgdInfo) == false)
                {
                    // Validate also returns false for a blank 注销时间, so such rows get this same
                    // message.
                    MessageBox.Show("该仓库已被注销，不可以对其进行修改操作", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The update form receives the single id string. A result other than Cancel
                // re-runs the query with the current filter, and reLoadCurPage runs in every case.
                update = new Pridavex_FormStoresList_update(id);
                if (DialogResult.Cancel != update.ShowDialog())
                {
                    this.btnRefrash_Click(sender, e);
                }
                this.reLoadCurPage();

            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:btnDelete_Click() \r\n错误内容:" + ep.Message.ToString(), "星河科技");
            }
            
        }
        #endregion
        #endregion
        /// <summary>
        /// 仓库管理列表加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pridavex_FormStoresList_list_Load(object sender, EventArgs e)
        {
            // The first fill uses the defaults set in the constructor: the last 30 days, with the
            // checkbox checked so only isaction = 0 rows are shown. Check is not run here.
            string where = "";
            try
            {
                where = GetWhere();
                LoadData(where);
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置：Pridavex_FormStoresList_list_Load() \r\n错误内容:"+ep.Message.ToString(), "星河科技");
            }
        }
    }
}
