/*
 * Dialog that adds a sub-type under one product type. The constructor stores the type id and shows
 * the type name. The add button runs check(), which requires a name and asks the database, through
 * isSameSubproductname, whether that type already has it. Only then does it insert the name, the
 * type id and an isaction of 0. A positive row count closes the dialog with DialogResult.OK;
 * otherwise it stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using welviRa.DA;

namespace welviRa.UI
{
    /// <summary>
    /// 给产品类型添加子类型：同一类型下的子类型名称不能重复
    /// </summary>
    public partial class Pridavex_FormAddSubType : Form
    {
        #region 私有字段

        /// <summary>
        /// Read only in the constructor, where it decides the add button's caption.
        /// </summary>
        private string _strBtnType;
        /// <summary>
        /// Parent type id, used both for the duplicate lookup and as producttypeid in the insert;
        /// the producttype box only displays the name.
        /// </summary>
        private string _strTypeId;

        #endregion

        #region 窗体构造

        /// <summary>
        /// 添加产品子类型
        /// </summary>
        /// <param name="btnType">FormBtnType.Add.ToString()</param>
        /// <param name="typeId">产品类型编号</param>
        /// <param name="typeText">产品类型名称</param>
        public Pridavex_FormAddSubType(string btnType, string typeId, string typeText)
        {
            InitializeComponent();

            _strBtnType = btnType;
            _strTypeId = typeId;
            producttype.Text = typeText;
            // The relabeling happens in the constructor because this form registers no Load
            // handler.
            if (_strBtnType.Equals(FormBtnType.Add.ToString()))
            {
                btnAdd.Text = "添 加[&A]";
            }
        }

        #endregion

        #region 窗体关闭

        /// <summary>
        /// 关闭后即解除与父窗体、提示框的从属关系：调用方不释放本窗体，Mono 在终结时才解除，
        /// 那时要重排的控件的字体可能已被终结
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form owned in this.OwnedForms)
            {
                owned.Owner = null;
            }
            this.Owner = null;
        }

        #endregion

        #region 事件处理模块

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 添加产品子类型
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!check()) return;

                Store_CommonSubProducttype_Par_Expand par = new Store_CommonSubProducttype_Par_Expand();
                par.subproductname.Value = Common.safeFilter(subproductname.Text.Trim());
                par.producttypeid.Value = Common.safeFilter(_strTypeId);
                par.isaction.Value = 0;

                // Unlike the category dialog, this insert goes through
                // Store_CommonSubProducttype_Par with GeneralMethod.conn rather than through
                // Common.update.
                int iResult = Store_CommonSubProducttype_Par.insert("up_Store_CommonSubProducttype_info_insert", par.up_Store_CommonSubProducttype_info_insert_Para, GeneralMethod.conn);
                // Zero or a negative count keeps the dialog open with the name still typed so the
                // user can retry.
                if (0 < iResult)
                {
                    MessageBox.Show("添加产品子类型成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Setting DialogResult before Close lets a ShowDialog caller tell a saved
                    // sub-type from a cancel.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("添加产品子类型失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnAdd_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 判断数据是否完整、是否同名

        /// <summary>
        /// 名称必填，且此产品类型下没有同名的子类型
        /// </summary>
        private bool check()
        {
            System.Text.StringBuilder sprore = new System.Text.StringBuilder();
            if (0 >= Common.safeFilter(subproductname.Text).Trim().Length)
            {
                sprore.Append("-请填写[产品子类型]!\r\n");
            }
            else if (isSameSubproductname())
            {
                sprore.Append("-此[产品子类型]已经存在，请您重新生成新的产品子类型!\r\n");
                // Focus goes back to the name box so the user can edit the duplicate straight
                // away.
                subproductname.Focus();
            }

            if (0 < sprore.Length)
            {
                sprore.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(sprore.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 此产品类型下是否已有同名子类型；查询失败时按同名处理
        /// </summary>
        private bool isSameSubproductname()
        {
            try
            {
                Store_CommonSubProducttype_Par_Expand par = new Store_CommonSubProducttype_Par_Expand();
                par.producttypeid.Value = _strTypeId;
                par.subproductname.Value = Common.safeFilter(subproductname.Text.Trim());
                DataSet ds = Store_CommonSubProducttype_Par.query("up_Store_CommonSubProducttypeIsSame_insert_query", par.up_Store_CommonSubProducttypeIsSame_insert_query_Para, GeneralMethod.conn);
                // Any returned row means the name already exists under this type; an empty first
                // table means it is free.
                return 0 < ds.Tables[0].Rows.Count;
            }
            catch (Exception)
            {
                // Treating a failed lookup as a duplicate makes check() refuse the insert and show
                // the "already exists" message instead of an error box.
                return true;
            }
        }

        #endregion
    }
}
