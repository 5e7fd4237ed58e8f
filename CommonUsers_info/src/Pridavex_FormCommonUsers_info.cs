/*
 * Adds one user account with personal details from an entry form. Loading fills the gender list
 * and makes the birthday optional. Clicking OK runs Check, which gathers every field error into
 * one message and only then asks the database whether the account name is taken. A valid form is
 * inserted through a stored procedure with the password hashed, and the inputs are cleared so
 * another user can be entered. Cancel closes the form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace CommonUsers_info.UI
{
    /// <summary>
    ///【文件功能描述】：添加新用户(info)
    /// </summary>
    public partial class Pridavex_FormCommonUsers_info : PridavexFormAddBase
    {
        /// <summary>
        /// 构造
        /// </summary>
        public Pridavex_FormCommonUsers_info()
        {
            InitializeComponent();
            this.Title.Text = "添加新用户";
        }

        /// <summary>
        /// 窗口加载：绑定性别
        /// </summary>
        private void Pridavex_FormCommonUsers_info_Load(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                gm.BindComboBox(this.empgender, new string[] { "男", "女" });
                this.empbirthday.ShowCheckBox = true;
                this.empbirthday.Checked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:Pridavex_FormCommonUsers_info_Load()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        private bool Check()
        {
            // Errors are collected rather than returned at the first one, so a single dialog lists
            // every problem; for example, an empty account and an empty name both appear.
            StringBuilder strError = new StringBuilder();
            if (this.postname.Text.Trim().Length <= 0)
            {
                strError.Append("-[用户帐号]不能为空!\r\n");
            }
            // The confirmation is compared only when a password was entered. Both sides are
            // trimmed, so "abc " and "abc" count as matching.
            if (this.userpwd.Text.Trim().Length <= 0)
            {
                strError.Append("-[登录密码]不能为空!\r\n");
            }
            else if (this.userpwd.Text.Trim() != this.userpwd2.Text.Trim())
            {
                strError.Append("-[确认密码]与[登录密码]不一致!\r\n");
            }
            if (this.empname.Text.Trim().Length <= 0)
            {
                strError.Append("-[姓名]不能为空!\r\n");
            }
            // The ID number and email are optional: an empty box skips validation, and only
            // non-empty text is checked.
            if (this.emppid.Text.Trim().Length > 0 && !Common.IsValidPID(this.emppid.Text.Trim()))
            {
                strError.Append("-[身份证号]格式不正确!\r\n");
            }
            if (this.empemail.Text.Trim().Length > 0 && !Common.IsValidEmail(this.empemail.Text.Trim()))
            {
                strError.Append("-[电子邮件]格式不正确!\r\n");
            }
            // 帐号唯一：登录按帐号找用户
            if (strError.Length <= 0 && isSamePostname(this.postname.Text.Trim()))
            {
                // This lookup runs only when every other check has passed, so the database is
                // queried at most once per click, and only for an otherwise valid form.
                strError.Append("-[用户帐号]已经存在,请换一个!\r\n");
            }
            if (strError.Length > 0)
            {
                MessageBox.Show("华星提示:\r\n" + strError.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 帐号是否已被使用（查询出错时按已使用处理）
        /// </summary>
        private bool isSamePostname(string name)
        {
            try
            {
                Store_CommonUsers_Par_Expand para = new Store_CommonUsers_Par_Expand();
                para.postname.Value = name;
                DataSet ds = Store_CommonUsers_Par.query("up_Store_postnameIsSame_query", para.up_Store_postnameIsSame_query_Para, GeneralMethod.conn);
                // Only the row count of the first table matters; the row contents are ignored.
                return ds.Tables[0].Rows.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:isSamePostname()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
        }

        /// <summary>
        /// 添加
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
                para.postname.Value = this.postname.Text.Trim();
                // 登录时比较 Common.MD5(输入的密码)
                para.userpwd.Value = Common.MD5(this.userpwd.Text.Trim());
                para.empname.Value = this.empname.Text.Trim();
                // The selected value must parse as an integer, so the gender binding has to supply
                // numeric values. Otherwise the exception is reported by the catch below and
                // nothing is saved.
                para.empgender.Value = int.Parse(this.empgender.SelectedValue.ToString());
                // Date drops the time of day; an unticked box stores DBNull so the column stays
                // empty.
                para.empbirthday.Value = this.empbirthday.Checked ? (object)this.empbirthday.Value.Date : DBNull.Value;
                para.emppid.Value = this.emppid.Text.Trim();
                para.empdiploma.Value = this.empdiploma.Text.Trim();
                para.empschool.Value = this.empschool.Text.Trim();
                para.empspeciality.Value = this.empspeciality.Text.Trim();
                para.emptel.Value = this.emptel.Text.Trim();
                para.empemail.Value = this.empemail.Text.Trim();
                para.empadr.Value = this.empadr.Text.Trim();
                para.empremark.Value = this.empremark.Text.Trim();
                int count = Store_CommonUsers_Par.insert("up_Store_CommonUsers_insertX", para.up_Store_CommonUsers_insertX_Para, GeneralMethod.conn);
                // A non-positive affected count is treated as failure, and the inputs are kept so
                // the user can retry.
                if (count <= 0)
                {
                    MessageBox.Show("华星提示:\r\n添加用户失败,请重试!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                MessageBox.Show("华星提示:\r\n添加用户成功!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // 窗口留着，可以接着添加
                clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:btnOK_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 清空输入
        /// </summary>
        private void clear()
        {
            // Only TextBoxes directly inside pUp are emptied, both password boxes and the remark
            // box included. The combo box and date picker are reset separately below.
            foreach (Control c in this.pUp.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
            }
            this.empgender.SelectedIndex = 0;
            this.empbirthday.Checked = false;
            // Focus returns to the account box, ready for the next user.
            this.postname.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
