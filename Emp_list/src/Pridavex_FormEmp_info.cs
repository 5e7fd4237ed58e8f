/*
 * A Windows Forms screen for employee records, spread over tabs. The first tab collects a new
 * employee's fields and inserts them with one stored-procedure call. The family, resume and credit
 * tabs each list active employees in a grid with a link column. Clicking a row's link copies that
 * employee into read-only display boxes and loads the employee's detail rows into a second grid.
 * On the family tab those detail rows can then be added or deleted. The selected row of each list
 * grid is the shared state. Changing tabs clears every page before the new list loads, and each
 * add or delete reloads the detail grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using telteZo;
using welviRa;
using welviRa.DA;

namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_info : telteZo.PridavexForms.PridavexFormAddBase
    {

        #region 全局函数

        #region 图片处理函数
        /// <summary>
        /// 图片缩略图转换
        /// </summary>
        /// <param name="oldBmpPath">SourcePath</param>
        /// <param name="newWidth">specified the width you will to change the picture</param>
        /// <param name="newHeight">specified the height you will to change the picture</param>
        /// <param name="bPicsize">limit the size of the picture automatically</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap GetNewBitMap(string oldBmpPath, int newWidth, int newHeight, bool bPicsize)
        {
            // Any failure while opening, scaling or drawing lands in the catch, which shows a
            // message box and returns null, so callers must check for null.
            try
            {
                // The source file is opened as a GDI+ bitmap; a missing or unreadable path throws
                // here and goes to the catch.
                Bitmap originBmp = new Bitmap(oldBmpPath);
                // When bPicsize is false the caller's newWidth and newHeight are used unchanged;
                // when true they are ignored and replaced by caps chosen from the source's
                // orientation.
                if (bPicsize)
                {
                    // Landscape or square sources (width >= height) are capped at 585x390. Each
                    // side is clamped on its own, so the aspect ratio can change: 1000x500 becomes
                    // 585x390, while 500x300 stays 500x300.
                    if (originBmp.Width >= originBmp.Height)
                    {
                        if (originBmp.Width <= 585)
                        {
                            newWidth = originBmp.Width;
                        }
                        else
                        {
                            newWidth = 585;
                        }
                        if (originBmp.Height <= 390)
                        {
                            newHeight = originBmp.Height;
                        }
                        else
                        {
                            newHeight = 390;
                        }
                    }
                    else
                    {
                        // Portrait sources are capped at 365x465; for example 400x800 becomes
                        // 365x465, and 300x400 is kept as is.
                        if (originBmp.Width <= 365)
                        {
                            newWidth = originBmp.Width;
                        }
                        else
                        {
                            newWidth = 365;
                        }
                        if (originBmp.Height <= 465)
                        {
                            newHeight = originBmp.Height;
                        }
                        else
                        {
                            newHeight = 465;
                        }
                    }
                }
                // The result is a new blank bitmap of the target size, and the whole source is
                // stretched into it.
                Bitmap ReducedBmp = new Bitmap(newWidth, newHeight);
                Graphics g = Graphics.FromImage(ReducedBmp);

                // fromR covers the entire source and toR the entire target, so DrawImage scales
                // the full picture without cropping.
                Rectangle fromR = new Rectangle(0, 0, originBmp.Width, originBmp.Height);
                Rectangle toR = new Rectangle(0, 0, newWidth, newHeight);

                // Bilinear high-quality interpolation is set before drawing, so the downscale is
                // smoothed rather than nearest-pixel.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                g.DrawImage(originBmp, toR, fromR, System.Drawing.GraphicsUnit.Pixel);
                // A fixed blue text line is stamped over the scaled image after it is drawn, so
                // the text always sits on top of the picture.
                Brush delWatermarkBrush = Brushes.Blue;
                Font delWatermarkFont = null;
                // Auto-sized pictures get a larger font (20 world units) than caller-sized ones
                // (12). Because GraphicsUnit.World is used, the size is in the bitmap's own units.
                if (bPicsize)
                {
                    delWatermarkFont = new Font(new FontFamily("Arial"), 20, FontStyle.Regular, System.Drawing.GraphicsUnit.World);
                }
                else
                {
                    delWatermarkFont = new Font(new FontFamily("Arial"), 12, FontStyle.Regular, System.Drawing.GraphicsUnit.World);
                }
                // The text is anchored 3 units in from the top-left corner of the scaled bitmap.
                PointF delWatermarkPoint = new PointF(3, 3);
                g.DrawString("www.sample-soft.example", delWatermarkFont, delWatermarkBrush, delWatermarkPoint);
                return ReducedBmp;
            }
            catch (Exception ex)
            {
                // The error is reported to the user here, not rethrown, so the caller sees only
                // the null return.
                MessageBox.Show("系统提示:\r\n错误位置:GetNewBitMap() \r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Require  for GetThumbnailImage------this is a function
        /// </summary>
        /// <returns></returns>
        public bool ThumbnailCallback()
        {
            // Its shape (no parameters, returns bool) matches the Image.GetThumbnailImageAbort
            // delegate, and returning false means a thumbnail request is never aborted.
            return false;
        }

        #endregion

        #region 基础数据表信息加载函数

        /// <summary>
        /// 加载客户基础信息
        /// </summary>
        /// <param name="where">查询条件</param> 
        private void LoadEmpdata(object dgv, object dgvlc, string where)
        {
            // The grid and link column arrive as object. They are type-checked and cast below, so
            // the same loader serves the list grid of the family, resume and credit tabs.
            DataGridView dge = null;
            DataGridViewLinkColumn dgvLc = null;

            try
            {
                // 检测传入对象的类型
                if (!(dgv is DataGridView && dgvlc is DataGridViewLinkColumn))
                {
                    // Both arguments must be of the right type; otherwise the method stops before
                    // touching any grid.
                    MessageBox.Show("传入对象的类型不对");
                    return;
                }
                // Clearing the columns first removes the link column left from an earlier load, so
                // the same link column instance can be inserted again on every tab switch.
                dge = (DataGridView)dgv;
                dgvLc = (DataGridViewLinkColumn)dgvlc;
                dge.Columns.Clear();

                // The procedure returns the whole employee table, and filtering happens afterwards
                // on the client through the DataView.
                DataSet set = Store_Emp_Par.query("up_Store_Emp_info_query", GeneralMethod.conn);

                // A null, empty or all-space filter falls back to "isaction=0". The tab switch
                // always passes "", so the list shows only rows whose isaction is 0.
                if (where == null || where.Trim().Equals(""))
                {
                    where = "isaction=0";
                }

                // RowFilter uses DataView expression syntax, so any caller-supplied filter must
                // name columns of the returned table.
                set.Tables[0].DefaultView.RowFilter = where;
                if (!(null != set.Tables[0] && null != set.Tables[0].DefaultView))
                {
                    MessageBox.Show("数据发生错误，请联系开发人员!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Turning off the new-row placeholder keeps every visible row a real employee, so
                // the click handlers can read the "id" cell of any row.
                dge.AllowUserToAddRows = false;
                // Binding to the filtered DefaultView auto-generates one column per table column;
                // those columns must exist before the name lookups below.
                dge.DataSource = set.Tables[0].DefaultView;

                // The link column is inserted after binding so it becomes column 0, ahead of every
                // generated column.
                dge.Columns.Insert(0, dgvLc);
                // Every column is made non-sortable except "工号", which keeps its default sort
                // mode, so employee number is the only header the user can sort by.
                foreach (DataGridViewColumn dgvc in dge.Columns)
                {
                    if (dgvc.Name.Equals("工号"))
                    {
                        continue;
                    }

                    dgvc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                }

                // 设置列数据格式
                dgvLc.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                // 基础信息数据格式
                dge.Columns["id"].Visible = false;               
                // These columns are hidden, not removed. dgdEmpFamilyInfoLoadData and
                // dgdEmpresume_QueryInfoLoadData still read "当前部门", "当前职务" and "职工类型" from the
                // selected row's cells.
                dge.Columns["isaction"].Visible = false;
                dge.Columns["当前部门"].Visible = false;
                dge.Columns["当前职务"].Visible = false;
                dge.Columns["职工类型"].Visible = false;
                dge.Columns["录入时间"].Visible = false;               
                // With row headers hidden, clicks arrive only on data columns, and the handlers
                // below compare the clicked column's Name with the link column's name.
                dge.RowHeadersVisible = false;
                // DisplayIndex 0 keeps the link column first on screen as well as in the
                // collection.
                dgvLc.DisplayIndex = 0;
                dgvLc.UseColumnTextForLinkValue = false; // Mono gives the flag to the new cells only when it changes
                dgvLc.UseColumnTextForLinkValue = true;
                dgvLc.Width = 50;
                // Every link cell shows this column Text because UseColumnTextForLinkValue is on,
                // so the cells need no bound value of their own.
                dgvLc.Text = "新增";
                dge.Columns["工号"].Width = 55;
                dge.Columns["性别"].Width = 55;
                dge.Columns["出生日期"].Width = 85;
                dge.Columns["手机号码"].Width = 85;
                // Fill gives "身份证" whatever width the fixed-width columns leave over.
                dge.Columns["身份证"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dge.Columns["姓名"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dge.Columns["身份证"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // 设置选择的的方式
                dge.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column name, is reported here and the grid is
                // left as far as it got.
                MessageBox.Show("错误位置：LoadEmpdata() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion

        #region 基本信息操作

        /// <summary>
        /// 添加客户的基础信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // nResult holds the count returned by the insert; only a value above zero counts as
            // success.
            int nResult = 0;
            Store_Emp_Par_Expand batata_spl = new Store_Emp_Par_Expand();
            try
            {
                // Check() runs before anything is read from the controls, and a false result
                // leaves the form untouched.
                if (!Check())
                {
                    return;
                }
                // 必填信息
                batata_spl.empname.Value = Common.safeFilter(empname.Text.Trim());
                // Combo values are parsed as int, so any non-numeric SelectedValue throws
                // FormatException, and a null SelectedValue throws at ToString(); the catch below
                // reports either.
                batata_spl.empgender.Value = int.Parse(empgender.SelectedValue.ToString());
                batata_spl.empbirthday.Value = empbirthday.Datetime;
                // Free-text fields are trimmed and passed through Common.safeFilter before going
                // into the procedure parameters.
                batata_spl.emppid.Value = Common.safeFilter(emppid.Text.Trim());
                // Unlike the other combos, the diploma value is kept as a filtered string instead
                // of being parsed to int.
                batata_spl.empdiploma.Value = Common.safeFilter(empdiploma.SelectedValue.ToString());
                batata_spl.empschool.Value = Common.safeFilter(empschool.Text.Trim());
                batata_spl.empspeciality.Value = Common.safeFilter(empspeciality.Text.Trim());
                batata_spl.empdpt.Value = int.Parse(empdpt.SelectedValue.ToString());
                batata_spl.empduty.Value = int.Parse(empduty.SelectedValue.ToString());
                batata_spl.emptel.Value = Common.safeFilter(emptel.Text.Trim());
                batata_spl.empemail.Value = Common.safeFilter(empemail.Text.Trim());
                batata_spl.empadr.Value = Common.safeFilter(empadr.Text.Trim());
                batata_spl.emppic.Value = Common.safeFilter(emppic.Text.Trim());
                batata_spl.empstate.Value = int.Parse(empstate.SelectedValue.ToString());
                // Date fields are read from the custom date controls' Datetime property.
                // empAllDataClear resets these controls through DateString, so after a reset they
                // carry that cleared date.
                batata_spl.empin.Value = empin.Datetime;
                batata_spl.empout.Value = empout.Datetime;
                // 选填信息
                batata_spl.empbirthplace.Value = Common.safeFilter(empbirthplace.Text.Trim());
                batata_spl.empcoding.Value = Common.safeFilter(empcoding.Text.Trim());
                batata_spl.emphealth.Value = int.Parse(emphealth.SelectedValue.ToString());
                batata_spl.empmarriage.Value = int.Parse(empmarriage.SelectedValue.ToString());
                batata_spl.empnation.Value = int.Parse(empnation.SelectedValue.ToString());
                batata_spl.empgovernment.Value = int.Parse(empgovernment.SelectedValue.ToString());
                batata_spl.emppic.Value = Common.safeFilter(emppic.Text.Trim());
                batata_spl.empdutyname.Value = int.Parse(empdutyname.SelectedValue.ToString());
                batata_spl.empunits.Value = Common.safeFilter(empunits.Text.Trim());
                batata_spl.emporigin.Value = int.Parse(emporigin.SelectedValue.ToString());
                batata_spl.empygxs.Value = int.Parse(empygxs.SelectedValue.ToString());
                batata_spl.empbargainbegin.Value = empbargainbegin.Datetime;
                batata_spl.empbargainover.Value = empbargainover.Datetime;
                batata_spl.empremark.Value = Common.safeFilter(empremark.Text.Trim());
                // 添加操作
                nResult = Store_Emp_Par.insert("up_Store_Emp_insertX_info", batata_spl.up_Store_Emp_insertX_info_Para, GeneralMethod.conn);
                // The form is cleared only on success, so after a failed insert the user's entries
                // stay in place for a retry.
                if (nResult > 0)
                {
                    MessageBox.Show("系统提示:\r\n添加员工成功!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //清空基础数据
                    empAllDataClear();
                }
                else
                {
                    MessageBox.Show("系统提示:\r\n添加员工失败,请重试!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:btnAdd_Click()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 基础信息选项卡发生改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_page_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allDataClear runs on every tab change, so input typed on any tab is lost when the
            // user switches away.
            try
            {
                //清空
                allDataClear();
                // Index 0 is the basic-information tab; it needs no list and only gets the clear
                // above.
                switch(tab_page.SelectedIndex)
                {
                    case 0:
                        break;
                    // Each list tab sets its date range, then fills its employee grid with that
                    // tab's own link column. The link column names ("newAdd", "dgdEmpresumeAdd")
                    // are what the CellClick handlers test for.
                    case 1:
                        //添加查询条件
                        initQueryTime(startTime_family, endTime_family);
                        LoadEmpdata(dgdEmpFamilyQuery, newAdd, "");
                        break;
                    case 2:
                        //添加查询条件
                        initQueryTime(startTime_remuse, endTime_resume);
                        LoadEmpdata(dgdEmpresume_Query, dgdEmpresumeAdd, "");
                        break;
                    case 3:
                        //添加查询条件
                        initQueryTime(startTime_credit, endTime_credit);
                        LoadEmpdata(dgdEmpcredit_Query, dgdEmpcredit, "");
                        break;
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:tab_page_SelectedIndexChanged()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 清空所有页面输入数据
        /// </summary>
        private void allDataClear()
        {
            // All four pages are reset together. The family, resume and credit clears also drop
            // their detail grid's columns.
            empAllDataClear();
            empFamilyAllDataClear();
            empResumeAllDataClear();
            empCreditAllDataClear();
        }

        /// <summary>
        /// 清空数据（基础信息）
        /// </summary>
        private void empAllDataClear()
        {
            // Text boxes go to "", combos to value "0" and date controls to "1900-01-01". After a
            // reset, btnAdd_Click parses the combo values as the int 0.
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
            empbargainbegin.DateString = "1900-01-01";
            empbargainover.DateString = "1900-01-01";
            empunits.Text = "";
            emporigin.SelectedValue = "0";
            empygxs.SelectedValue = "0";
            empgovernment.SelectedValue = "0";
            empremark.Text = "";
        } 
        #endregion

        #region 家庭信息操作

        /// <summary>
        /// 清空数据（家庭信息）
        /// </summary>
        private void empFamilyAllDataClear()
        {
            // The query filters, the selected-employee display and the family input boxes are
            // reset first, and then the detail grid's columns are cleared.
            empFamilyQueryInformationClear();//查询
            empFamilyEmpInformationClear();//员工
            empFamilyEmpFamilyInformationClear();//家庭
            // Clearing the columns also detaches familyDel, so dgdEmpFamilyInfoLoadData can insert
            // it again on the next load.
            dgdEmpFamilyInfo.Columns.Clear();
        }

        /// <summary>
        /// 清空数据（简历）
        /// </summary>
        private void empResumeAllDataClear()
        {
            // Same order as the family clear: query inputs, employee display, resume inputs, then
            // the resume detail grid's columns (which releases remuseDel).
            empEmpresumeQueryInformationClear();//查询
            empResumeEmpInformationClear();//员工
            empResumeEmpResumeInformationClear();//简历
            dgdEmpresume_info.Columns.Clear();
        }

        /// <summary>
        /// 清空数据（奖惩）
        /// </summary>
        private void empCreditAllDataClear()
        {
            // Same sequence for the credit tab, ending with the credit detail grid's columns.
            empEmpcreditQueryInformationClear();//查询
            empEmpcreditEmpInformationClear();//员工
            empCreditEmpCreditInformationClear();//奖惩
            dgdEmpcredit_info.Columns.Clear();
        }

        /// <summary>
        /// 清空查询信息数据（家庭信息界面）
        /// </summary>
        private void empFamilyQueryInformationClear()
        {
            // Reuses the shared helper with the family tab's own query controls.
            queryInformationClear(txtempcode_family, txtempname_family, startTime_family, endTime_family);
        }

        /// <summary>
        /// 清空员工信息数据（家庭信息界面）
        /// </summary>
        private void empFamilyEmpInformationClear()
        {
            // Blanks the six display boxes that dgdEmpFamilyInfoLoadData fills from the selected
            // row. btnAdd_family_Click treats an empty empcode_family as "no employee chosen".
            empInformationClear(empcode_family, empname_family, empbirthday_family, empduty_family, empdpt_family, empstate_family);
        }

        /// <summary>
        /// 清空员工家庭信息数据（家庭信息界面）
        /// </summary>
        private void empFamilyEmpFamilyInformationClear()
        {
           
            // Only the family input fields are reset here; the display boxes and grid are left
            // alone. That is why this clear can run after a load or an insert.
            familyname.Text = "";
            familyconnection.SelectedValue = "0";
            familyunits.Text = "";
        }

        /// <summary>
        /// 清空查询信息数据（员工简历界面）
        /// </summary>
        private void empEmpresumeQueryInformationClear()
        {
            // Same query reset for the resume tab's controls.
            queryInformationClear(txtempcode_resume, txtempname_resume, startTime_remuse, endTime_resume);
        }

        /// <summary>
        /// 清空员工信息数据（员工简历界面）
        /// </summary>
        private void empResumeEmpInformationClear()
        {
            // Resets the resume tab's display boxes, which dgdEmpresume_QueryInfoLoadData fills
            // from the selected row.
            empInformationClear(empcode_resume, empname_resume, empbirthday_resume, empduty_resume, empdpt_resume, empstate_resume);
        }

        /// <summary>
        /// 清空员工简历信息数据（员工简历界面）
        /// </summary>
        private void empResumeEmpResumeInformationClear()
        {
            // Resume inputs go back to the same placeholder date and empty text used elsewhere,
            // and the previous-duty combo goes back to "0".
            empstarttime.DateString = "1900-01-01";
            empfinishedtime.DateString = "1900-01-01";
            empargueman.Text = "";
            unitsaddress.Text = "";
            oldduty.SelectedValue = "0";
        }

        /// <summary>
        /// 清空查询信息数据（奖惩信息界面）
        /// </summary>
        private void empEmpcreditQueryInformationClear()
        {
            // Same query reset for the credit tab's controls.
            queryInformationClear(txtempcode_credit, txtempname_credit, startTime_credit, endTime_credit);
        }

        /// <summary>
        /// 清空员工信息数据（奖惩信息界面）
        /// </summary>
        private void empEmpcreditEmpInformationClear()
        {
            // Resets the credit tab's six employee display boxes.
            empInformationClear(empcode_credit, empname_credit, empbirthday_credit, empduty_credit, empdpt_credit, empstate_credit);
        }

        /// <summary>
        /// 清空员工奖惩信息数据（员工奖惩界面）
        /// </summary>
        private void empCreditEmpCreditInformationClear()
        {
            // The credit inputs are a date, a title and an awarding unit, reset in the same style
            // as the other pages.
            empgettime.DateString = "1900-01-01";            
            empgettitle.Text = "";
            awardunits.Text = "";
        }

        /// <summary>
        /// 清空查询信息数据（查询界面）
        /// </summary>
        /// <param name="txtEmpCode"></param>
        /// <param name="txtName"></param>
        /// <param name="dtpStartTime"></param>
        /// <param name="dtpFinishedTime"></param>
        private void queryInformationClear(TextBox txtEmpCode, TextBox txtName, DateTimePicker dtpStartTime, DateTimePicker dtpFinishedTime)
        {
            // The default range runs from 30 days back to one day ahead, both taken from the
            // current moment. For example, at noon on day D it spans noon on D-30 to noon on D+1.
            int nDay = -30;
            txtEmpCode.Text = "";
            txtName.Text = "";
            dtpStartTime.Value = DateTime.Now.AddDays(nDay);
            dtpFinishedTime.Value = DateTime.Now.AddDays(1);
        }

        /// <summary>
        /// 清空基本信息（员工信息界面）
        /// </summary>
        /// <param name="txtEmpcode"></param>
        /// <param name="txtEmpName"></param>
        /// <param name="txtEmpBirthday"></param>
        /// <param name="txtEmpduty"></param>
        /// <param name="txtEmpdpt"></param>
        /// <param name="txtEmpState"></param>
        private void empInformationClear(TextBox txtEmpcode, TextBox txtEmpName, TextBox txtEmpBirthday, TextBox txtEmpduty, TextBox txtEmpdpt, TextBox txtEmpState)
        {
            // All six boxes are set to "", with no other state touched.
            txtEmpcode.Text = "";
            txtEmpName.Text = "";
            txtEmpBirthday.Text = "";
            txtEmpduty.Text = "";
            txtEmpdpt.Text = "";
            txtEmpState.Text = "";
        }

        /// <summary>
        /// 家庭信息员工选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdEmpFamilyQuery_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are acted on only in the column named "newAdd". Clicks elsewhere in the row,
            // and on the row-header column (index -1), are ignored.
            try
            {
                if (!(e.ColumnIndex != -1
                    && dgdEmpFamilyQuery.Columns[e.ColumnIndex].Name.ToString().Equals("newAdd")))
                {
                    return;
                }

                // The loader reads SelectedRows[0], not the clicked row index. It relies on
                // FullRowSelect, set in LoadEmpdata, having already selected the clicked row.
                dgdEmpFamilyInfoLoadData();
                // The family inputs are cleared after the load, so the user starts a fresh entry
                // for the newly chosen employee.
                empFamilyEmpFamilyInformationClear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:dgdEmpFamilyQuery_CellClick()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Load 家庭信息
        /// </summary>
        private void dgdEmpFamilyInfoLoadData()
        {
            try
            {
                // strID is the selected employee's "id" cell and becomes the empid parameter of
                // the family query.
                string strID = null;
                Store_Empfamily_Par_Expand batata_spl;
                DataGridViewRow dgvr = null;
                DataSet set = null;
                DataTable dt = null;
                // With no selected row, nothing is changed and the previous employee's data stays
                // on screen.
                if (!(dgdEmpFamilyQuery.SelectedRows.Count >= 1))
                {
                    return;
                }

                dgvr = dgdEmpFamilyQuery.SelectedRows[0];

                strID = dgvr.Cells["id"].Value.ToString();
                empcode_family.Text = dgvr.Cells["工号"].Value.ToString();
                empname_family.Text = dgvr.Cells["姓名"].Value.ToString();
                // The birth date cell is cast straight to DateTime, so a DBNull value throws
                // InvalidCastException and goes to the catch.
                empbirthday_family.Text = ((DateTime)dgvr.Cells["出生日期"].Value).ToShortDateString();
                // These three values come from columns that LoadEmpdata hid; hidden cells still
                // hold their data.
                empduty_family.Text = dgvr.Cells["当前职务"].Value.ToString();
                empdpt_family.Text = dgvr.Cells["当前部门"].Value.ToString();
                empstate_family.Text = dgvr.Cells["职工类型"].Value.ToString();
                // Focus moves to the first family input so the user can type a new entry right
                // away.
                familyname.Focus();

                batata_spl = new Store_Empfamily_Par_Expand();
                batata_spl.empid.Value = int.Parse(strID);
                // The query is keyed only by empid, so the detail grid shows every family row
                // stored for that employee.
                set = Store_Empfamily_Par.query("up_Store_Empfamily_query", batata_spl.up_Store_Empfamily_query, GeneralMethod.conn);

                // A null result or an empty table set returns early and leaves the old detail grid
                // as it was.
                if (!(null != set && set.Tables.Count >= 1))
                {
                    return;
                }
                dt = set.Tables[0];
                // Columns are cleared before rebinding so the familyDel link column can be
                // inserted again as column 0 on every reload.
                dgdEmpFamilyInfo.Columns.Clear();                
                dgdEmpFamilyInfo.DataSource = dt;
                dgdEmpFamilyInfo.Columns.Insert(0, familyDel);
                // The hidden "id" column is what dgdEmpFamilyInfo_CellClick reads to pick the row
                // to delete.
                dgdEmpFamilyInfo.Columns["id"].Visible = false;
                dgdEmpFamilyInfo.AllowUserToAddRows = false;
                dgdEmpFamilyInfo.Columns["工号"].Width = 55;
                dgdEmpFamilyInfo.Columns["所在单位"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // Unlike the employee list, every detail column, including the delete link, is
                // non-sortable.
                foreach (DataGridViewColumn dgvc in dgdEmpFamilyInfo.Columns)
                {                    
                    dgvc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                }
                dgdEmpFamilyInfo.RowHeadersVisible = false;
                dgdEmpFamilyInfo.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:dgdEmpFamilyInfoLoadData()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 家庭数据删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdEmpFamilyInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click acts only on the familyDel column, and only when an employee is selected in
            // the list grid.
            try
            {
                DataGridViewSelectedRowCollection dgvrc = null;
                DataGridViewRow dgvr = null;
                Store_Empfamily_Par_Expand batata_spl;
                int nEmpFamilyEmpID, nEmpFamilyID;
                int nRet = 0;

                if (!(-1 != e.ColumnIndex && dgdEmpFamilyInfo.Columns[e.ColumnIndex].Name.ToString().Equals("familyDel")))
                {
                    return;
                }

                if (!(dgdEmpFamilyQuery.SelectedRows.Count >= 1))
                {
                    return;
                }

                // The list grid's selection is checked twice, by count above and by null and count
                // here; either check returns silently.
                dgvrc = dgdEmpFamilyQuery.SelectedRows;


                if (!(dgvrc != null && !(dgvrc.Count < 1)))
                {
                    return;
                }

                dgvr = dgvrc[0];
                //删除家庭信息
                nEmpFamilyEmpID = int.Parse(dgvr.Cells["id"].Value.ToString());
                // e.RowIndex locates the clicked detail row. A column-header click gives -1, which
                // fails the indexer and ends in the catch.
                nEmpFamilyID = int.Parse(dgdEmpFamilyInfo.Rows[e.RowIndex].Cells["id"].Value.ToString());
      
                batata_spl = new Store_Empfamily_Par_Expand();
                batata_spl.id.Value = nEmpFamilyID;
                nRet = Store_Empfamily_Par.delete("up_Store_Empfamily_deleteById", batata_spl.up_Store_Empfamily_deleteById, GeneralMethod.conn);
                // Only a negative return counts as failure; zero or any positive count is reported
                // as success.
                if (nRet < 0)
                {
                    MessageBox.Show("系统提示:\r\n删除员工家庭信息执行失败!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("系统提示:\r\n删除员工家庭信息执行成功!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // After a success the detail grid is reloaded for the same selected employee,
                    // so the deleted row disappears.
                    dgdEmpFamilyInfoLoadData();
                }                
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:dgdEmpFamilyInfo_CellClick()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 添加客户家庭信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_family_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection dgvrc;
                DataGridViewRow dgvr;
                Store_Empfamily_Par_Expand batata_spl;
                int nEmpFamilyID;
                string strEmpCode;
                int nfamily_lastoperatorID, nfamily_operatorID;
                string strFamilyConnection;
                string strFamilyName, strFamilyunits;

                int nRet = 0;

                // empcode_family is filled only by dgdEmpFamilyInfoLoadData, so this check
                // requires an employee link to have been clicked since the last clear.
                if (empcode_family.Text.Equals(""))
                {
                    MessageBox.Show("系统提示:\r\n请选择要添加的员工!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Check_family runs before any value is read, and a false result stops the insert.
                if (!Check_family())
                {
                    return;
                }
                //数据选择
                dgvrc = null;
                dgvr = null;
                nEmpFamilyID = 0;
                strEmpCode = null;
                // Common.PostID is parsed as int; a non-numeric value throws and is reported by
                // the catch.
                nfamily_lastoperatorID = int.Parse(Common.PostID);
                nfamily_operatorID = int.Parse(Common.PostID);
                strFamilyConnection = null;
                strFamilyName = null;
                strFamilyunits = null;
                batata_spl = null;
                nRet = 0;

                // The employee id and code come from the list grid's current selection, not from
                // the display boxes. If the selection changed after loading, the insert goes to
                // the newly selected row.
                dgvrc = dgdEmpFamilyQuery.SelectedRows;
                if (!(dgvrc != null && !(dgvrc.Count < 1)))
                {
                    return;
                }

                dgvr = dgvrc[0];
                //添加家庭信息
                nEmpFamilyID = int.Parse(dgvr.Cells["id"].Value.ToString());
                strEmpCode = dgvr.Cells["工号"].Value.ToString();

                // Family name and units are passed as typed, without Trim or safeFilter. The
                // relationship combo value is parsed as int below.
                strFamilyName = familyname.Text;
                strFamilyConnection = familyconnection.SelectedValue.ToString();
                strFamilyunits = familyunits.Text;

                batata_spl = new Store_Empfamily_Par_Expand();
                batata_spl.empid.Value = nEmpFamilyID;
                batata_spl.empcode.Value = strEmpCode;
                batata_spl.familyname.Value = strFamilyName;
                batata_spl.familyconnection.Value = int.Parse(strFamilyConnection);
                batata_spl.familyunits.Value = strFamilyunits;
                nRet = Store_Empfamily_Par.insert("up_Store_Empfamily_insert", batata_spl.up_Store_Empfamily_insert, GeneralMethod.conn);
                // Only -1 is treated as failure; every other return value takes the success path.
                if (-1 == nRet)
                {
                    MessageBox.Show("系统提示:\r\n执行插入失败!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessageBox.Show("系统提示:\r\n执行插入成功!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //刷新并清空
                    dgdEmpFamilyInfoLoadData();
                    empFamilyEmpFamilyInformationClear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:btnAdd_family_Click()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 简历信息操作

        /// <summary>
        /// 简历信息员工选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdEmpresume_Query_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the column named "dgdEmpresumeAdd" trigger a load; any other column
            // is ignored.
            try
            {
                if (!(e.ColumnIndex != -1
                    && dgdEmpresume_Query.Columns[e.ColumnIndex].Name.ToString().Equals("dgdEmpresumeAdd")))
                {
                    return;
                }

                // As on the family tab, the loader works from SelectedRows[0], and the resume
                // inputs are cleared after the load.
                dgdEmpresume_QueryInfoLoadData();
                empResumeEmpResumeInformationClear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:dgdEmpresume_Query_CellClick()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Load 基础简历
        /// </summary>
        private void dgdEmpresume_QueryInfoLoadData()
        {
            try
            {
                // strID becomes the empid parameter of the resume query.
                string strID = null;
                Store_Empresume_Par_Expand query;
                DataGridViewRow dgvr = null;
                DataSet set = null;
                DataTable dt = null;
                // With no selected row, nothing is loaded and the resume tab keeps its current
                // contents.
                if (!(dgdEmpresume_Query.SelectedRows.Count >= 1))
                {
                    return;
                }

                dgvr = dgdEmpresume_Query.SelectedRows[0];

                strID = dgvr.Cells["id"].Value.ToString();
                empcode_resume.Text = dgvr.Cells["工号"].Value.ToString();
                empname_resume.Text = dgvr.Cells["姓名"].Value.ToString();
                // The birth date cell must hold a DateTime; DBNull throws here and is reported by
                // the catch.
                empbirthday_resume.Text = ((DateTime)dgvr.Cells["出生日期"].Value).ToShortDateString();
                empduty_resume.Text = dgvr.Cells["当前职务"].Value.ToString();
                empdpt_resume.Text = dgvr.Cells["当前部门"].Value.ToString();
                empstate_resume.Text = dgvr.Cells["职工类型"].Value.ToString();
                // Focus moves to the resume start-date control for the next entry.
                empstarttime.Focus();

                query = new Store_Empresume_Par_Expand();
                query.empid.Value = int.Parse(strID);
                // The resume query is keyed only by empid and returns all of that employee's
                // resume rows.
                set = Store_Empresume_Par.query("up_Store_Empresume_query", query.up_Store_Empresume_query_Para, GeneralMethod.conn);

                // A null or empty result returns early, leaving the previous resume grid in place.
                if (!(null != set && set.Tables.Count >= 1))
                {
                    return;
                }
                dt = set.Tables[0];
                // Clearing first lets remuseDel be inserted as column 0 on every load. Unlike the
                // family grid, the column sort modes keep their defaults here.
                dgdEmpresume_info.Columns.Clear();
                dgdEmpresume_info.DataSource = dt;
                dgdEmpresume_info.Columns.Insert(0, remuseDel);
                // "id" is hidden but kept in the bound table, so each resume row's key stays
                // readable from its cells.
                dgdEmpresume_info.Columns["id"].Visible = false;                
                dgdEmpresume_info.Columns["工号"].Width = 55;
                dgdEmpresume_info.AllowUserToAddRows = false;
                dgdEmpresume_info.RowHeadersVisible = false;
                dgdEmpresume_info.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            }
            catch (Exception ex)
            {
                MessageBox.Show("系统提示:\r\n错误位置:dgdEmpresume_QueryInfoLoadData()\r\n错误内容:" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 奖惩信息操作

        #endregion
        #endregion

    }
}
