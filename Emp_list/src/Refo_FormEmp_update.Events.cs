/*
 * Event handlers for an employee-editing form with three tabs: family, resume and honours. Each
 * tab has an employee query grid and a detail grid. A query button checks the date range, clears
 * stale details and fills the query grid through getWhere and LoadEmpdata. Clicking the query
 * grid's action column loads that employee's detail records and puts the tab into add mode.
 * Clicking a detail row either deletes it by id or copies it into the entry fields and switches to
 * update mode. The shared bUpdateOrAdd_* flags (true for add, false for update) decide what the
 * tab's add button does and how it is labelled.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;

namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_update : PridavexFormEditBase
    {
        /// <summary>
        /// Resets the search filters: code and name become empty, and the date range runs from 30
        /// days before now to one day after now. The default window therefore spans 31 days and
        /// includes all of today.
        /// </summary>
        private void queryInformationClear(TextBox txtEmpCode, TextBox txtName,
           DateTimePicker dtpStartTime, DateTimePicker dtpFinishedTime)
        {
            // A negative offset moves the start date back; AddDays(-30) on the current time keeps
            // the time of day.
            int days = -30;
            txtEmpCode.Text = "";
            txtName.Text = "";
            dtpStartTime.Value = DateTime.Now.AddDays(days);
            dtpFinishedTime.Value = DateTime.Now.AddDays(1);
        }
        /// <summary>
        /// Blanks the six read-only text boxes that show the selected employee's code, name,
        /// birthday, duty, department and state on a tab.
        /// </summary>
        private void empInformationClear(TextBox txtEmpcode, TextBox txtEmpName,
           TextBox txtEmpBirthday, TextBox txtEmpduty,
           TextBox txtEmpdpt, TextBox txtEmpState)
        {
            txtEmpcode.Text = "";
            txtEmpName.Text = "";
            txtEmpBirthday.Text = "";
            txtEmpduty.Text = "";
            txtEmpdpt.Text = "";
            txtEmpState.Text = "";
        }
        #region 检查日期控件
        /// <summary>
        /// Returns false, after warning the user, when the start picker is not strictly earlier
        /// than the end picker, so equal dates are rejected too. Each query button calls this first
        /// and stops when it fails.
        /// </summary>
        private bool validateQueryTime(DateTimePicker dtpStartTime, DateTimePicker dtpEndTime)
        {
            // Both values are passed to welviRa.GeneralMethod.TCompare as strings from
            // DateTime.ToString(); any result of zero or more is treated as start >= end.
            if (welviRa.GeneralMethod.TCompare(dtpStartTime.Value.ToString(), dtpEndTime.Value.ToString()) >= 0)
            {
                MessageBox.Show("-[起始日期]不能大于等于[结束日期]!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Handles clicks in the family tab's employee grid, but only in the column named newAdd.
        /// It loads that employee's family records and prepares the tab for adding a new one.
        /// </summary>
        private void dgdEmpFamilyQuery_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column index -1 is the row-header column, which has no Columns entry, so it is
                // filtered out before the name lookup. Clicks in any other column do nothing.
                if (e.ColumnIndex == -1 || !dgdEmpFamilyQuery.Columns[e.ColumnIndex].Name.ToString().Equals("newAdd"))
                {
                    return;
                }
                // The detail grid is reloaded before the entry fields are cleared, so the fields
                // start empty for a new family record.
                dgdEmpFamilyInfoLoadData();
                empFamilyEmpFamilyInformationClear();
                // Setting the flag to true puts the tab in add mode; btnAdd_family_Click reads it
                // to choose familyAdd over familyUpdate. CellSelect here is undone by the
                // FullRowSelect set in dgdEmpFamilyInfo_CellClick.
                bUpdateOrAdd_family = true;
                if (bUpdateOrAdd_family)
                {
                    btnAdd_family.Text = "添加[&A]";
                    dgdEmpFamilyInfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
                }
                else
                {
                    btnAdd_family.Text = "修改[&U]";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpFamilyQuery_CellClick() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles clicks in the resume detail grid. A click in the remuseDel column deletes that
        /// record by id. A click anywhere else copies the row into the resume entry fields and
        /// switches the tab to update mode.
        /// </summary>
        private void dgdEmpresume_info_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection rowCollection = null;
                DataGridViewRow dr = null;

                welviRa.DA.Store_Empresume_Par_Expand para1 = null;

                int nEmpId = 0;
                int nDelId = 0;
                int iM = 0;

                // Switching to full-row selection lets the CurrentRow.Selected assignment below
                // highlight the whole record being edited.
                dgdEmpresume_info.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Header clicks (row or column index -1) are ignored, so the cell lookups below
                // always have a real row.
                if (e.ColumnIndex == -1 || e.RowIndex == -1)
                {
                    return;
                }
                // Deleting needs an employee selected in dgdEmpresume_Query. With no selected row
                // the handler returns silently and nothing is removed.
                if (dgdEmpresume_info.Columns[e.ColumnIndex].Name.ToString().Equals("remuseDel"))
                {
                    if (dgdEmpresume_Query.SelectedRows.Count < 1)
                    {
                        return;
                    }
                    rowCollection = dgdEmpresume_Query.SelectedRows;
                    if (rowCollection == null || rowCollection.Count < 1)
                    {

                        return;
                    }
                    dr = rowCollection[0];
                    // Both ids are parsed with int.Parse, so a null or non-numeric id cell throws
                    // and ends in the catch block's message.
                    nEmpId = int.Parse(dr.Cells["id"].Value.ToString());
                    nDelId = int.Parse(dgdEmpresume_info.Rows[e.RowIndex].Cells["id"].Value.ToString());
                    para1 = new welviRa.DA.Store_Empresume_Par_Expand();
                    para1.id.Value = nDelId;
                    // The resume delete procedure runs with only the record id set. A negative
                    // return is reported as failure; zero or more counts as success and reloads
                    // the detail grid for the same employee.
                    iM = Store_Empfamily_Par.delete("up_Store_Empresume_deleteById", para1.up_Store_Empresume_deleteById_Para, welviRa.GeneralMethod.conn);
                    if (iM < 0)
                    {
                        MessageBox.Show("删除员工简历信息失败", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("删除员工简历信息成功", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgdEmpresume_QueryInfoLoadData();
                    }
                    return;
                }
                // From here the clicked row is copied into the edit fields. The casts below throw
                // if the start or end time cell holds a non-DateTime value such as DBNull.
                dgdEmpresume_info.CurrentRow.Selected = true;
                string pDuty = "0";
                bool pCheck = false;
                string resumeduty = dgdEmpresume_info.CurrentRow.Cells["职务"].Value.ToString();
                DateTime startTime = (DateTime)dgdEmpresume_info.CurrentRow.Cells["开始时间"].Value;
                DateTime finishedTime = (DateTime)dgdEmpresume_info.CurrentRow.Cells["结束时间"].Value;

                empstarttime.DateString = startTime.ToString();
                empfinishedtime.DateString = finishedTime.ToString();
                empargueman.Text = dgdEmpresume_info.CurrentRow.Cells["证明人"].Value.ToString();
                unitsaddress.Text = dgdEmpresume_info.CurrentRow.Cells["所在单位"].Value.ToString();

                // The grid shows the duty as text, while the combo box is keyed by value. The text
                // is matched against each item's Name, and that item's Value is selected. If the
                // text is "Engineer" and an item has Name "Engineer" and Value "3", the combo
                // selects "3".
                foreach (welviRa.ValueObject eo in oldduty.Items)
                {
                    if (eo.Name.Equals(resumeduty))
                    {
                        pCheck = true;
                        pDuty = eo.Value;
                        break;
                    }
                }
                // When no item name matches, the combo falls back to the value "0".
                if (pCheck)
                {
                    oldduty.SelectedValue = pDuty;
                }
                else
                {
                    oldduty.SelectedValue = "0";
                }
                // False means update mode: the button is relabelled 修改 with Alt+U as its access
                // key, and btnAdd_resume acts on the row just loaded.
                bUpdateOrAdd_resume = false;
                if (!bUpdateOrAdd_resume)
                {
                    btnAdd_resume.Text = "修改[&U]";
                }
                else
                {
                    btnAdd_resume.Text = "添加[&A]";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpresume_info_CellClick() \r\n错误内容：" + ex.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles clicks in the family detail grid the same way as the resume grid: the familyDel
        /// column deletes by id, and any other column loads the row into the family entry fields
        /// for updating.
        /// </summary>
        private void dgdEmpFamilyInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Set before the header check, so even a header click leaves the grid in full-row
                // selection.
                dgdEmpFamilyInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DataGridViewSelectedRowCollection rowCollection = null;
                DataGridViewRow dr = null;

                welviRa.DA.Store_Empfamily_Par_Expand para1 = null;

                int nEmpId = 0;
                int nDelId = 0;
                int iM = 0;

                if (e.ColumnIndex == -1 || e.RowIndex == -1)
                {
                    return;
                }
                // Deletion is allowed only while an employee row is selected in dgdEmpFamilyQuery;
                // otherwise the click is ignored without a message.
                if (dgdEmpFamilyInfo.Columns[e.ColumnIndex].Name.ToString().Equals("familyDel"))
                {
                    if (dgdEmpFamilyQuery.SelectedRows.Count < 1)
                    {
                        return;
                    }
                    rowCollection = dgdEmpFamilyQuery.SelectedRows;
                    if (rowCollection == null || rowCollection.Count < 1)
                    {

                        return;
                    }
                    dr = rowCollection[0];
                    nEmpId = int.Parse(dr.Cells["id"].Value.ToString());
                    nDelId = int.Parse(dgdEmpFamilyInfo.Rows[e.RowIndex].Cells["id"].Value.ToString());
                    para1 = new welviRa.DA.Store_Empfamily_Par_Expand();
                    para1.id.Value = nDelId;
                    // A negative result from the delete call is shown as failure. Any other result
                    // shows success and reloads the family grid.
                    iM = Store_Empfamily_Par.delete("up_Store_Empfamily_deleteById", para1.up_Store_Empfamily_deleteById, welviRa.GeneralMethod.conn);
                    if (iM < 0)
                    {
                        MessageBox.Show("删除员工家庭信息失败", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("删除员工家庭信息成功", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgdEmpFamilyInfoLoadData();
                    }

                    return;
                }
                // The 关系 cell text is kept so the relationship combo can be matched by item Name
                // below. Member name and unit are copied straight into their text boxes.
                dgdEmpFamilyInfo.CurrentRow.Selected = true;
                string pconnection = "0";
                bool pCheck = false;
                string familyconnections = dgdEmpFamilyInfo.CurrentRow.Cells["关系"].Value.ToString();
                familyname.Text = dgdEmpFamilyInfo.CurrentRow.Cells["成员姓名"].Value.ToString();
                familyunits.Text = dgdEmpFamilyInfo.CurrentRow.Cells["所在单位"].Value.ToString();
                // The relationship combo gets the Value of the first item whose Name equals the
                // grid text, or "0" when none matches.
                foreach (welviRa.ValueObject eo in familyconnection.Items)
                {
                    if (eo.Name.Equals(familyconnections))
                    {
                        pCheck = true;
                        pconnection = eo.Value;
                        break;
                    }
                }
                if (pCheck)
                {
                    familyconnection.SelectedValue = pconnection;
                }
                else
                {
                    familyconnection.SelectedValue = "0";
                }
                // Switching to update mode makes the family add button call familyUpdate on its
                // next click.
                bUpdateOrAdd_family = false;
                if (!bUpdateOrAdd_family)
                {
                    btnAdd_family.Text = "修改[&U]";
                }
                else
                {
                    btnAdd_family.Text = "添加[&A]";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpFamilyInfo_CellClick() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles clicks in the dgdEmpresumeAdd column of the resume employee grid. It clears the
        /// resume entry fields, loads that employee's resume records and enters add mode.
        /// </summary>
        private void dgdEmpresume_Query_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == -1 || !dgdEmpresume_Query.Columns[e.ColumnIndex].Name.ToString().Equals("dgdEmpresumeAdd"))
                {
                    return;
                }
                // Here the fields are cleared before the detail grid loads, the opposite order to
                // the family handler; both end with empty fields and a filled grid.
                empResumeEmpResumeInformationClear();
                dgdEmpresume_QueryInfoLoadData();
                // Add mode labels the button 添加 with Alt+A and uses cell selection until a detail
                // row is clicked.
                bUpdateOrAdd_resume = true;
                if (bUpdateOrAdd_resume)
                {
                    btnAdd_resume.Text = "添加[&A]";
                    dgdEmpresume_info.SelectionMode = DataGridViewSelectionMode.CellSelect;
                }
                else
                {
                    btnAdd_resume.Text = "修改[&U]";
                }
                dgdEmpresume_info.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpresume_Query_CellClick() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles clicks in the dgdEmpcredit column of the honours employee grid. It clears the
        /// honour entry fields, enters add mode and then loads the selected employee's honours.
        /// </summary>
        private void dgdEmpcredit_Query_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == -1 || !dgdEmpcredit_Query.Columns[e.ColumnIndex].Name.ToString().Equals("dgdEmpcredit"))
                {
                    return;
                }
                // The honour load comes last, after the mode change; it also fills the employee
                // summary boxes and focuses empgettime.
                empCreditEmpCreditInformationClear();
                bUpdateOrAdd_credit = true;
                if (bUpdateOrAdd_credit)
                {
                    btnAdd_credit.Text = "添加[&A]";
                    dgdEmpcredit_info.SelectionMode = DataGridViewSelectionMode.CellSelect;
                }
                else
                {
                    btnAdd_credit.Text = "修改[&U]";
                }
                dgdEmpcredit_QueryInfoLoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpcredit_Query_CellClick() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles clicks in the honours detail grid. The credit_Del column deletes the record by
        /// id; other columns load 获得时间, 所获称号 and 颁发单位 into the entry fields and switch to update
        /// mode.
        /// </summary>
        private void dgdEmpcredit_info_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection rowCollection = null;
                DataGridViewRow dr = null;

                welviRa.DA.Store_Empcredit_Par_Expand para1 = null;

                int nEmpId = 0;
                int nDelId = 0;
                int iM = 0;

                dgdEmpcredit_info.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (e.ColumnIndex == -1 || e.RowIndex == -1)
                {
                    return;
                }
                // Same guards as the other delete paths: a real cell and a selected employee in
                // dgdEmpcredit_Query are both required before deleting.
                if (dgdEmpcredit_info.Columns[e.ColumnIndex].Name.ToString().Equals("credit_Del"))
                {
                    if (dgdEmpcredit_Query.SelectedRows.Count < 1)
                    {
                        return;
                    }
                    rowCollection = dgdEmpcredit_Query.SelectedRows;
                    if (rowCollection == null || rowCollection.Count < 1)
                    {

                        return;
                    }
                    dr = rowCollection[0];
                    nEmpId = int.Parse(dr.Cells["id"].Value.ToString());
                    nDelId = int.Parse(dgdEmpcredit_info.Rows[e.RowIndex].Cells["id"].Value.ToString());
                    para1 = new welviRa.DA.Store_Empcredit_Par_Expand();
                    para1.id.Value = nDelId;
                    // A negative result means failure. Otherwise dgdEmpcredit_QueryInfoLoadData
                    // rebuilds the honours grid, including its credit_Del column.
                    iM = Store_Empcredit_Par.delete("up_Store_Empcredit_deleteById", para1.up_Store_Empcredit_deleteById_Para, welviRa.GeneralMethod.conn);
                    if (iM < 0)
                    {
                        MessageBox.Show("删除员工荣誉信息失败", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("删除员工荣誉信息成功", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgdEmpcredit_QueryInfoLoadData();
                    }

                    return;
                }
                dgdEmpcredit_info.CurrentRow.Selected = true;
                // The award time is cut to its short date string before going into
                // empgettime.DateString; the cast throws if the cell is not a DateTime.
                string pCredittime = (((DateTime)dgdEmpcredit_info.CurrentRow.Cells["获得时间"].Value).ToShortDateString());
                empgettitle.Text = dgdEmpcredit_info.CurrentRow.Cells["所获称号"].Value.ToString();
                awardunits.Text = dgdEmpcredit_info.CurrentRow.Cells["颁发单位"].Value.ToString();
                empgettime.DateString = pCredittime;

                // Update mode: btnAdd_credit is relabelled 修改, and the flag records that the
                // fields hold an existing record.
                bUpdateOrAdd_credit = false;
                if (!bUpdateOrAdd_credit)
                {
                    btnAdd_credit.Text = "修改[&U]";
                }
                else
                {
                    btnAdd_credit.Text = "添加[&A]";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpcredit_info_CellClick() \r\n错误内容：" + ex.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs when the form loads. Combo sources are bound before LoadData runs, and then btnOK
        /// and btnCancel are hidden.
        /// </summary>
        private void Refo_FormEmp_update_Load(object sender, EventArgs e)
        {
            try
            {

                // If either call throws, the catch shows the error and the two buttons keep their
                // designer visibility, because the hiding lines are skipped.
                BindcboSource();               
                LoadData();
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormEmp_update_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            
        }

        

        /// <summary>
        /// Builds the WHERE text for an employee search. It always starts with isaction = 0. Code
        /// and name add LIKE '%…%' clauses only when their filtered text is not blank, and the two
        /// dates bound 录入时间 by their short date strings.
        /// </summary>
        private string getWhere(TextBox txtEmpCode, TextBox txtEmpName,
          DateTimePicker dtpStartTime, DateTimePicker dtpEndTime)
        {
            StringBuilder sb = new StringBuilder();
            // The fixed first condition lets every later clause begin with "and". Example: code
            // "A1" with an empty name gives " isaction = 0 and 工号 like '%A1%' " followed by the
            // two date clauses.
            sb.Append(" isaction = 0 ");

            if (Common.safeFilter(txtEmpCode.Text).Trim().Length > 0)
            {
                sb.Append("and 工号 like '%");
                sb.Append(Common.safeFilter(txtEmpCode.Text));
                sb.Append("%' ");
            }
            if (Common.safeFilter(txtEmpName.Text).Trim().Length > 0)
            {
                sb.Append("and 姓名 like '%");
                sb.Append(Common.safeFilter(txtEmpName.Text));
                sb.Append("%' ");
            }
            // Each input passes through Common.safeFilter twice: once for the emptiness test and
            // once for the appended text.
            if (Common.safeFilter(dtpStartTime.Value.ToShortDateString()).Trim().Length > 0)
            {
                sb.Append("and 录入时间 >= '");
                sb.Append(Common.safeFilter(dtpStartTime.Value.ToShortDateString()));
                sb.Append("'");
            }
            if (Common.safeFilter(dtpEndTime.Value.ToShortDateString()).Trim().Length > 0)
            {
                // The leading space is needed because the start-date clause ends with a quote and
                // no space.
                sb.Append(" and 录入时间 <= '");
                sb.Append(Common.safeFilter(dtpEndTime.Value.ToShortDateString()));
                sb.Append("'");
            }
            return sb.ToString();
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEmpFamily_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the edited employee record. It stops when Check() fails, then copies every form
        /// field into the update parameters and runs up_Store_Emp_update. Success is reported only
        /// when the result is greater than zero.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int iResult = 0;

            welviRa.DA.Store_Emp_Par_Expand para1 = new welviRa.DA.Store_Emp_Par_Expand();
            try
            {
                // Check() must pass before any parsing, so its rules apply before the int.Parse
                // calls below run.
                if (!Check())
                {
                    return;
                }
                // The record key comes from _strID rather than a form field; a non-numeric value
                // throws into the catch block.
                para1.id.Value = int.Parse(Common.safeFilter(_strID));
                para1.empname.Value = Common.safeFilter(empname.Text.Trim());
                // Each combo's SelectedValue is parsed as int. A combo with no selection makes
                // ToString on null throw, which lands in the catch message and stops the save.
                para1.empgender.Value = int.Parse(empgender.SelectedValue.ToString());
                para1.empbirthday.Value = empbirthday.Datetime;
                para1.emppid.Value = Common.safeFilter(emppid.Text.Trim());
                para1.empdiploma.Value = Common.safeFilter(empdiploma.SelectedValue.ToString());
                para1.empschool.Value = Common.safeFilter(empschool.Text.Trim());
                para1.empspeciality.Value = Common.safeFilter(empspeciality.Text.Trim());
                para1.empdpt.Value = int.Parse(empdpt.SelectedValue.ToString());
                para1.empduty.Value = int.Parse(empduty.SelectedValue.ToString());
                para1.emptel.Value = Common.safeFilter(emptel.Text.Trim());
                para1.empemail.Value = Common.safeFilter(empemail.Text.Trim());
                para1.empadr.Value = Common.safeFilter(empadr.Text.Trim());
                para1.emppic.Value = Common.safeFilter(emppic.Text.Trim());
                para1.empstate.Value = int.Parse(empstate.SelectedValue.ToString());
                para1.empin.Value = empin.Datetime;
                para1.empout.Value = empout.Datetime;
                para1.empbirthplace.Value = Common.safeFilter(empbirthplace.Text.Trim());
                para1.empcoding.Value = Common.safeFilter(empcoding.Text.Trim());
                para1.emphealth.Value = int.Parse(emphealth.SelectedValue.ToString());
                para1.empmarriage.Value = int.Parse(empmarriage.SelectedValue.ToString());
                para1.empnation.Value = int.Parse(empnation.SelectedValue.ToString());
                para1.empgovernment.Value = int.Parse(empgovernment.SelectedValue.ToString());
                para1.emppic.Value = Common.safeFilter(emppic.Text.Trim());
                para1.empdutyname.Value = int.Parse(empdutyname.SelectedValue.ToString());
                para1.empunits.Value = Common.safeFilter(empunits.Text.Trim());
                para1.emporigin.Value = int.Parse(emporigin.SelectedValue.ToString());
                para1.empygxs.Value = int.Parse(empygxs.SelectedValue.ToString());
                para1.empbargainbegin.Value = empbargainbegin.Datetime;
                para1.empbargainover.Value = empbargainover.Datetime;
                para1.empremark.Value = Common.safeFilter(empremark.Text.Trim());
               
                // The update's return value drives the message; zero counts as failure here,
                // unlike the delete handlers, which fail only on negatives.
                iResult = Store_Emp_Par.update("up_Store_Emp_update", para1.up_Store_Emp_update_Para, welviRa.GeneralMethod.conn);
                if (iResult > 0)
                {
                    MessageBox.Show("修改员工成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("修改员工失败，请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnSave_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets a date-range pair to the same default window as queryInformationClear, from 30 days
        /// back to one day ahead, without touching the text filters.
        /// </summary>
        private void initQueryTime(DateTimePicker dtpStartTime, DateTimePicker dtpEndTime)
        {
            int days = -30;
            dtpStartTime.Value = DateTime.Now.AddDays(days);
            dtpEndTime.Value = DateTime.Now.AddDays(1);
        }

        /// <summary>
        /// Family tab search: validate the dates, clear the previous employee's summary boxes,
        /// detail columns and entry fields, then reload the employee grid with the newAdd action
        /// column.
        /// </summary>
        private void btnfamily_Query_Click(object sender, EventArgs e)
        {
            try
            {
                if (!validateQueryTime(startTime_family, endTime_family))
                {
                    return;
                }
                // Clearing before the reload keeps an earlier employee's family rows and details
                // from staying on screen next to a new result list.
                empFamilyEmpInformationClear();
                // Columns.Clear removes both the bound columns and the inserted delete column from
                // dgdEmpFamilyInfo.
                dgdEmpFamilyInfo.Columns.Clear();
                empFamilyEmpFamilyInformationClear();
                // The filter text is built from the family tab's own code, name and date controls.
                string strWhere = getWhere(txtempcode_family, txtempname_family, startTime_family, endTime_family);
                LoadEmpdata(dgdEmpFamilyQuery, newAdd, strWhere);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnfamily_Query_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Each date control's Load handler sets IsOnlyDate on that control as it loads.
        /// </summary>
        private void empbirthday_Load(object sender, EventArgs e)
        {
            empbirthday.IsOnlyDate = true;
        }


        private void empin_Load(object sender, EventArgs e)
        {
            empin.IsOnlyDate = true;
        }

        private void empout_Load(object sender, EventArgs e)
        {
            empout.IsOnlyDate = true;
        }

        private void empbargainbegin_Load(object sender, EventArgs e)
        {
            empbargainbegin.IsOnlyDate = true;
        }

        private void empbargainover_Load(object sender, EventArgs e)
        {
            empbargainover.IsOnlyDate = true;
        }
        /// <summary>
        /// Resume tab search, with the same order as the family search: date check, clearing, then
        /// LoadEmpdata with the dgdEmpresumeAdd action column.
        /// </summary>
        private void btnresumeQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!validateQueryTime(startTime_remuse, endTime_resume))
                {
                    return;
                }
                empResumeEmpInformationClear();
                dgdEmpresume_info.Columns.Clear();
                empResumeEmpResumeInformationClear();
                string strWhere = getWhere(txtempcode_resume, txtempname_resume, startTime_remuse, endTime_resume);
                LoadEmpdata(dgdEmpresume_Query, dgdEmpresumeAdd, strWhere);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnresumeQuery_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Honours tab search, with the same sequence, using the honours tab's filter controls and
        /// the dgdEmpcredit action column.
        /// </summary>
        private void btncreditquery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!validateQueryTime(startTime_credit, endTime_credit))
                {
                    return;
                }
                empEmpcreditEmpInformationClear();
                dgdEmpcredit_info.Columns.Clear();
                empCreditEmpCreditInformationClear();
                string strWhere = getWhere(txtempcode_credit, txtempname_credit, startTime_credit, endTime_credit);
                LoadEmpdata(dgdEmpcredit_Query, dgdEmpcredit, strWhere);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btncreditquery_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Loads the honours of the employee selected in dgdEmpcredit_Query: it fills the summary
        /// text boxes, queries by employee id and rebinds dgdEmpcredit_info with a delete column in
        /// front.
        /// </summary>
        private void dgdEmpcredit_QueryInfoLoadData()
        {
            try
            {

                string pId = null;
                welviRa.DA.Store_Empcredit_Par_Expand para1 = null;
                DataGridViewRow dr = null;
                DataSet ds = null;
                DataTable dt = null;
                // Without a selected employee the method returns and leaves the summary boxes and
                // grid as they were.
                if (!(dgdEmpcredit_Query.SelectedRows.Count >= 1))
                {
                    return;
                }
                dr = dgdEmpcredit_Query.SelectedRows[0];
                pId = dr.Cells["id"].Value.ToString();
                empcode_credit.Text = dr.Cells["工号"].Value.ToString();
                empname_credit.Text = dr.Cells["姓名"].Value.ToString();
                empbirthday_credit.Text = ((DateTime)dr.Cells["出生日期"].Value).ToShortDateString();
                empduty_credit.Text = dr.Cells["当前职务"].Value.ToString();
                empdpt_credit.Text = dr.Cells["当前部门"].Value.ToString();
                empstate_credit.Text = dr.Cells["职工类型"].Value.ToString();
                empgettime.Focus();
                // Only empid is set on the query parameters, so the result holds that one
                // employee's honours.
                para1 = new welviRa.DA.Store_Empcredit_Par_Expand();
                para1.empid.Value = int.Parse(pId);
                ds = Store_Empcredit_Par.query("up_Store_Empcredit_query", para1.up_Store_Empcredit_query_Para, welviRa.GeneralMethod.conn);
                // A null result or one with no tables returns early, leaving the previous grid
                // contents in place.
                if (ds == null || ds.Tables.Count < 1)
                {
                    return;
                }
                dt = ds.Tables[0];
                // Clearing columns before rebinding stops a second load from adding a duplicate
                // credit_Del column.
                dgdEmpcredit_info.Columns.Clear();
                dgdEmpcredit_info.DataSource = dt;
                // credit_Del goes in at index 0, so Columns[0] below is the delete column, which
                // gets a width of 50.
                dgdEmpcredit_info.Columns.Insert(0, credit_Del);
                // Sorting is turned off for every column except 工号.
                foreach (DataGridViewColumn cl in dgdEmpcredit_info.Columns)
                {
                    if (!cl.Name.Equals("工号"))
                    {
                        cl.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                dgdEmpcredit_info.RowHeadersVisible = false;
                dgdEmpcredit_info.Columns[0].Width = 50;
                dgdEmpcredit_info.AllowUserToAddRows = false;
                dgdEmpcredit_info.Columns["id"].Visible = false;
                dgdEmpcredit_info.Columns["工号"].Width = 55;
                dgdEmpcredit_info.Columns["所获称号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdEmpcredit_info.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdEmpcredit_QueryInfoLoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The family add button does one of two things depending on bUpdateOrAdd_family, which the
        /// family grid handlers set.
        /// </summary>
        private void btnAdd_family_Click(object sender, EventArgs e)
        {
            #region 选中的行
            DataGridViewSelectedRowCollection rowCollection = null;
            DataGridViewRow dr = null;

            #endregion
            // True (set by the newAdd click) adds a new family record; false (set by clicking a
            // detail row) updates the loaded one.
            if (bUpdateOrAdd_family)
            {
                familyAdd();
            }
            else
            {
                familyUpdate();
            }
        }
    }
}
