/*
 * Adds a new customer record. On Load the customer-type combo is bound. Every change of type
 * rebuilds dgdinfo from a query of that type's extra parameters and appends the editable txt
 * column for their values. OK runs check, which validates the form and asks the database whether
 * the company name already exists. btnOK_Click then fills the insert parameters from the text
 * boxes through safeFilter, packs the non-blank grid values into one xinfo string, and calls the
 * insert procedure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa.DA;
using System.Drawing;

namespace Customer_info.UI
{
    /// <summary>
    /// 添加客户信息：客户列表修改界面(Customer_list.UI.Pridavex_FormCustomerList_update)的添加版本。
    /// 主窗口以 Show() 打开，产品添加界面以 ShowDialog() 打开。
    /// </summary>
    public class Pridavex_FormCustomer_info : telteZo.PridavexForms.PridavexFormAddBase
    {
        public Pridavex_FormCustomer_info()
        {
            InitializeComponent();

            this.Title.Text = "添加客户信息";
            this.Title.Font = new Font(this.Font, FontStyle.Bold);
            this.pUp.Dock = DockStyle.Left;
            // The designer's width: Mono drops it when the dock changes.
            this.pUp.Width = 644;

            // txt is set up here before it belongs to any grid. loadDgv attaches it later, so
            // these settings come with it every time it is re-added.
            txt.ToolTipText = "双击此单元格，可编辑";
            txt.CellTemplate.Style.BackColor = Color.White;

            // The tab order of the two buttons is set again after InitializeComponent, so these
            // values are the ones that apply at run time.
            this.btnOK.TabIndex = 15;
            this.btnCancel.TabIndex = 16;
        }

        /// <summary>
        /// 绑定客户类型
        /// </summary>
        private void bindcboSource()
        {
            // Declared outside the try so the catch can still run when the constructor call itself
            // throws.
            welviRa.GeneralMethod gm = null;
            try
            {
                gm = new welviRa.GeneralMethod();
                gm.BindComboBox("请选择...", "0", "客户类型", cbCustomerType);
            }
            catch (Exception e)
            {
                MessageBox.Show("星澜提示:\r\n错误位置：bindcboSource() \r\n错误内容：" + e.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 加载dataGridView：所选客户类型的附加参数，一行一项，txt 列填写参数值
        /// </summary>
        private void loadDgv()
        {
            try
            {
                Store_Customer_Par_Expand scp = new Store_Customer_Par_Expand();
                // The chosen type's value must parse as an int. The placeholder "0" never gets
                // here, because the SelectedIndexChanged handler returns early for it.
                scp.customertype.Value = int.Parse(cbCustomerType.SelectedValue.ToString());
                DataSet ds = Store_Customer_Par.query("up_Store_CustomerXSetANDKeysValues_query",
                    scp.up_Store_CustomerXSetANDKeysValues_query_Para,
                    welviRa.GeneralMethod.conn);

                // When the type has no extra parameters, the grid is emptied and txt is not added.
                // getXsetinfo then finds no rows and xinfo becomes an empty string.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    dgdinfo.DataSource = null;
                    return;
                }

                dgdinfo.DataSource = ds.Tables[0];
                this.dgdinfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
                this.dgdinfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Without this, the grid would show a trailing new row that has no parameter id
                // behind it.
                this.dgdinfo.AllowUserToAddRows = false;

                //第0列为参数编号(写入xinfo)，第2列为参数名称
                dgdinfo.Columns[0].Visible = false;
                // Indexing Columns[2] throws if the result has fewer than three columns. The catch
                // turns that into a message box.
                dgdinfo.Columns[1].Visible = false;

                this.dgdinfo.Columns[2].Width = 120;
                this.dgdinfo.Columns[2].DefaultCellStyle.Font = new Font(this.Font, FontStyle.Bold);
                this.dgdinfo.Columns[2].ReadOnly = true;
                this.dgdinfo.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb((int)(((byte)(255))), (int)(((byte)(255))), (int)(((byte)(192))));
                this.dgdinfo.Columns[2].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb((int)(((byte)(255))), (int)(((byte)(255))), (int)(((byte)(192))));
                this.dgdinfo.Columns[2].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                this.dgdinfo.Columns[2].DefaultCellStyle.Padding = new Padding(0, 0, 5, 0);
                this.dgdinfo.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // txt is appended after the bound columns. When the query returns exactly three
                // columns it sits at index 3, which is the cell getXsetinfo reads. Adding it again
                // only works because the SelectedIndexChanged handler clears the columns first.
                this.dgdinfo.Columns.Add(txt);
                this.txt.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2);
                this.txt.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.txt.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightGray;
                this.txt.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                // Limits each parameter value to 50 characters of input.
                this.txt.MaxInputLength = 50;
            }
            catch (Exception e)
            {
                MessageBox.Show("星澜提示:\r\n错误位置：loadDgv() \r\n错误内容：" + e.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 通过测试返回true
        /// </summary>
        /// <returns></returns>
        private bool check()
        {
            // flag starts false and becomes true only when no message was collected. The caller
            // proceeds only on true.
            StringBuilder sb = new StringBuilder();
            bool flag = false;
            if (telteZo.Common.safeFilter(tbCompanyName.Text).Trim().Length <= 0)
            {
                sb.Append("-请填写[客户企业名称]!\n");
            }
            else
            {
                // The duplicate-name lookup runs only for a non-blank name. If the lookup fails,
                // isSameCompanyName returns true, so a database error also adds the "already
                // exists" message.
                if (isSameCompanyName(telteZo.Common.safeFilter(tbCompanyName.Text.Trim())))
                {
                    sb.Append("-此[客户企业名称]已经存在，请您重新输入新的客户企业名称!\n");
                    tbCompanyName.Focus();
                }
            }
            // "0" is the value bindcboSource passes with the 请选择... prompt, so it counts as no
            // type chosen.
            if (cbCustomerType.SelectedValue == null || cbCustomerType.SelectedValue.Equals("0"))
            {
                sb.Append("-请填写[客户类型]!\n");
            }
            // The mobile number is optional. It is validated as typed, while btnOK_Click stores a
            // transformed form of it.
            if (telteZo.Common.safeFilter(tbLinkManMobile.Text).Trim().Length > 0)
            {
                if (!telteZo.Common.IsValidNumberChar(tbLinkManMobile.Text) || !telteZo.Common.IsValidMob(tbLinkManMobile.Text))
                {
                    sb.Append("-联系人手机格式不对!\n");
                }
            }
            if (telteZo.Common.safeFilter(tbEmail.Text).Trim().Length > 0)
            {
                if (!telteZo.Common.IsValidEmail(tbEmail.Text))
                {
                    sb.Append("-E-mail格式不对!\n");
                }
            }
            if (sb.Length > 0)
            {
                flag = false;
                sb.Insert(0, "星澜提示:\n");
                MessageBox.Show(sb.ToString(), "星澜提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 判断是否有同名
        /// </summary>
        /// <param name="companyname"></param>
        /// <returns></returns>
        private bool isSameCompanyName(string companyname)
        {
            try
            {
                Store_Customer_Par_Expand spc = new Store_Customer_Par_Expand();
                spc.companyname.Value = companyname;
                DataSet ds = Store_Customer_Par.query("up_Store_CustomernameIsSame_query",
                    spc.up_Store_CustomernameIsSame_query_Para,
                    welviRa.GeneralMethod.conn);
                // Any returned row counts as a duplicate. The result depends only on the row
                // count, not on the row contents.
                return ds.Tables[0].Rows.Count > 0;
            }
            catch (Exception e)
            {
                MessageBox.Show("星澜提示:\r\n错误位置：isSameCompanyName() \r\n错误内容：" + e.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //查不了时不添加
                return true;
            }
        }

        private void Pridavex_FormCustomer_info_Load(object sender, EventArgs e)
        {
            try
            {
                bindcboSource();
            }
            catch (Exception e1)
            {
                MessageBox.Show("星澜提示:\r\n错误位置：Pridavex_FormCustomer_info_Load() \r\n错误内容：" + e1.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 客户类型下拉框发生变化：按新类型重建参数表
        /// </summary>
        private void cbCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing all columns also detaches txt, which lets loadDgv add the same column
                // object again for the new type.
                dgdinfo.Columns.Clear();
                welviRa.ValueObject vo = cbCustomerType.SelectedItem as welviRa.ValueObject;
                // SelectedIndexChanged can fire while the combo is being bound or when the prompt
                // is picked. In both cases the grid is just emptied.
                if (vo == null || vo.Value.Equals("0"))
                {
                    dgdinfo.DataSource = null;
                    return;
                }
                loadDgv();
            }
            catch (Exception e1)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:cbCustomerType_SelectedIndexChanged()\r\n错误内容：" + e1.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The check has to come before any parameter is filled. A failed check returns without
            // touching the database.
            Store_Customer_Par_Expand scp;
            int n = 0;
            try
            {
                scp = new Store_Customer_Par_Expand();
                if (!check())//表单验证
                {
                    return;
                }
                scp.companyname.Value = telteZo.Common.safeFilter(tbCompanyName.Text.Trim());
                // check has already rejected "0" and a null selection, so the parsed type is a
                // real one.
                scp.customertype.Value = int.Parse(cbCustomerType.SelectedValue.ToString());
                scp.address.Value = telteZo.Common.safeFilter(tbCompanyAddress.Text.Trim());
                scp.postcode.Value = telteZo.Common.safeFilter(tbPostCode.Text.Trim());
                scp.phone.Value = telteZo.Common.safeFilter(tbLinkPhone.Text.Trim());
                scp.fax.Value = telteZo.Common.safeFilter(tbFax.Text.Trim());
                scp.linkphone.Value = telteZo.Common.safeFilter(tbLinkManPhone.Text.Trim());
                scp.httpurl.Value = telteZo.Common.safeFilter(tbHttpUrl.Text.Trim());
                scp.linkman.Value = telteZo.Common.safeFilter(tbLinkMan.Text.Trim());
                //手机号码加密保存，显示时用NumberMD5_D还原
                scp.linkmob.Value = telteZo.Common.safeFilter(telteZo.Common.NumberMD5_A(tbLinkManMobile.Text.Trim()));
                scp.linkqq.Value = telteZo.Common.safeFilter(tbLinkManQQ.Text.Trim());
                scp.linkmsn.Value = telteZo.Common.safeFilter(tbLinkManMsn.Text.Trim());
                scp.email.Value = telteZo.Common.safeFilter(tbEmail.Text.Trim());
                scp.xinfo.Value = getXsetinfo();// xinfo format:configkeyid,configkeyValue|configkeyid,configkeyValue...
                // A null array means the insert parameters could not be built. The user is asked
                // to log in again and nothing is inserted.
                System.Data.SqlClient.SqlParameter[] pars = scp.up_Store_Customer_info_insert_Para;
                if (pars == null)
                {
                    MessageBox.Show("星澜提示:\r\n取不到当前登录人，请重新登录!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                n = Store_Customer_Par.insert("up_Store_Customer_info_insert", pars, welviRa.GeneralMethod.conn);
                // A positive count closes the dialog with DialogResult.OK. Zero or less keeps the
                // form open so the user can retry.
                if (n > 0)
                {
                    MessageBox.Show("星澜提示:\r\n添加客户信息成功!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("星澜提示:\r\n添加客户信息失败,请重试!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("星澜提示:\r\n错误位置：btnOK_Click() \r\n错误内容：" + e1.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 返回客户的参数
        /// </summary>
        /// <returns></returns>
        string getXsetinfo()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Rows with a blank value are skipped, and "|" is written only between kept
                // entries. For example, ids 5, 7 and 9 with values "a,b", "" and "c" give 5,x|9,y,
                // where x is safeFilter of "a b" and y is safeFilter of "c".
                for (int i = 0; i < dgdinfo.Rows.Count; ++i)
                {
                    if (dgdinfo.Rows[i].Cells[3].FormattedValue.ToString().Trim() == "")
                    {
                        continue;
                    }
                    if (sb.Length != 0)
                    {
                        sb.Append("|");
                    }
                    sb.Append(dgdinfo.Rows[i].Cells[0].FormattedValue.ToString() + ",");
                    // Commas and bars in the user's value are turned into spaces before
                    // safeFilter, so they cannot break the id,value|id,value layout.
                    sb.Append(telteZo.Common.safeFilter(dgdinfo.Rows[i].Cells[3].FormattedValue.ToString().Replace(",", " ").Replace("|", " ")));
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:getXsetinfo()\r\n错误内容:" + e.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On error the message is shown and an empty string is returned, so btnOK_Click
                // still inserts the customer, but with no extra parameters.
                return "";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Holds the designer's components and is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds seven Top-docked rows, 28 pixels each, of labels and text boxes inside
        /// pnlFixedSingle, framed by 10-pixel margin panels. The parameter grid sits in a group box
        /// below them. The OK, Cancel, Load and customer-type SelectedIndexChanged handlers are
        /// wired here. txt is created here but is not added to dgdinfo at this point.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCustomer_info));
            this.pnlFixedSingle = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdinfo = new System.Windows.Forms.DataGridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tbPostCode = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tbLinkManMsn = new System.Windows.Forms.TextBox();
            this.tbLinkManQQ = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tbLinkManMobile = new System.Windows.Forms.TextBox();
            this.tbLinkManPhone = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbLinkMan = new System.Windows.Forms.TextBox();
            this.tbHttpUrl = new System.Windows.Forms.TextBox();
            this.lbLinkMan = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.tbLinkPhone = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCompanyAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbCustomerType = new System.Windows.Forms.ComboBox();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbCompanyName = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbStarCustomerType = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.pnlFixedSingle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdinfo)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDown
            // 
            this.pDown.Location = new System.Drawing.Point(0, 398);
            this.pDown.Size = new System.Drawing.Size(644, 37);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.TabIndex = 15;
            this.btnOK.TabStop = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.pnlFixedSingle);
            this.pUp.Size = new System.Drawing.Size(644, 398);
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.BackColor = System.Drawing.Color.White;
            this.pnlFixedSingle.Controls.Add(this.groupBox1);
            this.pnlFixedSingle.Controls.Add(this.panel8);
            this.pnlFixedSingle.Controls.Add(this.panel7);
            this.pnlFixedSingle.Controls.Add(this.panel6);
            this.pnlFixedSingle.Controls.Add(this.panel5);
            this.pnlFixedSingle.Controls.Add(this.panel4);
            this.pnlFixedSingle.Controls.Add(this.panel1);
            this.pnlFixedSingle.Controls.Add(this.panel3);
            this.pnlFixedSingle.Controls.Add(this.pnlRight);
            this.pnlFixedSingle.Controls.Add(this.pnlLeft);
            this.pnlFixedSingle.Controls.Add(this.pnlTop);
            this.pnlFixedSingle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFixedSingle.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlFixedSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlFixedSingle.Name = "pnlFixedSingle";
            this.pnlFixedSingle.Size = new System.Drawing.Size(645, 398);
            this.pnlFixedSingle.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdinfo);
            this.groupBox1.Location = new System.Drawing.Point(10, 212);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(607, 177);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "客户附属参数设置";
            // 
            // dgdinfo
            // 
            this.dgdinfo.AllowUserToResizeRows = false;
            this.dgdinfo.BackgroundColor = System.Drawing.Color.White;
            this.dgdinfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdinfo.ColumnHeadersVisible = false;
            this.dgdinfo.GridColor = System.Drawing.Color.SteelBlue;
            this.dgdinfo.Location = new System.Drawing.Point(110, 16);
            this.dgdinfo.Name = "dgdinfo";
            this.dgdinfo.RowHeadersVisible = false;
            this.dgdinfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dgdinfo.RowTemplate.Height = 23;
            this.dgdinfo.Size = new System.Drawing.Size(357, 155);
            this.dgdinfo.TabIndex = 14;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tbPostCode);
            this.panel8.Controls.Add(this.tbEmail);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(10, 178);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(625, 28);
            this.panel8.TabIndex = 20;
            // 
            // tbPostCode
            // 
            this.tbPostCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbPostCode.Location = new System.Drawing.Point(470, 4);
            this.tbPostCode.MaxLength = 6;
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(137, 21);
            this.tbPostCode.TabIndex = 23;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbEmail.Location = new System.Drawing.Point(140, 3);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(137, 21);
            this.tbEmail.TabIndex = 12;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(419, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 22;
            this.label22.Text = "邮\u3000编:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(99, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 3;
            this.label23.Text = "Email:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.tbLinkManMsn);
            this.panel7.Controls.Add(this.tbLinkManQQ);
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.label18);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(10, 150);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(625, 28);
            this.panel7.TabIndex = 19;
            // 
            // tbLinkManMsn
            // 
            this.tbLinkManMsn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLinkManMsn.Location = new System.Drawing.Point(470, 3);
            this.tbLinkManMsn.Name = "tbLinkManMsn";
            this.tbLinkManMsn.Size = new System.Drawing.Size(137, 21);
            this.tbLinkManMsn.TabIndex = 11;
            // 
            // tbLinkManQQ
            // 
            this.tbLinkManQQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLinkManQQ.Location = new System.Drawing.Point(140, 3);
            this.tbLinkManQQ.Name = "tbLinkManQQ";
            this.tbLinkManQQ.Size = new System.Drawing.Size(137, 21);
            this.tbLinkManQQ.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(401, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "联系人MSN:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(81, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 3;
            this.label18.Text = "联系人QQ:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tbLinkManMobile);
            this.panel6.Controls.Add(this.tbLinkManPhone);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(10, 122);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(625, 28);
            this.panel6.TabIndex = 18;
            // 
            // tbLinkManMobile
            // 
            this.tbLinkManMobile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLinkManMobile.Location = new System.Drawing.Point(470, 3);
            this.tbLinkManMobile.Name = "tbLinkManMobile";
            this.tbLinkManMobile.Size = new System.Drawing.Size(137, 21);
            this.tbLinkManMobile.TabIndex = 9;
            // 
            // tbLinkManPhone
            // 
            this.tbLinkManPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLinkManPhone.Location = new System.Drawing.Point(140, 3);
            this.tbLinkManPhone.Name = "tbLinkManPhone";
            this.tbLinkManPhone.Size = new System.Drawing.Size(137, 21);
            this.tbLinkManPhone.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(395, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "联系人手机:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(69, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "联系人电话:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tbLinkMan);
            this.panel5.Controls.Add(this.tbHttpUrl);
            this.panel5.Controls.Add(this.lbLinkMan);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(10, 94);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(625, 28);
            this.panel5.TabIndex = 17;
            // 
            // tbLinkMan
            // 
            this.tbLinkMan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLinkMan.Location = new System.Drawing.Point(470, 3);
            this.tbLinkMan.Name = "tbLinkMan";
            this.tbLinkMan.Size = new System.Drawing.Size(137, 21);
            this.tbLinkMan.TabIndex = 7;
            // 
            // tbHttpUrl
            // 
            this.tbHttpUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbHttpUrl.Location = new System.Drawing.Point(140, 3);
            this.tbHttpUrl.Name = "tbHttpUrl";
            this.tbHttpUrl.Size = new System.Drawing.Size(137, 21);
            this.tbHttpUrl.TabIndex = 6;
            // 
            // lbLinkMan
            // 
            this.lbLinkMan.AutoSize = true;
            this.lbLinkMan.Location = new System.Drawing.Point(407, 8);
            this.lbLinkMan.Name = "lbLinkMan";
            this.lbLinkMan.Size = new System.Drawing.Size(59, 12);
            this.lbLinkMan.TabIndex = 27;
            this.lbLinkMan.Text = "联 系 人:";
            this.lbLinkMan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(93, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "网\u3000址:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbFax);
            this.panel4.Controls.Add(this.tbLinkPhone);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 66);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(625, 28);
            this.panel4.TabIndex = 16;
            // 
            // tbFax
            // 
            this.tbFax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbFax.Location = new System.Drawing.Point(470, 3);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(137, 21);
            this.tbFax.TabIndex = 5;
            // 
            // tbLinkPhone
            // 
            this.tbLinkPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbLinkPhone.Location = new System.Drawing.Point(140, 3);
            this.tbLinkPhone.Name = "tbLinkPhone";
            this.tbLinkPhone.Size = new System.Drawing.Size(137, 21);
            this.tbLinkPhone.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(425, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "传 真:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(81, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "联系电话:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tbCompanyAddress);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 28);
            this.panel1.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(-72, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 27;
            this.label5.Text = "*";
            // 
            // tbCompanyAddress
            // 
            this.tbCompanyAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbCompanyAddress.Location = new System.Drawing.Point(140, 3);
            this.tbCompanyAddress.Name = "tbCompanyAddress";
            this.tbCompanyAddress.Size = new System.Drawing.Size(320, 21);
            this.tbCompanyAddress.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "客户企业地址:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.cbCustomerType);
            this.panel3.Controls.Add(this.tbCompanyName);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.lbCompanyName);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.lbStarCustomerType);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(625, 28);
            this.panel3.TabIndex = 14;
            // 
            // cbCustomerType
            // 
            this.cbCustomerType.FormattingEnabled = true;
            this.cbCustomerType.Location = new System.Drawing.Point(470, 3);
            this.cbCustomerType.Name = "cbCustomerType";
            this.cbCustomerType.Size = new System.Drawing.Size(137, 20);
            this.cbCustomerType.TabIndex = 2;
            this.cbCustomerType.SelectedIndexChanged += new System.EventHandler(this.cbCustomerType_SelectedIndexChanged);
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbCompanyName.Location = new System.Drawing.Point(140, 3);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(137, 21);
            this.tbCompanyName.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(283, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 23;
            this.label6.Text = "*";
            // 
            // lbCompanyName
            // 
            this.lbCompanyName.Location = new System.Drawing.Point(57, 8);
            this.lbCompanyName.Name = "lbCompanyName";
            this.lbCompanyName.Size = new System.Drawing.Size(83, 12);
            this.lbCompanyName.TabIndex = 3;
            this.lbCompanyName.Text = "客户企业名称:";
            this.lbCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(396, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 12);
            this.label11.TabIndex = 24;
            this.label11.Text = "客户类型:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbStarCustomerType
            // 
            this.lbStarCustomerType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbStarCustomerType.AutoSize = true;
            this.lbStarCustomerType.ForeColor = System.Drawing.Color.Red;
            this.lbStarCustomerType.Location = new System.Drawing.Point(-72, 7);
            this.lbStarCustomerType.Name = "lbStarCustomerType";
            this.lbStarCustomerType.Size = new System.Drawing.Size(11, 12);
            this.lbStarCustomerType.TabIndex = 2;
            this.lbStarCustomerType.Text = "*";
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(635, 10);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(10, 388);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 10);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(10, 388);
            this.pnlLeft.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(645, 10);
            this.pnlTop.TabIndex = 0;
            // 
            // txt
            // 
            this.txt.HeaderText = "";
            this.txt.Name = "txt";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(394, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "*";
            // 
            // Pridavex_FormCustomer_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 494);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCustomer_info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加客户信息";
            this.Load += new System.EventHandler(this.Pridavex_FormCustomer_info_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.pnlFixedSingle.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdinfo)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFixedSingle;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Has no columns until a customer type is chosen. loadDgv binds it to the parameter query
        /// and adds txt.
        /// </summary>
        private System.Windows.Forms.DataGridView dgdinfo;
        public System.Windows.Forms.Panel panel8;
        public System.Windows.Forms.Panel panel7;
        public System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbCompanyName;
        private System.Windows.Forms.Label lbStarCustomerType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbCompanyName;
        private System.Windows.Forms.ComboBox cbCustomerType;
        private System.Windows.Forms.TextBox tbCompanyAddress;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label lbLinkMan;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLinkManMsn;
        private System.Windows.Forms.TextBox tbLinkManQQ;
        private System.Windows.Forms.TextBox tbLinkManMobile;
        private System.Windows.Forms.TextBox tbLinkManPhone;
        private System.Windows.Forms.TextBox tbLinkMan;
        private System.Windows.Forms.TextBox tbHttpUrl;
        private System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.TextBox tbLinkPhone;
        private System.Windows.Forms.TextBox tbEmail;
        /// <summary>
        /// A single column instance that is reused across type changes. Its cell values are what
        /// getXsetinfo packs into xinfo.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn txt;
        private System.Windows.Forms.TextBox tbPostCode;
        private System.Windows.Forms.Label label7;

    }
}
