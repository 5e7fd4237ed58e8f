/*
 * A Windows Forms screen that lists customer rows from a query view in a data grid and filters
 * them by company name, contact and customer type. The constructor sets the base form's page size,
 * sort order and source view. The Load handler fills the type drop-down and does the first load.
 * Every filter change, refresh, edit or delete then calls LoadData with a WHERE fragment, usually
 * built by getWhere. Edit opens a modal update form for exactly one selected id, and delete calls
 * LogicDel on the selected ids after a confirmation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
namespace Customer_list.UI
{
    /// <summary>
    /// 查询客户：分页列出有效客户，按公司名称、联系人、客户类型查询，修改(Pridavex_FormCustomerList_update)和删除
    /// </summary>
    public class Pridavex_FormCustomerList_list : PridavexFormManageBase
    {

        TableLayoutPanel tableLayoutPanel;
        Label label1;
        TextBox companyname;
        Label label2;
        TextBox linkman;
        Label label3;
        ComboBox customertype;
        Button btnSearch;
        private System.ComponentModel.IContainer components = null;
        public Pridavex_FormCustomerList_list()
        {
            loading();
            InitializeComponent();
            Init();
            loadend();
        }
        private void Init()
        {
            try
            {
                // LoadData sets only Where, so the page size, sort order and view must be set here
                // before the first load runs.
                PageSize = 10;
                Order = " 录入时间 desc";
                Table = "vw_Store_Customer_All_query";
                Title.Text = "客户管理";
                this.Title.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                pDetails.Visible = false;
                this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdInfo.AllowUserToAddRows = false;
                this.dgdInfo.RowHeadersVisible = false;
                this.dgdInfo.AllowUserToResizeRows = false;
                // Only the toolbar handlers are attached here; the search controls are wired in
                // InitializeComponent and the Load handler.
                this.btnDelete.Click += new EventHandler(btnDelete_Click);
                this.btnEdit.Click += new EventHandler(btnEdit_Click);
                this.btnSelect.Click += new EventHandler(btnSelect_Click);
                this.btnRefrash.Click += new EventHandler(btnRefrash_Click);
                // Add, detail, print, save and import are hidden, and the details panel is also
                // hidden above.
                this.btnAdd.Visible = false;
                this.btnDetial.Visible = false;
                this.btnPrint.Visible = false;
                this.btnSave.Visible = false;
                this.btnImport.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:Init()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Passes the filter and target grid to the base's initControl, then adjusts the bound
        /// columns. loadend runs on both the success and the catch path.
        /// </summary>
        private void LoadData(string where)
        {
            try
            {
                loading();
                // A null or blank filter becomes " isaction = 0 ", so LoadData("") gives the same
                // rows as getWhere() with every filter left empty.
                if (where == null || where.Trim().Length < 1)
                {
                    where = " isaction = 0 ";
                }
                this.Where = where;
                this.Ctr = this.dgdInfo;
                this.CtrType = "DataGridView";
                this.initControl();
                // Columns are looked up by name after initControl binds the grid. A name the view
                // does not return throws, and the catch below handles it.
                dgdInfo.Columns["id"].Visible = false;
                dgdInfo.Columns["isaction"].Visible = false;
                dgdInfo.Columns["客户类型id"].Visible = false;
                dgdInfo.Columns["录入时间"].Visible = false;
                dgdInfo.Columns["公司名称"].Width = 180;
                dgdInfo.Columns["联系地址"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdInfo.ReadOnly = true;
                loadend();
            }
            catch (Exception ex)
            {
                loadend();
                MessageBox.Show("星澜提示:\r\n错误位置:LoadData()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Always starts with " isaction = 0 " and adds AND clauses. For example, company "abc", an
        /// empty contact and a type Value of "3" give " isaction = 0  and 公司名称 like '%abc%'  and
        /// 客户类型id = 3".
        /// </summary>
        private string getWhere()
        {
            StringBuilder info = new StringBuilder();
            info.Append(" isaction = 0 ");
            // Text is passed through Common.safeFilter and then trimmed. A box that holds only
            // whitespace adds no clause.
            if (Common.safeFilter(companyname.Text).Trim().Length > 0)
            {
                info.Append(" and 公司名称 like '%" + Common.safeFilter(companyname.Text).Trim() + "%' ");
            }
            if (Common.safeFilter(linkman.Text).Trim().Length > 0)
            {
                info.Append(" and 联系人 like '%" + Common.safeFilter(linkman.Text).Trim() + "%' ");
            }
            ValueObject vo = customertype.SelectedItem as ValueObject;
            // "0" is the value bound for the "任意" item in the Load handler, so that choice adds no
            // type clause. A non-numeric Value makes int.Parse throw, which the caller's catch
            // reports.
            if (vo != null && !vo.Value.Equals("0"))
            {
                info.Append(" and 客户类型id = " + int.Parse(vo.Value));
            }
            return info.ToString();
        }

        private void Pridavex_FormCustomerList_list_Load(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                gm.BindComboBox("任意", "0", "客户类型", customertype);
                // The handler is attached only after the items are bound, so filling the list does
                // not run search_Changed. LoadData("") below then does the first load.
                this.customertype.SelectedIndexChanged += new EventHandler(search_Changed);
                LoadData("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:Pridavex_FormCustomerList_list_Load()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 查询条件改变、点查询：按条件重新加载
        /// </summary>
        private void search_Changed(object sender, EventArgs e)
        {
            try
            {
                LoadData(getWhere());
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:search_Changed()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRefrash_Click(object sender, EventArgs e)
        {
            try
            {
                // Each box that held text raises TextChanged and reloads once. The final
                // LoadData("") makes sure the grid reloads even when nothing changed.
                companyname.Text = "";
                linkman.Text = "";
                customertype.SelectedValue = "0";
                LoadData("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:btnRefrash_Click()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod generalMethod = new GeneralMethod();
                generalMethod.BtnSelectAll(this.dgdInfo, this.btnSelect);
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:btnSelect_Click()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                // DgvSelectedId returns a blank string when nothing is selected, and a comma in
                // the result means more than one row is selected.
                string id = gm.DgvSelectedId(this.dgdInfo);
                if (id.Trim().Length <= 0)
                {
                    MessageBox.Show("星澜提示:\r\n请选择需要修改的项!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (id.IndexOf(",") > 0)
                {
                    MessageBox.Show("星澜提示:\r\n修改时只能选择单项!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                Pridavex_FormCustomerList_update update = new Pridavex_FormCustomerList_update(id);
                update.ShowDialog();
                //修改窗口保存后直接关闭(不返回OK)，所以每次都重新加载
                LoadData(getWhere());
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置:btnEdit_Click()\r\n错误内容:" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // BtnDelete is called with true and returns the selected ids. A null or blank result
            // means nothing is selected.
            GeneralMethod generalMethod = null;
            string ids = null;
            try
            {
                generalMethod = new GeneralMethod();
                ids = generalMethod.BtnDelete(this.dgdInfo, true);
                if (ids == null || ids.Trim().Length <= 0)
                {
                    MessageBox.Show("星澜提示:\r\n请选择需要删除的项!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (MessageBox.Show("星澜提示:\r\n真的要删除吗？", "星澜软件", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                // A count of zero or less is reported as a failure, and the grid is not reloaded.
                int count = generalMethod.LogicDel(ids, "Store_Customer");
                if (count <= 0)
                {
                    MessageBox.Show("星澜提示:\r\n删除失败,请重试!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                MessageBox.Show("星澜提示:\r\n删除成功!", "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Reloads with the current filters, not with the default filter.
                LoadData(getWhere());
            }
            catch (Exception ex)
            {
                MessageBox.Show("星澜提示:\r\n错误位置：btnDelete_Click() \r\n错误内容：" + ex.Message.ToString(), "星澜软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose. The base then releases
            // its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the search row: seven fixed-width columns of labels, the two text boxes, the
        /// drop-down and the search button. It also resizes the base form's panels. The text boxes
        /// and the search button all route to search_Changed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCustomerList_list));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.companyname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.linkman = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.customertype = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.pCenter.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pUp.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 78);
            this.panel2.Size = new System.Drawing.Size(752, 422);
            // 
            // pCenter
            // 
            this.pCenter.Size = new System.Drawing.Size(752, 422);
            // 
            // pDetails
            // 
            this.pDetails.Location = new System.Drawing.Point(506, 25);
            this.pDetails.Size = new System.Drawing.Size(246, 397);
            // 
            // panel4
            // 
            this.panel4.Size = new System.Drawing.Size(752, 25);
            // 
            // panel5
            // 
            this.panel5.Size = new System.Drawing.Size(466, 25);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(466, 0);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.tableLayoutPanel);
            this.pUp.Size = new System.Drawing.Size(752, 78);
            this.pUp.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.companyname, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.linkman, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.customertype, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.btnSearch, 6, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Font = new System.Drawing.Font("宋体", 9F);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(750, 32);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公司名称:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // companyname
            // 
            this.companyname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.companyname.Location = new System.Drawing.Point(74, 3);
            this.companyname.Name = "companyname";
            this.companyname.Size = new System.Drawing.Size(140, 21);
            this.companyname.TabIndex = 1;
            this.companyname.TextChanged += new System.EventHandler(this.search_Changed);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "联 系 人:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkman
            // 
            this.linkman.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkman.Location = new System.Drawing.Point(295, 3);
            this.linkman.Name = "linkman";
            this.linkman.Size = new System.Drawing.Size(110, 21);
            this.linkman.TabIndex = 3;
            this.linkman.TextChanged += new System.EventHandler(this.search_Changed);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(421, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "客户类型:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // customertype
            // 
            this.customertype.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customertype.FormattingEnabled = true;
            this.customertype.Location = new System.Drawing.Point(486, 3);
            this.customertype.Name = "customertype";
            this.customertype.Size = new System.Drawing.Size(120, 20);
            this.customertype.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSearch.AutoSize = true;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(616, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(63, 21);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查 询[&S]";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.search_Changed);
            // 
            // Pridavex_FormCustomerList_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 500);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCustomerList_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户明细";
            this.Load += new System.EventHandler(this.Pridavex_FormCustomerList_list_Load);
            this.panel2.ResumeLayout(false);
            this.pCenter.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pUp.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
