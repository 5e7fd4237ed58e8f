/*
 * Edits which additional parameters one product type's set carries, shown as a panel of check
 * boxes. The constructor only stores the set id and the product type code. The Load handler builds
 * the check boxes, shows the type's display text and then calls LoadData, which ticks the boxes
 * named in the stored comma-separated xsetinfo. OK takes the string from ProductXSetChecks.Join,
 * writes it back with the update procedure and closes with OK, which makes the calling list
 * reload.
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
    /// 修改产品附加参数：勾选一个产品类型的附加参数项
    /// </summary>
    public partial class Pridavex_FormproTset_update : PridavexFormEditBase
    {
        #region -字段-
        /// <summary>
        /// Stays null until the Load handler fills it; LoadData and btnOK_Click both iterate it, so
        /// the boxes must be built before LoadData runs.
        /// </summary>
        CheckBox[] chList;//CHECKBOX数组
        /// <summary>
        /// Both values are kept as strings and parsed with int.Parse where they are used, so a
        /// non-numeric value throws a FormatException there, which that method's catch shows as a
        /// message.
        /// </summary>
        string _strId;//Store_ProductXSet表Id
        string _productType;//产品类型
        #endregion 

        #region -属性-
        /// <summary>
        /// Store_ProductXSet表ID
        /// </summary>
        public string strId
        {
            get { return _strId; }
            set { _strId = value; }
        }
        /// <summary>
        /// 产品类型
        /// </summary>
        public string productType
        {
            get { return _productType; }
            set { _productType = value; }
        }
        #endregion 

        #region -构造函数-
        public Pridavex_FormproTset_update(string strid, string productType)
        {
            // Only stores the values; nothing is queried until the Load event.
            InitializeComponent();
            this.strId = strid;
            this.productType = productType;
            this.Title.Text = "修改产品附加参数";
        }
        #endregion

        #region -加载事件-
        private void Pridavex_FormproTset_update_Load(object sender, EventArgs e)
        {
            try
            {
                //加载CHECKBOX数组
                chList = ProductXSetChecks.Load(pChecks);
                //产品类型
                GeneralMethod gm = new GeneralMethod();
                lblProductType.Text = gm.GetItemvalue(productType, "产品类型");
                //勾选已设的参数项
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:Pridavex_FormproTset_update_Load()\r\n错误内容：" + ex.Message, "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 加载数据：按产品类型取参数组，勾选本组(strId)已存的各项
        /// </summary>
        private void LoadData()
        {
            try
            {
                Store_ProductXSet_Par_Expand para = new Store_ProductXSet_Par_Expand();
                // Rows are fetched for the whole product type and then narrowed to this set's id
                // with a RowFilter; int.Parse keeps the filter value a plain number.
                para.producttype.Value = int.Parse(productType);
                DataSet dsSource = Store_ProductXSet_Par_Expand.query("up_Store_ProductXSet_all_query", para.up_Store_ProductXSet_all_query_Para, GeneralMethod.conn);
                // No data set or no tables leaves every box unticked, as does a missing row for
                // this id below.
                if (null == dsSource || 0 == dsSource.Tables.Count)
                {
                    return;
                }
                dsSource.Tables[0].DefaultView.RowFilter = " [id]=" + int.Parse(strId);
                if (0 == dsSource.Tables[0].DefaultView.Count)//未设置
                {
                    return;
                }
                // xsetinfo is split on commas without trimming, and each piece ticks every box
                // whose Text matches it exactly: "A,B" ticks A and B, but "A, B" yields " B",
                // which matches nothing. Boxes are only ticked here, never cleared.
                string[] paras = dsSource.Tables[0].DefaultView[0]["xsetinfo"].ToString().Split(',');
                for (int j = 0; j < paras.Length; j++)
                {
                    foreach (CheckBox ch in chList)
                    {
                        if (ch.Text.Equals(paras[j]))
                        {
                            ch.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:LoadData() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion 

        #region -确定-
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string strXsetinfo = ProductXSetChecks.Join(chList);
                // An empty string from Join means nothing is ticked, and the save is refused
                // before any database call.
                if (strXsetinfo.Length <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n-请您选择对应的参数值！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Store_ProductXSet_Par_Expand para = new Store_ProductXSet_Par_Expand();
                para.id.Value = int.Parse(strId);
                para.producttype.Value = int.Parse(productType);
                para.xsetinfo.Value = strXsetinfo;
                int intflag = Store_ProductXSet_Par_Expand.update("up_Store_ProductXSet_info_update", para.up_Store_ProductXSet_info_update_Para, GeneralMethod.conn);
                // Setting DialogResult to OK before Close is what makes the list form reload; on
                // failure the dialog stays open and keeps the user's ticks.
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
            // Closing a modal form without setting a DialogResult makes ShowDialog return Cancel,
            // so the list skips its reload.
            Close();
        }
        #endregion 
    }
}
