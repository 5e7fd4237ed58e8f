/*
 * Edits which extra parameters apply to one customer-type record: it builds one checkbox per
 * category item, ticks the ones already stored, and saves the ticked set as a comma-separated
 * string. On Load, loadParas must run before LoadData, because LoadData walks the chList array
 * that loadParas fills; BindSource only sets the type label. The constructor requires a non-blank
 * id and customer type, which LoadData uses to find the stored row and btnOK_Click sends to the
 * update procedure. A successful save closes the form with DialogResult.OK, which the calling list
 * uses to decide whether to reload.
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
    public partial class Refo_FormCustomerT_update : PridavexFormEditBase
    {
        #region -字段-
        /// <summary>
        /// Entry i holds the checkbox built from row i of the category query, and the array is only
        /// assigned when that query returns at least one row.
        /// </summary>
        CheckBox[] chList;//CHECKBOX数组
        string _strId;//Store_CustomerXSet表Id
        string _customerType;//客户类型
        #endregion 

        #region -属性-
        /// <summary>
        /// Store_CustomerXSet表ID
        /// </summary>
        public string strId
        {
            get { return _strId; }
            set { _strId = value; }
        }
        /// <summary>
        /// 客户类型
        /// </summary>
        public string customerType
        {
            get { return _customerType; }
            set { _customerType = value; }
        }
        #endregion 

        #region -构造函数-
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="customerType"></param>
        public Refo_FormCustomerT_update(string strid, string customerType)
        {
            // Both arguments must be non-blank after trimming; otherwise the form warns and calls
            // Close before InitializeComponent runs.
            if (strid.Trim().Length <= 0 || customerType.Trim().Length <= 0)
            {
                MessageBox.Show("瑞锋提示:\r\nid无法取得，请联系开发人员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();//关闭窗口
                return;
            }
            // The id and type are stored before the form is shown, so they are already in place
            // when the Load handler queries and labels with them.
            this.strId = strid;
            this.customerType = customerType;
            InitializeComponent();
            this.Title.Text = "修改客户附加参数";
        }
        #endregion

        #region -加载事件-
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refo_FormCustomerT_update_Load(object sender, EventArgs e)
        {
            try
            {
                //加载CHECKBOX数组
                loadParas();
                // BindSource only fills the customer-type label, so it can sit between the two
                // calls without affecting them.
                BindSource();
                //绑定数据，根据strId来绑定已经有了的数据
                LoadData();       
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:Refo_FormCustomerT_update_Load()\r\n错误内容：" + ex.Message, "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region -绑定Para参数名称CHECKBOX的LIST-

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
                // chinaname picks which category's items become checkboxes, so it must be set on
                // gm before gm's parameter set is passed to the stored procedure.
                gm.chinaname.Value = "客户附加信息";

                //CHECKBOX的坐标和大小的一些固定变量
                int x = 21;
                int y = 14;
                // A missing result set and an empty table both show the same warning and return,
                // leaving no checkboxes and chList unassigned.
                dsSource = Common.query("up_CategoryByCategoryvalue_query", gm.up_CategoryByCategoryvalue_query_Para, CommandType.StoredProcedure);
                //无档设置客户类型
                if (dsSource == null || dsSource.Tables.Count < 1)
                {
                    MessageBox.Show("瑞锋提示:\r\n无可设项,请添加基础数据!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dsSource.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("瑞锋提示:\r\n无可设项,请添加基础数据!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //控件数组空间大小
                chList = new CheckBox[dsSource.Tables[0].Rows.Count];
                for (int i = 0; i < dsSource.Tables[0].Rows.Count; i++)
                {
                    //创建控件
                    CheckBox ch = new CheckBox();
                    ch.Text = dsSource.Tables[0].Rows[i]["itemvalue"].ToString();
                    // Boxes are laid out in two columns. With width 246 and height 18, box 0 sits
                    // at (21,14) and x becomes 21+21+246=288. Box 1 sits at (288,14), then y
                    // becomes 14+18+5=37 and x resets to 21, so box 2 sits at (21,37). Doubling x
                    // only works because x is 21 whenever it is doubled.
                    ch.Location = new System.Drawing.Point(x, y);
                    ch.Name = "ch" + i.ToString();
                    // Each box is half of the panel width less 50; with the designer's 542-pixel
                    // panel that gives (542-50)/2 = 246 pixels.
                    ch.Size = new System.Drawing.Size((pChecks.Width - 50) / 2, 18);
                    ch.UseVisualStyleBackColor = true;
                    //将控件赋值给数组
                    chList[i] = ch;
                    //添加控件到分组中去
                    pChecks.Controls.Add(ch);
                    //设置CHECKBOX位置
                    if (i != 0 && i % 2 != 0)
                    {
                        //换行
                        y = y + ch.Height + 5; //当前高度+控件高度+间距
                        x = 21;
                    }
                    else if (i == 0)
                    {
                        //同行左侧
                        x = x + x + ch.Width;
                    }
                    else
                    {
                        //同行右侧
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

        #region -绑定数据-

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            GeneralMethod gm = null;
            Store_CustomerXSet_Par_Expand para = null;
            DataSet dsSource = null;
            try
            {
                gm = new GeneralMethod(); 
                para = new Store_CustomerXSet_Par_Expand();
                // Stored settings are fetched for the whole customer type and then narrowed to
                // this record's id with a view filter.
                para.customertype.Value = customerType;
                dsSource = Store_CustomerXSet_Par_Expand.query("up_Store_CustomerXSet_all_query", para.up_Store_CustomerXSet_all_query_Para, GeneralMethod.conn);
                if (null==dsSource||0==dsSource.Tables.Count)
                {
                    return;
                }
                // strId is inserted unquoted into the filter expression, and only the first
                // matching view row is read below.
                dsSource.Tables[0].DefaultView.RowFilter = " [id]=" + strId;
                if (0 == dsSource.Tables[0].DefaultView.Count)//未设置
                {
                    // With no stored row, every box is explicitly cleared.
                    foreach (CheckBox ch in chList)
                    {
                        ch.Checked = false;
                    }
                    return;
                }
                string strXsetinfo= dsSource.Tables[0].DefaultView[0]["xsetinfo"].ToString();
                //分解字符串，选中已存的值
                string[] paras = strXsetinfo.Split(',');
                // Entries must match a checkbox text exactly, including case and spaces. For
                // xsetinfo "A,C" the boxes titled A and C are ticked, and entries with no matching
                // box are ignored; this loop only ever ticks boxes.
                for (int j = 0; j < paras.Length;j++ )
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

        #region -绑定界面提示-

        /// <summary>
        /// 绑定界面提示
        /// </summary>
        private void BindSource()
        {

            GeneralMethod gm = null;
            try
            {
                // The raw customerType value and a category name are passed to GetItemvalue, and
                // its result becomes the label text.
                gm = new GeneralMethod();
                //客户类型
                lblCustomerType.Text = gm.GetItemvalue(customerType, "客户类型"); 


            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:BindSource()\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion 

        #endregion 

        #region -确定-

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Ticked texts are joined in checkbox order with a comma only between items, which
                // is the same format LoadData splits. For example, ticking A and C gives "A,C".
                for(int i=0;i<chList.Length;i++)
                {

                    if (chList[i].Checked != false)
                    {
                        if (0 != sb.Length)
                        {
                            sb.Append(",");
                        }
                        sb.Append(chList[i].Text);
                    }

                }
                // Saving with nothing ticked is refused, so this dialog can't store an empty
                // setting.
                if (sb.Length <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n-请您选择对应的参数值！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //更新设置值
                int intflag;
                Store_CustomerXSet_Par_Expand para = new Store_CustomerXSet_Par_Expand();
                para.id.Value = strId;
                para.customertype.Value = customerType;
                para.xsetinfo.Value = sb.ToString();                
                // The id, customer type and joined text go to the update procedure, and a positive
                // return value counts as saved.
                intflag = Store_CustomerXSet_Par_Expand.update("up_Store_CustomerXSet_info_update", para.up_Store_CustomerXSet_info_update_Para, GeneralMethod.conn);
                if (intflag > 0)
                {
                    // The message box has only an OK button, so on success the form always closes
                    // with DialogResult.OK, which makes the list form reload.
                    if (MessageBox.Show("瑞锋提示:\r\n设置参数项成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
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
            // Closing a modal form without setting DialogResult returns Cancel, so the list form
            // does not reload.
            Close();
        }
        #endregion 

    }
}
