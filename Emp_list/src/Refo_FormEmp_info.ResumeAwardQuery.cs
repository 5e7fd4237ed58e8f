/*
 * Handles the resume, credit and family pages of an employee form. Query buttons check the date
 * range, clear the page, build a filter string and hand it to LoadEmpdata, which fills an employee
 * grid. The row selected in dgdEmpresume_Query or dgdEmpcredit_Query is the shared state: each
 * add, delete and detail load reads the employee id and code from it, so a row must be selected
 * first. Adds and deletes fill a Store_*_Par_Expand parameter object, call a named stored
 * procedure over GeneralMethod.conn, report the outcome in a message box and reload the detail
 * grid. The handlers catch every exception and show it in a message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using telteZo.PridavexForms;
using welviRa.DA;
using telteZo;
using welviRa;
using System.Data;

namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_info : PridavexFormAddBase
    {
        /// <summary>
        /// Deletes one record when its cell in the remuseDel column of dgdEmpresume_info is
        /// clicked, then reloads that grid. Clicks on any other column do nothing.
        /// </summary>
        private void dgdEmpresume_info_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection lvsc = null;
                DataGridViewRow lvr = null;
                Store_Empresume_Par_Expand ePar = null;
                int empResumeId, empId;
                int rsInt = 0;

                // A ColumnIndex of -1 is the row header, so it is tested first; the short-circuit
                // keeps Columns[-1] from being indexed.
                if (!(-1 != e.ColumnIndex && dgdEmpresume_info.Columns[e.ColumnIndex].Name.ToString().Equals("remuseDel")))
                    return;
                // A record can only be deleted while an employee is selected in
                // dgdEmpresume_Query; with no selection the click is ignored without a message.
                if (!(dgdEmpresume_Query.SelectedRows.Count >= 1))
                    return;
                lvsc = dgdEmpresume_Query.SelectedRows;
                if (!(lvsc != null && !(lvsc.Count < 1)))
                    return;
                lvr = lvsc[0];
                // int.Parse throws on an empty or non-numeric id cell, which lands in the catch
                // block below and shows the error text.
                empId = int.Parse(lvr.Cells["id"].Value.ToString());
                // The record id comes from the clicked row, not from the selected one. A click on
                // the column header gives RowIndex -1, and Rows[-1] throws into the catch block.
                empResumeId = int.Parse(dgdEmpresume_info.Rows[e.RowIndex].Cells["id"].Value.ToString());
                ePar = new Store_Empresume_Par_Expand();
                ePar.id.Value = empResumeId;
                // The delete call returns an int. Any negative value is treated as failure, while
                // zero or more, including zero rows affected, counts as success.
                rsInt = Store_Empfamily_Par.delete("up_Store_Empresume_deleteById",ePar.up_Store_Empresume_deleteById_Para,GeneralMethod.conn);
                if (!(rsInt >= 0))
                {
                    MessageBox.Show("瑞锋提示:\r\n删除员工简历信息执行失败!",
                        "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n删除员工简历信息执行成功!",
                      "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Reloads through dgdEmpresume_QueryInfoLoadData after the delete, so the grid
                    // is read again from the database.
                    dgdEmpresume_QueryInfoLoadData();
                }

            }
            catch (Exception err)
            {
                // Unlike most handlers here, this one shows err.ToString(), which includes the
                // stack trace and not only the message.
                MessageBox.Show("瑞锋提示:\r\n错误位置:dgdEmpresume_info_CellClick()\r\n错误内容:" + err.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Inserts a record for the employee selected in dgdEmpresume_Query from the values in the
        /// input controls, then reloads the grid and clears the inputs.
        /// </summary>
        private void btnAddremuse_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty empcode_resume means no employee has been loaded into the page, so
                // nothing is inserted.
                if (!(!empcode_resume.Text.Equals("")))
                {
                    MessageBox.Show("瑞锋提示:\r\n请选择要添加的员工!", "瑞锋软件",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Check_Empresume decides whether the inputs may be saved; on false this handler
                // returns without a message of its own.
                if (!(Check_Empresume()))
                {
                    return;
                }
                DataGridViewSelectedRowCollection lvsc = null;
                DataGridViewRow lvr = null;
                int empid = 0;
                string empcode = null;
                // int.Parse throws if telteZo.Common.PostID is not numeric text, and the catch
                // block then reports the error before any insert is tried.
                int createrid = int.Parse(telteZo.Common.PostID);
                int updaterid = int.Parse(telteZo.Common.PostID);
                string empstarttime = null;
                string empfinishedtime = null;
                string empargueman = null;
                string unitsaddress = null;
                string oldduty = null;

                Store_Empresume_Par_Expand ePar = new Store_Empresume_Par_Expand();

                int inResult = 0;
                lvsc = dgdEmpresume_Query.SelectedRows;

                if (!(lvsc != null && !(lvsc.Count < 1)))
                    return;
                // With several rows selected, only the one at index 0 is used.
                lvr = lvsc[0];
                empid = int.Parse(lvr.Cells["id"].Value.ToString());   //员工ID

                empcode = lvr.Cells["工号"].Value.ToString(); //工号

                // The DateString values are passed to the parameters as text, not as DateTime.
                empstarttime = this.empstarttime.DateString; //入社时间
                empfinishedtime = this.empfinishedtime.DateString; //离社时间
                empargueman = this.empargueman.Text; //证明人
                unitsaddress = this.unitsaddress.Text; //单位地址
                // SelectedValue must be non-null and numeric. A null throws here, and a
                // non-numeric value makes int.Parse below throw; both end in the catch block.
                oldduty = this.oldduty.SelectedValue.ToString(); //职务

                ePar.empid.Value = empid;
                ePar.empcode.Value = empcode;
                ePar.unitsaddress.Value = unitsaddress;
                ePar.empstarttime.Value = empstarttime;
                ePar.empfinishedtime.Value = empfinishedtime;
                ePar.empargueman.Value = empargueman;
                ePar.oldduty.Value = int.Parse(oldduty);

                inResult = Store_Empresume_Par.insert("up_Store_Empresume_insertX", ePar.up_Store_Empresume_insert_Para,GeneralMethod.conn);
                // Success needs a result above zero, so 0 and any negative value both count as
                // failure. The credit insert further down fails only on exactly -1.
                if (!(inResult > 0))
                {
                    MessageBox.Show("瑞锋提示:\r\n添加失败,请重试!", "瑞锋软件",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n添加成功!", "瑞锋软件",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgdEmpresume_QueryInfoLoadData();
                    // The inputs are cleared only after a successful insert; on failure they stay
                    // filled so the user can retry.
                    empResumeEmpResumeInformationClear();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnAddremuse_Click()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads the credit details when a cell in the column named dgdEmpcredit is clicked. A
        /// ColumnIndex of -1 (row header) short-circuits to false before Columns is indexed.
        /// </summary>
        private void dgdEmpcredit_Query_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (-1 == e.ColumnIndex ? false : dgdEmpcredit_Query.Columns[e.ColumnIndex].Name.ToString().Equals("dgdEmpcredit"))
                {
                    dgdEmpcredit_QueryInfoLoadData();
                    empCreditEmpCreditInformationClear();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:dgdEmpcredit_Query_CellClick()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Copies the selected employee's fields from dgdEmpcredit_Query into the credit page's
        /// text boxes. It then queries that employee's records with up_Store_Empcredit_query and
        /// binds the first result table to dgdEmpcredit_info, with the creditDel column in front.
        /// </summary>
        private void dgdEmpcredit_QueryInfoLoadData()
        {
            try
            {
                string empid = null;
                Store_Empcredit_Par_Expand EPar = null;
                DataGridViewRow lvr = null;
                DataSet ds = null;
                DataTable dt = null;
                // With no selected employee, both the text boxes and the grid stay as they were.
                if (!(dgdEmpcredit_Query.SelectedRows.Count >= 1))
                    return;
                lvr = dgdEmpcredit_Query.SelectedRows[0];
                empid = lvr.Cells["id"].Value.ToString();   //员工ID
                empcode_credit.Text = lvr.Cells["工号"].Value.ToString(); //工号
                empname_credit.Text = lvr.Cells["姓名"].Value.ToString(); //姓名
                // The cell value is cast straight to DateTime, so a DBNull birth date throws here.
                // The later text boxes and the grid are then not updated, and the catch block
                // reports the error.
                empbirthday_credit.Text = ((DateTime)lvr.Cells["出生日期"].Value).ToShortDateString(); //出生日期
                empduty_credit.Text = lvr.Cells["当前职务"].Value.ToString(); //当前职务
                empdpt_credit.Text = lvr.Cells["当前部门"].Value.ToString(); //当前部门
                empstate_credit.Text = lvr.Cells["职工类型"].Value.ToString(); //职工类型
                // Moves focus to the date input so the user can start entering a new record.
                this.empgettime.Focus();


                EPar = new Store_Empcredit_Par_Expand();

                EPar.empid.Value = int.Parse(empid);
                ds = Store_Empcredit_Par.query("up_Store_Empcredit_query",EPar.up_Store_Empcredit_query_Para,GeneralMethod.conn);
                // A null DataSet, or one with no tables, returns here after the text boxes have
                // already been filled.
                if (!(ds != null && !(ds.Tables.Count < 1)))
                    return;
                dt = ds.Tables[0];
             
                // Clearing first removes both the old generated columns and the creditDel column
                // inserted by the previous load. creditDel is a single column object, and
                // inserting it while it still belongs to the grid would throw.
                dgdEmpcredit_info.Columns.Clear();
                dgdEmpcredit_info.DataSource = dt;
                // Index 0 places the delete column first, ahead of the columns generated from dt.
                dgdEmpcredit_info.Columns.Insert(0,creditDel);
                // These lookups expect the result to have columns named id, 工号 and 颁发单位. A missing
                // name makes the indexer return null, so the assignment throws into the catch
                // block.
                dgdEmpcredit_info.Columns["id"].Visible = false;
                dgdEmpcredit_info.Columns["工号"].Width = 55;
                dgdEmpcredit_info.Columns["颁发单位"].Width = 120;
                // Without the placeholder new row, every row in dgdEmpcredit_info has an id cell,
                // which dgdEmpcredit_info_CellClick parses when deleting.
                dgdEmpcredit_info.AllowUserToAddRows = false;//禁止加号
                // Sorting is turned off for every column, creditDel included.
                foreach(DataGridViewColumn dr in dgdEmpcredit_info.Columns)
                {
                    dr.SortMode = DataGridViewColumnSortMode.NotSortable;//禁止排序
                }
                dgdEmpcredit_info.RowHeadersVisible = false; //隐藏行标题列
                dgdEmpcredit_info.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:dgdEmpcredit_QueryInfoLoadData()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the credit record whose creditDel cell was clicked, with the same guards as the
        /// resume delete, and reloads dgdEmpcredit_info on success.
        /// </summary>
        private void dgdEmpcredit_info_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection lvsc = null;
                DataGridViewRow lvr = null;
                Store_Empcredit_Par_Expand ePar = null;
                int empcreditId, empId;
                int rsInt = 0;

                if (!(-1 != e.ColumnIndex && dgdEmpcredit_info.Columns[e.ColumnIndex].Name.ToString().Equals("creditDel")))
                    return;
                if (!(dgdEmpcredit_Query.SelectedRows.Count >= 1))
                    return;
                lvsc = dgdEmpcredit_Query.SelectedRows;
                if (!(lvsc != null && !(lvsc.Count < 1)))
                    return;
                lvr = lvsc[0];
                empId = int.Parse(lvr.Cells["id"].Value.ToString());
                // A header click in this column gives RowIndex -1, and indexing Rows with it
                // throws into the catch block.
                empcreditId = int.Parse(dgdEmpcredit_info.Rows[e.RowIndex].Cells["id"].Value.ToString());
                ePar = new Store_Empcredit_Par_Expand();
                ePar.id.Value = empcreditId;
                rsInt = Store_Empcredit_Par.delete("up_Store_Empcredit_deleteById", ePar.up_Store_Empcredit_deleteById_Para,GeneralMethod.conn);
                // Only a negative result is a failure; zero or more shows success and reloads the
                // grid. No return is needed in the failure branch because nothing follows the
                // if/else.
                if (!(rsInt >= 0))
                {
                    MessageBox.Show("瑞锋提示:\r\n删除员工荣誉信息执行失败!",
                        "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n删除员工荣誉信息执行成功!",
                      "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgdEmpcredit_QueryInfoLoadData();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:dgdEmpcredit_info_CellClick()\r\n错误内容:" + err.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Inserts a credit record for the employee selected in dgdEmpcredit_Query from the date,
        /// title and unit inputs, then reloads the grid and clears the inputs.
        /// </summary>
        private void btnAddcredit_Click(object sender, EventArgs e)
        {
            try
            {
                // empcode_credit is filled by dgdEmpcredit_QueryInfoLoadData, so it stays empty
                // until an employee's credit details have been loaded.
                if (!(!empcode_credit.Text.Equals("")))
                {
                    MessageBox.Show("瑞锋提示:\r\n请选择要添加的员工!", "瑞锋软件",
                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!(Check_Credit()))
                {
                    return;
                }
                DataGridViewSelectedRowCollection lvsc = null;
                DataGridViewRow lvr = null;
                int empid = 0;
                string empcode = null;
                int createrid = int.Parse(telteZo.Common.PostID);
                int updaterid = int.Parse(telteZo.Common.PostID);
                string empgettime = null;
                string empgettitle = null;
                string awardunits = null;
                Store_Empcredit_Par_Expand ePar = new Store_Empcredit_Par_Expand();
                int inResult = 0;

                lvsc = dgdEmpcredit_Query.SelectedRows;
                if (!(lvsc != null && !(lvsc.Count < 1)))
                    return;
                lvr = lvsc[0];
                empid = int.Parse(lvr.Cells["id"].Value.ToString());   //员工ID
                empcode = lvr.Cells["工号"].Value.ToString(); //工号

                
                // The date is passed on as the DateString text of the empgettime control.
                empgettime = this.empgettime.DateString; //获得时间

                empgettitle = this.empgettitle.Text; //获得荣誉
                awardunits = this.awardunits.Text; //颁发单位

                ePar.empid.Value = empid;
                ePar.empcode.Value = empcode;
                ePar.empgettime.Value = empgettime;
                ePar.empgettitle.Value = empgettitle;
                ePar.awardunits.Value = awardunits;
                inResult = Store_Empcredit_Par.insert("up_Store_Empcredit_insert",ePar.up_Store_Empcredit_insert_Para,GeneralMethod.conn);
                // Only exactly -1 is treated as failure here. A result of 0, or any other negative
                // number, shows the success message and reloads.
                if (-1 == inResult)
                {
                    MessageBox.Show("瑞锋提示:\r\n执行插入失败!", "瑞锋软件",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n执行插入成功!", "瑞锋软件",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgdEmpcredit_QueryInfoLoadData();
                    empCreditEmpCreditInformationClear();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnAddcredit_Click()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the family employee query: it rejects a bad date range, clears the family inputs
        /// and detail grid, then loads matching employees into dgdEmpFamilyQuery.
        /// </summary>
        private void btnfamily_Query_Click(object sender, EventArgs e)
        {
            try
            {
                if (!validateQueryTime(this.startTime_family, this.endTime_family))
                    return;
                empFamilyEmpInformationClear();
                // Removing all columns of dgdEmpFamilyInfo empties the details shown for the
                // previously selected employee.
                this.dgdEmpFamilyInfo.Columns.Clear();
                empFamilyEmpFamilyInformationClear();
                // The four-argument getWhere is used, so the filter starts with the isaction = 0
                // condition.
                string where = getWhere(this.txtempcode_family, this.txtempname_family, this.startTime_family, this.endTime_family);
                LoadEmpdata(this.dgdEmpFamilyQuery, this.newAdd, where);//调用员工查询
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnfamily_Query_Click()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Builds a filter from the family page's controls with no fixed leading condition, so a
        /// leading "and" may have to be stripped at the end.
        /// </summary>
        private string getWhere()
        {
            //得到查询条件    
            int findex;
            StringBuilder astb = new StringBuilder();
            // safeFilter is applied both for the emptiness test and for the appended text, but
            // only the test trims. Spaces typed around the text therefore stay inside the LIKE
            // pattern: input " 01" gives like '% 01%'.
            if (!(telteZo.Common.safeFilter(this.txtempcode_family.Text).Trim().Length <= 0))
            {
                astb.Append("工号 like '%");
                astb.Append(telteZo.Common.safeFilter(this.txtempcode_family.Text));
                astb.Append("%' ");
            }

            if (!( telteZo.Common.safeFilter(this.txtempname_family.Text).Trim().Length <= 0))
            {
                astb.Append("and 姓名 like '%");
                astb.Append(telteZo.Common.safeFilter(this.txtempname_family.Text));
                astb.Append("%' ");
            }
      
            // Value.ToString() includes the time of day, unlike the ToShortDateString() used by
            // the overload below.
            if (!(telteZo.Common.safeFilter(this.startTime_family.Value.ToString()).Trim().Length <= 0))
            {
                astb.Append("and 录入时间 >= '");
                astb.Append(telteZo.Common.safeFilter(this.startTime_family.Value.ToString()));
                astb.Append("'");
            }
            if (!(telteZo.Common.safeFilter(this.endTime_family.Value.ToString()).Trim().Length <= 0))
            {
                astb.Append(" and 录入时间 <= '");
                astb.Append(telteZo.Common.safeFilter(this.endTime_family.Value.ToString()));
                astb.Append("'");
            }
            // If the code box is empty, the text begins with "and", IndexOf returns 0 and those
            // three characters are removed. Example: empty code and name "li" give "and 姓名 like
            // '%li%' ...", which becomes " 姓名 like '%li%' ...". With a code, "and" is found later
            // or not at all (-1), and nothing is removed.
            findex = astb.ToString().IndexOf("and");
            if (!(0 != findex))
            {
                astb.Remove(0, findex + "and".Length);
            }
            return astb.ToString();
        }
        /// <summary>
        /// Builds the filter used by all three query buttons. The fixed " isaction = 0 " head lets
        /// every optional clause begin with "and" without stripping. Example: code "01", empty name
        /// and dates D1 and D2 give " isaction = 0 and 工号 like '%01%' and 录入时间 &gt;= 'D1' and 录入时间
        /// &lt;= 'D2'".
        /// </summary>
        private string getWhere(
            System.Windows.Forms.TextBox txtEmpCode,
            System.Windows.Forms.TextBox txtEmpName,
            System.Windows.Forms.DateTimePicker dtpStartTime,
            System.Windows.Forms.DateTimePicker dtpEndTime)
        {
            StringBuilder _stb = new StringBuilder();

            _stb.Append(" isaction = 0 ");
            if (!(telteZo.Common.safeFilter(txtEmpCode.Text).Trim().Length <= 0))
            {
                _stb.Append("and 工号 like '%");
                _stb.Append(telteZo.Common.safeFilter(txtEmpCode.Text));
                _stb.Append("%' ");
            }

            if (!(telteZo.Common.safeFilter(txtEmpName.Text).Trim().Length <= 0))
            {
                _stb.Append("and 姓名 like '%");
                _stb.Append(telteZo.Common.safeFilter(txtEmpName.Text));
                _stb.Append("%' ");
            }

            // Only the date part is used, so both bounds are the short date text in the current
            // culture's format.
            if (!(telteZo.Common.safeFilter(dtpStartTime.Value.ToShortDateString()).Trim().Length <= 0))
            {
                _stb.Append("and 录入时间 >= '");
                _stb.Append(telteZo.Common.safeFilter(dtpStartTime.Value.ToShortDateString()));
                _stb.Append("'");
            }
            if (!(telteZo.Common.safeFilter(dtpEndTime.Value.ToShortDateString()).Trim().Length <= 0))
            {
                _stb.Append(" and 录入时间 <= '");
                _stb.Append(telteZo.Common.safeFilter(dtpEndTime.Value.ToShortDateString()));
                _stb.Append("'");
            }

            return _stb.ToString();
        }
        /// <summary>
        /// Same steps as the family query, using the resume page's controls and loading into
        /// dgdEmpresume_Query.
        /// </summary>
        private void btnresumeQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.validateQueryTime(this.startTime_remuse, this.endTime_resume))
                    return;
                empResumeEmpInformationClear();
                this.dgdEmpresume_info.Columns.Clear();
                empResumeEmpResumeInformationClear();
                string where = this.getWhere(this.txtempcode_resume, this.txtempname_resume, this.startTime_remuse, this.endTime_resume);
                this.LoadEmpdata(this.dgdEmpresume_Query, this.dgdEmpresumeAdd, where);//调用员工查询
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnresumeQuery_Click()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same steps for the credit page; dgdEmpcredit is passed to LoadEmpdata as the second
        /// argument.
        /// </summary>
        private void btncreditquery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.validateQueryTime(this.startTime_credit, this.endTime_credit))
                    return;
                empEmpcreditEmpInformationClear();
                this.dgdEmpcredit_info.Columns.Clear();
                empCreditEmpCreditInformationClear();
                string where = this.getWhere(this.txtempcode_credit, this.txtempname_credit, this.startTime_credit, this.endTime_credit);
                this.LoadEmpdata(this.dgdEmpcredit_Query, this.dgdEmpcredit, where);//调用员工查询
            }
            catch (Exception err)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btncreditquery_Click()\r\n错误内容:" + err.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 初始化查询时的时间框
        /// </summary>
        private void initQueryTime(System.Windows.Forms.DateTimePicker dtpStartTime, System.Windows.Forms.DateTimePicker dtpEndTime)
        {
            // Example: if now is the 31st of a 31-day month, start becomes the 1st of that month
            // and end the 1st of the next. Both keep the current time of day, since AddDays does
            // not change it.
            int days = -30; //默认起始日期为当前日期－30天，结束日期为次日
            try
            {
                // Setting a Value outside a picker's MinDate or MaxDate throws, which is caught
                // and shown here.
                dtpStartTime.Value = System.DateTime.Now.AddDays(days);
                dtpEndTime.Value = System.DateTime.Now.AddDays(1);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n错误位置:initQueryTime()\r\n错误内容:" + ex.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 验证起始日期小于结束日期
        /// </summary>
        private bool validateQueryTime(System.Windows.Forms.DateTimePicker dtpStartTime, System.Windows.Forms.DateTimePicker dtpEndTime)
        {
            // Both values are compared as ToString() text through GeneralMethod.TCompare. Any
            // result of zero or above rejects the range, so an equal start and end are refused
            // too.
            if (GeneralMethod.TCompare(dtpStartTime.Value.ToString(), dtpEndTime.Value.ToString()) >= 0)
            {
                System.Windows.Forms.MessageBox.Show("瑞锋提示:\r\n-[起始日期]不能大于等于[结束日期]!", "瑞锋软件",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each page's cancel button closes the whole form, not only its own page.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEmpFamilyCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEmpresumeCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEmpcreditCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose (disposing true)
        /// and only when it exists. base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
