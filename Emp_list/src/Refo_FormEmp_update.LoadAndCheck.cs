/*
 * Edits one existing employee record across four tabs: the main employee fields, family members,
 * work history and honours. The constructor stores the record id. Changing tabs first wipes every
 * tab through the clear methods, then reloads the chosen tab. Tab 0 loads the record by id; tabs 1
 * to 3 load an employee list grid, and picking a row fills that tab's detail grid. The Check
 * methods validate input against the same sentinels the clear methods write: "" for text, "0" for
 * combo values and "1900-01-01" for dates. LoadData records the loaded ID-card number so the
 * duplicate check can let the record's own number through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa.DA;
using welviRa;

namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_update : PridavexFormEditBase
    {
        public Pridavex_FormEmp_update(String strid)
        {
            // If strid is null, Trim throws and the catch shows the message, so no field is set. A
            // blank id instead shows a warning, closes the form and returns before strID is
            // assigned.
            try
            {
                InitializeComponent();
                // Runs right after InitializeComponent because the date controls it touches only
                // exist once the designer code has built them.
                initDateTimeControls();
                if (!(strid.Trim().Length > 0))
                {
                    MessageBox.Show("错误位置：Refo_FormEmp_update() \r\n错误内容：id无法取得，请联系开发人员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                    return;
                }
                // Set before any tab loads, because LoadData filters on this value.
                strID = strid;
                Title.Text = "修改人员";
                Title.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                pUp.Dock = DockStyle.Left;
                btnAdd_family.Text = "添加[&A]";
                btnAdd_resume.Text = "添加[&A]";
                btnAdd_credit.Text = "添加[&A]";
                // All three flags start true for every tab; other handlers read them.
                bUpdateOrAdd_family = true;
                bUpdateOrAdd_resume = true;
                bUpdateOrAdd_credit = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormEmp_update() \r\n错误内容：" + ex.Message.ToString() , "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 初始化所有时间控件
        /// </summary>
        private void initDateTimeControls()
        {
            // Covers only the work-history start and end pickers and the honour date picker; the
            // other date controls on the form are not touched here.
            empstarttime.IsOnlyDate = true;
            empfinishedtime.IsOnlyDate = true;
            empgettime.IsOnlyDate = true;
        }
        #region 属性
        /// <summary>
        /// 人员编号
        /// </summary>
        public string strID
        {
            // LoadData pastes this text straight into a DataView row filter, so it must be text
            // the filter can compare with the id column: "42" gives " isaction=0 AND [id]=42".
            get
            {
                return _strID;
            }
            set
            {
                _strID = value;
            }
        }
        #endregion
        #region auto generating
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 验证
        private bool Check()
        {
            // isCheck is overwritten by every check below, so the return value depends only on
            // whether alertString got any text, not on the last check.
            bool isCheck = false;
            StringBuilder alertString = new StringBuilder();
            // Name is required; safeFilter runs before Trim, so the length tested is the filtered
            // text, not the raw input.
            isCheck = Common.safeFilter(empname.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[姓    名]!\r\n");
            }
            // "0" is the value BindcboSource gives the placeholder entry and the clear methods
            // restore, so it means nothing was picked.
            isCheck = !empgender.SelectedValue.Equals("0");
            if (!isCheck)
            {
                alertString.Append("-请填写[性    别]!\r\n");
            }
            // 1900-01-01 is the "unset" date written by the clear methods, the DateString of an
            // unset date.
            isCheck = !empbirthday.DateString.Equals("1900-01-01");
            if (!isCheck)
            {
                alertString.Append("-请填写[出生日期]!\r\n");
            }
            // Same sentinel test as the birthday, for the entry date, which is required.
            isCheck = !empin.DateString.Equals("1900-01-01");
            if (!isCheck)
            {
                alertString.Append("-请填写[入职时间]!\r\n");
            }
            isCheck = !empduty.SelectedValue.Equals("0");
            if (!isCheck)
            {
                alertString.Append("-请填写[当前职务]!\r\n");
            }
            isCheck = !empdpt.SelectedValue.Equals("0");
            if (!isCheck)
            {
                alertString.Append("-请填写[当前部门]!\r\n");
            }
            isCheck = !empstate.SelectedValue.Equals("0");
            if (!isCheck)
            {
                alertString.Append("-请填写[职工类型]!\r\n");
            }
            // The ID card runs in two stages: a blank field gives only the "required" message. A
            // non-blank one runs both the format test and the duplicate test, so a bad number can
            // add two messages.
            isCheck = Common.safeFilter(emppid.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[身份证]!\r\n");
            }
            else
            {
                isCheck = Common.IsValidPID(emppid.Text);
                if (!isCheck)
                {
                    alertString.Append("-[身份证]格式不对!\r\n");
                }
                // Passes when no stored record has this number, or when the text equals exactly
                // what LoadData read into currentEmppid. Example: loaded "110101..." and left
                // unchanged, the database finds the record itself, yet the check passes. The
                // database lookup uses the trimmed lower-case text, while the currentEmppid
                // comparison uses the raw text.
                isCheck = !isSameemppid(emppid.Text.Trim().ToLower()) || currentEmppid.Equals(emppid.Text);
                if (!isCheck)
                {
                    alertString.Append("-此[身份证]已经存在,请您重新生成新的身份证!\r\n");
                    // Moves focus to the ID-card box so the user lands on it after closing the
                    // message box.
                    emppid.Focus();
                }
            }
            // Mobile number is required; once present it must pass both the digit test and the
            // mobile format test.
            isCheck = Common.safeFilter(emptel.Text).Trim().Length >= 1;
            if (!isCheck)
            {
                alertString.Append("-请填写[手机号码]!\r\n");
            }
            else
            {
                isCheck = Common.IsValidNumberChar(emptel.Text) && Common.IsValidMob(emptel.Text);
                if (!isCheck)
                {
                    alertString.Append("-联系人手机格式不对!\n");
                }
            }
            // E-mail is optional: isCheck is true when the field is empty, so the format test only
            // runs on non-empty input.
            isCheck = Common.safeFilter(empemail.Text).Trim().Length <= 0;
            if (!isCheck)
            {
                isCheck = Common.IsValidEmail(empemail.Text);
                if (!isCheck)
                {
                    alertString.Append("-E-mail格式不对!\n");
                }
            }
            // Postcode is optional in the same way, but its length is taken from the raw text
            // without safeFilter.
            isCheck = empcoding.Text.Trim().Length <= 0;
            if (!isCheck)
            {
                isCheck = Common.IsValidPostCode(empcoding.Text);
                if (!isCheck)
                {
                    alertString.Append("-邮政编码格式不对!\n");
                }
            }
            // Passes when TCompare of entry and leave dates returns a negative value, or when the
            // leave date is still the 1900-01-01 sentinel, so an employee still on staff needs no
            // leave date.
            isCheck = GeneralMethod.TCompare(empin.DateString, empout.DateString) < 0 || empout.DateString.Equals("1900-01-01");
            if (!isCheck)
            {
                alertString.Append("-[入职时间]不能大于或等于[离职时间]!");
            }
            // The contract range is skipped when the end date is 1900-01-01. Otherwise the start
            // must be strictly before the end.
            isCheck = GeneralMethod.TCompare(empbargainbegin.DateString, empbargainover.DateString) < 0 || empbargainover.DateString.Equals("1900-01-01");
            if (!isCheck)
            {
                alertString.Append("-[合同开始日期]不能大于或等于[合同结束日期]!");
            }
            // Every failed check has added a line by now. The collected lines get one heading and
            // go out in a single message box, so the user sees all problems at once.
            if (alertString.Length > 0)
            {
                isCheck = false;
                alertString.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(alertString.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                isCheck = true;
            }
            return isCheck;
        }
        /// <summary>
        /// Asks the database whether any stored employee has this ID-card number, sent trimmed and
        /// lower-case; any returned row counts as a match.
        /// </summary>
        private bool isSameemppid(String emppid)
        {
            try
            {
                Store_Emp_Par_Expand store_Emp_Par_Expand = new Store_Emp_Par_Expand();
                store_Emp_Par_Expand.emppid.Value = emppid.Trim().ToLower();
                DataSet ds = Store_Emp_Par.query("up_Store_emppidIsSame_query", store_Emp_Par_Expand.up_Store_emppidIsSame_query_Para, GeneralMethod.conn);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // On any exception it shows the error and returns true. Check then reports a
                // duplicate unless the number is the record's own.
                MessageBox.Show("瑞锋提示:\r\n错误位置:isSameemppid()\r\n错误内容:" + ex.Message.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }

        }
        /// <summary>
        /// Validates the family-member entry fields: name, relation and employer are required. The
        /// same relation-and-name pair must not already be stored.
        /// </summary>
        private bool Check_family()
        {
            StringBuilder alertString = new StringBuilder();
            DataGridViewSelectedRowCollection rows = null;
            DataGridViewRow row = null;
            bool isCheck = false;
            isCheck = Common.safeFilter(familyname.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[成员姓名]!\r\n");
            }
            isCheck = !familyconnection.SelectedValue.Equals("0");
            if (!isCheck)
            {
                alertString.Append("-请填写[关    系]!\r\n");
            }
            isCheck = Common.safeFilter(familyunits.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[所在单位]!\r\n");
            }
            // Passes when checkIsSameFamilyNameAndFamilyconnection returns false, or when
            // checkIsSameFamilyNameAndFamilyconnectionBySelected returns true.
            isCheck = !checkIsSameFamilyNameAndFamilyconnection() || checkIsSameFamilyNameAndFamilyconnectionBySelected();
            if (!isCheck)
            {
                alertString.Append("-用户具有相同的亲属关系和亲属关系的姓名!\r\n");
            }
            // As in Check, the result comes only from whether any message was collected.
            if (alertString.Length > 0)
            {
                isCheck = false;
                alertString.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(alertString.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                isCheck = true;
            }
            return isCheck;
        }
        /// <summary>
        /// Validates a work-history entry: start date, referee, employer and a chosen post are
        /// required, and the start must come before the end.
        /// </summary>
        private bool Check_Empresume()
        {
            StringBuilder alertString = new StringBuilder();
            bool isCheck = false;
            isCheck = !empstarttime.DateString.Equals("1900-01-01");
            if (!isCheck)
            {
                alertString.Append("-请填写[开始时间]!\r\n");
            }
            isCheck = Common.safeFilter(empargueman.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[证 明 人]!\r\n");
            }
            isCheck = Common.safeFilter(unitsaddress.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[所在单位]!\r\n");
            }
            isCheck = !oldduty.SelectedValue.Equals("0");
            if (!isCheck)
            {
                alertString.Append("-请填写[职    务]!\r\n");
            }
            // Unlike the entry/leave and contract checks in Check, this one has no exemption for
            // an end date left at 1900-01-01. It compares the Datetime values turned to strings,
            // not DateString.
            isCheck = GeneralMethod.TCompare(empstarttime.Datetime.ToString(), empfinishedtime.Datetime.ToString()) < 0;
            if (!isCheck)
            {
                alertString.Append("-[起始日期]不能大于等于[结束日期]!");
            }
            if (alertString.Length > 0)
            {
                isCheck = false;
                alertString.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(alertString.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                isCheck = true;
            }
            return isCheck;
        }
        /// <summary>
        /// Validates an honour entry: date, title and awarding body must all be filled; there is no
        /// ordering or duplicate test.
        /// </summary>
        private bool Check_Credit()
        {
            StringBuilder alertString = new StringBuilder();
            bool isCheck = false;
            isCheck = !empgettime.DateString.Equals("1900-01-01");
            if (!isCheck)
            {
                alertString.Append("-请填写[获得时间]!\r\n");
            }
            isCheck = Common.safeFilter(empgettitle.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[所获称号]!\r\n");
            }
            isCheck = Common.safeFilter(awardunits.Text).Trim().Length > 0;
            if (!isCheck)
            {
                alertString.Append("-请填写[颁发单位]!\r\n");
            }
            if (alertString.Length > 0)
            {
                isCheck = false;
                alertString.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(alertString.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                isCheck = true;
            }
            return isCheck;
        }
        #endregion
        #region 加载流程控制(BindcboSource()->LoadData())
        /// <summary>
        /// Fills each combo from a named lookup category, with a placeholder entry whose value is
        /// "0", the value the checks and clear methods treat as empty. The current-post category
        /// feeds two combos, empduty and the work-history oldduty. LoadData sets these combos, so
        /// binding must come first, as the region title notes.
        /// </summary>
        private void BindcboSource()
        {
            try
            {
                GeneralMethod mtd = new GeneralMethod();
                mtd.BindComboBox("任意...", "0", "性别", empgender);
                mtd.BindComboBox("任意...", "0", "婚否", empmarriage);
                mtd.BindComboBox("任意...", "0", "学历", empdiploma);
                mtd.BindComboBox("任意...", "0", "当前部门", empdpt);
                mtd.BindComboBox("任意...", "0", "当前职务", empduty);
                mtd.BindComboBox("任意...", "0", "职工类型", empstate);
                mtd.BindComboBox("任意...", "0", "健康状态", emphealth);
                mtd.BindComboBox("任意...", "0", "民族", empnation);
                mtd.BindComboBox("任意...", "0", "政治面貌", empgovernment);
                mtd.BindComboBox("任意...", "0", "职称", empdutyname);
                mtd.BindComboBox("任意...", "0", "来源", emporigin);
                mtd.BindComboBox("任意...", "0", "用工形式", empygxs);
                mtd.BindComboBox("任意...", "0", "关系", familyconnection);
                mtd.BindComboBox("任意...", "0", "当前职务", oldduty);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置:BindcboSource()\r\n错误内容:" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Loads the full employee list, then narrows it to the active row (isaction=0) whose id is
        /// strID. If the view is empty it warns and returns, leaving the fields as allDataClear set
        /// them.
        /// </summary>
        private void LoadData()
        {
            try
            {
                GeneralMethod SlMtd = new GeneralMethod();
                Store_Emp_Par_Expand store_Emp_Par_Expand = new Store_Emp_Par_Expand();
                DataSet ds = Store_Emp_Par.query("up_Store_Emp_show_ALL_update", GeneralMethod.conn);
                ds.Tables[0].DefaultView.RowFilter = " isaction=0 AND [id]=" + strID;
                if (!(ds.Tables[0] != null && ds.Tables[0].DefaultView != null && ds.Tables[0].DefaultView.Count != 0))
                {
                    MessageBox.Show("数据发生错误，请联系开发人员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Every field reads row 0 of the filtered view; with a unique id there is exactly
                // one row.
                empcode.Text = ds.Tables[0].DefaultView[0]["工号"].ToString();//工号 
                empname.Text = ds.Tables[0].DefaultView[0]["姓名"].ToString();//姓名 
                empnation.Text = ds.Tables[0].DefaultView[0]["民族"].ToString();//民族 
                empbirthplace.Text = ds.Tables[0].DefaultView[0]["籍贯"].ToString();//籍贯
                // Most combos are set by their display text, so the stored value must match an
                // entry's text exactly to be selected.
                empgender.Text = ds.Tables[0].DefaultView[0]["性别"].ToString();//性别
                empbirthday.DateString = ds.Tables[0].DefaultView[0]["出生日期"].ToString();//出生日期 
                emppid.Text = ds.Tables[0].DefaultView[0]["身份证"].ToString();//身份证 
                emphealth.Text = ds.Tables[0].DefaultView[0]["健康状态"].ToString();//健康状态
                empmarriage.Text = ds.Tables[0].DefaultView[0]["婚否"].ToString();//婚否
                empduty.Text = ds.Tables[0].DefaultView[0]["当前职务"].ToString();//当前职务
                empdpt.Text = ds.Tables[0].DefaultView[0]["当前部门"].ToString();//当前部门
                empdiploma.Text = ds.Tables[0].DefaultView[0]["学历"].ToString();//学历
                empschool.Text = ds.Tables[0].DefaultView[0]["毕业学校"].ToString();//毕业学校
                empspeciality.Text = ds.Tables[0].DefaultView[0]["专业"].ToString();//专业
                emptel.Text = ds.Tables[0].DefaultView[0]["手机号"].ToString();//手机号
                empemail.Text = ds.Tables[0].DefaultView[0]["邮箱"].ToString();//邮箱
                empadr.Text = ds.Tables[0].DefaultView[0]["家庭住址"].ToString();//家庭住址
                emppic.Text = ds.Tables[0].DefaultView[0]["照片路径"].ToString();//照片路径 
                empnation.Text = ds.Tables[0].DefaultView[0]["民族"].ToString();//民族 
                empstate.Text = ds.Tables[0].DefaultView[0]["职工类型"].ToString();//职工类型
                empin.DateString = ds.Tables[0].DefaultView[0]["入职时间"].ToString();//入职时间
                empout.DateString = ds.Tables[0].DefaultView[0]["离职时间"].ToString();//离职时间
                empcoding.Text = ds.Tables[0].DefaultView[0]["邮编"].ToString();//邮编
                // The political-status combo is set by SelectedValue rather than Text, so this
                // column must hold the combo's value, not its display text.
                empgovernment.SelectedValue = ds.Tables[0].DefaultView[0]["政治面貌"].ToString();//政治面貌
                empunits.Text = ds.Tables[0].DefaultView[0]["单位"].ToString();//单位
                empdutyname.Text = ds.Tables[0].DefaultView[0]["职称"].ToString();//职称
                emporigin.Text = ds.Tables[0].DefaultView[0]["来源"].ToString();//来源
                empygxs.Text = ds.Tables[0].DefaultView[0]["用工形式"].ToString();//用工形式
                empbargainbegin.DateString = ds.Tables[0].DefaultView[0]["合同开始时间"].ToString();//合同开始时间
                empbargainover.DateString = ds.Tables[0].DefaultView[0]["合同结束时间"].ToString();//合同结束时间
                empremark.Text = ds.Tables[0].DefaultView[0]["备注"].ToString();//备注
                 
                // Remembers the ID-card number as loaded; Check compares the box against it to
                // tell "unchanged own number" from a real duplicate.
                currentEmppid = emppid.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Runs an employee search by the code and name typed on the family tab. The one result
        /// table goes to all three tab list grids, so a search from the family tab also replaces
        /// the work-history and honour lists.
        /// </summary>
        private void qurey()
        {
            try
            {
                Store_Emp_Par_Expand store_Emp_Par_Expand = new Store_Emp_Par_Expand();
                string strEmpcode = null;
                string strEmpname = null;
                DataSet ds = null;
                strEmpcode = txtempcode_family.Text;
                strEmpname = txtempname_family.Text;
                store_Emp_Par_Expand.empcode.Value = strEmpcode;
                store_Emp_Par_Expand.empname.Value = strEmpname;
                ds = Store_Emp_Par.query("up_Store_Emp_query", store_Emp_Par_Expand.up_Store_Emp_query_Para, GeneralMethod.conn);
                
                // A null result or one with no tables leaves every grid as it was.
                if (ds == null || 0 == ds.Tables.Count)
                {
                    return;
                }
                dgdEmpFamilyQuery.DataSource = ds.Tables[0];
                dgdEmpresume_Query.DataSource = ds.Tables[0];
                dgdEmpcredit_Query.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：query() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region tab事件==新增按钮事件==Grid事件==Column事件(cell valuechanged rowvalidating)
        private void tab_page_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears every tab before loading the chosen one. Returning to tab 0 reloads from
                // the database, so unsaved edits on any tab are lost.
                allDataClear();
                switch (tab_page.SelectedIndex)
                {
                    case 0:
                        LoadData();
                        break;
                    case 1:
                        // Tabs 1 to 3 differ only in which date boxes, list grid and link column
                        // they use.
                        initQueryTime(startTime_family, endTime_family);
                        LoadEmpdata(dgdEmpFamilyQuery,newAdd,"");
                        break;
                    case 2:                        
                        initQueryTime(startTime_remuse, endTime_resume);
                        LoadEmpdata(dgdEmpresume_Query,dgdEmpresumeAdd,"");
                        break;
                    case 3:
                        initQueryTime(startTime_credit, endTime_credit);
                        LoadEmpdata(dgdEmpcredit_Query, dgdEmpcredit,"");
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：tabPage_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Binds the active-employee list into a grid and puts the given link column in front as an
        /// add link. The parameters are typed Object, so the type test guards the casts. An empty
        /// or null filter falls back to "isaction=0"; every caller in this code passes "".
        /// </summary>
        private void LoadEmpdata(Object dgv, Object dgvlc, String where)
        {
            DataGridView datagridview = null;
            DataGridViewLinkColumn datagridviewlinkcolumn = null;
            try
            {
                if (!(dgv is DataGridView && dgvlc is DataGridViewLinkColumn))
                {
                    MessageBox.Show("传入对象的类型不对");
                    return;
                }
                datagridview = (DataGridView)dgv;
                datagridviewlinkcolumn = (DataGridViewLinkColumn)dgvlc;
                // Removes all columns, the link column included, before rebinding. Inserting the
                // same link column again while it is still in the collection would throw.
                datagridview.Columns.Clear();
                DataSet ds = Store_Emp_Par.query("up_Store_Emp_info_query", GeneralMethod.conn);
                if (where == null || where.Trim().Equals(""))
                {
                    where = "isaction=0";
                }
                ds.Tables[0].DefaultView.RowFilter = where;
                if (!(ds.Tables[0] != null && ds.Tables[0].DefaultView != null))
                {
                    MessageBox.Show("数据发生错误，请联系开发人员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                datagridview.AllowUserToAddRows = false;
                datagridview.DataSource = ds.Tables[0].DefaultView;
                datagridview.Columns.Insert(0, datagridviewlinkcolumn);
                // Only the work-number (工号) column stays sortable; every other column, the link
                // column included, is set to NotSortable.
                foreach (DataGridViewColumn column in datagridview.Columns)
                {
                    if (column.Name.Equals("工号"))
                    {
                        continue;
                    }
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                datagridviewlinkcolumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // These hides use names from the query's result set; if one of these columns is
                // missing from the result, the indexer returns null, the call throws, and the
                // catch shows the error.
                datagridview.Columns["id"].Visible = false;
                datagridview.Columns["isaction"].Visible = false;
                datagridview.Columns["当前部门"].Visible = false;
                datagridview.Columns["当前职务"].Visible = false;
                datagridview.Columns["职工类型"].Visible = false;
                datagridview.Columns["录入时间"].Visible = false;
                datagridview.RowHeadersVisible = false;
                datagridviewlinkcolumn.DisplayIndex = 0;
                datagridviewlinkcolumn.UseColumnTextForLinkValue = false; // Mono gives the flag to the new cells only when it changes
                datagridviewlinkcolumn.UseColumnTextForLinkValue = true;
                datagridviewlinkcolumn.Width = 50;
                // With UseColumnTextForLinkValue on, every row shows this text instead of its cell
                // value.
                datagridviewlinkcolumn.Text = "新增";
                datagridview.Columns["工号"].Width = 55;
                datagridview.Columns["性别"].Width = 55;
                datagridview.Columns["出生日期"].Width = 85;
                datagridview.Columns["手机号码"].Width = 85;
                datagridview.Columns["身份证"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                datagridview.Columns["姓名"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                datagridview.Columns["身份证"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                datagridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadEmpdata() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Fills the family tab from the row picked in the employee list: copies its summary into
        /// the read-only fields, then loads that employee's family members into the detail grid.
        /// With no selection it does nothing.
        /// </summary>
        private void dgdEmpFamilyInfoLoadData()
        {
            try
            {
                string id = null;
                Store_Empfamily_Par_Expand store_Empfamily_Par_Expand = null;
                DataGridViewRow row = null;
                DataSet ds = null;
                DataTable dt = null;
                if (dgdEmpFamilyQuery.SelectedRows.Count < 1)
                {
                    return;
                }
                row = dgdEmpFamilyQuery.SelectedRows[0];
                id = row.Cells["id"].Value.ToString();
                empcode_family.Text = row.Cells["工号"].Value.ToString();
                empname_family.Text = row.Cells["姓名"].Value.ToString();
                // The birthday cell is cast to DateTime, so a null birthday throws and ends up in
                // the catch message.
                empbirthday_family.Text = ((DateTime)row.Cells["出生日期"].Value).ToShortDateString();
                empduty_family.Text = row.Cells["当前职务"].Value.ToString();
                empdpt_family.Text = row.Cells["当前部门"].Value.ToString();
                empstate_family.Text = row.Cells["职工类型"].Value.ToString();
                familyname.Focus();
                store_Empfamily_Par_Expand = new Store_Empfamily_Par_Expand();
                // int.Parse throws on an id that isn't an integer; the catch reports it.
                store_Empfamily_Par_Expand.empid.Value = int.Parse(id);
                ds = Store_Empfamily_Par.query("up_Store_Empfamily_query", store_Empfamily_Par_Expand.up_Store_Empfamily_query, GeneralMethod.conn);
                if (ds == null || ds.Tables.Count < 1)
                {
                    return;
                }
                dt = ds.Tables[0]; ;
                dgdEmpFamilyInfo.Columns.Clear();
                dgdEmpFamilyInfo.DataSource = dt;
                // After binding, the delete-link column goes in at index 0, so every data column
                // shifts right by one.
                dgdEmpFamilyInfo.Columns.Insert(0, familyDel);
                foreach (DataGridViewColumn column in dgdEmpFamilyInfo.Columns)
                {
                    if (column.Name.Equals("工号"))
                    {
                        continue;
                    }
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dgdEmpFamilyInfo.RowHeadersVisible = false;
                dgdEmpFamilyInfo.Columns[0].Width = 50;
                // Index 1 is now the first column of the query's result, hidden by position, not
                // by name as the work-history grid does.
                dgdEmpFamilyInfo.Columns[1].Visible = false;
                dgdEmpFamilyInfo.AllowUserToAddRows = false;
                dgdEmpFamilyInfo.Columns["工号"].Width = 55;
                dgdEmpFamilyInfo.Columns["所在单位"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdEmpFamilyInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpFamilyInfoLoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Same flow as the family tab, for work history: copy the picked employee's summary, then
        /// load that employee's history rows with the delete link in front.
        /// </summary>
        private void dgdEmpresume_QueryInfoLoadData()
        {
            try
            {
                string id = null;
                Store_Empresume_Par_Expand store_Empresume_Par_Expand = null;
                DataGridViewRow row = null;
                DataSet ds = null;
                DataTable dt = null;
                if (dgdEmpresume_Query.SelectedRows.Count < 1)
                {
                    return;
                }
                row = dgdEmpresume_Query.SelectedRows[0];
                id = row.Cells["id"].Value.ToString();
                empcode_resume.Text = row.Cells["工号"].Value.ToString();
                empname_resume.Text = row.Cells["姓名"].Value.ToString();
                empbirthday_resume.Text = ((DateTime)row.Cells["出生日期"].Value).ToShortDateString();
                empduty_resume.Text = row.Cells["当前职务"].Value.ToString();
                empdpt_resume.Text = row.Cells["当前部门"].Value.ToString();
                empstate_resume.Text = row.Cells["职工类型"].Value.ToString();

                empstarttime.Focus();

                store_Empresume_Par_Expand = new Store_Empresume_Par_Expand();
                store_Empresume_Par_Expand.empid.Value = int.Parse(id);

                ds = Store_Empresume_Par.query("up_Store_Empresume_query", store_Empresume_Par_Expand.up_Store_Empresume_query_Para, GeneralMethod.conn);
                if (ds == null || ds.Tables.Count < 1)
                {
                    return;
                }
                dt = ds.Tables[0]; ;
                dgdEmpresume_info.Columns.Clear();
                dgdEmpresume_info.DataSource = dt;
                dgdEmpresume_info.Columns.Insert(0, remuseDel);
                dgdEmpresume_info.RowHeadersVisible = false;
                foreach (DataGridViewColumn column in dgdEmpresume_info.Columns)
                {
                    if (column.Name.Equals("工号"))
                    {
                        continue;
                    }
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dgdEmpresume_info.AllowUserToAddRows = false;
                dgdEmpresume_info.Columns[0].Width = 50;
                // Hidden by name here, so the column's position in the result does not matter.
                dgdEmpresume_info.Columns["id"].Visible = false;
                dgdEmpresume_info.Columns["工号"].Width = 55;
                dgdEmpresume_info.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpresume_QueryInfoLoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Resets the main record and the three detail tabs together; tab changes call it so no tab
        /// shows another employee's data.
        /// </summary>
        private void allDataClear()
        {
            empAllDataClear();
            empFamilyAllDataClear();
            empResumeAllDataClear();
            empCreditAllDataClear();            
        }
        #endregion
        #region 清除数据
        /// <summary>
        /// Writes the same sentinels Check treats as missing, so a cleared form fails every
        /// required-field check until reloaded or filled in.
        /// </summary>
        private void empAllDataClear()
        {
            empname.Text = "";
            empgender.SelectedValue = "0";
            empbirthday.DateString = "1900-01-01";
            emppid.Text = "";
            emptel.Text = "";
            emphealth.SelectedValue = "0";
            empadr.Text = "";
            empcoding.Text = "";
            empnation.SelectedValue = "0";
            empbirthplace.Text = "";
            empmarriage.SelectedValue = "0";
            empdiploma.SelectedValue = "0";
            empspeciality.Text = "";
            empschool.Text = "";
            empemail.Text = "";
            emppic.Text = "";
            empduty.SelectedValue = "0";
            empdpt.SelectedValue = "0";
            empstate.SelectedValue = "0";
            empin.DateString = "1900-01-01";
            empout.DateString = "1900-01-01";
            empdutyname.SelectedValue = "0";
            empbargainover.DateString = "1900-01-01";
            empunits.Text = "";
            emporigin.SelectedValue = "0";
            empygxs.SelectedValue = "0";
            empgovernment.SelectedValue = "0";
            empremark.Text = "";
        }
        /// <summary>
        /// Each detail-tab clear does the same four steps: reset the search boxes, the employee
        /// summary, the entry fields and the detail grid's columns.
        /// </summary>
        private void empFamilyAllDataClear()
        {
            empFamilyQueryInformationClear();
            empFamilyEmpInformationClear();
            empFamilyEmpFamilyInformationClear();
            // Clearing the columns also drops the familyDel link column from the grid;
            // dgdEmpFamilyInfoLoadData inserts it again on the next load.
            dgdEmpFamilyInfo.Columns.Clear();
        }
        private void empResumeAllDataClear()
        {
            empEmpresumeQueryInformationClear();
            empResumeEmpInformationClear();
            empResumeEmpResumeInformationClear();
            dgdEmpresume_info.Columns.Clear();
        }
        private void empCreditAllDataClear()
        {
            empEmpcreditQueryInformationClear();
            empEmpcreditEmpInformationClear();
            empCreditEmpCreditInformationClear();
            dgdEmpcredit_info.Columns.Clear();
        }
        private void empFamilyQueryInformationClear()
        {
            queryInformationClear(txtempcode_family, txtempname_family, startTime_family, endTime_family);
        }
        private void empFamilyEmpInformationClear()
        {
            empInformationClear(
                empcode_family,
                empname_family,
                empbirthday_family,
                empduty_family,
                empdpt_family,
                empstate_family);
        }
        private void empFamilyEmpFamilyInformationClear()
        {
            // Leaves the entry fields in the state Check_family rejects: blank name and employer,
            // relation "0".
            familyname.Text = "";
            familyconnection.SelectedValue = "0";
            familyunits.Text = "";
        }
        private void empEmpresumeQueryInformationClear()
        {
            queryInformationClear(txtempcode_resume, txtempname_resume, startTime_remuse, endTime_resume);
        }
        private void empResumeEmpInformationClear()
        {
            empInformationClear(
                empcode_resume,
                empname_resume,
                empbirthday_resume,
                empduty_resume,
                empdpt_resume,
                empstate_resume);            
        }
        private void empResumeEmpResumeInformationClear()
        {
            // Both dates go back to the sentinel, so Check_Empresume reports the start date as
            // missing.
            empstarttime.DateString = "1900-01-01";
            empfinishedtime.DateString = "1900-01-01";
            empargueman.Text = "";
            unitsaddress.Text = "";
            oldduty.SelectedValue = "0";
        }
        private void empEmpcreditQueryInformationClear()
        {
            queryInformationClear(txtempcode_credit, txtempname_credit, startTime_credit, endTime_credit);
        }
        private void empEmpcreditEmpInformationClear()
        {
            empInformationClear(
                empcode_credit,
                empname_credit,
                empbirthday_credit,
                empduty_credit,
                empdpt_credit,
                empstate_credit);  
        }
        private void empCreditEmpCreditInformationClear()
        {
            // Leaves all three honour fields blank or at the sentinel, so Check_Credit rejects
            // them until filled.
            empgettime.DateString = "1900-01-01";
            empgettitle.Text = "";
            awardunits.Text = "";
        }
        #endregion
    }
}
