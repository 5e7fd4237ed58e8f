/*
 * A dialog that adds one store: Check validates the trimmed name, then btnOK_Click inserts name,
 * remark and build date through a stored procedure and closes with DialogResult.OK on success.
 * Validation and insert both reach the database through GeneralMethod.conn, and any exception from
 * either is shown in a message box with the form left open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Save;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace Stores_list.UI
{
    /// <summary>
    ///【文件功能描述】：添加仓库(info)
    /// </summary>
    public partial class Pridavex_FormStoresList_info : PridavexFormAddBase
    {
        /// <summary>
        /// 构造
        /// </summary>
        public Pridavex_FormStoresList_info()
        {
            InitializeComponent();
            this.Title.Text = "添加仓库";
            // The build date defaults to now; only its date part is saved.
            this.mktime.Value = DateTime.Now;
        }

        /// <summary>
        /// 数据校验：名称必填，且不能与使用中的仓库重名
        /// </summary>
        bool Check()
        {
            StringBuilder strError = new StringBuilder();
            // Errors are gathered in one buffer so a single warning box lists them all.
            if (this.storename.Text.Trim().Length <= 0)
            {
                strError.Append("-[仓库名称]不能为空!\r\n");
            }
            else
            {
                Store_Stores_Par_Expand para = new Store_Stores_Par_Expand();
                para.storename.Value = this.storename.Text.Trim();
                // Any row returned by the same-name query counts as a duplicate.
                DataSet ds = Store_Stores_Par.query("up_Store_StorenameIsSame_insert_query", para.up_Store_StorenameIsSame_insert_query_Para, GeneralMethod.conn);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strError.Append("-[仓库名称]已经存在!\r\n");
                }
            }
            if (strError.Length > 0)
            {
                MessageBox.Show(strError.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Check())
                {
                    return;
                }
                Store_Stores_Par_Expand para = new Store_Stores_Par_Expand();
                para.storename.Value = this.storename.Text.Trim();
                para.remark.Value = this.remark.Text.Trim();
                // Date drops the time of day carried over from DateTime.Now.
                para.mktime.Value = this.mktime.Value.Date;
                int count = Store_Stores_Par.insert("up_Store_Stores_info_insert", para.up_Store_Stores_info_insert_Para, GeneralMethod.conn);
                // A non-positive affected count is treated as failure and the form stays open for
                // a retry.
                if (count <= 0)
                {
                    MessageBox.Show("添加仓库失败,请重试", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("添加仓库成功!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult lets the caller of ShowDialog tell that a store was added.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:btnOK_Click() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
