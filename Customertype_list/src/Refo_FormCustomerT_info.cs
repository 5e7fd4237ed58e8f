/*
 * Lets the user pick one customer type and tick any of a set of extra-parameter names, then saves
 * the ticked names as one comma-joined string for that type. On load the type combo is bound and
 * loadParas builds the chList checkbox array in two columns inside pChecks. btnOK_Click reads the
 * same chList, so loadParas must have run first; it sets chList to an empty array when the lookup
 * returns no rows. Before inserting, the OK handler checks that the type has no saved set, and on
 * a successful insert it closes the form with DialogResult.OK.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;
namespace Customertype_list.UI
{
    /// <summary>
    /// 添加客户附加参数：为一个客户类型选定附加参数项(Store_CustomerXSet)，修改见 Refo_FormCustomerT_update
    /// </summary>
    public partial class Refo_FormCustomerT_info : PridavexFormAddBase
    {
        #region -字段-
        /// <summary>
        /// Filled by loadParas in result-row order; btnOK_Click reads Checked and Text from each
        /// element, so a box's Text is exactly the value that gets saved.
        /// </summary>
        CheckBox[] chList;//CHECKBOX数组
        #endregion 

        #region -构造函数-
        public Refo_FormCustomerT_info()
        {
            InitializeComponent();
            this.Title.Text = "添加客户附加参数";
        }
        #endregion

        #region -加载事件-
        private void Refo_FormCustomerT_info_Load(object sender, EventArgs e)
        {
            try
            {
                //客户类型
                GeneralMethod gm = new GeneralMethod();
                // The placeholder's value "0" is the value btnOK_Click treats as "no customer type
                // chosen".
                gm.BindComboBox("请选择...", "0", "客户类型", cbCustomerType);
                //加载CHECKBOX数组
                loadParas();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:Refo_FormCustomerT_info_Load()\r\n错误内容：" + ex.Message, "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 绑定Para参数名称CHECKBOX的LIST
        /// </summary>
        private void loadParas()
        {
            GeneralMethod gm = null;
            DataSet dsSource = null;
            try
            {
                gm = new GeneralMethod();
                // Sets the category name that up_CategoryByCategoryvalue_query filters on; each
                // returned row's itemvalue column becomes one checkbox.
                gm.chinaname.Value = "客户附加信息";

                //CHECKBOX的坐标和大小的一些固定变量
                int x = 21;
                int y = 14;
                dsSource = Common.query("up_CategoryByCategoryvalue_query", gm.up_CategoryByCategoryvalue_query_Para, CommandType.StoredProcedure);
                if (dsSource == null || dsSource.Tables.Count < 1 || dsSource.Tables[0].Rows.Count < 1)
                {
                    // An empty array rather than null lets btnOK_Click's loop run zero times and
                    // report that no parameter was ticked.
                    chList = new CheckBox[0];
                    MessageBox.Show("瑞锋提示:\r\n无可设项,请添加基础数据!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                chList = new CheckBox[dsSource.Tables[0].Rows.Count];
                for (int i = 0; i < dsSource.Tables[0].Rows.Count; i++)
                {
                    CheckBox ch = new CheckBox();
                    ch.Text = dsSource.Tables[0].Rows[i]["itemvalue"].ToString();
                    ch.Location = new System.Drawing.Point(x, y);
                    ch.Name = "ch" + i.ToString();
                    // Each box is half the panel width less 50, so two fit side by side with
                    // margins; a 542-wide panel gives (542-50)/2 = 246.
                    ch.Size = new System.Drawing.Size((pChecks.Width - 50) / 2, 18);
                    ch.UseVisualStyleBackColor = true;
                    chList[i] = ch;
                    pChecks.Controls.Add(ch);
                    //两列排放：单数项在左，双数项在右后换行
                    if (i % 2 != 0)
                    {
                        // An odd index closes a row: y moves down by the box height plus 5, and x
                        // returns to the left margin.
                        y = y + ch.Height + 5;
                        x = 21;
                    }
                    else
                    {
                        // An even index moves to the right column: x becomes 21+21+246 = 288 for a
                        // 246-wide box.
                        x = x + x + ch.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置：loadParas() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -确定-
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder info = new StringBuilder();
                // SelectedValue is compared with the string "0", the placeholder's value; a null
                // value also counts as no selection.
                if (cbCustomerType.SelectedValue == null || cbCustomerType.SelectedValue.Equals("0"))
                {
                    info.Append("-请选择[客户类型]!\n");
                }
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < chList.Length; i++)
                {
                    if (chList[i].Checked)
                    {
                        // A comma goes only between items, so ticking "A" and then "B" yields
                        // "A,B".
                        if (0 != sb.Length)
                        {
                            sb.Append(",");
                        }
                        sb.Append(chList[i].Text);
                    }
                }
                if (sb.Length <= 0)
                {
                    info.Append("-请您选择对应的参数值!\n");
                }
                // Both checks add to info before anything is shown, so the user sees every missing
                // input in one message.
                if (info.Length > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n" + info.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Store_CustomerXSet_Par_Expand para = new Store_CustomerXSet_Par_Expand();
                para.customertype.Value = int.Parse(cbCustomerType.SelectedValue.ToString());
                //一个客户类型只设一组参数，已有的到列表中修改
                DataSet dsSource = Store_CustomerXSet_Par_Expand.query("up_Store_CustomerXSet_all_query", para.up_Store_CustomerXSet_all_query_Para, GeneralMethod.conn);
                if (dsSource != null && dsSource.Tables.Count > 0 && dsSource.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n此客户类型已设置参数项，请在列表中修改!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                para = new Store_CustomerXSet_Par_Expand();
                para.customertype.Value = int.Parse(cbCustomerType.SelectedValue.ToString());
                para.xsetinfo.Value = sb.ToString();
                // A result above zero counts as success, and the form closes with DialogResult.OK
                // so ShowDialog returns OK to the caller; any other result keeps the form open.
                int intflag = Store_CustomerXSet_Par_Expand.insert("up_Store_CustomerXSet_info_insert", para.up_Store_CustomerXSet_info_insert_Para, GeneralMethod.conn);
                if (intflag > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n设置参数项成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show("瑞锋提示:\r\n设置参数项失败！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnOK_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion 

        #region -退出-
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion 
    }
}
