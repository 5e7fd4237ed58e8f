/*
 * Edits the single company-info record in six text boxes. Load reads the first row the query
 * returns and records in _hasRecord whether a row exists. The OK button then updates the record
 * when one exists and inserts one when it does not. A successful insert sets _hasRecord, so later
 * saves in the same window update that row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace CommonCompanyMsg_list.UI
{
    /// <summary>
    ///【文件功能描述】：公司信息（打印单据上的公司地址、电话、传真、手机、网址）
    /// </summary>
    public partial class CommonCompanyMsg : PridavexFormEditBase
    {
        /// <summary>
        /// Starts as false; if the load query throws before it is set, a later save takes the
        /// insert path.
        /// </summary>
        bool _hasRecord;//是否已有公司信息

        /// <summary>
        /// 构造
        /// </summary>
        public CommonCompanyMsg()
        {
            InitializeComponent();
            this.Title.Text = "公司信息";
        }

        /// <summary>
        /// 读出公司信息
        /// </summary>
        private void CommonCompanyMsg_Load(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = Store_CompanyMsg_Par.query("up_Store_CompanyMsg_query", GeneralMethod.conn);
                _hasRecord = ds.Tables[0].Rows.Count > 0;
                // With no row the boxes stay empty and the form acts as a first-time entry.
                if (!_hasRecord)
                {
                    return;
                }
                // Only the first row is read; any further rows are ignored.
                DataRow dr = ds.Tables[0].Rows[0];
                this.txtCompanyName.Text = dr["公司名称"].ToString();
                this.txtCompanyMsgAdr.Text = dr["联系地址"].ToString();
                this.txtCompanyMsgTel.Text = dr["联系电话"].ToString();
                this.txtCompanyMsgFax.Text = dr["传真"].ToString();
                this.txtCompanyMsgMobile.Text = dr["手机"].ToString();
                this.txtCompanyMsgUrl.Text = dr["网址"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:CommonCompanyMsg_Load()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 保存：第一次添加，以后修改这一条
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the company name is required; the other fields may be saved empty.
                if (this.txtCompanyName.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("华星提示:\r\n-[公司名称]不能为空!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                Store_CompanyMsg_Par_Expand para = new Store_CompanyMsg_Par_Expand();
                // Every value is trimmed, so e.g. "  Main St " is stored as "Main St".
                para.CompanyName.Value = this.txtCompanyName.Text.Trim();
                para.CompanyMsgAdr.Value = this.txtCompanyMsgAdr.Text.Trim();
                para.CompanyMsgTel.Value = this.txtCompanyMsgTel.Text.Trim();
                para.CompanyMsgFax.Value = this.txtCompanyMsgFax.Text.Trim();
                para.CompanyMsgMobile.Value = this.txtCompanyMsgMobile.Text.Trim();
                para.CompanyMsgUrl.Value = this.txtCompanyMsgUrl.Text.Trim();
                int count;
                if (_hasRecord)
                {
                    count = Store_CompanyMsg_Par.update("up_Store_CompanyMsg_update", para.up_Store_CompanyMsg_update_Para, GeneralMethod.conn);
                }
                else
                {
                    count = Store_CompanyMsg_Par.insert("up_Store_CompanyMsg_insertX", para.up_Store_CompanyMsg_insertX_Para, GeneralMethod.conn);
                }
                // A count of zero or less counts as failure; _hasRecord is left as it was, so the
                // next attempt uses the same path.
                if (count <= 0)
                {
                    MessageBox.Show("华星提示:\r\n保存公司信息失败,请重试!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                _hasRecord = true;
                MessageBox.Show("华星提示:\r\n保存公司信息成功!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:btnOK_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; any edits not yet saved with OK are lost.
            Close();
        }
    }
}
