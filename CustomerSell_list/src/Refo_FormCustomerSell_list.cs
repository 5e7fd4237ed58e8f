/*
 * Shows a customer tree beside a paged cash-ledger grid, filtered to the chosen customer, category
 * or all customers within a date range. Loading builds a three-level tree: a root found by
 * category name, category nodes from category values, and customer nodes under each category.
 * Selecting a node or pressing search builds a filter string from the hidden customer-id label,
 * the highlighted node kept in treeNode and the two date pickers. That filter goes to the page
 * navigator that fills the grid. For a single customer, the contact labels, balance and amount
 * paid are also looked up. Every event handler catches its own exceptions and reports them in a
 * message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using telteZo.RefoForms;
using telteZo.RefoCtrls;
using System.Collections;
using welviRa;
using welviRa.DA;
using System.Text;
using RefoFormOp2 = telteZo.PridavexForms.PridavexFormOp2;
namespace CustomerSell_list.UI
{
    public partial class Refo_FormCustomerSell_list : RefoFormOp2
    {

        private ArrayList arryList = new ArrayList();
        private UserControl tmp = null;
        /// <summary>
        /// Indices, within the root's child list, of category nodes the user has expanded;
        /// AfterExpand adds to it and AfterCollapse removes from it.
        /// </summary>
        private ArrayList arryExpand = new ArrayList();
        /// <summary>
        /// When false, expand and collapse events are not recorded in arryExpand, so Load can
        /// replay saved expansions without adding them again.
        /// </summary>
        private bool bIsAdd = true;
        private int _treeLevel = -1;
        public int treeLevel
        {
            get { return _treeLevel; }
            set { _treeLevel = value; }
        }
        /// <summary>
        /// The node currently highlighted by TreeSelectedColor; getWhere reads it to tell whether a
        /// category node is selected.
        /// </summary>
        private TreeNode _treeNode = null;
        public TreeNode treeNode
        {
            get { return _treeNode; }
            set { _treeNode = value; }
        }

        public Refo_FormCustomerSell_list()
        {
            InitializeComponent();
            // Title is inherited from the base form and can only be set once InitializeComponent
            // has run.
            this.Title.Text = "现金日记帐明细";
            this.Title.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
        }

        private void Refo_FormCustomerSell_list_Load(object sender, EventArgs e)
        {
            try
            {
                // The tree is rebuilt first so that Nodes[0] exists for the expand calls below; if
                // BindRootTree failed and added nothing, Nodes[0] throws and the catch reports it.
                BindRootTree();
                treeView.Nodes[0].Expand();
                if (arryExpand.Count > 0)
                {
                    // Each saved index is re-expanded under the root with recording switched off,
                    // then switched back on so later user clicks are tracked again.
                    foreach (int iIndex in arryExpand)
                    {
                        bIsAdd = false;
                        treeView.Nodes[0].Nodes[iIndex].Expand();
                        bIsAdd = true;
                    }
                }
                // The pickers default to the last 30 days, as the hint label beside them says; the
                // grid stays empty until a node is selected or search is pressed.
                this.startT.Value = DateTime.Now.AddDays(-30);
                this.endT.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormCommonProduct_list_Load() \r\n错误内容：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 绑定树的根节点
        /// </summary>
        public void BindRootTree()
        {
            try
            {
                #region
                //获取当前节点属性值
                treeView.Nodes.Clear();
                // The root's Name holds the guid of the category whose chinaname is the given
                // text, and that guid selects its category-value children; Tag "0", "1" and "2"
                // mark root, category and customer nodes.
                TreeNode rootNode = new TreeNode();
                rootNode.Name = GetCurNodeID("客户类型");
                rootNode.Text = "全部客户成员";
                rootNode.ToolTipText = "全部客户成员";
                rootNode.ImageKey = "ATL_Consumer.gif";
                rootNode.SelectedImageKey = "ATL_Consumer.gif";
                arryList.Add("全部客户成员");
                rootNode.Tag = "0";
                //生成子节点
                GetDirectorylistsTreeView(rootNode.Name, rootNode);
                treeView.Nodes.Add(rootNode);
                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindRootTree() \r\n错误内容：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 当前树节点ID
        /// </summary>
        /// <param name="CategoryName"></param>
        /// <returns></returns>
        private string GetCurNodeID(string CategoryName)
        {
            try
            {

                DataSet ds;
                // A blank name returns "" without querying.
                if (CategoryName.Trim().Length <= 0)
                {
                    return "";
                }
                ds = Store_Customer_Par.query("up_CategoryAll_query", GeneralMethod.conn);
                // The whole category list is fetched and filtered client-side by the DataView; if
                // no row matches, DefaultView[0] throws, the catch shows the message and "" is
                // returned, and the root then gets no children.
                ds.Tables[0].DefaultView.RowFilter = " chinaname='" + CategoryName + "'";
                if (ds.Tables[0].DefaultView == null)
                {
                    MessageBox.Show("对不起，数据有误，请联系管理员!", "蓝湾科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "";
                }
                return ds.Tables[0].DefaultView[0]["guid"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetCurNodeID() \r\n错误内容：" + ex.Message.ToString());
                return "";
            }

        }
        /// <summary>
        /// 一级节点加载
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentNode"></param>
        private void GetDirectorylistsTreeView(string parentId, TreeNode parentNode)
        {
            try
            {

                DataSet ds = Store_Customer_Par.query("up_CategoryvalueAll_query", GeneralMethod.conn);
                // Only active values of this category (isaction=0) are kept, ordered by
                // serialnumber, which also becomes each category node's Name.
                ds.Tables[0].DefaultView.RowFilter = " categoryGUID='" + parentId + "' AND isaction=0";
                ds.Tables[0].DefaultView.Sort = " serialnumber ASC";
                if (ds.Tables[0].DefaultView.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < ds.Tables[0].DefaultView.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = ds.Tables[0].DefaultView[i]["itemvalue"].ToString();
                    node.Name = ds.Tables[0].DefaultView[i]["serialnumber"].ToString();
                    node.ImageKey = "astreeview_folder.gif";
                    node.SelectedImageKey = "astreeview_folder.gif";
                    node.ToolTipText = ds.Tables[0].DefaultView[i]["itemvalue"].ToString();
                    arryList.Add(ds.Tables[0].DefaultView[i]["itemvalue"].ToString());
                    node.Tag = "1";
                    parentNode.Nodes.Add(node);
                    // Customers are attached right after each category node is added, so the
                    // customer query runs once per category.
                    GetCategoryType(node.Name, node);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetDirectorylistsTreeView() \r\n错误内容：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 查询一级节点下的信息
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentNode"></param>
        private void GetCategoryType(string parentId, TreeNode parentNode)
        {
            try
            {

                DataSet ds = Store_Customer_Par.query("up_Store_CustomerAll2_query ", GeneralMethod.conn);

                // The category node's Name (its serialnumber) is parsed as an int and matched
                // against 客户类型id, linking customers to their category; a non-numeric Name throws
                // and the catch reports it.
                ds.Tables[0].DefaultView.RowFilter = " 客户类型id=" + int.Parse(parentId);
                ds.Tables[0].DefaultView.Sort = " 公司名称 ASC";
                if (ds.Tables[0].DefaultView.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < ds.Tables[0].DefaultView.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = ds.Tables[0].DefaultView[i]["公司名称"].ToString();
                    // Customer nodes carry the customer id in Name, which TreeNodeSelected copies
                    // into lblCustomerid for filtering.
                    node.Name = ds.Tables[0].DefaultView[i]["id"].ToString();
                    node.ImageKey = "astreeview_node.gif";
                    node.SelectedImageKey = "astreeview_node.gif";
                    node.ToolTipText = ds.Tables[0].DefaultView[i]["公司名称"].ToString();
                    arryList.Add(ds.Tables[0].DefaultView[i]["公司名称"].ToString());
                    node.Tag = "2";
                    parentNode.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetCategoryType() \r\n错误内容：" + ex.Message.ToString());
            }
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The root and nodes showing del.gif keep their icons; other nodes that expand, in
                // practice category nodes, switch to the open-folder icon.
                if (e.Node.Text != "全部客户成员" && e.Node.ImageKey != "del.gif")
                {
                    e.Node.ImageKey = "astreeview_folder_open.gif";
                    e.Node.SelectedImageKey = "astreeview_folder_open.gif";
                    if (bIsAdd)
                    {
                        // Node.Index is the position among siblings, so the saved value only
                        // identifies the same category as long as the tree is rebuilt in the same
                        // order.
                        arryExpand.Add(e.Node.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：treeView_AfterExpand() \r\n错误内容：" + ex.Message.ToString());
            }
        }

        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Text != "全部客户成员" && e.Node.ImageKey != "del.gif")
                {
                    e.Node.ImageKey = "astreeview_folder.gif";
                    e.Node.SelectedImageKey = "astreeview_folder.gif";
                    if (bIsAdd)
                    {
                        // ArrayList.Remove compares boxed ints by value, so this removes the first
                        // matching index and does nothing if it is absent.
                        arryExpand.Remove(e.Node.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：treeView_AfterCollapse() \r\n错误内容：" + ex.Message.ToString());
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The selection must be applied first, because getWhere reads the lblCustomerid
                // and treeNode values it sets.
                TreeNodeSelected(e.Node);
                LoadDgdcustomerAccount(getWhere());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：treeView_AfterSelect() \r\n错误内容：" + ex.Message.ToString());
            }
        }
        private void TreeNodeSelected(TreeNode node)
        {
            try
            {
                // Root and category nodes set the customer id to "-1" and reset the summary labels
                // to "无" and 0; a customer node takes its id from Name and loads that customer's
                // details.
                switch (node.Level)
                {
                    case 0:
                        lblCustomerid.Text = "-1";
                        lblBalance.Text = "0";
                        lblConsumePrice.Text = "0";
                        linkman.Text = "无";
                        linkphone.Text = "无";
                        Companyname.Text = "无";
                        TreeSelectedColor(node);
                        break;
                    case 1:
                        lblCustomerid.Text = "-1";
                        lblBalance.Text = "0";
                        lblConsumePrice.Text = "0";
                        linkman.Text = "无";
                        linkphone.Text = "无";
                        Companyname.Text = "无";
                        TreeSelectedColor(node);
                        break;
                    case 2:
                        lblCustomerid.Text = node.Name;
                        // Highlighting comes before GetCustomerLink so treeNode already points at
                        // this node when the details load.
                        TreeSelectedColor(node);
                        GetCustomerLink(this.lblCustomerid.Text);
                        break;
                    default:
                        lblCustomerid.Text = "-1";
                        lblBalance.Text = "0";
                        lblConsumePrice.Text = "0";
                        linkman.Text = "无";
                        linkphone.Text = "无";
                        Companyname.Text = "无";
                        // Other levels clear treeNode without changing highlight colours, so
                        // getWhere then adds no category filter.
                        treeNode = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：TreeNodeSelected() \r\n错误内容：" + ex.Message.ToString());
            }
        }
        private void TreeSelectedColor(TreeNode tNode)
        {
            try
            {
                #region
                // The previous node's colours are reset before the new one is highlighted, so only
                // one node is highlighted at a time.
                if (treeNode != null)
                {
                    treeNode.BackColor = System.Drawing.Color.Empty;
                    treeNode.ForeColor = System.Drawing.Color.Black;
                }
                tNode.BackColor = System.Drawing.Color.LightBlue;
                tNode.ForeColor = System.Drawing.Color.White;
                treeNode = tNode;
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：TreeSelectedColor() \r\n错误内容：" + ex.Message.ToString());
            }
        }

        private void LoadDgdcustomerAccount(string where)
        {
            try
            {

                // All navigator settings must be in place before initControl, which uses them to
                // page the view; each call shows 15 rows per page, newest 日期 first.
                this.refoPageNav.ConString = GeneralMethod.conn;
                refoPageNav.PageSize = 15;
                refoPageNav.Order = " 日期 desc";
                refoPageNav.Table = "vw_Store_CustomerBookOfAccount_Query";
                // An empty filter, such as the one getWhere returns after an error, becomes " 1=1
                // ", which matches every row in the view, including inactive ones.
                refoPageNav.Where = where.Trim().Length <= 0 ? " 1=1 " : where;
                refoPageNav.Ctr = dgdCustomerAccount;
                refoPageNav.CtrType = RefoPageNav.CtrTypLib.DataGridView;
                refoPageNav.initControl();
                dgdCustomerAccount.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
                // Columns are looked up by name only after initControl has bound the grid; a
                // missing name makes the indexer return null, and the resulting exception is
                // caught and shown.
                dgdCustomerAccount.Columns["id"].Visible = false;
                dgdCustomerAccount.Columns["isaction"].Visible = false;
                dgdCustomerAccount.Columns["客户id"].Visible = false;
                dgdCustomerAccount.Columns["客户名称"].Visible = false;

                dgdCustomerAccount.ReadOnly = true;
                dgdCustomerAccount.AllowUserToResizeRows = false;
                dgdCustomerAccount.AllowUserToAddRows = false;
                dgdCustomerAccount.AllowUserToOrderColumns = true;
                dgdCustomerAccount.RowHeadersVisible = false;
                dgdCustomerAccount.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdCustomerAccount.Columns["单号"].Width = 150;
                dgdCustomerAccount.Columns["现金流水帐"].Width = 100;
                dgdCustomerAccount.Columns["现金流水帐"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; ;
                dgdCustomerAccount.Columns["日期"].Width = 120;


            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoaddgdCustomerAccount() \r\n错误内容：" + ex.Message.ToString(), "蓝湾科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 查询客户联系人信息以及关联余额
        /// </summary>
        private void GetCustomerLink(string customerid)
        {
            try
            {
                DataSet ds = Store_Customer_Par.query("up_Store_CustomerAll_query", GeneralMethod.conn);
                // Every customer is fetched, then narrowed client-side to the one whose id equals
                // the argument.
                if (ds.Tables[0] == null || ds.Tables[0].Rows.Count <= 0)
                {
                    return;
                }
                // The id is put into the filter unquoted: "-1" matches no row and returns early,
                // keeping the defaults from TreeNodeSelected, while an empty id leaves an invalid
                // expression that throws into the catch.
                ds.Tables[0].DefaultView.RowFilter = " id = " + customerid;
                // Exactly one match is required; zero or several rows leave the labels unchanged.
                if (ds.Tables[0].DefaultView == null || ds.Tables[0].DefaultView.Count != 1)
                {
                    return;
                }
                this.Companyname.Text = ds.Tables[0].DefaultView[0]["公司名称"].ToString().Trim().Length > 0 ? ds.Tables[0].DefaultView[0]["公司名称"].ToString() : "无";
                this.linkman.Text = ds.Tables[0].DefaultView[0]["联系人"].ToString().Trim().Length > 0 ? ds.Tables[0].DefaultView[0]["联系人"].ToString() : "无";
                // A non-blank mobile number is shown only after passing through
                // Common.NumberMD5_D, not as stored.
                this.linkphone.Text = ds.Tables[0].DefaultView[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(ds.Tables[0].DefaultView[0]["联系人手机"].ToString()) : "无";
                // Balance and amount paid come from separate parameterised queries, each falling
                // back to "0".
                this.lblBalance.Text = GetCustomerBalanceValue(customerid);
                this.lblConsumePrice.Text = GetCustomerConsumeValue(customerid);


            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetCustomerLink() \r\n错误内容：" + ex.Message.ToString(), "蓝湾科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 查询客户余额值
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        private string GetCustomerBalanceValue(string customerid)
        {
            try
            {
                // Returns "0" for a blank id, for anything other than exactly one result row, for
                // a zero balance and for any exception, such as a balance that decimal.Parse
                // cannot read.
                if (customerid.Trim().Length <= 0)
                {
                    return "0";
                }
                Store_Balance_Par_Expand para = new Store_Balance_Par_Expand();
                para.customerid.Value = customerid;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerBalance_query", para.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    // A zero value in any form, for example "0.00", is shown as "0"; non-zero
                    // values are returned as their raw text, for example "125.50" stays "125.50".
                    if (decimal.Parse(ds.Tables[0].Rows[0]["balance"].ToString()).CompareTo(0) == 0)
                    {
                        return "0";
                    }
                    else
                    {
                        return ds.Tables[0].Rows[0]["balance"].ToString();
                    }
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }
        }
        /// <summary>
        /// 查询客户消费值
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        private string GetCustomerConsumeValue(string customerid)
        {
            try
            {
                // Same fallbacks as GetCustomerBalanceValue, but reads CurMoney from the
                // consume-value query.
                if (customerid.Trim().Length <= 0)
                {
                    return "0";
                }
                Store_Balance_Par_Expand para = new Store_Balance_Par_Expand();
                para.customerid.Value = customerid;
                DataSet ds = Store_Balance_Par.query("up_Store_CustomerConsumeValue_Query", para.up_Store_CustomerConsumeValue_Query_Para, GeneralMethod.conn);
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count == 1)
                {
                    if (decimal.Parse(ds.Tables[0].Rows[0]["CurMoney"].ToString()).CompareTo(0) == 0)
                    {
                        return "0";
                    }
                    else
                    {
                        return ds.Tables[0].Rows[0]["CurMoney"].ToString();
                    }
                }
                return "0";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// 生成查询的where条件
        /// </summary>
        /// <returns></returns>
        private string getWhere()
        {
            try
            {
                StringBuilder strWhere = new StringBuilder();
                // lblCustomerid is empty only before any node is selected. After a root or
                // category node is picked it holds "-1", and the filter then covers all customers
                // or the customers under that category. int.Parse throws on any other non-numeric
                // text, and the catch returns "".
                if (this.lblCustomerid.Text.Trim() == "-1")
                {
                    if (treeNode != null && treeNode.Level == 1)
                    {
                        // Starting the list with -1 keeps the IN clause well-formed when the
                        // category has no customers; with children whose ids are 5 and 9 it
                        // becomes "客户id in (-1,5,9)".
                        StringBuilder ids = new StringBuilder("-1");
                        foreach (TreeNode child in treeNode.Nodes)
                        {
                            ids.Append("," + int.Parse(child.Name));
                        }
                        strWhere.Append(" and 客户id in (" + ids.ToString() + ")");
                    }
                }
                else if (this.lblCustomerid.Text.Trim().Length > 0)
                {
                    strWhere.Append(" and 客户id =" + int.Parse(this.lblCustomerid.Text));
                }
                // Picker values go through DateTime.ToString, Common.safeFilter and
                // DateTime.Parse, and only the short date is kept, so the time of day is dropped.
                if (Common.safeFilter(this.startT.Value.ToString()).Trim().Length > 0)
                {
                    strWhere.Append(" and 日期 >= '" + DateTime.Parse(Common.safeFilter(this.startT.Value.ToString())).ToShortDateString());
                    strWhere.Append("'");
                }
                if (Common.safeFilter(this.endT.Value.ToString()).Trim().Length > 0)
                {
                    // The end bound is the day after the chosen end date, compared with "<", so
                    // the whole end day is included: choosing day D yields 日期 < D+1.
                    strWhere.Append(" and 日期 < '" + DateTime.Parse(Common.safeFilter(this.endT.Value.ToString())).AddDays(1).ToShortDateString());
                    strWhere.Append("'");
                }
                // The active-row condition is prepended last, so every clause above can start with
                // " and "; for a root selection the result is " isaction = 0  and 日期 >= '…' and 日期
                // < '…'".
                strWhere.Insert(0, " isaction = 0 ");
                return strWhere.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：getWhere() \r\n错误内容：" + ex.Message.ToString(), "蓝湾科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }



        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A positive result from TCompare means the start is later than the end, so the
                // search stops with a warning before any query runs.
                if (GeneralMethod.TCompare(this.startT.Value.ToString(), this.endT.Value.ToString()) > 0)
                {
                    MessageBox.Show("-[起始日期]不能大于[结束日期]!", "蓝湾科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                LoadDgdcustomerAccount(getWhere());
                // The details are reloaded for the current id, but a root or category selection
                // ("-1") matches no customer and leaves the labels as they were.
                GetCustomerLink(this.lblCustomerid.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnSearch_Click() \r\n错误内容：" + ex.Message.ToString(), "蓝湾科技", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }


}
