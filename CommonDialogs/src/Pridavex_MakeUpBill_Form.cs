/*
 * Lets an operator settle a customer's unpaid outbound bills from the account balance, optionally
 * adding a new payment first. On load the form binds the payment-type combo, fills the customer
 * picker, selects the customer passed to the constructor and calls CustomerBalanceQuery, which
 * shows the balance and, through GetdgdBalanceBill, rebuilds the bill grid with a checkbox column
 * at index 0. The designer wires the make-up button to btnMakeUp_NEW_Click. That handler validates
 * the amount, may record a payment, uses IsCheckCode to confirm that the checked rows still match
 * the database, then settles each checked bill against a freshly read balance. Customerid and
 * ChkNo are shared between handlers, and FlushPage re-runs the balance and grid queries after most
 * outcomes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;
using System.Data;

namespace CommonDialogs.UI
{
    public partial class Pridavex_MakeUpBill_Form : PridavexFormOp2
    {
        /// <summary>
        /// Holds designer-created components such as toolTip1; the designer partial's Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// A value of 0 or less means no customer is chosen, and Load and FlushPage then skip every
        /// query.
        /// </summary>
        public int _Customerid = 0;
        /// <summary>
        /// 用于判断高并发的欠款单号后缀
        /// </summary>
        public string _ChkNo = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="customerid">客户ID</param>
        /// <param name="strOsbcode">批号</param>
        /// <param name="bIsPrice">是否填写补缴金额</param>
        public Pridavex_MakeUpBill_Form(int customerid, string strOsbcode, bool bIsPrice)
        {
            // Must run first because the lines below write to txtOsbcode, txtPrice and the title
            // controls, which it creates.
            InitializeComponent();
            this.Customerid = customerid;
            // Assigning the text raises txtOsbcode_TextChanged, but that handler returns at its
            // CanFocus check because the form is not shown yet, so no query runs here; the code
            // takes effect when the grid is loaded on Load.
            this.txtOsbcode.Text = strOsbcode;
            /*
             *  判断是否只补缴批号或部分补缴
             * */
            if (bIsPrice) this.txtPrice.Enabled = true;
            else this.txtPrice.Enabled = false;
            // Title and pUp are not declared in this class, so they come from the PridavexFormOp2
            // base; the designer places pnlFixedSingle inside pUp.
            this.Title.Text = "补缴账单金额";
            this.Title.Font = new Font(this.Font, FontStyle.Bold);
            this.pUp.Dock = DockStyle.Left;
            // The designer's width: Mono drops it when the dock changes.
            this.pUp.Width = 800;
        }
        /// <summary>
        /// 获取或设置 客户ID
        /// </summary>
        public int Customerid
        {
            // Written by the picker and combo handlers whenever the selection changes, and read by
            // Load and FlushPage.
            get { return _Customerid; }
            set { _Customerid = value; }
        }
        /// <summary>
        /// 用于判断高并发的欠款单号后缀
        /// </summary>
        public string ChkNo
        {
            // IsCheckCode rebuilds this as a comma-joined list of the checked 出库单号 values;
            // btnMakeUp_NEW_Click reads it after a failed check to tell changed data (non-empty)
            // from nothing checked (empty).
            get { return _ChkNo; }
            set { _ChkNo = value; }
        }
        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void Pridavex_MakeUpBill_Form_Load(object sender, EventArgs e)
        {
            try
            {
                // The placeholder item "请选择..." gets the value "0", and the make-up handlers treat
                // a selected value of "0" as no payment type chosen.
                GeneralMethod common = new GeneralMethod();
                // 绑定支付方式数据源
                common.BindComboBox("请选择...", "0", "货币类型", moneytype);
                // The payment types are bound before this return, so they are available even when
                // no customer id was passed; the picker and grid stay empty in that case.
                if (Customerid <= 0) return;
                // dtCustomer returns null on a failed query, and that null is assigned here
                // unchanged.
                rcbCustomer.dataTable = dtCustomer();
                rcbCustomer.RowFilter = "搜索条件";
                // These three names are appended to the VisibleCols list that the designer loads
                // from the form's resources.
                rcbCustomer.VisibleCols.Add("id");
                rcbCustomer.VisibleCols.Add("客户类型id");
                rcbCustomer.VisibleCols.Add("搜索条件");
                if (Customerid > 0) rcbCustomer.SelectedValue = Customerid.ToString();
                // Fills both the balance box and, when exactly one balance row comes back, the
                // bill grid.
                if (Customerid > 0) CustomerBalanceQuery(Customerid.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_MakeUpBill_Form_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 刷新界面
        /// </summary>
        private void FlushPage()
        {
            try
            {
                // Repeats the last steps of Load without rebinding the picker or payment types.
                // Because the grid is rebuilt from the database, every checkbox is cleared and the
                // unpaid amounts are current after a make-up.
                if (Customerid <= 0) return;
                if (Customerid > 0) rcbCustomer.SelectedValue = Customerid.ToString();
                if (Customerid > 0) CustomerBalanceQuery(Customerid.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_MakeUpBill_Form_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        ///  客户余额查询
        /// </summary>
        private void CustomerBalanceQuery(String customerid)
        {
            try
            {
                // A "0" id sets the balance display to "0" without querying and leaves the grid as
                // it was.
                if (customerid.Equals("0"))
                {
                    curBalance.Text = "0";
                    return;
                }
                Store_Balance_Par_Expand store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                store_Balance_Par_Query_Panel.customerid.Value = customerid;
                // The balance procedure must return exactly one row; with zero or several rows
                // neither the balance box nor the grid is refreshed.
                DataSet dataSet = Store_Balance_Par.query("up_Store_CustomerBalance_query", store_Balance_Par_Query_Panel.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                if (dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count == 1)
                {
                    // A zero balance is written as the literal "0"; for example "0.000" parses to
                    // 0 and shows "0", while "12.500" is shown as returned. btnMakeUp_NEW_Click
                    // depends on this when it compares curBalance.Text with "0".
                    curBalance.Text = decimal.Parse(dataSet.Tables[0].Rows[0]["balance"].ToString()).CompareTo(new  decimal(0)) == 0 ? "0" :dataSet.Tables[0].Rows[0]["balance"].ToString();
                    // The grid is reloaded only on this path, after a single balance row was
                    // found.
                    this.GetdgdBalanceBill(customerid);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：CustomerBalanceQuery() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 客户账单查询
        /// </summary>
        private void GetdgdBalanceBill(String customerid)
        {
            try
            {
                // Clearing first detaches chk; inserting a column that already belongs to a grid
                // throws, so without this a second load would fail at the Insert below.
                this.dgdBalanceBill.Columns.Clear();
                Store_Balance_Par_Expand store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                // The customer id sent comes from the picker's current selection, not from the
                // argument, so the two must agree for the grid to match the balance shown.
                store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                // The typed bill code is trimmed and passed through safeFilter before it goes to
                // the procedure as a filter.
                store_Balance_Par_Query_Panel.osbcode.Value = telteZo.Common.safeFilter(txtOsbcode.Text.Trim());
                DataSet dataSet = Store_Balance_Par.query("up_Store_CustomerMakeUpBill_Query", store_Balance_Par_Query_Panel.up_Store_CustomerMakeUpBill_Query_Para, GeneralMethod.conn);
                if (dataSet.Tables[0] == null)
                {
                    return;
                }
                // Binding first creates the data columns; chk is then inserted at index 0, which
                // the make-up code and IsCheckCode rely on when they read row.Cells[0].
                this.dgdBalanceBill.DataSource = dataSet.Tables[0];
                this.dgdBalanceBill.Columns.Insert(0, chk);
                // Only chk (and btn, if present) stays editable, so the checkbox is the only cell
                // the user can change; those columns are also made unsortable and centred.
                foreach (DataGridViewColumn column in this.dgdBalanceBill.Columns)
                {
                    if (!(column.Name.Equals("chk") || column.Name.Equals("btn")))
                    {
                        column.ReadOnly = true;
                    }
                    else
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                this.dgdBalanceBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdBalanceBill.AllowUserToAddRows = false;
                this.dgdBalanceBill.AllowUserToResizeColumns = true;
                this.dgdBalanceBill.AllowUserToResizeRows = false;
                this.dgdBalanceBill.MultiSelect = false;
                this.dgdBalanceBill.RowHeadersVisible = false;
                // These column names must exist in the procedure's result; the string indexer
                // returns null for a missing name, the member access then throws, and the catch
                // below reports it, leaving the grid partly configured.
                this.dgdBalanceBill.Columns["序号"].Width = 60;
                this.dgdBalanceBill.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdBalanceBill.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdBalanceBill.Columns["应付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdBalanceBill.Columns["实付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdBalanceBill.Columns["未付金额"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgdBalanceBill.Columns["出库单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.chk.Width = 30;
                // Renumbers 序号 from 1 and overwrites any value returned; for example, three rows
                // get "1", "2" and "3". Each row's checkbox is set to false, so the grid starts
                // with nothing checked.
                int j = 0;
                for (int i = 0; i < dgdBalanceBill.Rows.Count; i++)
                {
                    j = i + 1;
                    dgdBalanceBill.Rows[i].Cells["序号"].Value = j.ToString();
                    dgdBalanceBill.Rows[i].Cells[0].Value = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetdgdBalanceBill() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 初始化客户列表
        /// </summary>
        private void initCustomer()
        {
            try
            {
                // Keeps only rows whose 客户类型 is 2 or 3, sorted by id, and binds them to the hidden
                // customer combo with 公司名称 as the text and id as the value.
                DataSet dataSet = Common.query("up_Store_CustomerAll1_query", CommandType.StoredProcedure);
                dataSet.Tables[0].DefaultView.RowFilter = "客户类型=2 or 客户类型=3";
                dataSet.Tables[0].DefaultView.Sort = " id ASC ";
                this.customer.DisplayMember = "公司名称";
                this.customer.ValueMember = "id";
                this.customer.DataSource = dataSet.Tables[0].DefaultView;
                this.customer.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initCustomer() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 客户下拉框选中事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void customer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns early whenever the combo cannot take focus, which includes while it is
                // hidden, disabled or on a form not yet shown.
                if (!customer.CanFocus) return;
                // int.Parse throws when the selected value is not an integer; the catch below
                // shows the message and Customerid keeps its old value.
                this.Customerid = int.Parse(customer.SelectedValue.ToString());
                CustomerBalanceQuery(customer.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：customer_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 客户下拉框文本改变事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void rcbCustomer_TxtChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores text changes while the picker cannot take focus, such as before the form
                // is shown.
                if (!rcbCustomer.CanFocus) return;
                // A blank selected value is turned into 0, so Load and FlushPage skip their
                // queries until a customer is chosen again.
                this.Customerid = int.Parse(rcbCustomer.SelectedValue.ToString().Trim().Length <= 0 ? "0" : rcbCustomer.SelectedValue.ToString());
                CustomerBalanceQuery(rcbCustomer.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：customer_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 补缴金额事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void btnMakeUp_Click(object sender, EventArgs e)
        {
            try
            {
                decimal price = 0;
                StringBuilder strMsg = new StringBuilder();
                Store_Balance_Par_Expand store_Balance_Par_Query_Panel = null;
                // Only the rows in the grid are checked here, so the grid must have been loaded
                // through GetdgdBalanceBill for any bill to be paid.
                if (dgdBalanceBill.Rows.Count <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n该客户无欠款单号！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                /*
                 * 判断是否补缴
                 */
                string billstr = "";
                string billstrerro = "";
                string billstrok = "";
                int isok;
                // The user confirms before the amount is validated, so a bad amount is reported
                // only after answering Yes.
                if (MessageBox.Show("瑞锋提示:\r\n真的要补缴吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;
                // Text containing a dot must pass IsValidPrice3bit (at most three decimal places,
                // per the message); other text must pass IsValidNumberValue. Both paths also
                // require decimal.TryParse and reject negative values.
                if (txtPrice.Text.IndexOf('.') >= 0)
                {
                    /*
                     *  判断填写金额是否正整数或小数点后不能超过3位
                     * */
                    if (!telteZo.Common.IsValidPrice3bit(txtPrice.Text) || !decimal.TryParse(txtPrice.Text.ToString(), out price))
                    {
                        strMsg.Append("-[补缴金额]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else
                    {
                        if (price < 0)
                        {
                            strMsg.Append("-[补缴金额]不能为负数!\r\n");
                        }
                    }
                }
                else
                {
                    /*
                     *  判断填写金额是否为数值
                     * */
                    if (!telteZo.Common.IsValidNumberValue(txtPrice.Text) || !decimal.TryParse(txtPrice.Text.ToString(), out price))
                    {
                        strMsg.Append("-[补缴金额]必须是数值，请您重新输入!\r\n");
                        // Only the whole-number path resets the box to "0" after a format error.
                        txtPrice.Text = "0";
                    }
                    else
                    {
                        if (price < 0)
                        {
                            strMsg.Append("-[补缴金额]不能为负数!\r\n");
                        }
                    }
                }
                if (strMsg.ToString().Trim().Length > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n" + strMsg.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Re-parses the text that passed validation and rounds it to three places; for
                // example "10" gives 10.000.
                price = decimal.Round(decimal.Parse(txtPrice.Text), 3);

                if (price > 0)
                {
                    // A positive amount needs a real payment type; "0" is the placeholder bound on
                    // Load.
                    if(moneytype.SelectedValue.ToString().Equals("0"))
                    {
                        GeneralMethod.WinShowPrompt("-请选择[支付类型]", 1);
                        return;
                    }
                    /*
                     *  储存客户余额
                     * */
                    Store_SettleAccountsTypes_Par_Expand store_SettleAccountsTypes_Par_Panel = new Store_SettleAccountsTypes_Par_Expand();
                    // The payment is recorded against the customer with an empty bill code, so it
                    // is not tied to any single bill.
                    store_SettleAccountsTypes_Par_Panel.billcode.Value = "";
                    store_SettleAccountsTypes_Par_Panel.realpayables.Value = price;
                    store_SettleAccountsTypes_Par_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                    store_SettleAccountsTypes_Par_Panel.moneytype.Value = moneytype.SelectedValue.ToString();
                    int sn = Store_SettleAccountsTypes_Par.insert("up_Store_SettleAccountsTypes_info_insert", store_SettleAccountsTypes_Par_Panel.up_Store_SettleAccountsTypes_info_insert_Para, GeneralMethod.conn);
                    // A result of zero or less counts as failure; nothing else is written and the
                    // grid is not refreshed.
                    if (sn <= 0)
                    {
                        GeneralMethod.WinShowPrompt("储存客户余额有异常，请您联系管理员！", 1);
                        return;
                    }
                    // Resetting the box stops a second click from recording the same payment
                    // again.
                    txtPrice.Text = "0";
                }
                billstr = "";
                billstrerro = "";
                billstrok = "";
                /*
                 *  取出欠款单号与未付金额
                 * */
                store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                store_Balance_Par_Query_Panel.osbcode.Value = telteZo.Common.safeFilter(txtOsbcode.Text.Trim());
                // Re-reads the unpaid bills so each checked row is compared with the database
                // amount rather than the figure shown in the grid.
                DataSet dataSet = Store_Balance_Par.query("up_Store_CustomerMakeUpBill_Query", store_Balance_Par_Query_Panel.up_Store_CustomerMakeUpBill_Query_Para, GeneralMethod.conn);
                if (dataSet.Tables[0] == null || dataSet.Tables[0].Rows.Count <= 0) return;
                /*
                 *  获取当前页面填写的余额
                 * */
                decimal curPrice = decimal.Parse(txtPrice.Text);
                foreach (DataGridViewRow row in dgdBalanceBill.Rows)
                {
                    // The type check guards against a first cell that is not a checkbox cell
                    // before its formatted value is cast to bool.
                    if (row.Cells[0].GetType().Name.Equals("DataGridViewCheckBoxCell") && (bool)row.Cells[0].FormattedValue)
                    {
                        /*
                         *  查询最新的余额
                         * */
                        store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                        store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                        // The balance is read again for every checked row so the effect of each
                        // earlier insert is seen. A non-single result ends the handler at once;
                        // rows already paid stay paid and no summary is shown.
                        DataSet dataSetM = Store_Balance_Par.query("up_Store_CustomerBalance_query", store_Balance_Par_Query_Panel.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                        if (dataSetM.Tables[0] == null || dataSetM.Tables[0].Rows.Count != 1) return;
                        /*
                         *  刷新余额
                         * */
                        decimal balance = decimal.Parse(dataSetM.Tables[0].Rows[0]["balance"].ToString()) + curPrice;
                        // Single quotes in the code are doubled so the value stays inside the
                        // filter literal; exactly one matching database row is required, otherwise
                        // the handler returns.
                        dataSet.Tables[0].DefaultView.RowFilter = " 出库单号 = '" + row.Cells["出库单号"].Value.ToString().Replace("'", "''") + "'";
                        if (dataSet.Tables[0].DefaultView == null || dataSet.Tables[0].DefaultView.Count != 1) return;
                        decimal payment = decimal.Round(decimal.Parse(dataSet.Tables[0].DefaultView[0]["未付金额"].ToString()), 3);
                        /*
                         *  判断是否可以补缴
                         * */
                        if (payment.CompareTo(balance) > 0)
                        {
                            if (billstr.Trim().Length > 0) billstr += ",";
                            billstr += row.Cells["出库单号"].Value.ToString();
                        }
                        else
                        {
                            /*
                             *  客户补缴
                             * */
                            store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                            store_Balance_Par_Query_Panel.amountpaid.Value = payment;
                            store_Balance_Par_Query_Panel.osbcode.Value = row.Cells["出库单号"].Value.ToString();
                            store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                            store_Balance_Par_Query_Panel.payamount.Value = curPrice;
                            isok = Store_Balance_Par.insert("up_Store_CustomerMakeUp_insert", store_Balance_Par_Query_Panel.up_Store_CustomerMakeUp_insert_Para, GeneralMethod.conn);
                            if (isok > 0)
                            {
                                // After the first successful insert curPrice is set to 0, so the
                                // entered amount is sent with one bill only.
                                curPrice = 0;
                                if (billstrok.Trim().Length > 0) billstrok += ",";
                                billstrok += row.Cells["出库单号"].Value.ToString();
                            }
                            else
                            {
                                if (billstrerro.Trim().Length > 0) billstrerro += ",";
                                billstrerro += row.Cells["出库单号"].Value.ToString();
                            }
                        }
                    }
                }
                // Messages are chosen in this order: nothing checked, any failed insert, only
                // insufficient bills, then successes, with the insufficient bills also listed when
                // there are some. Each branch refreshes the form.
                if (billstrok.Trim().Length <= 0 && billstr.Trim().Length <= 0 && billstrerro.Trim().Length <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n请选择欠款单号！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FlushPage();
                    return;
                }
                else if (billstrerro.Trim().Length > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n单号：[" + billstrerro + "] 补缴失败，请联系管理员！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FlushPage();
                    return;
                }
                else if (billstr.Trim().Length > 0 && billstrok.Trim().Length <= 0 && billstrerro.Trim().Length <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n单号：[" + billstr + "] 由于余额不足，补缴不成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FlushPage();
                    return;
                }
                else if (billstrok.Trim().Length > 0 && billstrerro.Trim().Length <= 0)
                {
                    if (billstr.Trim().Length > 0)
                    { 
                        MessageBox.Show("瑞锋提示:\r\n单号：[" + billstrok + "] 补缴成功！\r\n单号：[" + billstr + "] 由于余额不足，补缴不成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                    }
                    else
                    {
                        MessageBox.Show("瑞锋提示:\r\n单号：[" + billstrok + "] 补缴成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnMakeUp_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 刷新事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void btnFlush_Click(object sender, EventArgs e)
        {
            try
            {
                FlushPage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFlush_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 出库单号文本改变事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void txtOsbcode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!txtOsbcode.CanFocus) return;
                FlushPage();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：txtOsbcode_TextChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 刷新按钮鼠标悬停事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void btnFlush_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.btnFlush.Image = global::CommonDialogs.Properties.Resources._42a;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFlush_MouseHover() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 刷新按钮鼠标离开事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void btnFlush_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.btnFlush.Image = global::CommonDialogs.Properties.Resources._42a_b;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnFlush_MouseLeave() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 补缴金额事件
        /// </summary>
        /// <param name="sender">控件的事件源</param>
        /// <param name="e">事件对象</param>
        private void btnMakeUp_NEW_Click(object sender, EventArgs e)
        {
            try
            {
                decimal price = 0;
                StringBuilder strMsg = new StringBuilder();
                Store_Balance_Par_Expand store_Balance_Par_Query_Panel = null;
                // Only the rows in the grid are checked here, so the grid must have been loaded
                // through GetdgdBalanceBill for any bill to be paid.
                if (dgdBalanceBill.Rows.Count <= 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n该客户无欠款单号！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                /*
                 * 判断是否补缴
                 */
                if (MessageBox.Show("瑞锋提示:\r\n真的要补缴吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) return;
                // Same validation as btnMakeUp_Click, except that here a validation error also
                // refreshes the form.
                if (txtPrice.Text.IndexOf('.') >= 0)
                {
                    /*
                     *  判断填写金额是否正整数或小数点后不能超过3位
                     * */
                    if (!telteZo.Common.IsValidPrice3bit(txtPrice.Text) || !decimal.TryParse(txtPrice.Text.ToString(), out price))
                    {
                        strMsg.Append("-[补缴金额]格式不对，请您重新输入(小数最多保留3位)!\r\n");
                    }
                    else
                    {
                        if (price < 0)
                        {
                            strMsg.Append("-[补缴金额]不能为负数!\r\n");
                        }
                    }
                }
                else
                {
                    /*
                     *  判断填写金额是否为数值
                     * */
                    if (!telteZo.Common.IsValidNumberValue(txtPrice.Text) || !decimal.TryParse(txtPrice.Text.ToString(), out price))
                    {
                        strMsg.Append("-[补缴金额]必须是数值，请您重新输入!\r\n");
                        txtPrice.Text = "0";
                    }
                    else
                    {
                        if (price < 0)
                        {
                            strMsg.Append("-[补缴金额]不能为负数!\r\n");
                        }
                    }
                }
                if (strMsg.ToString().Trim().Length > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n" + strMsg.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FlushPage();
                    return;
                }

                // Rounds the validated text to three places, as the payment amount stored below.
                price = decimal.Round(decimal.Parse(txtPrice.Text), 3);

                // With a positive amount, a payment record is inserted before the concurrency
                // check below, so it is kept even if that check then stops the bill payments.
                if (price > 0)
                {
                    if (moneytype.SelectedValue.ToString().Equals("0"))
                    {
                        GeneralMethod.WinShowPrompt("-请选择[支付类型]", 1);
                        return;
                    }
                    /*
                     *  储存客户余额
                     * */
                    Store_SettleAccountsTypes_Par_Expand store_SettleAccountsTypes_Par_Panel = new Store_SettleAccountsTypes_Par_Expand();
                    store_SettleAccountsTypes_Par_Panel.billcode.Value = "";
                    store_SettleAccountsTypes_Par_Panel.realpayables.Value = price;
                    store_SettleAccountsTypes_Par_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                    store_SettleAccountsTypes_Par_Panel.moneytype.Value = moneytype.SelectedValue.ToString();
                    int sn = Store_SettleAccountsTypes_Par.insert("up_Store_SettleAccountsTypes_info_insert", store_SettleAccountsTypes_Par_Panel.up_Store_SettleAccountsTypes_info_insert_Para, GeneralMethod.conn);
                    if (sn <= 0)
                    {
                        GeneralMethod.WinShowPrompt("储存客户余额有异常，请您联系管理员！", 1);
                        FlushPage();
                        return;
                    }
                    // Resetting the box stops a second click from recording the same payment
                    // again.
                    txtPrice.Text = "0";
                }
                else
                {
                    // With no new payment, a displayed balance of exactly "0" (the form
                    // CustomerBalanceQuery writes for zero) stops the make-up before any bill is
                    // touched.
                    if (curBalance.Text.Trim().Equals("0"))
                    {
                        GeneralMethod.WinShowPrompt("-[账户当前余额]为零，无法进行补缴！", 1);
                        FlushPage();
                        return;
                    }
                }
                string billstr = "";
                string billstrerro = "";
                string billstrok = "";
                /*
                 *  判断客户高并发
                 * */
                if (!IsCheckCode())
                {
                    if (ChkNo.Trim().Length > 0)
                    {
                        MessageBox.Show("瑞锋提示:\r\n-[高并发提示：]请刷新后再操作！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                    }
                    else
                    {
                        MessageBox.Show("瑞锋提示:\r\n-请选择欠款单号！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                    }
                    return;
                }
                /*
                 * 判断余额与欠款是否一致
                 * */
                bool bisok = true;
                foreach (DataGridViewRow row in dgdBalanceBill.Rows)
                {
                    if (row.Cells[0].GetType().Name.Equals("DataGridViewCheckBoxCell") && (bool)row.Cells[0].FormattedValue)
                    {
                        if (!bisok)
                        {
                            if (billstr.Trim().Length > 0) billstr += ",";
                            billstr += row.Cells["出库单号"].Value.ToString();
                        }
                        else
                        {
                            /*
                             *  查询最新的余额
                             * */
                            store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                            store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                            DataSet dataSetM = Store_Balance_Par.query("up_Store_CustomerBalance_query", store_Balance_Par_Query_Panel.up_Store_CustomerBalance_query_Para, GeneralMethod.conn);
                            // A non-single balance result ends the handler at once, without a
                            // summary or a refresh.
                            if (dataSetM.Tables[0] == null || dataSetM.Tables[0].Rows.Count != 1) return;
                            /*
                             *  刷新余额
                             * */
                            decimal balance = decimal.Round(decimal.Parse(dataSetM.Tables[0].Rows[0]["balance"].ToString()), 3);
                            // Takes the unpaid amount from the grid cell, which IsCheckCode has
                            // just matched against the database after rounding to three places.
                            decimal payment = decimal.Round(decimal.Parse(row.Cells["未付金额"].Value.ToString()), 3);
                            // A zero balance marks this row insufficient and, through bisok, every
                            // later checked row as well.
                            if (balance == 0)
                            {
                                bisok = false;
                                if (billstr.Trim().Length > 0) billstr += ",";
                                billstr += row.Cells["出库单号"].Value.ToString();
                            }
                            else
                            {
                                /*
                                 *  判断是否可以补缴
                                 * */
                                if (balance.CompareTo(payment) < 0) bisok = false;
                                /*
                                 *  客户补缴
                                 * */
                                store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                                store_Balance_Par_Query_Panel.amountpaid.Value = payment;
                                store_Balance_Par_Query_Panel.osbcode.Value = row.Cells["出库单号"].Value.ToString();
                                store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                                int isok = Store_Balance_Par.insert("up_Store_CustomerMakeUp_NEW_insert", store_Balance_Par_Query_Panel.up_Store_CustomerMakeUp_NEW_insert_Para, GeneralMethod.conn);
                                if (isok > 0)
                                {
                                    if (billstrok.Trim().Length > 0) billstrok += ",";
                                    billstrok += row.Cells["出库单号"].Value.ToString();
                                }
                                else
                                {
                                    if (billstrerro.Trim().Length > 0) billstrerro += ",";
                                    billstrerro += row.Cells["出库单号"].Value.ToString();
                                }
                            }
                        }
                    }
                }
                // A failed insert takes priority in the summary. Success messages also list the
                // insufficient bills when there are some.
                if (billstrerro.Trim().Length > 0)
                {
                    MessageBox.Show("瑞锋提示:\r\n单号：[" + billstrerro + "] 补缴失败，请联系管理员！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FlushPage();
                }
                else if (billstrok.Trim().Length > 0 && billstrerro.Trim().Length <= 0)
                {
                    if (billstr.Trim().Length > 0)
                    {
                        MessageBox.Show("瑞锋提示:\r\n单号：[" + billstrok + "] 补缴成功！\r\n单号：[" + billstr + "] 由于余额不足，补缴不成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                    }
                    else
                    {
                        MessageBox.Show("瑞锋提示:\r\n单号：[" + billstrok + "] 补缴成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        FlushPage();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnMakeUp_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 判断补缴时是否有高并发现象
        /// </summary>
        /// <returns></returns>
        private bool IsCheckCode()
        {
            try
            {
                // isExit records that some checked row no longer matches the database; the loop
                // stops at the first such row.
                bool isExit = false;
                // Cleared first so the caller sees only the codes gathered in this call.
                ChkNo = "";
                Store_Balance_Par_Expand store_Balance_Par_Query_Panel = new Store_Balance_Par_Expand();
                store_Balance_Par_Query_Panel.customerid.Value = rcbCustomer.SelectedValue.ToString();
                store_Balance_Par_Query_Panel.osbcode.Value = telteZo.Common.safeFilter(txtOsbcode.Text.Trim());
                DataSet dataSetm = Store_Balance_Par.query("up_Store_CustomerMakeUpBill_Query", store_Balance_Par_Query_Panel.up_Store_CustomerMakeUpBill_Query_Para, GeneralMethod.conn);
                // When the bill query returns no rows, ChkNo is still empty, so the caller reports
                // that no bill was selected.
                if (dataSetm.Tables[0] == null || dataSetm.Tables[0].Rows.Count <= 0) return false;
                foreach (DataGridViewRow row in dgdBalanceBill.Rows)
                {
                    if (row.Cells[0].GetType().Name.Equals("DataGridViewCheckBoxCell") && (bool)row.Cells[0].FormattedValue)
                    {
                        /*
                         *  判断欠款单号是否被其他电脑更改
                         */
                        if (ChkNo.Trim().Length > 0) ChkNo += ",";
                        // Each code is appended before its row is compared, so a failing row is
                        // still included and the caller reports a concurrency conflict.
                        ChkNo += row.Cells["出库单号"].Value.ToString();
                        // Single quotes are doubled to keep the code inside the filter literal;
                        // anything other than exactly one database row counts as a change.
                        dataSetm.Tables[0].DefaultView.RowFilter = " 出库单号 = '" + row.Cells["出库单号"].Value.ToString().Replace("'", "''") + "'";
                        if (dataSetm.Tables[0].DefaultView == null || dataSetm.Tables[0].DefaultView.Count != 1)
                        {
                            isExit = true;
                            break;
                        }
                        // Both sides are rounded to three places before comparing; for example,
                        // 100.0004 in the grid and 100.0001 in the database both become 100.000
                        // and match.
                        if (decimal.Round(decimal.Parse(row.Cells["未付金额"].Value.ToString()), 3).CompareTo(decimal.Round(decimal.Parse(dataSetm.Tables[0].DefaultView[0]["未付金额"].ToString()), 3)) != 0)
                        {
                            isExit = true;
                            break;
                        }
                    }
                }
                // Returns true only when at least one row is checked and none differ; with nothing
                // checked it returns false and ChkNo stays empty.
                if (ChkNo.Trim().Length > 0) return isExit ? false : true;
                return false;
            }
            catch (Exception ex)
            {
                // On an exception ChkNo may hold a partial list, so the caller shows the
                // concurrency message rather than the one for nothing selected.
                MessageBox.Show("错误位置：IsCheckCode() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        /// <summary>
        /// DataTable Expand 客户列表
        /// </summary>
        /// <returns></returns>
        private DataTable dtCustomer()
        {
            try
            {
                Store_Customer_Par_Expand store_Customer_Par_Query_Expand = new Store_Customer_Par_Expand();
                // Requests customers of type 2 from the RICH customer query, run through
                // Store_Balance_Par.query.
                store_Customer_Par_Query_Expand.customertype.Value = 2;
                /*
                 * 获取列表信息
                 */
                DataSet dataSet = Store_Balance_Par.query("up_Store_CustomerAll_RICH_query", store_Customer_Par_Query_Expand.up_Store_CustomerAll_RICH_query_Para, GeneralMethod.conn);
                // Both a null data set and any exception produce null, which Load assigns to the
                // picker unchanged.
                if (dataSet == null)
                {
                    return null;
                }
                return dataSet.Tables[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
