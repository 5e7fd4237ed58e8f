/*
 * Lets the user pick a product type, tick extra-info items and save them as one record for that
 * type. On Load the type combo is bound with a placeholder of value "0", and
 * ProductXSetChecks.Load builds one check box per dictionary item into pChecks, keeping them in
 * chList. On OK the input is checked, existing records for the type are queried, and only when
 * none exist is the comma-joined text of the ticked boxes inserted. Success closes the form with
 * DialogResult OK.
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
namespace proTypeset_list.UI
{
    /// <summary>
    /// 添加产品附加参数：为一个产品类型选定附加参数项(Store_ProductXSet)，修改见 Pridavex_FormproTset_update
    /// </summary>
    public partial class Pridavex_FormproTset_info : PridavexFormAddBase
    {
        #region -字段-
        /// <summary>
        /// Assigned in the Load event and read by btnOK_Click. If Load throws before assigning it,
        /// it stays null, Join then throws on OK, and the catch shows the error.
        /// </summary>
        CheckBox[] chList;//CHECKBOX数组
        #endregion 

        #region -构造函数-
        public Pridavex_FormproTset_info()
        {
            InitializeComponent();
            this.Title.Text = "添加产品附加参数";
        }
        #endregion

        #region -加载事件-
        private void Pridavex_FormproTset_info_Load(object sender, EventArgs e)
        {
            try
            {
                //产品类型
                GeneralMethod gm = new GeneralMethod();
                // "0" is the placeholder's value, which btnOK_Click treats as no type chosen.
                gm.BindComboBox("请选择...", "0", "产品类型", cbProductType);
                //加载CHECKBOX数组
                chList = ProductXSetChecks.Load(pChecks);
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:Pridavex_FormproTset_info_Load()\r\n错误内容：" + ex.Message, "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region -确定-
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder info = new StringBuilder();
                // Messages are collected rather than returned one by one, so a missing type and
                // missing items are reported together.
                if (cbProductType.SelectedValue == null || cbProductType.SelectedValue.Equals("0"))
                {
                    info.Append("-请选择[产品类型]!\n");
                }
                string strXsetinfo = ProductXSetChecks.Join(chList);
                if (strXsetinfo.Length <= 0)
                {
                    info.Append("-请您选择对应的参数值!\n");
                }
                // With any message collected nothing is queried or saved, and the form stays open.
                if (info.Length > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n" + info.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Store_ProductXSet_Par_Expand para = new Store_ProductXSet_Par_Expand();
                para.producttype.Value = int.Parse(cbProductType.SelectedValue.ToString());
                //一个产品类型只设一组参数，已有的到列表中修改
                DataSet dsSource = Store_ProductXSet_Par_Expand.query("up_Store_ProductXSet_all_query", para.up_Store_ProductXSet_all_query_Para, GeneralMethod.conn);
                // Any row back for this type means it is already set, so the insert is skipped.
                if (dsSource != null && dsSource.Tables.Count > 0 && dsSource.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n此产品类型已设置参数项，请在列表中修改!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A new parameter object is built for the insert, so nothing from the query
                // parameters is carried into it.
                para = new Store_ProductXSet_Par_Expand();
                para.producttype.Value = int.Parse(cbProductType.SelectedValue.ToString());
                para.xsetinfo.Value = strXsetinfo;
                int intflag = Store_ProductXSet_Par_Expand.insert("up_Store_ProductXSet_info_insert", para.up_Store_ProductXSet_info_insert_Para, GeneralMethod.conn);
                // A return above zero counts as success; zero or less shows the failure message
                // and keeps the form open for another try.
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

    /// <summary>
    /// 产品附加信息的复选框：每项一个，两列排放；选中项的文本以逗号连成 xsetinfo
    /// </summary>
    internal static class ProductXSetChecks
    {
        /// <summary>
        /// 按字典"产品附加信息"在 pChecks 中生成复选框
        /// </summary>
        public static CheckBox[] Load(Panel pChecks)
        {
            // chinaname picks the dictionary category whose itemvalue rows become the check boxes.
            GeneralMethod gm = new GeneralMethod();
            gm.chinaname.Value = "产品附加信息";
            //CHECKBOX的坐标和大小的一些固定变量
            int x = 21;
            int y = 14;
            DataSet dsSource = Common.query("up_CategoryByCategoryvalue_query", gm.up_CategoryByCategoryvalue_query_Para, CommandType.StoredProcedure);
            // With no items a warning is shown and an empty array returned, so Join later gives ""
            // and OK asks the user to choose values.
            if (dsSource == null || dsSource.Tables.Count < 1 || dsSource.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("瑞锋提示:\r\n无可设项,请添加基础数据!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new CheckBox[0];
            }
            CheckBox[] chList = new CheckBox[dsSource.Tables[0].Rows.Count];
            for (int i = 0; i < dsSource.Tables[0].Rows.Count; i++)
            {
                CheckBox ch = new CheckBox();
                ch.Text = dsSource.Tables[0].Rows[i]["itemvalue"].ToString();
                ch.Location = new System.Drawing.Point(x, y);
                ch.Name = "ch" + i.ToString();
                // Each box takes half the panel width less a margin, e.g. a 542-wide panel gives
                // (542 - 50) / 2 = 246.
                ch.Size = new System.Drawing.Size((pChecks.Width - 50) / 2, 18);
                ch.UseVisualStyleBackColor = true;
                chList[i] = ch;
                pChecks.Controls.Add(ch);
                //两列排放：单数项在左，双数项在右后换行
                if (i % 2 != 0)
                {
                    // Odd indexes fill the right column, then y moves down by the box height plus
                    // 5 and x goes back to 21; with height 18, rows sit at y 14, 37, 60.
                    y = y + ch.Height + 5;
                    x = 21;
                }
                else
                {
                    // Even indexes fill the left column, and the next box starts at twice the
                    // current x plus the width, e.g. 21 + 21 + 246 = 288.
                    x = x + x + ch.Width;
                }
            }
            return chList;
        }

        /// <summary>
        /// 选中项的文本，以逗号分隔；一项未选时为 ""
        /// </summary>
        public static string Join(CheckBox[] chList)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < chList.Length; i++)
            {
                if (chList[i].Checked)
                {
                    // A comma goes only between items, so ticking "A" and "C" gives "A,C".
                    if (0 != sb.Length)
                    {
                        sb.Append(",");
                    }
                    sb.Append(chList[i].Text);
                }
            }
            // Empty when nothing is ticked or the array is empty.
            return sb.ToString();
        }
    }
}
