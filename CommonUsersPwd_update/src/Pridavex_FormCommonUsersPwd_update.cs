/*
 * Changes the password of the logged-in user: Load shows Common.PostName, and OK runs Check, which
 * validates the input fields and only then verifies the old password against the user table. The
 * new password is hashed with Common.MD5 and written by an update keyed on Common.EmpCode, and the
 * form closes on success.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace CommonUsersPwd_update.UI
{
    /// <summary>
    ///【文件功能描述】：修改当前登录用户的密码
    /// </summary>
    public partial class Pridavex_FormCommonUsersPwd_update : PridavexFormEditBase
    {
        /// <summary>
        /// 构造
        /// </summary>
        public Pridavex_FormCommonUsersPwd_update()
        {
            InitializeComponent();
            this.Title.Text = "修改密码";
        }

        private void Pridavex_FormCommonUsersPwd_update_Load(object sender, EventArgs e)
        {
            this.lblPostname.Text = Common.PostName;
        }

        /// <summary>
        /// 原密码是否正确：与登录一样，在用户表中找当前工号、启用且密码为 MD5(原密码) 的行
        /// </summary>
        private bool isRightOldPwd(string pwd)
        {
            // The whole user list is loaded and compared in memory; the first row matching
            // employee code, enabled flag "0" and hash returns true.
            DataSet ds = Store_CommonUsers_Par.query("up_Store_CommonUsers_query", GeneralMethod.conn);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["工号"].ToString() == Common.EmpCode && dr["是否启用"].ToString().Trim() == "0"
                    && dr["用户密码"].ToString() == Common.MD5(pwd))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        private bool Check()
        {
            StringBuilder strError = new StringBuilder();
            if (this.oldpwd.Text.Trim().Length <= 0)
            {
                strError.Append("-[原密码]不能为空!\r\n");
            }
            if (this.newpwd.Text.Trim().Length <= 0)
            {
                strError.Append("-[新密码]不能为空!\r\n");
            }
            else if (this.newpwd.Text.Trim() != this.newpwd2.Text.Trim())
            {
                strError.Append("-[确认密码]与[新密码]不一致!\r\n");
            }
            // The database check runs only when the field checks passed, so an empty or mismatched
            // entry never queries the user table.
            if (strError.Length <= 0 && !isRightOldPwd(this.oldpwd.Text.Trim()))
            {
                strError.Append("-[原密码]不正确!\r\n");
            }
            if (strError.Length > 0)
            {
                MessageBox.Show("华星提示:\r\n" + strError.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存新密码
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
                para.userpwd.Value = Common.MD5(this.newpwd.Text.Trim());
                para.empcode.Value = Common.EmpCode;
                int count = Store_CommonUsers_Par.update("up_Store_CommonUsersResetPwd_update", para.up_Store_CommonUsersResetPwd_update_Para, GeneralMethod.conn);
                // A count of 0 or less leaves the form open so the user can retry.
                if (count <= 0)
                {
                    MessageBox.Show("华星提示:\r\n修改密码失败,请重试!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                MessageBox.Show("华星提示:\r\n修改密码成功,下次登录请使用新密码!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
