/*
 * Shows one employee's record read-only in an edit-style dialog. The constructor keeps the id and
 * leaves only a close button. On load, the form fetches every employee through a stored procedure
 * and filters the view down to the active row with that id. It then copies each column into its
 * control, passing date columns through DateText. Any failure during loading is reported in a
 * message box rather than thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo.PridavexForms;
using welviRa;

namespace Emp_list.UI
{
    /// <summary>
    ///【文件功能描述】：查看员工信息（按 id，只读）
    /// </summary>
    public partial class Pridavex_FormEmp_show : PridavexFormEditBase
    {
        /// <summary>
        /// Kept as text and only parsed at load time, so a non-numeric id surfaces there as an
        /// exception.
        /// </summary>
        string _strID;//员工id

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="strid">员工id</param>
        public Pridavex_FormEmp_show(string strid)
        {
            _strID = strid;
            InitializeComponent();
            this.Title.Text = "查看人员信息";
            // The OK button is hidden and cancel relabelled so the dialog can only be closed,
            // never confirmed.
            this.btnOK.Visible = false;
            this.btnCancel.Text = "关 闭";
        }

        private void Pridavex_FormEmp_show_Load(object sender, EventArgs e)
        {
            try
            {
                //与修改界面一样：取全部员工，再按 id 筛出这一行
                DataSet ds = Store_Emp_Par.query("up_Store_Emp_show_ALL_update", GeneralMethod.conn);
                // For id "12" the filter becomes " isaction=0 AND [id]=12"; a non-numeric id makes
                // int.Parse throw, which the catch below reports.
                ds.Tables[0].DefaultView.RowFilter = " isaction=0 AND [id]=" + int.Parse(_strID);
                // No match means the id is absent or its row is not isaction=0; the form then
                // stays open with its controls unfilled.
                if (ds.Tables[0].DefaultView.Count < 1)
                {
                    MessageBox.Show("瑞锋提示:\r\n该员工不存在或已被删除!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only the first matching row is used if several share the id.
                DataRowView dr = ds.Tables[0].DefaultView[0];
                this.empcode.Text = dr["工号"].ToString();
                this.empname.Text = dr["姓名"].ToString();
                this.empgender.Text = dr["性别"].ToString();
                this.empbirthday.Text = DateText(dr["出生日期"]);
                this.emppid.Text = dr["身份证"].ToString();
                this.empnation.Text = dr["民族"].ToString();
                this.empbirthplace.Text = dr["籍贯"].ToString();
                this.emphealth.Text = dr["健康状态"].ToString();
                this.empmarriage.Text = dr["婚否"].ToString();
                //政治面貌为编码（修改界面按 SelectedValue 设置），这里显示其文本
                this.empgovernment.Text = new GeneralMethod().GetItemvalue(dr["政治面貌"].ToString(), "政治面貌");
                this.empdiploma.Text = dr["学历"].ToString();
                this.empschool.Text = dr["毕业学校"].ToString();
                this.empspeciality.Text = dr["专业"].ToString();
                this.emptel.Text = dr["手机号"].ToString();
                this.empemail.Text = dr["邮箱"].ToString();
                this.empcoding.Text = dr["邮编"].ToString();
                this.empadr.Text = dr["家庭住址"].ToString();
                this.empdpt.Text = dr["当前部门"].ToString();
                this.empduty.Text = dr["当前职务"].ToString();
                this.empdutyname.Text = dr["职称"].ToString();
                this.empstate.Text = dr["职工类型"].ToString();
                this.empygxs.Text = dr["用工形式"].ToString();
                this.emporigin.Text = dr["来源"].ToString();
                this.empunits.Text = dr["单位"].ToString();
                this.empin.Text = DateText(dr["入职时间"]);
                this.empout.Text = DateText(dr["离职时间"]);
                this.empbargainbegin.Text = DateText(dr["合同开始时间"]);
                this.empbargainover.Text = DateText(dr["合同结束时间"]);
                this.emppic.Text = dr["照片路径"].ToString();
                this.empremark.Text = dr["备注"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:Pridavex_FormEmp_show_Load()\r\n错误内容:" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 日期显示为 yyyy-MM-dd；未填（空或 1900-01-01）显示为空
        /// </summary>
        private string DateText(object value)
        {
            // Both DBNull and a date of 1900-01-01 (any time of day) count as unset; a
            // non-DateTime value makes the cast throw into Load's catch.
            if (value == DBNull.Value || ((DateTime)value).Date == new DateTime(1900, 1, 1))
            {
                return "";
            }
            // For example, 1985-03-07 14:30 becomes "1985-03-07".
            return ((DateTime)value).ToString("yyyy-MM-dd");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
