/*
 * Shows a paged, read-only grid of users from the view vw_Store_CommonUsers_All_query and lets the
 * user filter, view, edit and delete rows. Every reload goes through LoadData, which passes a SQL
 * filter to the base form through Where, Ctr and CtrType and then calls initControl before
 * adjusting the grid's columns. The three search boxes and the search button build that filter
 * with getWhere, and refrash clears the boxes before reloading with the default filter. View and
 * edit read the selected row's value from grid cell 4 through DgvSelectedEmpcode and open a dialog
 * with it. Delete gets the selected ids from GeneralMethod and asks for confirmation first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using telteZo;
using telteZo.PridavexForms;
using welviRa;
namespace CommonUsers_list.UI
{
    public class Pridavex_FormCommonUsers_list : PridavexFormManageBase
    {

        TableLayoutPanel tableLayoutPanel;
        FlowLayoutPanel flowLayoutPanel3;
        Label label5;
        Label label6;
        /// <summary>
        /// Text box for the 姓名 filter; its TextChanged handler reloads the grid.
        /// </summary>
        TextBox empname;
        FlowLayoutPanel flowLayoutPanel1;
        Label label3;
        Label label4;
        Button btnSearch;
        /// <summary>
        /// Text box for the 工号 filter; its TextChanged handler reloads the grid.
        /// </summary>
        TextBox empcode;
        /// <summary>
        /// Text box for the 用户帐号 filter, labelled by label10.
        /// </summary>
        TextBox postname;
        FlowLayoutPanel flowLayoutPanel4;
        Label label9;
        Label label10;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// loading and loadend bracket both setup steps, and Init runs after InitializeComponent
        /// has built the search row.
        /// </summary>
        public Pridavex_FormCommonUsers_list()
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
                // Table and Order are set once here, while Where is set again on every LoadData
                // call.
                PageSize = 10;
                Order = " 录入时间 desc";
                Table = "vw_Store_CommonUsers_All_query";
                Title.Text = "人员管理";
                this.Title.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                pDetails.Visible = false;
                this.dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgdInfo.AllowUserToAddRows = false;
                this.dgdInfo.RowHeadersVisible = false;             //自动加入行前的箭头
                this.dgdInfo.AllowUserToResizeRows = false;
                this.dgdInfo.AllowUserToResizeColumns = false;
                // Only the toolbar buttons are wired here; btnSearch, the text boxes and the
                // form's Load event are wired in InitializeComponent.
                this.btnDelete.Click += new EventHandler(btnDelete_Click);
                this.btnEdit.Click += new EventHandler(btnEdit_Click);
                this.btnSelect.Click += new EventHandler(btnSelect_Click);
                this.btnDetial.Click += new EventHandler(btnDetial_Click);
                this.btnRefrash.Click += new EventHandler(btnRefrash_Click);
                // Print, save, add and import are hidden, so rows can only be viewed, edited or
                // deleted from this form.
                this.btnPrint.Visible = false;
                this.btnSave.Visible = false;
                this.btnAdd.Visible = false;
                this.btnImport.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:Init()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        private void LoadData(string where)
        {
            try
            {
                loading();
                // getWhere never returns a blank string, so this default applies only to calls
                // made with "", from Load, refrash and delete.
                if (where == null || where.Trim().Length < 1)
                {
                    where = " isaction = 0 AND (工号 <> '00000' AND 工号 <> 'A0000')";
                }
                // Where, Ctr and CtrType are set before initControl, which reads them.
                this.Where = where;
                this.Ctr = this.dgdInfo;
                this.CtrType = "DataGridView";
                this.initControl();
                // These columns are looked up by name after initControl. If the view lacks one,
                // the catch shows a message and loadend is never reached.
                dgdInfo.Columns["id"].Visible = false;
                dgdInfo.Columns["isaction"].Visible = false;
                dgdInfo.Columns["录入时间"].Visible = false;
                dgdInfo.Columns["姓名"].Width = 150;
                dgdInfo.Columns["身份证"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdInfo.ReadOnly = true;
                // Sorting is turned off for every column.
                foreach (DataGridViewColumn col in dgdInfo.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dgdInfo.Columns["性别"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                loadend();
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:LoadData()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
                MessageBox.Show("华星提示:\r\n错误位置:btnSelect_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void btnDetial_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, selecting two rows whose cell 4 holds A1 and B2 returns "A1,B2".
                // IndexOf(",") is then 2, so the view is refused.
                string name = DgvSelectedEmpcode(this.dgdInfo);
                if (name.Length > 0)
                {
                    if (name.IndexOf(",") > 0)
                    {
                        MessageBox.Show("华星提示:\r\n查看时只能选择单项!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    else
                    {
                        Pridavex_FormCommonUsers_show pridavex_FormCommonUsers_show = new Pridavex_FormCommonUsers_show(name);
                        pridavex_FormCommonUsers_show.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("华星提示:\r\n请选择需要查看的项!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:btnDetial_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string name = DgvSelectedEmpcode(this.dgdInfo);
                if (name.Length > 0)
                {
                    if (name.IndexOf(",") > 0)
                    {
                        MessageBox.Show("华星提示:\r\n修改时只能选择单项!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    else
                    {
                        Pridavex_FormCommonUsers_update pridavex_FormCommonUsers_update = new Pridavex_FormCommonUsers_update(name);
                        // Any result other than Cancel reloads the current page first. The refresh
                        // after it runs in every case, clears the filters and reloads with the
                        // default filter.
                        if (pridavex_FormCommonUsers_update.ShowDialog() != DialogResult.Cancel)
                        {
                            reLoadCurPage();
                        }
                        btnRefrash_Click(sender, e);
                    }
                }
                else
                {
                    MessageBox.Show("华星提示:\r\n请选择需要修改的项!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:btnEdit_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shared by the refresh button and the edit path.
        /// </summary>
        private void btnRefrash_Click(object sender, EventArgs e)
        {
            refrash();
        }

        private void refrash()
        {
            try
            {
                // Changing a box that holds text fires its TextChanged handler, which reloads
                // through getWhere. If all three boxes hold text, the grid loads three times
                // before the final LoadData("").
                empname.Text = "";
                empcode.Text = "";
                postname.Text = "";
                LoadData("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:refrash()()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Each non-empty box adds a LIKE clause. For example, 姓名 "Li" alone gives the base filter
        /// followed by " and 姓名 like '%Li%' ".
        /// </summary>
        private string getWhere()
        {
            StringBuilder info = new StringBuilder();
            // The trimmed value decides whether a clause is added, but the appended value is not
            // trimmed by this code.
            if (Common.safeFilter(empname.Text).Trim().Length > 0)
            {
                info.Append(" and 姓名 like '%" + Common.safeFilter(empname.Text) + "%' ");
            }
            if (Common.safeFilter(empcode.Text).Trim().Length > 0)
            {
                info.Append(" and 工号 like '%" + Common.safeFilter(empcode.Text) + "%' ");
            }
            if (Common.safeFilter(postname.Text).Trim().Length > 0)
            {
                info.Append(" and 用户帐号 like '%" + Common.safeFilter(postname.Text) + "%' ");
            }
            // The base filter is inserted at position 0 because every appended clause begins with
            // " and ".
            info.Insert(0, " isaction = 0 AND (工号 <> '00000' AND 工号 <> 'A0000') ");
            return info.ToString();
        }

        /// <summary>
        /// This handler runs on every keystroke, so each character typed triggers a full reload.
        /// </summary>
        private void empname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:empname_TextChanged()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void empcode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:empcode_TextChanged()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// This handler filters on 用户帐号 through getWhere, and its error message names
        /// empname_TextChanged.
        /// </summary>
        private void postname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:empname_TextChanged()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:btnSearch_Click()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Nothing is deleted until the ids string is non-blank and the user confirms.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            GeneralMethod generalMethod = null;
            string ids = null;
            try
            {
                generalMethod = new GeneralMethod();
                ids = generalMethod.BtnDelete(this.dgdInfo, true);
                // A null or blank ids string is treated as nothing selected.
                if (ids == null || ids.Trim().Length <= 0)
                {
                    MessageBox.Show("华星提示:\r\n请选择需要删除的项!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (MessageBox.Show("华星提示:\r\n真的要删除吗？", "华星软件", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                // The ids are passed to LogicDel with the table Store_CommonUsers. A returned
                // count of zero or less is reported as a failure.
                int count = generalMethod.LogicDel(ids, "Store_CommonUsers");
                if (count <= 0)
                {
                    MessageBox.Show("华星提示:\r\n删除失败,请重试!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                MessageBox.Show("华星提示:\r\n删除成功!", "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The reload uses the default filter, while the search boxes keep their text.
                LoadData("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置：btnDelete_Click() \r\n错误内容：" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the first grid contents with the default filter.
        /// </summary>
        private void Pridavex_FormCommonUsers_list_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("华星提示:\r\n错误位置:Pridavex_FormCommonUsers_list_Load()\r\n错误内容:" + ex.Message.ToString(), "华星软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Builds a comma-joined list of cell 4's formatted value for every selected row, in row
        /// order. It returns "" when the grid has no rows or nothing is selected.
        /// </summary>
        public string DgvSelectedEmpcode(DataGridView dgv)
        {
            try
            {
                string SelectedCode = "";
                if (dgv.Rows.Count > 0)
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (dgv.Rows[i].Selected)
                        {
                            // The comma goes before every value except the first, so one selected
                            // row gives a string with no comma.
                            if (SelectedCode != "")
                            {
                                SelectedCode += ",";
                            }
                            // Cell 4 is chosen by position, so the view's column order, hidden
                            // columns included, decides which value is read.
                            SelectedCode += dgv.Rows[i].Cells[4].FormattedValue.ToString();
                        }
                    }
                }
                return SelectedCode;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// components is disposed only when it is not null and disposing is true, and the base
        /// class is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Adds a seven-column table to pUp holding three label-and-box pairs and the search
        /// button. Each caption cell pairs an empty red label with the caption text. Layout of the
        /// base panels is suspended while they are resized and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCommonUsers_list));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.label5 = new Label();
            this.label6 = new Label();
            this.empname = new TextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label3 = new Label();
            this.label4 = new Label();
            this.empcode = new TextBox();
            this.postname = new TextBox();
            this.btnSearch = new Button();

            this.panel2.SuspendLayout();
            this.pCenter.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pUp.SuspendLayout();

            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 71);
            this.panel2.Size = new System.Drawing.Size(752, 429);
            // 
            // pCenter
            // 
            this.pCenter.Size = new System.Drawing.Size(752, 429);
            // 
            // pDetails
            // 
            this.pDetails.Location = new System.Drawing.Point(506, 25);
            this.pDetails.Size = new System.Drawing.Size(246, 404);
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
            this.pUp.Size = new System.Drawing.Size(752, 71);
            this.pUp.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 142F));
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel4, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel3, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.empname, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.empcode, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.postname, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.btnSearch, 6, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Font = new Font("宋体", 9F);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 37);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(750, 32);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.label9);
            this.flowLayoutPanel4.Controls.Add(this.label10);
            this.flowLayoutPanel4.Font = new Font("宋体", 9F);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(451, 7);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(71, 12);
            this.flowLayoutPanel4.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 12);
            this.label9.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "用户帐号:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = AnchorStyles.Right;
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.label5);
            this.flowLayoutPanel3.Controls.Add(this.label6);
            this.flowLayoutPanel3.Location = new Point(9, 7);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(71, 12);
            this.flowLayoutPanel3.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0, 12);
            this.label5.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "姓    名:";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // empname
            // 
            this.empname.Anchor = AnchorStyles.Left;
            this.empname.Location = new Point(86, 3);
            this.empname.Name = "empname";
            this.empname.Size = new Size(131, 21);
            this.empname.TabIndex = 1;
            this.empname.TextChanged += new EventHandler(empname_TextChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Location = new Point(230, 7);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(71, 12);
            this.flowLayoutPanel1.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 12);
            this.label3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(9, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "工    号:";
            // 
            // empcode
            // 
            this.empcode.Anchor = AnchorStyles.Left;
            this.empcode.Location = new Point(307, 3);
            this.empcode.Name = "empcode";
            this.empcode.Size = new Size(131, 21);
            this.empcode.TabIndex = 23;
            this.empcode.TextChanged += new EventHandler(empcode_TextChanged);
            // 
            // postname
            // 
            this.postname.Anchor = AnchorStyles.Left;
            this.postname.Location = new Point(528, 3);
            this.postname.Name = "postname";
            this.postname.Size = new Size(131, 21);
            this.postname.TabIndex = 25;
            this.postname.TextChanged += new EventHandler(postname_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Left;
            this.btnSearch.AutoSize = true;
            this.btnSearch.FlatStyle = FlatStyle.Popup;
            this.btnSearch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new Point(666, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(63, 21);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "查 询[&S]";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // Pridavex_FormCommonUsers_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(752, 500);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonUsers_list";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户明细";
            this.Load += new EventHandler(Pridavex_FormCommonUsers_list_Load);

            this.panel2.ResumeLayout(false);
            this.pCenter.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pUp.ResumeLayout(false);

            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();

            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
