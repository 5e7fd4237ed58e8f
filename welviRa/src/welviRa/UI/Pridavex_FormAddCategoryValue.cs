/*
 * Dialog that adds one entry to a named dictionary category. The constructor stores the category
 * key and the display title. Load fills the read-only number box from a stored-procedure query.
 * The add button runs check(), which requires a name and rejects one the category already has, and
 * only then inserts the category, number and name through Common.update. A positive row count
 * closes the dialog with DialogResult.OK; any other result keeps it open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using welviRa.DA;

namespace welviRa.UI
{
    /// <summary>
    /// 给字典类别添加一项（如 产品类型、产品单位）：编号取类别中下一个号，填写名称后保存
    /// </summary>
    public partial class Pridavex_FormAddCategoryValue : Form
    {
        #region 私有字段

        /// <summary>
        /// Compared with FormBtnType.Add.ToString() on load, and used only to relabel the add
        /// button; the rest of the form behaves the same for any value.
        /// </summary>
        private string _strBtnType;
        /// <summary>
        /// Category key passed to all three stored procedures (number lookup, duplicate list and
        /// insert); lblCategory only shows the title.
        /// </summary>
        private string _strCategory;

        #endregion

        #region 窗体构造

        /// <summary>
        /// 添加字典项
        /// </summary>
        /// <param name="btnType">FormBtnType.Add.ToString()</param>
        /// <param name="category">字典类别名（Category.chinaname）</param>
        /// <param name="title">界面上显示的类别名称</param>
        public Pridavex_FormAddCategoryValue(string btnType, string category, string title)
        {
            InitializeComponent();

            _strBtnType = btnType;
            _strCategory = category;
            // The title goes into lblCategory, whose text later names the entry in every
            // validation and result message.
            lblCategory.Text = title;
            this.Text = "添加" + title;
        }

        #endregion

        #region 窗体加载

        private void Pridavex_FormAddCategoryValue_Load(object sender, EventArgs e)
        {
            try
            {
                if (_strBtnType.Equals(FormBtnType.Add.ToString()))
                {
                    btnAdd.Text = "添 加[&A]";
                }
                // 新项的编号：类别中最大的数字编号加 1
                Category_Expand par = new Category_Expand();
                par.chinaname.Value = _strCategory;
                DataSet ds = Common.query("up_CategoryValueNo_query", par.up_CategoryValueNo_query_Para, CommandType.StoredProcedure);
                // Reads the serialnumber column of the first row. When the result has no table or
                // no rows, for example a category with no entries yet, the number falls back to
                // "1".
                serialnumber.Text = (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) ? ds.Tables[0].Rows[0]["serialnumber"].ToString() : "1";
            }
            catch (Exception ex)
            {
                // Any failure here leaves the number box empty, so a later save sends an empty
                // serial number.
                MessageBox.Show("错误位置：Pridavex_FormAddCategoryValue_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// 添加字典项
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!check()) return;

                Category_Expand par = new Category_Expand();
                par.chinaname.Value = _strCategory;
                // The number comes from the box filled at load time and is not looked up again
                // before the insert.
                par.serialnumber.Value = serialnumber.Text.Trim();
                par.itemvalue.Value = Common.safeFilter(itemvalue.Text.Trim());

                int iResult = Common.update("up_Categoryvalue_pro_insert", par.up_Categoryvalue_pro_insert_Para, CommandType.StoredProcedure);
                // Only a positive row count counts as success; zero or a negative value keeps the
                // dialog open with the typed name so the user can try again.
                if (0 < iResult)
                {
                    MessageBox.Show("添加" + lblCategory.Text + "成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // DialogResult is set before Close so a ShowDialog caller sees OK; closing
                    // without it, as btnCancel does, gives the caller a result other than OK.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("添加" + lblCategory.Text + "失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside check() also land here, for example when the duplicate
                // query returns no table, so nothing is inserted.
                MessageBox.Show("错误位置：btnAdd_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 判断数据是否完整、是否同名

        /// <summary>
        /// 名称必填，且类别中没有同名的项
        /// </summary>
        private bool check()
        {
            System.Text.StringBuilder sprore = new System.Text.StringBuilder();
            // Emptiness is judged on the filtered and trimmed text, so input made only of spaces
            // fails here.
            if (0 >= Common.safeFilter(itemvalue.Text).Trim().Length)
            {
                sprore.Append("-请填写[" + lblCategory.Text + "]!\r\n");
            }
            else
            {
                GeneralMethod gm = new GeneralMethod();
                gm.chinaname.Value = _strCategory;
                DataSet ds = Common.query("up_CategoryByCategoryvalue_query", gm.up_CategoryByCategoryvalue_query_Para, CommandType.StoredProcedure);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Matching trims both sides and ignores case: an existing " Box" and a typed
                    // "box " both become "box", so the name is rejected, and break keeps the
                    // message from being added twice.
                    if (row["itemvalue"].ToString().Trim().ToLower() == Common.safeFilter(itemvalue.Text).Trim().ToLower())
                    {
                        sprore.Append("-此[" + lblCategory.Text + "]已经存在!\r\n");
                        itemvalue.Focus();
                        break;
                    }
                }
            }

            // Errors are collected in the builder so that one box reports them all; a non-empty
            // builder is the only thing that makes check() return false.
            if (0 < sprore.Length)
            {
                sprore.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(sprore.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion
    }
}
