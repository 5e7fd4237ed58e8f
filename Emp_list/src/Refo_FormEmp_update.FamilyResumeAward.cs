/*
 * Handlers for an employee edit form that add and update three kinds of child records: family
 * members, resume entries and honor records. Each add reads the employee from the selected row of
 * a query grid. Each update also reads the record key from the selected row of an info grid. Both
 * copy the input controls into a parameter object and call a stored procedure through the shared
 * connection welviRa.GeneralMethod.conn. Each button handler picks add or update from a boolean
 * flag, and results and caught exceptions are shown in message boxes. Helper checks compare a
 * family member's name and relationship with stored rows or with the selected row.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using telteZo.RefoCtrls;
using welviRa;
using welviRa.DA;
using System.Data;
namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_update : PridavexFormEditBase
    {
        #region  FamilyInformation
        //添加家庭信息
        private void familyAdd()
        {
               // Inserts a family member for the employee selected in dgdEmpFamilyQuery, using the
               // familyname, familyconnection and familyunits controls. Any exception raised
               // inside, such as a failed int.Parse or a missing cell, is reported by the catch at
               // the bottom, so the method never throws to its caller.
               try
               {
                   // An empty employee code box stops the add with a prompt before validation
                   // runs.
                   if (empcode_family.Text.Equals(""))
                   {
                       MessageBox.Show("请选择要添加的员工！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                       return;
                   }
                   // A false result from Check_family ends the method here, with no further
                   // message from this code.
                   if(!Check_family())
                   {return;}
                   DataGridViewSelectedRowCollection selrows = null;
                   DataGridViewRow selrow = null;
                   int empid = 0;
                   string empcode = null;
                   string newfamilyname = null;
                   string newfamilyconnection = null;
                   string newfamilyunits = null;
                   welviRa.DA.Store_Empfamily_Par_Expand store_empfamily = null;
                   int count = 0;
                   selrows = dgdEmpFamilyQuery.SelectedRows;
                   // With no selected row in the query grid the add ends without a message, even
                   // though the code box was not empty.
                   if (selrows == null || selrows.Count < 1)
                   {
                       return;
                   }
                   selrow = selrows[0];
                   // The id cell goes through ToString and int.Parse, so the cell may hold 42 as a
                   // number or as text and still give 42; a null cell throws and lands in the
                   // catch.
                   empid = int.Parse(selrow.Cells["id"].Value.ToString());
                   empcode = selrow.Cells["工号"].Value.ToString();                   
                   newfamilyname = familyname.Text;
                   // The relationship is read as text and parsed to an int when the parameter is
                   // set. With nothing selected, calling ToString on a null SelectedValue throws
                   // and no insert is sent.
                   newfamilyconnection = familyconnection.SelectedValue.ToString();
                   newfamilyunits = familyunits.Text;
                   store_empfamily = new welviRa.DA.Store_Empfamily_Par_Expand();
                   store_empfamily.empid.Value = empid;
                   store_empfamily.empcode.Value = empcode;
                   store_empfamily.familyname.Value = newfamilyname;
                   store_empfamily.familyconnection.Value = int.Parse(newfamilyconnection);
                   store_empfamily.familyunits.Value = newfamilyunits;
                   // Only -1 counts as failure here, so a count of 0 still shows success; the
                   // resume paths instead require count > 0.
                   count = Store_Empfamily_Par.insert("up_Store_Empfamily_insert", store_empfamily.up_Store_Empfamily_insert, welviRa.GeneralMethod.conn);
                   if (-1 == count)
                   {
                       MessageBox.Show("执行插入失败", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                   }
                   else
                   {
                       // On success the family grid is reloaded first and the input fields are
                       // cleared after it, so the next add starts from empty fields.
                       MessageBox.Show("执行插入成功", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                       //载入查询内容
                       dgdEmpFamilyInfoLoadData();
                       //清空员工家庭信息
                       empFamilyEmpFamilyInformationClear();

                   }
               }
               catch (Exception o)
               {
                   MessageBox.Show("错误位置：familyAdd() \r\n错误内容：" + o.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

               }
           }
           //员工修改
        private void familyUpdate()
        {
            // Updates the family record selected in dgdEmpFamilyInfo and links it to the employee
            // selected in dgdEmpFamilyQuery. Unlike familyAdd, it does not check the
            // empcode_family box first.
            try
           {
               if(!Check_family())
               {return;}
               DataGridViewSelectedRowCollection selrows = null;
               DataGridViewSelectedRowCollection updaterows = null;
               DataGridViewRow selrow = null;
               DataGridViewRow updaterow = null;
               selrows = dgdEmpFamilyQuery.SelectedRows;
               updaterows = dgdEmpFamilyInfo.SelectedRows;
               if (selrows == null || selrows.Count < 1)
               {
                   return;
               }
               // Both grids need a selection: the info grid supplies the record id and the query
               // grid supplies the employee. If either is empty the method ends without a message.
               if (updaterows == null || updaterows.Count < 1)
               {
                   return;
               }
               welviRa.DA.Store_Empfamily_Par_Expand store_empfamily = new welviRa.DA.Store_Empfamily_Par_Expand();
               selrow = selrows[0];
               updaterow = updaterows[0];
               // These direct (int) casts need the cells to hold boxed int values; a string or
               // DBNull value throws InvalidCastException, which the catch reports.
               int id = (int)updaterow.Cells["id"].Value;
               int empid = (int)selrow.Cells["id"].Value;
               string empcode = (string)selrow.Cells["工号"].Value;
               string newfamilyname = familyname.Text;
               string newfamilyconnection = familyconnection.SelectedValue.ToString();
               int newfamilyconnection1 = int.Parse(newfamilyconnection);
               string newfamilyunits = familyunits.Text;
               int count = 0;
               store_empfamily.id.Value = id;
               store_empfamily.empid.Value = empid;
               store_empfamily.empcode.Value = empcode;
               store_empfamily.familyname.Value = newfamilyname;
               store_empfamily.familyconnection.Value = newfamilyconnection;
               store_empfamily.familyunits.Value = newfamilyunits;
               // Uses the same -1 rule as familyAdd. On success only the grid is reloaded and the
               // input fields keep their values.
               count =Store_Empfamily_Par.update("up_Store_Empfamily_update", store_empfamily.up_Store_Empfamily_update, welviRa.GeneralMethod.conn);
               if (-1 == count)
               {
                   MessageBox.Show("执行更新失败", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               }
               else
               {
                   MessageBox.Show("执行更新成功", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                   //载入查询内容
                   dgdEmpFamilyInfoLoadData();
               }
           }
           catch (Exception o)
           {
               MessageBox.Show("错误位置：familyUpdate() \r\n错误内容：" + o.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

           }
        }

        #endregion  
            /// <summary>
            /// One button serves both modes: when bUpdateOrAdd_resume is true it calls resumeAdd,
            /// otherwise resumeUpdate. The credit button below works the same way.
            /// </summary>
            private void btnAdd_resume_Click(object sender, EventArgs e)
        {
               if (bUpdateOrAdd_resume)
                   resumeAdd();
               else
                   resumeUpdate();
        }
        #region  EmployeeResume
        /**************************员工添加个人简历方法*******************************/
        private void resumeAdd()
        {
            // Inserts a resume entry (start and finish dates, reference person, unit address,
            // former duty) for the employee selected in dgdEmpresume_Query.
            try
            {
                if (empcode_resume.Text.Equals(""))
                {
                    MessageBox.Show("请选择要添加的员工！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                //判断验证空格
                if (!Check_Empresume())
                {
                    return;
                }
                DataGridViewSelectedRowCollection selrows = null;
                DataGridViewRow selrow = null;
                int id = 0;
                string empcode = null;
                // Common.PostID must parse as an int; otherwise the catch reports the error before
                // anything is sent to the database.
                int createmanid = int.Parse(Common.PostID);
                int modifymanid = int.Parse(Common.PostID);
                string empstarttime1 = null;
                string empfinishedtime1 = null;
                string empargueman1 = null;
                string unitsaddress1 = null;
                string oldduty1 = null;
                welviRa.DA.Store_Empresume_Par_Expand store_empresume=new welviRa.DA.Store_Empresume_Par_Expand();
                int count = 0;
                selrows = dgdEmpresume_Query.SelectedRows;
                if (selrows == null || selrows.Count < 1)
                {
                    return;
                }
                selrow = selrows[0];
                id = int.Parse(selrow.Cells["id"].Value.ToString());
                empcode = selrow.Cells["工号"].Value.ToString();
                // The add passes the start and finish dates as DateString text, while resumeUpdate
                // passes Datetime values.
                empstarttime1 = empstarttime.DateString;
                empfinishedtime1 = empfinishedtime.DateString;
                empargueman1 = empargueman.Text;
                unitsaddress1 = unitsaddress.Text;
                // Former duty is read here through SelectedValue, but resumeUpdate reads the
                // selected item's ValueObject.Value; both paths end in int.Parse.
                oldduty1 = oldduty.SelectedValue.ToString();                
                store_empresume.empid.Value=id;
                store_empresume.empcode.Value=empcode;
                store_empresume.unitsaddress.Value=unitsaddress1;
                store_empresume.empstarttime.Value=empstarttime1;
                store_empresume.empfinishedtime.Value=empfinishedtime1;
                store_empresume.empargueman.Value=empargueman1;
                store_empresume.oldduty.Value=int.Parse(oldduty1);                
                // Success needs count > 0, so both 0 and -1 show the failure prompt and return.
                count = Store_Empresume_Par.insert("up_Store_Empresume_insertX", store_empresume.up_Store_Empresume_insert_Para, welviRa.GeneralMethod.conn);
                if (count > 0)
                {
                    MessageBox.Show("添加成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    dgdEmpresume_QueryInfoLoadData();
                    //清空文本框
                    empResumeEmpResumeInformationClear();
                }
                else
                {
                    MessageBox.Show("添加失败，请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }
            catch (Exception o)
            {
                MessageBox.Show("错误位置：resumeAdd()\r\n错误内容：" + o.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /*******************员工更新个人简历方法*****************************/
        private void resumeUpdate()
        {
            // Updates the resume row selected in dgdEmpresume_info, taking the employee id and
            // code from the row selected in dgdEmpresume_Query.
            try
            {
                if (empcode_resume.Text.Equals(""))
                {
                    MessageBox.Show("请选择要修改的员工！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!Check_Empresume())
                {
                    return;
                }
                DataGridViewSelectedRowCollection selrows = null;
                DataGridViewSelectedRowCollection updaterows = null;
                DataGridViewRow selrow = null;
                DataGridViewRow updaterow = null;
                selrows = dgdEmpresume_Query.SelectedRows;
                updaterows = dgdEmpresume_info.SelectedRows;
                if (selrows == null || selrows.Count < 1)
                {
                    return;
                }
                // If either grid has no selection, the update ends without a message.
                if (updaterows == null || updaterows.Count < 1)
                {
                    return;
                }
                selrow = selrows[0];
                updaterow = updaterows[0];
                string unitsaddress1 = null;
                string empargueman1 = null;
                ValueObject oldduty1ValueObject = null;
                int oldduty2 = 0;
                // id is the resume record key from the info grid and empid is the employee key
                // from the query grid; both cells must hold boxed ints for the casts to work.
                int id = (int)updaterow.Cells["id"].Value;
                int createmanid = int.Parse(Common.PostID);
                int empid = (int)selrow.Cells["id"].Value;
                string empcode = (string)selrow.Cells["工号"].Value;
                DateTime empstarttime1 = empstarttime.Datetime;
                DateTime empfinishedtime1 = empfinishedtime.Datetime;
                empargueman1 = empargueman.Text;
                unitsaddress1 = unitsaddress.Text;
                // If nothing is selected, SelectedItem is null and reading .Value throws
                // NullReferenceException. An item that is not a ValueObject throws
                // InvalidCastException. Both are caught below.
                oldduty1ValueObject = (ValueObject)oldduty.SelectedItem;
                oldduty2 = int.Parse(oldduty1ValueObject.Value);
                welviRa.DA.Store_Empresume_Par_Expand store_empresume = new welviRa.DA.Store_Empresume_Par_Expand();
                store_empresume.id.Value = id;
                store_empresume.empid.Value = empid;
                store_empresume.empcode.Value = empcode;
                store_empresume.empstarttime.Value = empstarttime1;
                store_empresume.empfinishedtime.Value = empfinishedtime1;
                store_empresume.empargueman.Value = empargueman1;
                store_empresume.unitsaddress.Value = unitsaddress1;
                store_empresume.oldduty.Value = oldduty2;
                int count = Store_Empresume_Par.update("up_Store_Empresume_update", store_empresume.up_Store_Empresume_update_Para, welviRa.GeneralMethod.conn);
                // On success only the grid is reloaded; the entered values stay in the controls.
                if (count > 0)
                {
                    MessageBox.Show("更新成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    dgdEmpresume_QueryInfoLoadData();
                }
                else
                {
                    MessageBox.Show("更新失败，请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }
            catch (Exception o)
            {
                MessageBox.Show("错误位置：resumeUpdate()\r\n错误内容：" + o.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        
        }
        #endregion
            /// <summary>
            /// When bUpdateOrAdd_credit is true a new honor record is added; otherwise the selected
            /// one is updated.
            /// </summary>
            private void btnAdd_credit_Click(object sender, EventArgs e)
        {
               if (bUpdateOrAdd_credit)
                   creditAdd();
               else
                   creditUpdate();
        }
        #region EmployeeCreditInformation
        /*****************员工增加荣誉信息方法*******************/
        private void creditAdd()
        {
            // Inserts an honor record (award date, title, awarding unit) for the employee selected
            // in dgdEmpcredit_Query.
            try
            {
                if (empcode_credit.Text.Equals(""))
                {
                    MessageBox.Show("请选择要添加的员工！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!Check_Credit())
                {
                    return;
                }
                DataGridViewSelectedRowCollection selrows = null;
                DataGridViewRow selrow = null;
                int id = 0;
                string empcode = null;
                // Both ids parse Common.PostID, so a non-numeric value ends in the catch before
                // the employee code is checked against the grid.
                int createmanid = int.Parse(Common.PostID);
                int modifymanid = int.Parse(Common.PostID);
                string empgettime1 = null;
                string empgettitle1 = null;
                string awardunits1 = null;
                welviRa.DA.Store_Empcredit_Par_Expand store_empcredit = null;
                int count = 0;
                selrows = dgdEmpcredit_Query.SelectedRows;
                if (selrows == null || selrows.Count < 1)
                {
                    return;
                }
                selrow = selrows[0];
                id = int.Parse(selrow.Cells["id"].Value.ToString());
                empcode = selrow.Cells["工号"].Value.ToString();                
                // The award date is sent as DateString text here, while creditUpdate sends it as a
                // DateTime.
                empgettime1 = empgettime.DateString;
                empgettitle1 = empgettitle.Text;
                awardunits1 = awardunits.Text;
                store_empcredit = new welviRa.DA.Store_Empcredit_Par_Expand();
                store_empcredit.empid.Value=id;
                store_empcredit.empcode.Value=empcode;
                store_empcredit.empgettime.Value=empgettime1;
                store_empcredit.empgettitle.Value=empgettitle1;
                store_empcredit.awardunits.Value=awardunits1;
                // As in familyAdd, only -1 counts as failure. On success the grid is reloaded and
                // the input controls are cleared.
                count = Store_Empcredit_Par.insert("up_Store_Empcredit_insert", store_empcredit.up_Store_Empcredit_insert_Para, welviRa.GeneralMethod.conn);
                if (-1 == count)
                {
                    MessageBox.Show("执行插入失败", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("执行插入成功", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    //载入查询内容
                    dgdEmpcredit_QueryInfoLoadData();
                    //清空文本框
                    empCreditEmpCreditInformationClear();
 
                }
 
            }
            catch (Exception o)
            {
                MessageBox.Show("错误位置：creditAdd() \r\n错误内容：" + o.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /*******************员工荣誉更新方法**********************/
        private void creditUpdate()
        {  
            // Updates the honor record selected in dgdEmpcredit_info, taking the employee id and
            // code from the row selected in dgdEmpcredit_Query.
            try
            {
                if (empcode_credit.Text.Equals(""))
                {
                    MessageBox.Show("请选择要修改的员工！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
 
                if (!Check_Credit())
                {
                    return;
                }
                DataGridViewSelectedRowCollection selrows = null;
                DataGridViewSelectedRowCollection updaterows = null;
                DataGridViewRow selrow = null;
                DataGridViewRow updaterow = null;                
                selrows = dgdEmpcredit_Query.SelectedRows;
                updaterows = dgdEmpcredit_info.SelectedRows;
                if (selrows == null || selrows.Count < 1)
                {
                    return;
                }
                if (updaterows == null || updaterows.Count < 1)
                {
                    return;
                }
                selrow = selrows[0];
                updaterow = updaterows[0];
                welviRa.DA.Store_Empcredit_Par_Expand store_empcredit;
                // The cells are cast directly, so the id columns must hold ints and 工号 must hold a
                // string; DBNull in any of them throws into the catch.
                int empid = (int)selrow.Cells["id"].Value;
                string empcode = (string)selrow.Cells["工号"].Value;
                DateTime empgettime1 = empgettime.Datetime;
                string empgettitle1 = empgettitle.Text;
                string awardunits1 = awardunits.Text;
                int id = (int)updaterow.Cells["id"].Value;
                store_empcredit = new welviRa.DA.Store_Empcredit_Par_Expand();
                store_empcredit.empid.Value = empid;
                store_empcredit.empcode.Value = empcode;
                store_empcredit.empgettime.Value = empgettime1;
                store_empcredit.empgettitle.Value = empgettitle1;
                store_empcredit.awardunits.Value = awardunits1;
                store_empcredit.id.Value = id;
                // Unlike creditAdd, success here needs count > 0, so a result of 0 shows the
                // failure message.
                int count = Store_Empcredit_Par.update("up_Store_Empcredit_update", store_empcredit.up_Store_Empresume_update_Para, welviRa.GeneralMethod.conn);
                if (count > 0)
                {
                    MessageBox.Show("员工荣誉更新成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
 
                    dgdEmpcredit_QueryInfoLoadData();
 
                }
                else
                {
                    MessageBox.Show("员工荣誉更新失败，请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception o)
            {
                MessageBox.Show("错误位置：creditUpdate() \r\n错误内容：" + o.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        #region checkIsGoAhead
        /**
         * @brief 成员姓名与关系是否重复
         * @param 工号
         * @return 若已有类似则返回true
         */
        private bool isSameFamilyNameAndFamilyconnection(string empcode)
        {
            // Returns true when the query returns at least one row for this employee code with the
            // same family name text and relationship value as the current inputs. For example, if
            // a member with the same name and relationship value 2 is already stored for the code,
            // the first table has one row and the method returns true.
            try
            {
                welviRa.DA.Store_Empfamily_Par_Expand storeempfamilyparExpand = new welviRa.DA.Store_Empfamily_Par_Expand();
                storeempfamilyparExpand.empcode.Value = empcode;
                storeempfamilyparExpand.familyname.Value = familyname.Text;
                storeempfamilyparExpand.familyconnection.Value =int.Parse(familyconnection.SelectedValue.ToString());
                DataSet dataSet = Store_Empfamily_Par.query("up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query", storeempfamilyparExpand.up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query_Para, welviRa.GeneralMethod.conn);
                // Only the first table of the DataSet is checked; if the DataSet has no tables,
                // the index throws and the catch applies.
                if(dataSet.Tables[0].Rows.Count>0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {

                MessageBox.Show("瑞锋提示:\r\n错误位置:isSameFamilyNameAndFamilyconnection()\r\n错误内容：" + ex.Message.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Errors return true, so a caller that treats true as a duplicate will block the
                // operation rather than allow a possible duplicate.
                return true;
            }
        }
        /**
         * @brief 当选中一个员工的时候，判段成员姓名与关系是否有重复的数据
         * @param 无
         * @return 若已有类似则返回true
         */
        private bool checkIsSameFamilyNameAndFamilyconnection()
        {
            string empcode;
            DataGridViewSelectedRowCollection selrows =null;
            DataGridViewRow selrow = null;
            // Reads the employee code from the first selected row of dgdEmpFamilyQuery and passes
            // it to isSameFamilyNameAndFamilyconnection, returning that result unchanged.
            try
            {
                selrows = dgdEmpFamilyQuery.SelectedRows;
                // No count check comes before this index, so with no selection it throws
                // ArgumentOutOfRangeException; the catch then shows a message and returns true.
                selrow = selrows[0];
                empcode = selrow.Cells["工号"].Value.ToString();
                if(isSameFamilyNameAndFamilyconnection(empcode))
                    return true;
                return false;
            }
            catch (Exception ex)
            {

                MessageBox.Show("瑞锋提示:\r\n错误位置:checkIsSameFamilyNameAndFamilyconnection()\r\n错误内容：" + ex.Message.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
        }
        /**
        * @brief 当选中了成员姓名与关系的数据的时候,判断是否和关系下拉框和姓名文本框有不相同的数据
        * @return true没有不同数据，false有不同数据或未选中
        */
        private bool checkIsSameFamilyNameAndFamilyconnectionBySelected()
        {
            DataGridViewSelectedRowCollection selrows = null;
            DataGridViewRow selrow = null;
            // Compares the selected dgdEmpFamilyInfo row with the current inputs, using display
            // text on both sides: the 成员姓名 and 关系 cells against familyname.Text and the combo
            // item's Name, not its Value.
            try
            {
                selrows = dgdEmpFamilyInfo.SelectedRows;
                if (selrows == null || selrows.Count < 1)
                {
                    // No selection returns false, the same result as when the values differ.
                    return false;
                }
                selrow = selrows[0];
                string selfamilyname = (string)selrow.Cells["成员姓名"].Value;
                string selfamilyconnection = (string)selrow.Cells["关系"].Value;
                string newfamilyname = familyname.Text;
                ValueObject newfamilyconnectionValueObject = (ValueObject)familyconnection.SelectedItem;
                string newfamilyconnection = newfamilyconnectionValueObject.Name;
                // Both comparisons are exact and case-sensitive. For example, "Li " with a
                // trailing space and "Li" count as different, so the method returns false.
                if (selfamilyname.Equals(newfamilyname) &&
                    selfamilyconnection.Equals(newfamilyconnection))
                    return true;
                return false;
                
            }
            catch (Exception ex)
            {

                MessageBox.Show("瑞锋提示:\r\n错误位置:checkIsSameFamilyNameAndFamilyconnectionBySelected()\r\n错误内容：" + ex.Message.ToString(), "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // As in the other checks, an exception returns true. A null cell reaches this
                // catch when Equals is called on it, and a DBNull cell reaches it when cast to
                // string.
                return true;
            }
        }
        #endregion
            /// <summary>
            /// Both cancel buttons simply close the form, and any unsaved input in the controls is
            /// discarded.
            /// </summary>
            private void btnCancle_remuse_Click(object sender, EventArgs e)
        {
            Close();
        }
            private void btnCancle_credit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
