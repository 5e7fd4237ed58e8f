/*
 * Shows one user's record, looked up by the code given to the constructor, on the inherited base
 * form with OK hidden and Cancel relabelled as a close button. The constructor stores the code,
 * and the load method later passes it to the query procedure, then copies the first returned row
 * into the controls. If no row comes back, a warning is shown and the fields stay empty. Any
 * exception is reported in a message box and not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace CommonUsers_list.UI
{
    /// <summary>
    ///【文件功能描述】：查看用户信息（按工号，只读）
    /// </summary>
    public partial class Pridavex_FormCommonUsers_show : PridavexFormEditBase
    {
        string _empcode;//工号

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="empcode">工号</param>
        public Pridavex_FormCommonUsers_show(string empcode)
        {
            _empcode = empcode;
            InitializeComponent();
            this.Title.Text = "查看用户信息";
            this.btnOK.Visible = false;
            this.btnCancel.Text = "关 闭";
        }

        private void Pridavex_FormCommonUsers_show_Load(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                gm.BindComboBox(this.empgender, new string[] { "男", "女" });
                this.empbirthday.ShowCheckBox = true;
                Store_CommonUsers_Par_Expand para = new Store_CommonUsers_Par_Expand();
                para.empcode.Value = _empcode;
                DataSet ds = Store_CommonUsers_Par.query("up_Store_CommonUsers_show_query", new System.Data.SqlClient.SqlParameter[] { para.empcode }, GeneralMethod.conn);
                // Only the first table's first row is read, so any extra rows are ignored.
                if (ds.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("华星提示:\r\n该用户不存在或已被删除!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DataRow dr = ds.Tables[0].Rows[0];
                // Null text columns show as empty, because DBNull.ToString returns an empty
                // string.
                this.lblEmpcode.Text = dr["empcode"].ToString();
                this.postname.Text = dr["postname"].ToString();
                this.empname.Text = dr["empname"].ToString();
                // A null gender selects "0", which is not one of the two bound items.
                this.empgender.SelectedValue = dr["empgender"] == DBNull.Value ? "0" : dr["empgender"].ToString();
                this.empbirthday.Checked = dr["empbirthday"] != DBNull.Value;
                // The value is set only when not null, because casting DBNull to DateTime would
                // throw.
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
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:Pridavex_FormCommonUsers_show_Load()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
