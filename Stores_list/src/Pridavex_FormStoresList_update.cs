/*
 * Edits one warehouse record, identified by the id passed to the constructor. On load the form
 * reads that row through up_Store_StoresById_query and fills the name, remark and mktime controls.
 * If no row comes back, OK is disabled, so nothing can be saved. On OK, Check first requires a
 * non-blank name and asks up_Store_StorenameIsSame_update_query whether that name clashes. Only
 * after Check passes does up_Store_Stores_info_update write the name, the remark and the date part
 * of mktime. The dialog closes with DialogResult.OK only when the update reports at least one
 * affected row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Save;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;

namespace Stores_list.UI
{
    /// <summary>
    ///【文件功能描述】：修改仓库(update)
    /// </summary>
    public partial class Pridavex_FormStoresList_update : PridavexFormEditBase
    {
        /// <summary>
        /// Kept as text and parsed with int.Parse before each of the three database calls. A
        /// non-numeric id throws at that point and is shown by the surrounding catch; for Check,
        /// that catch is the one in btnOK_Click.
        /// </summary>
        string _strID;//仓库id

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="id">仓库id</param>
        public Pridavex_FormStoresList_update(string id)
        {
            _strID = id;
            InitializeComponent();
            this.Title.Text = "修改仓库";
        }

        /// <summary>
        /// 读出仓库
        /// </summary>
        private void Pridavex_FormStoresList_update_Load(object sender, EventArgs e)
        {
            try
            {
                Store_Stores_Par_Expand para = new Store_Stores_Par_Expand();
                para.id.Value = int.Parse(_strID);
                // Only the id parameter is sent. The first table of the result is expected to hold
                // at most the one store row, and only Rows[0] is read.
                DataSet ds = Store_Stores_Par.query("up_Store_StoresById_query", new SqlParameter[] { para.id }, GeneralMethod.conn);
                if (ds.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该仓库不存在!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // With OK disabled, btnOK_Click cannot run, so no update is attempted against
                    // an id that returned no row.
                    this.btnOK.Enabled = false;
                    return;
                }
                DataRow dr = ds.Tables[0].Rows[0];
                this.storename.Text = dr["storename"].ToString();
                this.remark.Text = dr["remark"].ToString();
                // mktime may be NULL in the database. In that case the picker keeps its designer
                // default, because casting DBNull to DateTime would throw.
                if (dr["mktime"] != DBNull.Value)
                {
                    this.mktime.Value = (DateTime)dr["mktime"];
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show("错误位置:Pridavex_FormStoresList_update_Load() \r\n错误内容：" + ep.Message.ToString(), "星河科技");
            }
        }

        /// <summary>
        /// 数据校验：名称必填，且不能与别的使用中的仓库重名
        /// </summary>
        bool Check()
        {
            StringBuilder strError = new StringBuilder();
            // The length is taken after trimming, so a name of only spaces counts as empty and the
            // duplicate query is skipped.
            if (this.storename.Text.Trim().Length <= 0)
            {
                strError.Append("-[仓库名称]不能为空!\r\n");
            }
            else
            {
                Store_Stores_Par_Expand para = new Store_Stores_Par_Expand();
                // Both the id and the trimmed name go to the procedure. Any row it returns is
                // treated as a name clash.
                para.id.Value = int.Parse(_strID);
                para.storename.Value = this.storename.Text.Trim();
                DataSet ds = Store_Stores_Par.query("up_Store_StorenameIsSame_update_query", para.up_Store_StorenameIsSame_update_query_Para, GeneralMethod.conn);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strError.Append("-[仓库名称]已经存在!\r\n");
                }
            }
            // Messages are collected first and shown together in one box. Any message makes Check
            // return false, so btnOK_Click stops before updating.
            if (strError.Length > 0)
            {
                MessageBox.Show(strError.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存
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
                para.id.Value = int.Parse(_strID);
                para.storename.Value = this.storename.Text.Trim();
                para.remark.Value = this.remark.Text.Trim();
                // .Date drops the time of day, so a value picked at 14:30 on some day is stored as
                // midnight of that same day.
                para.mktime.Value = this.mktime.Value.Date;
                int count = Store_Stores_Par.update("up_Store_Stores_info_update", para.up_Store_Stores_info_update_Para, GeneralMethod.conn);
                // A count of zero or less means no row changed. The form stays open so the user
                // can press OK again.
                if (count <= 0)
                {
                    MessageBox.Show("修改仓库失败,请重试", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("修改仓库成功!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The caller can read DialogResult.OK as success. btnCancel_Click closes without
                // setting a result.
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
