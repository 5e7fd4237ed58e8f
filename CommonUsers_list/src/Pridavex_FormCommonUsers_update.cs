/*
 * Edits one existing user, identified by the employee code passed to the constructor. On Load the
 * gender combo is filled, the birthday picker gets a check box, and LoadData fills every control
 * from a stored-procedure query on that code. If the query returns no row, the OK button is
 * disabled. OK runs Check, which validates the fields and then makes sure no other employee holds
 * the account name. Only after that does btnOK_Click write all fields back through the update
 * procedure and close the form with DialogResult.OK.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace CommonUsers_list.UI
{
    /// <summary>
    ///【文件功能描述】：修改用户信息（按工号）
    /// </summary>
    public partial class Pridavex_FormCommonUsers_update : PridavexFormEditBase
    {
        /// <summary>
        /// Set once in the constructor. It is the key LoadData reads by and the key the update
        /// writes to. Check also compares it with the owner of any matching account name.
        /// </summary>
        string _empcode;//工号

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="empcode">工号</param>
        public Pridavex_FormCommonUsers_update(string empcode)
        {
            _empcode = empcode;
            InitializeComponent();
            this.Title.Text = "修改用户信息";
        }

        private void Pridavex_FormCommonUsers_update_Load(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // The combo is filled before LoadData runs, because LoadData assigns
                // empgender.SelectedValue, and that assignment needs items to choose from.
                gm.BindComboBox(this.empgender, new string[] { "男", "女" });
                // The check box lets a missing birthday show as unchecked. When it is unchecked,
                // btnOK_Click saves DBNull instead of a date.
                this.empbirthday.ShowCheckBox = true;
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:Pridavex_FormCommonUsers_update_Load()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 按工号读出用户
        /// </summary>
        private void LoadData()
        {
            Store_CommonUsers_Par_Expand para = new Store_CommonUsers_Par_Expand();
            para.empcode.Value = _empcode;
            DataSet ds = Store_CommonUsers_Par.query("up_Store_CommonUsers_show_query", new System.Data.SqlClient.SqlParameter[] { para.empcode }, GeneralMethod.conn);
            // No row means the user is gone. Disabling OK stops any save for that code, and the
            // return leaves the controls as the designer set them.
            if (ds.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("华星提示:\r\n该用户不存在或已被删除!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.btnOK.Enabled = false;
                return;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            this.lblEmpcode.Text = dr["empcode"].ToString();
            this.postname.Text = dr["postname"].ToString();
            this.empname.Text = dr["empname"].ToString();
            // A NULL gender in the database is shown as "0" rather than failing on ToString of
            // DBNull.
            this.empgender.SelectedValue = dr["empgender"] == DBNull.Value ? "0" : dr["empgender"].ToString();
            // The check state shows whether a birthday is stored. Value is only assigned when the
            // field is not DBNull, because casting DBNull to DateTime would throw.
            this.empbirthday.Checked = dr["empbirthday"] != DBNull.Value;
            if (dr["empbirthday"] != DBNull.Value)
            {
                this.empbirthday.Value = (DateTime)dr["empbirthday"];
            }
            this.emppid.Text = dr["emppid"].ToString();
            this.empdiploma.Text = dr["empdiploma"].ToString();
            this.empschool.Text = dr["empschool"].ToString();
            this.empspeciality.Text = dr["empspeciality"].ToString();
            this.emptel.Text = dr["emptel"].ToString();
            this.empemail.Text = dr["empemail"].ToString();
            this.empadr.Text = dr["empadr"].ToString();
            this.empremark.Text = dr["empremark"].ToString();
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        private bool Check()
        {
            StringBuilder strError = new StringBuilder();
            // All failures are collected in one builder, so a single message box lists every
            // problem at once.
            if (this.postname.Text.Trim().Length <= 0)
            {
                strError.Append("-[用户帐号]不能为空!\r\n");
            }
            if (this.empname.Text.Trim().Length <= 0)
            {
                strError.Append("-[姓名]不能为空!\r\n");
            }
            // The ID number and the email are optional. They are checked for format only when they
            // are not blank after trimming.
            if (this.emppid.Text.Trim().Length > 0 && !Common.IsValidPID(this.emppid.Text.Trim()))
            {
                strError.Append("-[身份证号]格式不正确!\r\n");
            }
            if (this.empemail.Text.Trim().Length > 0 && !Common.IsValidEmail(this.empemail.Text.Trim()))
            {
                strError.Append("-[电子邮件]格式不正确!\r\n");
            }
            // The database lookup for the account name runs only when every local check has
            // passed. A form that will be rejected anyway never queries.
            if (strError.Length <= 0)
            {
                // 帐号只能属于这一个用户
                Store_CommonUsers_Par_Expand para = new Store_CommonUsers_Par_Expand();
                para.postname.Value = this.postname.Text.Trim();
                DataSet ds = Store_CommonUsers_Par.query("up_Store_postnameIsSame_query", para.up_Store_postnameIsSame_query_Para, GeneralMethod.conn);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A matching row whose 工号 equals _empcode is this user's own record, so
                    // keeping the same account name passes. Any other owner means the name is
                    // taken. The break stops after the first such row, so the message is added
                    // only once.
                    if (dr["工号"].ToString() != _empcode)
                    {
                        strError.Append("-[用户帐号]已经存在,请换一个!\r\n");
                        break;
                    }
                }
            }
            if (strError.Length > 0)
            {
                MessageBox.Show("华星提示:\r\n" + strError.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Check())
                {
                    return;
                }
                Store_CommonUsers_Par_Expand para = new Store_CommonUsers_Par_Expand();
                para.empcode.Value = _empcode;
                para.postname.Value = this.postname.Text.Trim();
                para.empname.Value = this.empname.Text.Trim();
                // If the combo has no selection, SelectedValue is null and ToString throws. The
                // catch below reports it.
                para.empgender.Value = int.Parse(this.empgender.SelectedValue.ToString());
                // .Date drops the time part of the picker value. An unchecked picker sends DBNull,
                // so the birthday is stored as empty.
                para.empbirthday.Value = this.empbirthday.Checked ? (object)this.empbirthday.Value.Date : DBNull.Value;
                para.emppid.Value = this.emppid.Text.Trim();
                para.empdiploma.Value = this.empdiploma.Text.Trim();
                para.empschool.Value = this.empschool.Text.Trim();
                para.empspeciality.Value = this.empspeciality.Text.Trim();
                para.emptel.Value = this.emptel.Text.Trim();
                para.empemail.Value = this.empemail.Text.Trim();
                para.empadr.Value = this.empadr.Text.Trim();
                para.empremark.Value = this.empremark.Text.Trim();
                // A row count of zero or less counts as a failed save. The form then stays open
                // with its input intact so the user can retry.
                int count = Store_CommonUsers_Par.update("up_Store_CommonUsers_update", para.up_Store_CommonUsers_update_Para, GeneralMethod.conn);
                if (count <= 0)
                {
                    MessageBox.Show("华星提示:\r\n修改用户失败,请重试!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                MessageBox.Show("华星提示:\r\n修改用户成功!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // DialogResult is set before Close so that the opener of a modal dialog receives
                // OK only after a successful update.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:btnOK_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
