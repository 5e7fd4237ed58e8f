/*
 * Drives a Windows Forms screen for entering a new employee and browsing that employee's family,
 * resume and honour records, reading and writing SQLite through the RefoBaseSQLiteMain helper.
 * Init_Form fills the lookup combo boxes and loads the three record grids with a 30-day
 * registration window. btnAdd_Click validates every field, fills an EmployeeESql object and saves
 * it, then locks the form and re-runs the per-employee grid queries. ACLockControls and
 * GetCurEmpInfo together load one employee by card number into the basic, other, family, resume
 * and honour panels, while SwitchingPage shows one of four tab pages at a time. Every quoted value
 * placed in SQL here first passes through EscapeSql.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using telteZo.RefoForms;
using welviRa.SQLite.DataExpand;
using telteZo.ExcelExpand;

#endregion using

namespace Emp_list.UI
{
    /// <summary>
    /// 员工基本信息添加
    /// </summary>
    public partial class Refo_FormEmp_info : RefoFormAddBase
    {
        #region 初始化窗体（员工基本信息添加）
        /// <summary>
        /// 重写初始化子窗体事件
        /// </summary>
        public override void Init_Form()
        {
            // The base initialisation runs first, before any control on this form is filled. The
            // five Init calls then run in a fixed order, and an early return inside one of them
            // does not stop the ones after it.
            base.Init_Form();
            //初始化员工基本信息
            InitEmpInfo();
            //初始化员工其他信息
            InitEmpOtherInfo();
            //初始化员工家庭信息表
            InitEmpFamily();
            //初始化员工简历信息
            InitEmpResume();
            //初始化员工荣誉信息
            InitEmpCredit();
            // Focus is requested on the tab control and then on three combo boxes, in that order;
            // empgovernment is asked last.
            this.tab_page.Focus();
            this.emporigin.Focus();
            this.empygxs.Focus();
            this.empgovernment.Focus();
        }
        #endregion 初始化窗体（员工基本信息添加）

        #region 初始化员工基本信息

        /// <summary>
        /// 初始化员工基本信息在员工基本信息
        /// </summary>
        private void InitEmpInfo()
        {
            #region 设置员工信息选项卡
            //设置当前选项卡为员工基本信息表
            this.tab_page.SelectedIndex = 0;
            #endregion 设置员工信息选项卡

            #region 获取生成的工号
            //新生成的工号，由数据库自动生成
            string employee_code = GenerateCode.GenerateEmloyeeCode();
            // A null or empty code from GenerateEmloyeeCode ends the method here. None of the five
            // combo boxes below is loaded, and empcode keeps whatever text it already had.
            if (string.IsNullOrEmpty(employee_code))
            {
                SetMsgInfo("[工号]自动生成失败");
                return;
            }
            else
            {
                empcode.Text = employee_code;
            }
            #endregion 获取生成的工号

            #region 初始化性别
            // Each lookup block has the same shape. getComboBoxList receives the combo box, a
            // caption, the key column and a comma-separated code,name column pair.
            // showDefaultItemgender then receives the combo box, the name column and false. The
            // Items.Count test that follows treats an empty list as missing lookup data.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empgender, "性别",
                                                "pa_gender_pid", "pa_gender_code,pa_gender_name");
            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empgender, "pa_gender_name", false);
            // Zero items shows a message and returns. A missing gender list therefore also leaves
            // nation, marriage, diploma and health unloaded, because each later block runs only
            // when every earlier list is non-empty.
            if (empgender.Items.Count <= 0)
            {
                SetMsgInfo("没有性别数据");
                return;
            }
            #endregion 初始化性别

            #region 初始化民族

            // Nation follows the same pattern, using pa_nation_pid as the key column and
            // pa_nation_code,pa_nation_name as the columns.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empnation, "民族",
                                               "pa_nation_pid", "pa_nation_code,pa_nation_name");
            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empnation, "pa_nation_name", false);

            if (empnation.Items.Count <= 0)
            {
                SetMsgInfo("没有民族数据");
                return;
            }
            #endregion 初始化民族

            #region 初始化婚否

            // Marriage status is loaded the same way and is checked for an empty list before
            // diploma is attempted.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empmarriage, "婚否",
                                                    "pa_marriage_pid", "pa_marriage_code,pa_marriage_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empmarriage, "pa_marriage_name", false);

            if (empmarriage.Items.Count <= 0)
            {
                SetMsgInfo("没有婚否数据");
                return;
            }
            #endregion 初始化婚否

            #region 初始化学历

            // Diploma uses the pa_dip_ columns. An empty result stops the method before the health
            // list is loaded.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empdiploma, "学历",
                                               "pa_dip_pid", "pa_dip_code,pa_dip_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empdiploma, "pa_dip_name", false);
            if (empdiploma.Items.Count <= 0)
            {
                SetMsgInfo("没有学历数据");
                return;
            }
            #endregion 初始化学历

            #region 初始化健康状况

            // Health is the last lookup, so an empty list here only produces the message; nothing
            // after it is skipped.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(emphealth, "健康状态",
                                             "pa_health_pid", "pa_health_code,pa_health_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(emphealth, "pa_health_name", false);

            if (emphealth.Items.Count <= 0)
            {
                SetMsgInfo("没有健康状态数据");
                return;
            }
            #endregion 初始化健康状况
        }
        #endregion 初始化员工基本信息在员工基本信息

        #region 初始化员工其他信息
        /// <summary>
        /// 初始化员工其他信息
        /// </summary>
        private void InitEmpOtherInfo()
        {
            #region 初始化员工类型

            // Uses the same load-then-check pattern as the basic info, across eight lookups. An
            // empty list at any step returns and leaves every later combo box unloaded. For
            // example, with no department rows, title, state, origin, employment form and
            // political status all stay empty.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empduty, "职工类型",
                                                    "pa_duty_pid", "pa_duty_code,pa_duty_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empduty, "pa_duty_name", false);

            if (empduty.Items.Count <= 0)
            {
                SetMsgInfo("没有职工类型数据");
                return;
            }
            #endregion 初始化员工类型

            #region 初始化员工当前部门

            // Department rows come from the bas_emp_dpt_ columns and are checked by item count
            // like the others.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empdpt, "员工部门",
                                                    "bas_emp_dpt_pid", "bas_emp_dpt_code,bas_emp_dpt_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empdpt, "bas_emp_dpt_name", false);

            //错误信息
            if (empdpt.Items.Count <= 0)
            {
                SetMsgInfo("没有部门数据部门");
                return;
            }
            #endregion 初始化员工当前部门

            #region 职称

            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empdutyname, "员工职称",
                                                    "bas_emp_work_pid", "bas_emp_work_code,bas_emp_work_name");

            // getComboBoxList is called a second time here so its string result can be tested. A
            // null or empty return stops the method before the default item is set. Unlike the
            // other blocks, this one has no Items.Count check.
            if (string.IsNullOrEmpty(RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empdutyname, "员工职称",
                                                  "bas_emp_work_pid", "bas_emp_work_code,bas_emp_work_name")))
            {
                SetMsgInfo("初始化员工职称出错");
                return;
            }

            // For the title list, the default item is applied only after the string check has
            // passed.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empdutyname, "bas_emp_work_name", false);
            #endregion 职称

            #region 初始化员工状态
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empstate, "员工状态",
                                                    "bas_emp_state_pid", "bas_emp_state_code,bas_emp_state_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empstate, "bas_emp_state_name", false);


            //错误信息
            if (empstate.Items.Count <= 0)
            {
                SetMsgInfo("没有员工状态数据");
                return;
            }
            #endregion 初始化员工状态

            #region 初始化员工来源
            // Origin, employment form and political status are loaded in that order. An empty list
            // at any of them stops the remaining ones.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(emporigin, "员工来源",
                                                    "bas_emp_origin_pid", "bas_emp_origin_code,bas_emp_origin_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(emporigin, "bas_emp_origin_name", false);
            if (emporigin.Items.Count <= 0)
            {
                SetMsgInfo("没有员工来源数据");
                return;
            }
            #endregion 初始化员工来源

            #region 初始化雇佣形式

            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empygxs, "员工雇佣形式",
                                                    "bas_employee_type_pid", "bas_employee_type_code,bas_employee_type_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empygxs, "bas_employee_type_name", false);
            if (empygxs.Items.Count <= 0)
            {
                SetMsgInfo("没有员工雇佣形式");
                return;
            }

            #endregion 初始化员工雇佣形式

            #region 初始化政治面貌

            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(empgovernment, "员工政治面貌",
                                                    "bas_em_Governsta_pid", "bas_em_Governsta_code,bas_em_Governsta_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(empgovernment, "bas_em_Governsta_name", false);

            if (empgovernment.Items.Count <= 0)
            {
                SetMsgInfo("没有员工政治面貌数据");
                return;
            }
            #endregion 初始化政治面貌            
        }
        #endregion 初始化员工其他信息

        #region 初始化家庭信息
        /// <summary>
        /// 初始化员工家庭信息
        /// </summary>
        private void InitEmpFamily()
        {

            #region 变量定义
            // The four placeholder tokens line up, in order, with the four values passed to
            // InitQueryDgd after them: code, name, start date and end date.
            string[] strCondition = { "#empcode_family#", "#empname_family#", "#efamilyDate1#", "#efamilyDate2#" };
            DateTime date_now = System.DateTime.Now;
            string strSq_date = "";
            #endregion 变量定义

            #region 加载信息到控件
            // The relationship lookup passes F_change as the key and f_num,f_name as the columns,
            // and passes F_solo as the column name for the default item.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.getComboBoxList(familyconnection, "家庭成员关系",
                                                    "F_change", "f_num,f_name");

            RefoBaseSQLiteData.RefoBaseSQLiteMain.showDefaultItemgender(familyconnection, "F_solo", false);

            //错误信息
            if (familyconnection.Items.Count <= 0)
            {
                // An empty relationship list returns before the date boxes are set and before the
                // family grid is queried.
                SetMsgInfo("没有关系数据");
                return;
            }
            #endregion 加载信息到控件

            #region 信息模糊查询
            //家庭信息日期默认为当前日期的前30天
            this.startTime_family.Text = System.DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd");
            // The window runs from 30 days before now up to today, both as yyyy-MM-dd text. The
            // start is computed from a fresh DateTime.Now, while the end uses date_now captured on
            // entry.
            this.endTime_family.Text = date_now.ToString("yyyy-MM-dd");
            // regist_time is divided by 1000 before 'unixepoch', so it is read as milliseconds: a
            // stored 1,500,000 becomes 1500 seconds after the epoch. date() then trims the value
            // to a day for the inclusive BETWEEN. The fragment refers to the alias s9, which must
            // exist in the query it is appended to.
            strSq_date = @"and date(datetime(s9.regist_time/1000,'unixepoch')) 
                        BETWEEN #efamilyDate1# and #efamilyDate2#";
            // Code and name come from the search boxes, trimmed. Empty boxes are passed as empty
            // strings, alongside the two date texts and the date clause.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.InitQueryDgd(dgdEmpFamilyQuery, "EmpFamilyQueryCriteria",
               strCondition, txtempcode_family.Text.ToString().Trim(), txtempname_family.Text.ToString().Trim(),
               this.startTime_family.Text.ToString(), this.endTime_family.Text.ToString(), strSq_date);
            #endregion 信息模糊查询
        }
        #endregion 初始化家庭信息

        #region 初始化简历信息
        /// <summary>
        /// 初始化简历信息
        /// </summary>
        private void InitEmpResume()
        {
            #region 变量定义
            // The resume grid reuses the efamilyDate1 and efamilyDate2 token names for its date
            // range; only the code and name tokens differ from the family grid.
            string[] strCondition = { "#empcode_resume#", "#empname_resume#", "#efamilyDate1#", "#efamilyDate2#" };
            DateTime date_now = System.DateTime.Now;
            string strSq_date = "";
            #endregion 变量定义

            #region 信息模糊查询
            //简历日期默认为当前日期的前30天
            this.startTime_remuse.Text = System.DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd");
            this.endTime_resume.Text = date_now.ToString("yyyy-MM-dd");
            strSq_date = @"and date(datetime(s9.regist_time/1000,'unixepoch')) 
                        BETWEEN #efamilyDate1# and #efamilyDate2#";
            // Passes the resume grid and the EmpResumeQueryCriteria key, with values in the same
            // order as the token array.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.InitQueryDgd(dgdEmpresume_Query, "EmpResumeQueryCriteria",
               strCondition, txtempcode_resume.Text.ToString().Trim(), txtempname_resume.Text.ToString().Trim(),
               this.startTime_remuse.Text.ToString(), this.endTime_resume.Text.ToString(), strSq_date);
            #endregion 信息模糊查询
        }
        #endregion 初始化简历信息

        #region 初始化荣誉信息
        /// <summary>
        /// 員工荣誉initalize
        /// </summary>
        private void InitEmpCredit()
        {

            #region 变量定义
            // The honour grid also uses the efamilyDate token names and the same 30-day default
            // window.
            string[] strCondition = { "#empcode_credit#", "#empname_credit#", "#efamilyDate1#", "#efamilyDate2#" };
            DateTime date_now = System.DateTime.Now;
            string strSq_date = "";
            #endregion 变量定义

            #region 信息模糊查询
            //荣誉日期默认为当前日期的前30天
            this.startTime_credit.Text = System.DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd");
            this.endTime_credit.Text = date_now.ToString("yyyy-MM-dd");
            strSq_date = @"and date(datetime(s9.regist_time/1000,'unixepoch')) 
                        BETWEEN #efamilyDate1# and #efamilyDate2#";
            // Passes the honour grid and the EmpCreditQueryCriteria key, with values in the same
            // code, name, start, end order as the family and resume grids.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.InitQueryDgd(dgdEmpcredit_Query, "EmpCreditQueryCriteria",
                strCondition, txtempcode_credit.Text.ToString().Trim(), txtempname_credit.Text.ToString().Trim(),
               this.startTime_credit.Text.ToString(), this.endTime_credit.Text.ToString(), strSq_date);
            #endregion 信息模糊查询
        }
        #endregion 初始化荣誉信息

        #region 锁定控件事件

        /// <summary>
        /// AC_控件变动
        /// </summary>
        /// <param name="empcode_temp">员工编号</param>
        /// <param name="lock_tag">锁定标志</param>
        private void ACLockControls(string empcode_temp, bool lock_tag)
        {
            #region 设置鼠标状态
            //设置鼠标状态
            Cursor = Cursors.WaitCursor;
            #endregion 设置鼠标状态

            #region 禁用[添加日期]控件变动
            //[生日]控件
            this.empbirthday.Enabled = lock_tag;
            //[员工入职时间]控件
            this.empin.Enabled = lock_tag;
            //[员工离职时间]控件
            this.empout.Enabled = lock_tag;
            //合同开始时间
            this.empbargainbegin.Enabled = lock_tag;
            //合同结束时间
            this.empbargainover.Enabled = lock_tag;
            //开始日期
            this.empstarttime.Enabled = lock_tag;
            //结束日期
            this.empfinishedtime.Enabled = lock_tag;
            //获得时间
            this.empgettime.Enabled = lock_tag;
            #endregion 禁用[添加日期]控件变动

            #region 禁用[添加按钮]和[新增]
            // When lock_tag is true, the four add buttons are enabled and the three grids stay
            // editable. When it is false, the buttons are disabled and the grids become read-only.
            // ReadOnly always takes the opposite of the flag.
            this.btnAdd.Enabled = lock_tag;
            this.btnAdd_family.Enabled = lock_tag;
            this.btnAddcredit.Enabled = lock_tag;
            this.btnAddremuse.Enabled = lock_tag;
            this.newAdd.ReadOnly = !lock_tag;
            this.dgdEmpresumeAdd.ReadOnly = !lock_tag;
            this.dgdEmpcredit.ReadOnly = !lock_tag;
            #endregion 禁用[添加按钮]和[新增]

            #region 总控件
            //员工相关信息界面及按钮包（家庭成员，简历，荣誉）
            this.tab_page.Visible = lock_tag;
            #endregion 总控件

            #region 员工基本信息
            //工号
            this.empcode.Enabled = lock_tag;
            //姓名
            this.empname.Enabled = true;
            //性别
            this.empgender.Enabled = true;
            //身份证号
            this.emppid.Enabled = true;
            //联系电话
            this.emptel.Enabled = true;
            //住址
            this.empadr.Enabled = true;
            //邮编
            this.empcoding.Enabled = true;
            //籍贯
            this.empbirthplace.Enabled = true;
            //民族
            this.empnation.Enabled = true;
            //婚否
            this.empmarriage.Enabled = true;
            //学历
            this.empdiploma.Enabled = true;
            //毕业学校
            this.empschool.Enabled = true;
            //专业
            this.empspeciality.Enabled = true;

            #region 变量定义
            // Apart from empcode, the basic-info fields stay enabled whatever the flag is. sq
            // stays empty when lock_tag is true, and that empty value is what skips the employee
            // lookup further down.
            string sq = "";
            #endregion 变量定义

            #region 禁用工号
            // false means showing an existing employee: the code is displayed and a WHERE clause
            // on emp_card_num is built for GetCurEmpInfo. For example, the code it's gives
            // rf_employee_preview WHERE emp_card_num = 'it''s'. true means starting fresh:
            // InitEmpInfo generates a new code and reloads the basic combo boxes.
            if (lock_tag == false)
            {
                //工号
                this.empcode.Text = empcode_temp;
                sq = sq + @"rf_employee_preview WHERE emp_card_num = '" + EscapeSql(empcode_temp) + "'";
            }
            else
            {
                //初始化工号
                InitEmpInfo();
            }
            #endregion 禁用工号

            #region 获取当前员工基本信息
            // Runs only on the false branch. The loaded row then overwrites the basic, other,
            // family, resume and honour fields, before those controls are enabled or disabled
            // below.
            if (!String.IsNullOrEmpty(sq))
            {
                //获取当前员工基本信息
                this.GetCurEmpInfo(sq);
            }
            #endregion 获取当前员工基本信息
            #endregion 员工基本信息

            #region 员工其他信息
            //入职时间
            this.empin.Enabled = lock_tag;
            //离职时间
            this.empout.Enabled = lock_tag;
            //员工状态
            this.empstate.Enabled = lock_tag;
            //部门
            this.empdpt.Enabled = lock_tag;
            //职称
            this.empdutyname.Enabled = lock_tag;
            //备注
            this.empremark.Enabled = lock_tag;
            //职工类型
            this.empduty.Enabled = lock_tag;
            //政治面貌
            this.empgovernment.Enabled = lock_tag;
            //雇佣形式
            this.empygxs.Enabled = lock_tag;
            //员工来源
            this.emporigin.Enabled = lock_tag;
            //合同开始时间
            this.empbargainbegin.Enabled = lock_tag;
            //合同结束时间
            this.empbargainover.Enabled = lock_tag;
            //单位
            this.empunits.Enabled = lock_tag;
            #endregion 员工其他信息

            #region 家庭信息
            #region 家庭信息选项卡
            // The family header fields and the family entry fields each take the flag. The date
            // controls handled at the top of the method are set again to the same value in the
            // other-info block just above.
            this.empcode_family.Enabled = lock_tag;
            //姓名
            this.empname_family.Enabled = lock_tag;
            //出生时间
            this.empbirthday_family.Enabled = lock_tag;
            //当前职务
            this.empduty_family.Enabled = lock_tag;
            //部门
            this.empdpt_family.Enabled = lock_tag;
            //职工类型
            this.empstate_family.Enabled = lock_tag;
            #endregion 家庭信息选项卡            
            #region 家庭操作信息
            //关系
            this.familyconnection.Enabled = lock_tag;
            //姓名
            this.familyname.Enabled = lock_tag;
            //单位
            this.familyunits.Enabled = lock_tag;
            //经办人
            this.textBox36.Enabled = lock_tag;
            #endregion 家庭操作信息
            #endregion 家庭信息

            #region 简历表
            // Every resume field, header and entry alike, takes the value of lock_tag.
            this.empcode_resume.Enabled = lock_tag;
            //姓名    
            this.empname_resume.Enabled = lock_tag;
            //出生时间   
            this.empbirthday_resume.Enabled = lock_tag;
            //当前职务
            this.empduty_resume.Enabled = lock_tag;
            //部门
            this.empdpt_resume.Enabled = lock_tag;
            //职工类型
            this.empstate_resume.Enabled = lock_tag;
            //开始时间   
            this.empstarttime.Enabled = lock_tag;
            //结束时间
            this.empfinishedtime.Enabled = lock_tag;
            //单位
            this.unitsaddress.Enabled = lock_tag;
            //职务
            this.oldduty.Enabled = lock_tag;
            //证明人
            this.empargueman.Enabled = lock_tag;
            //经办人
            this.textBox10.Enabled = lock_tag;
            #endregion 简历表

            #region 员工荣誉
            // The honour fields also take lock_tag. The cursor goes back to the default only after
            // every control has been updated.
            this.empcode_credit.Enabled = lock_tag;
            //姓名    
            this.empname_credit.Enabled = lock_tag;
            //出生时间   
            this.empbirthday_credit.Enabled = lock_tag;
            //当前职务
            this.empduty_credit.Enabled = lock_tag;
            //部门
            this.empdpt_credit.Enabled = lock_tag;
            //职工类型
            this.empstate_credit.Enabled = lock_tag;
            //获得时间
            this.empgettime.Enabled = lock_tag;
            //所获称号
            this.empgettitle.Enabled = lock_tag;
            //颁发单位
            this.awardunits.Enabled = lock_tag;
            //经办人
            this.textBox21.Enabled = lock_tag;
            #endregion 员工荣誉

            #region 设置鼠标状态
            //设置鼠标状态
            Cursor = Cursors.Default;
            #endregion 设置鼠标状态

        }
        #endregion 锁定控件事件

        #region 界面切换

        /// <summary>
        /// 员工相应界面切换事件
        /// </summary>
        /// <param name="pagetag">界面相应</param>
        private void SwitchingPage(int pagetag)
        {
            // All four pages are hidden first, so at most one ends up visible. For example,
            // pagetag 1 shows only tabPageFamily. Any value outside 0 to 3 falls to the default
            // case and leaves all four hidden.
            tabPageEmp.Visible = false;
            tabPageFamily.Visible = false;
            tabPageEmpresume.Visible = false;
            tabPageCredit.Visible = false;
            switch (pagetag)
            {
                case 0:
                    tabPageEmp.Visible = true;
                    break;
                case 1:
                    tabPageFamily.Visible = true;
                    break;
                case 2:
                    tabPageEmpresume.Visible = true;
                    break;
                case 3:
                    tabPageCredit.Visible = true;
                    break;
                default:
                    break;
            }
        }
        #endregion 界面切换

        #region 加载图片事件

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="strfilePath">文件路径</param>
        /// <returns>标示</returns>
        private string LoadImage(string strfilePath)
        {
            // Returns an empty string on success and a fixed error message if opening or decoding
            // the file throws. On failure, picShow keeps whatever image it already had.
            string result = "";
            try
            {
                FileStream fs = File.OpenRead(strfilePath);
                this.picShow.Image = Image.FromStream(fs);
                fs.Close();

            }
            catch (Exception ex) 
            {
                result = "图片加载出错";
                return result;
            }

            return result;
        }

        #endregion 加载图片事件

        #region 设置员工编辑状态
        /// <summary>
        /// 设置员工编辑状态
        /// </summary>
        /// <param name="valid_lock">锁定</param>
        private void SetVisibleState(bool valid_lock)
        {
            // Passes the flag unchanged to LockControls. ACLockControls is a separate routine that
            // also loads employee data.
            LockControls(valid_lock);
        }
        #endregion 设置员工编辑状态

        #region SQL字符串转义
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal: it's
            // becomes it''s. null becomes the empty string, so a missing code produces = '' rather
            // than an exception.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion SQL字符串转义

        #region 员工数据查询

        /// <summary>
        /// 获取当前员工基本信息
        /// </summary>
        /// <param name="strselect">查询条件</param>
        private void GetCurEmpInfo(string strselect)
        {
            #region 变量定义
            string sql = "";
            #endregion 变量定义

            #region strselect
            // A non-empty argument must be a table name followed by a WHERE clause, because it is
            // appended to 'select * from '. An empty argument skips the query and runs InitEmpInfo
            // instead, which generates a new code.
            if (!string.IsNullOrEmpty(strselect))
            {
                try
                {
                    sql = "select * from " + strselect;
                    // findTableInfo runs the query, and the result is then read from
                    // OdrReatSQlite.Table, so the two calls must stay in this order. Copy gives
                    // this method its own DataTable rather than the helper's shared one.
                    RefoBaseSQLiteData.RefoBaseSQLiteMain.findTableInfo(sql);
                    DataTable dt = RefoBaseSQLiteData.RefoBaseSQLiteMain.OdrReatSQlite.Table.Copy();
                    // When no row matches, every field is left untouched and the method returns
                    // without a message. When several rows match, only the first is used.
                    if (dt.Rows.Count == 0)
                        return;
                    #region base信息
                    // The row's emp_code column fills empcode, while the lookup itself filtered on
                    // emp_card_num.
                    empcode.Text = dt.Rows[0]["emp_code"].ToString();                              //工号
                    empname.Text = dt.Rows[0]["emp_name"].ToString();                              //姓名
                    empgender.Text = dt.Rows[0]["emp_gender"].ToString();                          //性别
                    emppid.Text = dt.Rows[0]["emp_id_num"].ToString();                             //身份证
                    emptel.Text = dt.Rows[0]["emp_tel"].ToString();                                //联系电话号码
                    empadr.Text = dt.Rows[0]["emp_addr"].ToString();                               //联系地址
                    empcoding.Text = dt.Rows[0]["emp_code_area"].ToString();                       //邮政编码
                    empbirthplace.Text = dt.Rows[0]["emp_birth_place"].ToString();                 //籍贯
                    empnation.Text = dt.Rows[0]["emp_nation"].ToString();                          //民族
                    empmarriage.Text = dt.Rows[0]["emp_marriage"].ToString();                      //婚否
                    empdiploma.Text = dt.Rows[0]["emp_diploma"].ToString();                        //学历
                    empschool.Text = dt.Rows[0]["emp_school"].ToString();                          //毕业学校
                    empspeciality.Text = dt.Rows[0]["emp_speciality"].ToString();                  //专业

                    // A DBNull column converts to an empty string, and only a non-empty value is
                    // written to DateString. An empty birthday therefore leaves the control's
                    // current value in place.
                    if (dt.Rows[0]["emp_birthday"] != null)
                    {
                        string strbirthday = dt.Rows[0]["emp_birthday"].ToString();                       //出生年月
                        if (!string.IsNullOrEmpty(strbirthday))
                        {
                            this.empbirthday.DateString = strbirthday;
                        }
                    }
                    else
                    {
                        this.empbirthday.DateString = "";
                    }

                    // Health is set as combo text, like the other lookup fields, so it shows the
                    // stored name whether or not that name is in the list.
                    emphealth.Text = dt.Rows[0]["emp_health"].ToString();                          //健康状况

                    // emp_photo holds a file name that is resolved against
                    // Application.StartupPath\res\Emp_photo\. For example, photo.jpg loads from
                    // StartupPath\res\Emp_photo\photo.jpg. The name goes into emppic even if the
                    // image then fails to load.
                    string strphoto = dt.Rows[0]["emp_photo"].ToString();                   //照片
                    emppic.Text = strphoto;
                    //取得照片
                    if (!string.IsNullOrEmpty(strphoto))
                    {
                        this.LoadImage(System.Windows.Forms.Application.StartupPath + "\\res\\Emp_photo\\"
                          + strphoto);
                    }
                    #endregion base信息

                    #region otherinfo信息
                    // Other-info columns map one-to-one onto their controls. The employment-form
                    // column is named em_ygxs, not emp_ygxs.
                    empduty.Text = dt.Rows[0]["emp_duty"].ToString();                              //职工类型
                    empdpt.Text = dt.Rows[0]["emp_dpt"].ToString();                                //部门
                    empdutyname.Text = dt.Rows[0]["emp_duty_name"].ToString();                     //职称
                    empstate.Text = dt.Rows[0]["emp_state"].ToString();                            //员工状态
                    isaction.Text = dt.Rows[0]["emp_isaction"].ToString();                         //是否启用
                    emporigin.Text = dt.Rows[0]["emp_origin"].ToString();                          //员工来源
                    empgovernment.Text = dt.Rows[0]["emp_government"].ToString();                  //政治面貌
                    empygxs.Text = dt.Rows[0]["em_ygxs"].ToString();                               //雇用形式              
                    //入职时间
                    if (dt.Rows[0]["emp_date_in"] != null)
                    {
                        // The entry, leave and contract dates follow the same rule as the
                        // birthday: an empty value does not clear the control. Only the contract
                        // end is trimmed before it is assigned.
                        string strempin = dt.Rows[0]["emp_date_in"].ToString();
                        if (!string.IsNullOrEmpty(strempin))
                        {
                            this.empin.DateString = strempin;
                        }
                    }
                    else
                    {
                        this.empin.DateString = "";
                    }

                    //离职时间
                    if (dt.Rows[0]["emp_date_out"] != null)
                    {
                        string strempout = dt.Rows[0]["emp_date_out"].ToString();
                        if (!string.IsNullOrEmpty(strempout))
                        {
                            this.empout.DateString = strempout;
                        }
                    }
                    else
                    {
                        this.empout.DateString = "";
                    }

                    //合同开始时间
                    if (dt.Rows[0]["emp_bargain_begin"] != null)
                    {
                        string strbargainbegin = dt.Rows[0]["emp_bargain_begin"].ToString();
                        if (!string.IsNullOrEmpty(strbargainbegin))
                        {
                            this.empbargainbegin.DateString = strbargainbegin;
                        }
                    }
                    else
                    {
                        this.empbargainbegin.DateString = "";
                    }

                    //合同到期时间
                    if (dt.Rows[0]["emp_bargain_over"] != null)
                    {
                        string strbargainover = dt.Rows[0]["emp_bargain_over"].ToString();
                        if (!string.IsNullOrEmpty(strbargainover))
                        {
                            this.empbargainover.DateString = strbargainover.Trim();
                        }
                    }
                    else
                    {
                        this.empbargainover.DateString = "";
                    }
                    #endregion otherinfo信息

                    #region 员工简历
                    // The family, resume and honour tabs each repeat code, name, type, department
                    // and state from the same row, trimmed, so all three headers show the loaded
                    // employee.
                    empcode_resume.Text = dt.Rows[0]["emp_code"].ToString().Trim();
                    empname_resume.Text = dt.Rows[0]["emp_name"].ToString().Trim();
                    empduty_resume.Text = dt.Rows[0]["emp_duty"].ToString().Trim();
                    empdpt_resume.Text = dt.Rows[0]["emp_dpt"].ToString().Trim();
                    empstate_resume.Text = dt.Rows[0]["emp_state"].ToString().Trim();
                    //出生时间
                    if (dt.Rows[0]["emp_birthday"] != null)
                    {
                        string strbarbegin_resume = dt.Rows[0]["emp_birthday"].ToString();
                        if (!string.IsNullOrEmpty(strbarbegin_resume))
                        {
                            // These birthday copies are written to the Text of the per-tab
                            // controls, not to DateString.
                            this.empbirthday_resume.Text = strbarbegin_resume;
                        }
                    }
                    else
                    {
                        this.empbirthday_resume.Text = "";
                    }                  
                    #endregion 员工简历

                    #region 员工家庭
                    empcode_family.Text = dt.Rows[0]["emp_code"].ToString().Trim();
                    empname_family.Text = dt.Rows[0]["emp_name"].ToString().Trim();
                    empduty_family.Text = dt.Rows[0]["emp_duty"].ToString().Trim();
                    empdpt_family.Text = dt.Rows[0]["emp_dpt"].ToString().Trim();
                    empstate_family.Text = dt.Rows[0]["emp_state"].ToString().Trim();
                    //出生时间
                    if (dt.Rows[0]["emp_birthday"] != null)
                    {
                        string strbarbegin_family = dt.Rows[0]["emp_birthday"].ToString();
                        if (!string.IsNullOrEmpty(strbarbegin_family))
                        {
                            this.empbirthday_family.Text = strbarbegin_family;
                        }
                    }
                    else
                    {
                        this.empbirthday_family.Text = "";
                    }
                    #endregion 员工家庭

                    #region 员工荣誉
                    empcode_credit.Text = dt.Rows[0]["emp_code"].ToString().Trim();
                    empname_credit.Text = dt.Rows[0]["emp_name"].ToString().Trim();
                    empduty_credit.Text = dt.Rows[0]["emp_duty"].ToString().Trim();
                    empdpt_credit.Text = dt.Rows[0]["emp_dpt"].ToString().Trim();
                    empstate_credit.Text = dt.Rows[0]["emp_state"].ToString().Trim();
                    //出生时间
                    if (dt.Rows[0]["emp_birthday"] != null)
                    {
                        string strbarbegin_credit = dt.Rows[0]["emp_birthday"].ToString();
                        if (!string.IsNullOrEmpty(strbarbegin_credit))
                        {
                            this.empbirthday_credit.Text = strbarbegin_credit;
                        }
                    }
                    else
                    {
                        this.empbirthday_credit.Text = "";
                    }
                    #endregion 员工荣誉
                }
                catch (Exception ex)
                {
                    // Any exception, whether from the query or from reading a column such as one
                    // missing from rf_employee_preview, ends here with a single message. Fields
                    // assigned before the failure keep their new values.
                    SetMsgInfo("查询员工基本信息出错");
                    return;
                }
            }
            else
            {
                //初始化基本信息
                InitEmpInfo();
            }
            #endregion strselect
        }
        #endregion 员工数据查询

        #region 隔行变色
        /// <summary>
        /// 隔行变色
        /// </summary>
        /// <param name="dgd">dgd</param>
        private void SetDGDInterlace(DataGridView dgd)
        {
            for (int idx = 0; idx < dgd.Rows.Count; idx++)
            {
                // Even indexes get Lavender and odd ones White, so rows 0, 2 and 4 are lavender
                // and rows 1 and 3 are white. Only the rows present at the time of the call are
                // coloured.
                dgd.Rows[idx].DefaultCellStyle.BackColor = idx % 2 == 0 ? Color.Lavender : Color.White;
            }
        }
        #endregion 隔行变色

        #region 重写关闭事件

        /// <summary>
        /// 重写关闭事件
        /// </summary>
        public override void closeform()
        {
            // Overrides the base hook by closing this form directly.
            Close();
        } 
        #endregion 重写关闭事件

        #region 员工基本信息，义务添加，修改，删除信息
        #region 添加照片事件

        /// <summary>
        /// 添加照片事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnmodifyPhoto_Click(object sender, EventArgs e)
        {
            #region 变量定义
            // The filter offers .bmp and .jpg first and also an all-files option, so the dialog
            // can return a file that is not an image.
            string fileType = "图片文件(*.bmp,*.jpg)|*.bmp;*.jpg|所有文件(*.*)|*.*";
            string strResult = "";
            #endregion 变量定义

            #region 打开并加载照片
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Multiselect = false;
                openDlg.Filter = fileType;
             

                // Cancelling the dialog changes nothing on the form.
                if (openDlg.ShowDialog(this) == DialogResult.OK)
                {
                    string strPath = openDlg.FileName.Trim();
                    FileInfo fileInfo = new FileInfo(openDlg.FileName);
                    // The limit is 1024 * 1024 = 1,048,576 bytes. A file of exactly that size
                    // passes; one byte more is rejected, and neither emppic nor the picture
                    // changes.
                    if (fileInfo.Length > 1024 * 1024)
                    {
                        //图片最大支持1M
                        PopMsgInfo("给定的图片超过了最大支持的1M");
                        return;
                    }
                    // emppic receives the full trimmed path here, whereas a record loaded by
                    // GetCurEmpInfo puts only a file name in it. btnAdd_Click stores whichever
                    // value is present as Em_photo.
                    strResult = strPath;
                    emppic.Text = strResult;
                    //加载图片
                    LoadImage(strPath);
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or from reading the file size land here. LoadImage
                // failures do not, because LoadImage catches its own exceptions.
                SetMsgInfo("添加图片出现异常");
                return;
            }
            #endregion 打开并加载照片
        } 
        #endregion 添加照片事件

        #region 清除照片事件

        /// <summary>
        /// 清除照片事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param> 
        private void btnDeletePhoto_Click(object sender, EventArgs e)
        {
            //清空信息
            this.emppic.Text = "";
            //清空员工照片
            this.picShow.Image = null;
        }
        #endregion 清除照片事件

        #region 手动输入生日
        /// <summary>
        /// 生日
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void empbirthday_Load(object sender, EventArgs e)
        {
            //允许用户自己输入时间
            this.empbirthday.IsReadOnly = false;
            // When the birthday control loads, it becomes editable and starts empty, so the
            // empty-birthday check in btnAdd_Click stops a save until a date is entered.
            this.empbirthday.DateString = "";
        }
        #endregion 手动输入生日

        #region 员工基本信息相应的按钮功能

        #region 取消事件

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Clears the basic fields through ClearCtrlEmpInfo, then passes false to LockControls.
            ClearCtrlEmpInfo();
            LockControls(false);
        }
        #endregion 取消

        #region 添加按钮事件

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            #region 判断交互的条件是否已修改
            // When IsModified returns false, the handler ends with no message. Only a modified
            // form goes on to validation and saving.
            if (!IsModified())
            {
                return;
            }
            #endregion 判断交互的条件是否已修改

            #region 变量定义
            string consqll = "";
            #endregion 变量定义

            #region 取得员工基本信息控件的值
            #region 员工基本信息取得

            #region 变量定义
            // Every text value is trimmed when read. The ID number is upper-cased first, so a
            // trailing x is already X by the time it is checked.
            string employee_name = this.empname.Text.Trim();                        //姓名
            string employee_code = this.empcode.Text.Trim();                        //工号
            string employee_gender = this.empgender.Text.Trim();                    //性别
            string employee_id = this.emppid.Text.ToUpper().Trim();                 //身份证号
            string employee_tel = this.emptel.Text.Trim();                          //手机号
            string employee_addr = this.empadr.Text.Trim();                         //地址
            string employee_code_area = this.empcoding.Text.Trim();                 //邮政编码
            string employee_birth_place = this.empbirthplace.Text.Trim();           //籍贯
            string employee_nation = this.empnation.Text.Trim();                    //民族
            string employee_marriage = this.empmarriage.Text.Trim();                //婚否
            string employee_diploma = this.empdiploma.Text.Trim();                  //学历
            string employee_school = this.empschool.Text.Trim();                    //毕业学校
            string employee_speciality = this.empspeciality.Text.Trim();            //专业
            string employee_birthday = this.empbirthday.DateString.Trim();          //出生日期        
            string employee_health = this.emphealth.Text.Trim();                    //健康状况
            // The photo value is taken without trimming and is not validated; it may be empty, a
            // file name or a full path.
            string strphoto = this.emppic.Text;                                     //照片


            #endregion 变量定义

            #region 验证姓名是否为2到60个字符

            // Validation runs in screen order and stops at the first failure, passing the
            // offending control along with the message. Nothing is written until every check has
            // passed.
            if (string.IsNullOrEmpty(employee_name))
            {
                SetMsgInfo("请输入姓名", this.empname);
                return;
            }

            // The name is passed to CheckDataString with bounds 2 and 60, after the separate empty
            // check.
            if (!CheckDataString(employee_name, 2, 60))
            {
                SetMsgInfo("请输入2到60个字符姓名", this.empname);
                return;
            }

            #endregion 验证姓名是否为2到60个字符

            #region 验证性别
            if (string.IsNullOrEmpty(employee_gender))
            {
                SetMsgInfo("请选择性别", this.empgender);
                return;
            }
            #endregion 验证性别

            #region 验证身份证号
            //为空验证
            if (string.IsNullOrEmpty(employee_id))
            {
                SetMsgInfo("请输入身份证号", this.emppid);
                return;
            }
            //必须是18位
            if (employee_id.Length != 18)
            {
                SetMsgInfo("身份证号必须是18位", this.emppid);
                return;
            }

            //前17位必须是数字
            if (!CheckDataDigit(employee_id.Substring(0, 17)))
            {
                SetMsgInfo("身份证号必须全为数字", this.emppid);
                return;
            }


            //身份号以0<=? <=9或x,X结尾
            if (employee_id.Substring(17, 1).CompareTo("0") < 0 || employee_id.Substring(17, 1).CompareTo("9") > 0)
            {
                if (!(employee_id.Substring(17, 1).ToCharArray()[0] == 'X' || employee_id.Substring(17, 1).ToCharArray()[0] == 'x'))
                {
                    SetMsgInfo("请输入有效的身份证号", this.emppid);
                    return;
                }
            }
            //所有基础信息身份证号唯一验证
            consqll = "rf_employee_preview WHERE emp_id_num = '" + EscapeSql(employee_id) + "'";
            // The first uniqueness lookup searches rf_employee_preview on emp_id_num alone. A
            // match shows the name and ID in the message and stops before the phone number is
            // checked.
            if (RefoBaseSQLiteData.RefoBaseSQLiteMain.checkEBaseExistData(employee_id, consqll))
            {
                SetMsgInfo("【姓名】：" + employee_name + "  [身份证号]:" + employee_id + "  身份证号重复,请重新输入身份证号！！！", this.emppid);
                return;
            }
            #endregion 验证身份证号

            #region 验证手机号码
            //为空验证
            if (string.IsNullOrEmpty(employee_tel))
            {
                SetMsgInfo("请输入手机号", this.emptel);
                return;
            }

            //验证合法性
            if (!CheckPhoneString(employee_tel))
            {
                // The phone number must be non-empty and pass CheckPhoneString. Its format is
                // decided entirely by that helper.
                SetMsgInfo("请输入有效的手机号码", this.emptel);
                return;
            }

            #endregion 验证手机号码

            #region 验证家庭住址长度
            // The address may be empty; CheckDataLength bounds it from 0 to 80.
            if (!CheckDataLength(employee_addr, 0, 80))
            {
                SetMsgInfo("请输入少于80字符长度的地址", this.empadr);
                return;
            }
            #endregion 验证家庭住址长度

            #region 验证邮政编码长度
            //为空验证
            if (string.IsNullOrEmpty(employee_code_area))
            {
                SetMsgInfo("请输入邮政编码", this.empcoding);
                return;
            }

            // The postal code checks run in this order: empty, then all digits, then length.
            // 12a456 fails as non-numeric, 12345 fails as not six digits, and 123456 passes.
            if (!CheckDataDigit(employee_code_area))
            {
                SetMsgInfo("邮政编码是由全数字组成", this.empcoding);
                return;
            }

            if (employee_code_area.Length != 6)
            {
                SetMsgInfo("邮政编码必须是6位", this.empcoding);
                return;
            }

            #endregion 验证邮政编码长度

            #region 验证籍贯
            // Birthplace is optional and bounded from 0 to 20 through CheckDataLength.
            if (!CheckDataLength(employee_birth_place, 0, 20))
            {
                SetMsgInfo("请输入少于20字符长度的籍贯", this.empbirthplace);
                return;
            }
            #endregion 验证籍贯

            #region 验证民族是否为空


            if (string.IsNullOrEmpty(employee_nation))
            {
                SetMsgInfo("请选择民族", this.empnation);
                return;
            }
            #endregion 验证民族是否为空

            #region 验证婚否为空

            if (string.IsNullOrEmpty(employee_marriage))
            {
                SetMsgInfo("请选择婚否", this.empmarriage);
                return;
            }
            #endregion 验证婚否为空

            #region 验证学历
            if (string.IsNullOrEmpty(employee_diploma))
            {
                SetMsgInfo("请选择学历", this.empdiploma);
                return;
            }
            #endregion 验证学历

            #region 验证毕业学校长度
            //为空验证
            if (string.IsNullOrEmpty(employee_school))
            {
                SetMsgInfo("请输入学校", this.empschool);
                return;
            }

            // The school name uses CheckDataLength with bounds 2 and 50, after its own empty
            // check.
            if (!CheckDataLength(employee_school, 2, 50))
            {
                SetMsgInfo("请输入2到50个字符长度的毕业学校", this.empschool);
                return;
            }
            #endregion 验证毕业学校长度

            #region 验证专业长度
            //为空验证
            if (string.IsNullOrEmpty(employee_speciality))
            {
                SetMsgInfo("请输入专业", this.empspeciality);
                return;
            }
            // The speciality uses CheckDataLength with bounds 2 and 25.
            if (!CheckDataLength(employee_speciality, 2, 25))
            {
                SetMsgInfo("请输入1到25个字符长度的专业", this.empspeciality);
                return;
            }
            #endregion 验证专业长度

            #region 验证出生日期
            //为空验证
            if (string.IsNullOrEmpty(employee_birthday))
            {
                // Only the presence of a birthday is checked here; its DateString is stored as
                // typed.
                SetMsgInfo("请输入日期", this.empbirthday);
                return;
            }
            #endregion 验证出生日期

            #region 验证健康状态

            if (string.IsNullOrEmpty(employee_health))
            {
                SetMsgInfo("请选择健康状态", this.emphealth);
                return;
            }
            #endregion 验证健康状态

            #region 设置员工对象
            // The EmployeeESql object is filled in stages: basic fields now, other-info fields
            // once they are read, and the parsed date fields only after validation.
            EmployeeESql employeeesql_base = new EmployeeESql();
            //设置员工编码
            employeeesql_base.Em_code = employee_code;
            //设置员工姓名
            employeeesql_base.Em_name = employee_name;
            //设置员工性别
            employeeesql_base.Em_gender = employee_gender;
            //设置员工身份证号
            employeeesql_base.Em_id_num = employee_id;
            //设置员工手机号
            employeeesql_base.Em_tel = employee_tel;
            //设置员工地址
            employeeesql_base.Em_addr = employee_addr;
            //设置员工邮政编码
            employeeesql_base.Em_code_area = employee_code_area;
            //设置员工籍贯
            employeeesql_base.Em_birth_place = employee_birth_place;
            //设置员工民族
            employeeesql_base.Em_nation = employee_nation;
            //设置员工婚否
            employeeesql_base.Em_marriage = employee_marriage;
            //设置员工学历
            employeeesql_base.Em_diploma = employee_diploma;
            //设置员工毕业学校
            employeeesql_base.Em_school = employee_school;
            //设置员工专业
            employeeesql_base.Em_speciality = employee_speciality;
            //设置员工生日
            employeeesql_base.Em_birthday = employee_birthday;
            //设置员工健康状态
            employeeesql_base.Em_health = employee_health;
            //设置员工照片
            employeeesql_base.Em_photo = strphoto;
          
            #endregion 设置员工对象
            #endregion 员工基本信息取得
            #endregion 取得员工基本信息控件的值



            #region 取得员工其他信息
            #region 变量定义
            // The other-info controls are read before they are validated, and are copied into the
            // object straight away.
            string employee_duty = this.empduty.Text.Trim();                    //职工类型
            string employee_dpt = this.empdpt.Text.Trim();                      //员工部门
            string employee_duty_name = this.empdutyname.Text.Trim();          //员工职称
            string employee_state = this.empstate.Text.Trim();                  //员工状态
            string employee_isaction = this.isaction.Text.Trim();               //是否启用
            string employee_origin = this.emporigin.Text.Trim();                //员工来源
            string employee_dpt_ygxs = this.empygxs.Text.Trim();                //雇用形式
            string employee_government = this.empgovernment.Text.Trim();        //政治面貌
            string employee_date_in = this.empin.DateString.Trim();             //入职时间
            string employee_date_out = this.empout.DateString.Trim();           //离职时间
            // The two contract date strings are read without Trim, unlike the other values.
            string employee_bargin_begin = this.empbargainbegin.DateString;     //合同开始时间
            string employee_bargin_over = this.empbargainover.DateString;       //合同结束时间
            string employee_remark = this.empremark.Text.Trim();                //备注
            #endregion 变量定义

            #region 设置员工基本信息
            employeeesql_base.Em_duty = employee_duty;                          //职工类型
            employeeesql_base.Em_dpt = employee_dpt;                            //员工部门
            employeeesql_base.Em_duty_name = employee_duty_name;                //员工职称  
            employeeesql_base.Em_state = employee_state;                        //员工状态
            employeeesql_base.Em_isaction = employee_isaction;                  //是否启用
            employeeesql_base.Em_origin = employee_origin;                      //员工来源
            employeeesql_base.Em_ygxs = employee_dpt_ygxs;                      //雇用形式
            employeeesql_base.Em_government = employee_government;              //政治面貌
            employeeesql_base.Em_date_in = employee_date_in;                    //入职时间
            employeeesql_base.Em_date_out = employee_date_out;                  //离职时间
            employeeesql_base.Em_bargain_begin = employee_bargin_begin;         //合同开始时间
            employeeesql_base.Em_bargain_over = employee_bargin_over;           //合同结束时间
            employeeesql_base.Em_remark = employee_remark;                      //备注
            #endregion 设置员工基本信息
            #endregion 取得员工其他信息

            #region 数据验证
            #region 验证入职标准时间
            // The entry and leave date strings are each passed to CheckDataTimeFormat. A false
            // result stops the save and puts the focus on that control.
            if (!CheckDataTimeFormat(employee_date_in))
            {
                SetMsgInfo("请输入有效的入职时间", this.empin);
                return;
            }

            #endregion 验证入职标准时间

            #region 验证离职标准时间
            if (!CheckDataTimeFormat(employee_date_out))
            {
                SetMsgInfo("请输入有效的离职时间", this.empout);
                return;
            }
            #endregion 验证离职标准时间

            #region 员工类型验证
            //为空验证
            if (string.IsNullOrEmpty(employee_duty))
            {
                SetMsgInfo("请选择职工类型", this.empduty);
                return;
            }
            #endregion 员工类型验证

            #region 员工职称
            //为空验证
            if (string.IsNullOrEmpty(employee_duty_name))
            {
                SetMsgInfo("请选择职称", this.empdutyname);
                return;
            }
            #endregion 员工职称

            #region 员工状态 
            //为空验证
            if (string.IsNullOrEmpty(employee_state))
            {
                SetMsgInfo("请选择员工状态", this.empstate);
                return;
            }
            #endregion 员工状态

            #region 政治面貌 
            if (string.IsNullOrEmpty(employee_government))
            {
                SetMsgInfo("请选择政治面貌", this.empgovernment);
                return;
            }
            #endregion 政治面貌

            #region 雇用形式 
            if (string.IsNullOrEmpty(employee_dpt_ygxs))
            {
                SetMsgInfo("请选择雇用形式", this.empygxs);
                return;
            }
            #endregion 雇用形式

            #region 是否启用
            // Empty isaction text stops the save.
            if (employee_isaction == "")
            {
                SetMsgInfo("请选择是否启用", this.isaction);
                return;
            }

            bool isaction = true;
            // bool.TryParse accepts True or False in any letter case. Any other text, such as 是,
            // makes TryParse set the flag to false, so the starting value of true never survives a
            // failed parse.
            bool.TryParse(employee_isaction, out isaction);
            employeeesql_base.Em_last_isaction = isaction;
            #endregion 是否启用

            #region 员工来源
            //为空验证
            if (string.IsNullOrEmpty(employee_origin))
            {
                SetMsgInfo("请选择员工来源", this.emporigin);
                return;
            }
            #endregion 员工来源

            #region 员工合同书的开始时间和结束时间

            // The contract start is parsed into Em_last_married_date and the end into
            // Em_last_out_date. Each falls back to DateTime.Now when the text does not parse, so a
            // blank contract date becomes the current moment. Because these are out arguments,
            // both members are fields on EmployeeESql.
            if (DateTime.TryParse(this.empbargainbegin.DateString, out employeeesql_base.Em_last_married_date) == false)
            {
                employeeesql_base.Em_last_married_date = System.DateTime.Now;
            }

            if (DateTime.TryParse(this.empbargainover.DateString, out employeeesql_base.Em_last_out_date) == false)
            {
                employeeesql_base.Em_last_out_date = System.DateTime.Now;
            }
            #endregion 员工合同书的开始时间和结束时间

            #endregion 数据验证

            #region 身份证号，姓名验证
            //员工姓名及身份证号唯一性验证
            consqll = @"rf_employee_preview WHERE 
                          emp_id_num = '" + EscapeSql(employee_id) + @"'" + @" and 
                          emp_name = '" + EscapeSql(employee_name) + @"'";

            // Two more lookups run just before saving: ID and name together, reported in a popup,
            // then the ID alone, reported in the status message. A match in either stops the
            // insert.
            if (RefoBaseSQLiteData.RefoBaseSQLiteMain.checkEBaseExistData(employee_id, consqll))
            {
                PopMsgInfo("身份证号:" + employee_id + "  姓名:" + employee_name + "重复,请重新输入！！！", this.emppid);
                return;

            }
            //员工身份证号唯一性
            consqll = @"rf_employee_preview WHERE emp_id_num = '" + EscapeSql(employee_id) + "'";
            if (RefoBaseSQLiteData.RefoBaseSQLiteMain.checkEBaseExistData(employee_id, consqll))
            {
                SetMsgInfo("身份证号重复,请重新输入身份证号！！！", this.emppid);
                return;
            }
            #endregion 身份证号，姓名验证

            #region 员工入职事件
            // The entry date is also stored in parsed form as Em_last_inductiondate, defaulting to
            // DateTime.Now when it does not parse. The raw string is kept in Em_date_in.
            if (DateTime.TryParse(employee_date_in, out employeeesql_base.Em_last_inductiondate) == false)
            {
                employeeesql_base.Em_last_inductiondate = System.DateTime.Now;
            }
            #endregion 员工入职时间

            #region 添加员工基本信息
            // A false result from addEmployee is written to RefoLog, and the form is left as it
            // was, with no lock and no message on screen.
            if (!employeeesql_base.addEmployee())
            {
                RefoLog.LogStatic.AddLog("员工信息添加失败");
                return;
            }
            #endregion 添加员工基本信息

            #region 锁定控件
            // The form is locked only after a successful insert, and before the grid queries below
            // run.
            this.LockControls(true);
            #endregion 锁定控件

            #region 其他的操作界面
            //家庭成员信息
            this.txtempcode_family.Text = employee_code;
            // The new code and name are copied into each tab's search boxes, and that tab's query
            // handler is called with a null sender and null args, so the family, resume and honour
            // grids are queried for this employee. btnfamily_Query_Click reads neither argument.
            this.txtempname_family.Text = employee_name;
            this.btnfamily_Query_Click(null, null);
            //简历表
            this.txtempname_resume.Text = employee_name;
            this.txtempcode_resume.Text = employee_code;
            this.btnresumeQuery_Click(null, null);
            //荣誉墙
            this.txtempcode_credit.Text = employee_code;
            this.txtempname_credit.Text = employee_name;
            this.btncreditquery_Click(null, null);
            #endregion 其他的查询界面
        }
        #endregion 添加按钮事件
        #endregion 员工基本信息相应的按钮功能
        #endregion 员工基本信息，义务添加，修改，删除信息

        #region 员工家庭
        #region 员工家庭信息事件

        /// <summary>
        /// 员工家庭信息单击实践
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgdEmpFamilyQuery_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region 定义变量
            // empcode_temp stays null when no row is selected; EscapeSql then turns it into '' for
            // the queries below.
            string empcode_temp = null;
            #endregion 定义变量

            #region 获取员工编号ji基本信息
            // A selected row with a non-empty 工号 cell is loaded through ACLockControls(false),
            // which disables editing and fills the form. GetCurEmpInfo below runs again whether or
            // not a row was selected.
            if (this.dgdEmpFamilyQuery.SelectedRows.Count > 0)
            {
                //员工编号
                empcode_temp = this.dgdEmpFamilyQuery.SelectedRows[0].Cells["工号"].Value.ToString();
                if ((empcode_temp != null) && (empcode_temp != ""))
                {
                    //锁定表单控件
                    ACLockControls(empcode_temp, false);
                }
            }

            #endregion 获取员工编号ji基本信息

            #region 根据条件查询员工家庭信息
            //查询员工基本信息
            string sq = "rf_employee_preview WHERE emp_card_num = '" + EscapeSql(empcode_temp) + "'";
            GetCurEmpInfo(sq);
            //员工家庭明细查询
            sq = "select b100111 as 工号,b100112 as 姓名,category1 as 与本人关系,check_str as 所在单位,s9.regist_user as 经办人,";
            sq = sq + @"datetime(s9.regist_time/1000,'unixepoch') as 添加日期,s9.regist_time ";
            // The left join keeps every seed row for this employee. s9 rows whose status starts
            // with DELETE are filtered out inside the subquery, so seed rows without a remaining
            // match show NULL joined columns instead of disappearing. The NULL regist_time values
            // sort last under SQLite's descending order.
            sq = sq + @"from t_base_manager2011_item_value_seed_3 s3
                            	left join(
                            		select hr_ys_barcode as barcode,check_str,regist_user,regist_time from dt_fg_s9
                            			where status not like 'DELETE%'
                            	)s9 on s3.barcode=s9.barcode 
                    where 
                    	b100111='" + EscapeSql(empcode_temp) + "' order by s9.regist_time desc";

            // The result is read from the shared OdrReatSQlite.Table after findTableInfo, and a
            // copy of it is bound to the grid.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.findTableInfo(sq);
            this.dgdEmpFamilyQuery.DataSource = RefoBaseSQLiteData.RefoBaseSQLiteMain.OdrReatSQlite.Table.Copy();
            #endregion 根据条件查询员工家庭信息
        }
        #endregion 员工家庭信息事件

        #region 员工家庭信息添加事件
        #region dgdEmpFamilyInfo_CellClick

        /// <summary>
        /// 单击选择
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void dgdEmpFamilyInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          
            //新员工家庭成员
            if (this.dgdEmpFamilyInfo.CurrentCell.ColumnIndex == 3 &&
                 e.RowIndex == dgdEmpFamilyInfo.Rows.Count - 1)
            {
                // Clicking column 3 of the last row starts a new family entry, but only when
                // empcode holds something other than the placeholder text. SetAddDataInfo prepares
                // the entry, and SwitchingPage(1) leaves only the family page visible.
                if (this.empcode.Text == "工号由系统自动生成")
                {
                    SiporDataCenterForm.MsgBox.MsgBoxEx.Show("请输入员工编号");
                    return;
                }

                SetAddDataInfo();
                this.SwitchingPage(1);

            }
            //删除家庭成员
            if (this.dgdEmpFamilyInfo.CurrentCell.ColumnIndex == 4 &&
                 e.RowIndex != dgdEmpFamilyInfo.Rows.Count - 1)
            {
                ///删除[员工家庭成员]
                if (dgdEmpFamilyInfo.SelectedRows.Count != 0)
                {
                    // Clicking column 4 on any row except the last deletes the selected row's
                    // record. When the row's 条码 cell is empty, the row is marked Selected before
                    // DeleteDataInfo runs. The query grid is refreshed afterwards.
                    DataGridViewRow dgr = dgdEmpFamilyInfo.SelectedRows[0];
                    if (dgr == null)
                        return;
                    if (dgr.Cells["条码"].Value == null || dgr.Cells["条码"].Value.ToString() == "")
                        dgr.Selected = true;

                    DeleteDataInfo();
                    btnfamily_Query_Click(null, null);

                    return;
                }
            }
        }
        #endregion dgdEmpFamilyInfo_CellClick

        #region 添加家庭成员事件
        /// <summary>
        /// 添加家庭成员
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnAdd_family_Click(object sender, EventArgs e)
        {
            #region familyconnection
            //为空验证
            if (string.IsNullOrEmpty(familyconnection.Text))
            {
                SetMsgInfo("请输入与本人关系！！", this.familyconnection);
                return;
            }

            #endregion familyconnection

            #region familyname

            //为空验证
            if (string.IsNullOrEmpty(familyname.Text))
            {
                SetMsgInfo("请输入成员姓名！！", this.familyname);
                return;
            }
            // The emptiness checks test the untrimmed text, while CheckDataString receives the
            // trimmed text with bounds 2 and 30. Input made only of spaces therefore passes the
            // empty check and is left to CheckDataString.
            if (!CheckDataString(familyname.Text.Trim(), 2, 30))
            {
                SetMsgInfo("请输入2到30个字符长度的成员姓名名！！", this.familyname);
                return;

            }
            #endregion familyname

            #region  familyunits
            if (string.IsNullOrEmpty(familyunits.Text))
            {
                // The message for an empty unit is shown without a focus control.
                SetMsgInfo("请输入所在单位！！");
                return;

            }
            if (!CheckDataString(familyunits.Text.Trim(), 2, 30))
            {
                SetMsgInfo("请输入3到30个字符长度的所属单位！！", this.familyunits);
                return;

            }
            #endregion  familyunits

            // SaveDataInfo runs only after all three checks pass. The view then returns to page 0
            // regardless of what SaveDataInfo did.
            SaveDataInfo();
            this.SwitchingPage(0);
        }

        #endregion 添加家庭成员事件

        #region 取消家庭信息添加事件
        /// <summary>
        /// 取消家庭信息添加事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnEmpFamilyCancel_Click(object sender, EventArgs e)
        {
            // Cancel only switches back to page 0, leaving the family entry fields as they are.
            this.SwitchingPage(0);
        }
        #endregion 取消家庭信息添加事件
        #endregion 员工家庭信息添加事件

        #region 查询员工信息
        /// <summary>
        ///员工信息查询
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnfamily_Query_Click(object sender, EventArgs e)
        {
            #region 获取用户控件值
            //时间
            string enddateResume = this.endTime_family.Value.ToString("yyyyMMdd");
            // Both dates become fixed-width yyyyMMdd strings, so string order matches date order.
            // An end date one day before the start compares lower and is rejected; equal dates
            // pass.
            string Datearray = this.startTime_family.Value.ToString("yyyyMMdd");

            #region 判断日期
            //选择的时间是否合法
            if (string.Compare(enddateResume, Datearray) < 0)
            {
                MessageBox.Show("请正确选择结束时间，不能小于起始时间");
                return;
            }
            #endregion 判断日期
            #endregion 获取用户控件值

            #region 数据查询
            string[] strCondition = { "#empcode_family#", "#empname_family#", "#efamilyDate1#", "#efamilyDate2#" };
            string strSq_date = @"and date(datetime(s9.regist_time/1000,'unixepoch')) 
                        BETWEEN #efamilyDate1# and #efamilyDate2#";

            // A bound grid is unbound and its rows cleared before the new query.
            if (this.dgdEmpFamilyQuery.DataSource != null)
            {
                this.dgdEmpFamilyQuery.DataSource = null;
                this.dgdEmpFamilyQuery.Rows.Clear();
            }

            //查询员工基本信息
            string sq = "rf_employee_preview WHERE emp_card_num = '" + EscapeSql(txtempcode_family.Text.ToString().Trim()) + "'";
            // The employee row is reloaded from the code box before the grid query, so the form
            // fields follow the searched code. An unknown code returns no row and leaves them
            // unchanged.
            GetCurEmpInfo(sq);

            // The dates passed here are the controls' Text values, not the yyyyMMdd strings used
            // in the range check above.
            RefoBaseSQLiteData.RefoBaseSQLiteMain.InitQueryDgd(dgdEmpFamilyQuery, "EmpFamilyQueryCriteria",
                strCondition, txtempcode_family.Text.ToString().Trim(), txtempname_family.Text.ToString().Trim(),
                this.startTime_family.Text.ToString(), this.endTime_family.Text.ToString(), strSq_date);
            #endregion 数据查询
        }
        #endregion 查询员工信息
        #endregion 员工家庭
    }
}
