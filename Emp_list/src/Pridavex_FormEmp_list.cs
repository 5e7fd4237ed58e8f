/*
 * A paged employee list form: it reads rows from a view into the inherited grid dgdInfo and lets
 * the user filter, add, edit, view and delete them. The constructor and Init set the base form's
 * paging settings and toolbar handlers; the Load event fills the two filter combo boxes and then
 * loads the grid. Every reload goes through LoadData, which stores a where clause in the base
 * Where property and calls initControl. The text boxes and the search button build that clause
 * with getWhere, and refresh, add, edit and delete reload it with the default clause.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using telteZo;
using telteZo.PridavexForms;
using welviRa;

namespace Emp_list.UI
{
    /// <summary>
    /// Controls such as panel2, pCenter, pUp, dgdInfo and the toolbar buttons are not declared
    /// here, so they come from PridavexFormManageBase.
    /// </summary>
    public class Pridavex_FormEmp_list : PridavexFormManageBase
    {
        private Panel pUpleft;
        private Panel pUpRight;
        private Panel pUpTop;
        private Panel pUpCenter;
        private TableLayoutPanel tableLayoutPanel;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label5;
        private Label label6;
        private TextBox empname;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label3;
        private Label label4;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label7;
        private Label label8;
        private FlowLayoutPanel flowLayoutPanel11;
        private Label label21;
        private Label label22;
        private TextBox empcode;
        private ComboBox empduty;
        private Button btnSearch;
        private ComboBox empstate;
        /// <summary>
        /// Holds designer components; disposed in Dispose before the base form disposes itself.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the filter strip at the top of pUp. It is a 7-column, 3-row table: row 0 holds
        /// the name box, the type combo and the duty combo, and row 1 holds the code box and the
        /// search button. Each pair of labels puts a zero-width red label before the caption.
        /// Setting each side panel to child index 0 in turn leaves pUpCenter in front and pUpleft
        /// at the back. Docking runs from back to front, so left and right take 10 px each, top
        /// takes the 829 px between them, and the center fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Pridavex_FormEmp_list));
            pUpleft = new Panel();
            pUpRight = new Panel();
            pUpTop = new Panel();
            pUpCenter = new Panel();
            tableLayoutPanel = new TableLayoutPanel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            label5 = new Label();
            label6 = new Label();
            empname = new TextBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            label3 = new Label();
            label4 = new Label();
            flowLayoutPanel2 = new FlowLayoutPanel();
            label7 = new Label();
            label8 = new Label();
            flowLayoutPanel11 = new FlowLayoutPanel();
            label21 = new Label();
            label22 = new Label();
            empcode = new TextBox();
            empduty = new ComboBox();
            empstate = new ComboBox();
            btnSearch = new Button();
            panel2.SuspendLayout();
            pCenter.SuspendLayout();
            panel4.SuspendLayout();
            pUp.SuspendLayout();
            pUpCenter.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            flowLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            panel2.Size = new Size(851, 399);
            // 
            // pCenter
            // 
            pCenter.Size = new Size(851, 399);
            // 
            // pDetails
            // 
            pDetails.Location = new Point(605, 25);
            pDetails.Size = new Size(246, 374);
            // 
            // panel4
            // 
            panel4.Size = new Size(851, 25);
            // 
            // panel5
            // 
            panel5.Size = new Size(565, 25);
            // 
            // panel6
            // 
            panel6.Location = new Point(565, 0);
            // 
            // pUp
            // 
            pUp.Controls.Add(pUpCenter);
            pUp.Controls.Add(pUpTop);
            pUp.Controls.Add(pUpRight);
            pUp.Controls.Add(pUpleft);
            pUp.Size = new Size(851, 123);
            pUp.Controls.SetChildIndex(pUpleft, 0);
            pUp.Controls.SetChildIndex(pUpRight, 0);
            pUp.Controls.SetChildIndex(pUpTop, 0);
            pUp.Controls.SetChildIndex(pUpCenter, 0);
            // 
            // pUpleft
            // 
            pUpleft.Dock = DockStyle.Left;
            pUpleft.Location = new Point(0, 37);
            pUpleft.Name = "pUpleft";
            pUpleft.Size = new Size(10, 84);
            pUpleft.TabIndex = 3;
            // 
            // pUpRight
            // 
            pUpRight.Dock = DockStyle.Right;
            pUpRight.Location = new Point(839, 37);
            pUpRight.Name = "pUpRight";
            pUpRight.Size = new Size(10, 84);
            pUpRight.TabIndex = 4;
            // 
            // pUpTop
            // 
            pUpTop.Dock = DockStyle.Top;
            pUpTop.Location = new Point(10, 37);
            pUpTop.Name = "pUpTop";
            pUpTop.Size = new Size(829, 10);
            pUpTop.TabIndex = 6;
            // 
            // pUpCenter
            // 
            pUpCenter.Controls.Add(tableLayoutPanel);
            pUpCenter.Dock = DockStyle.Fill;
            pUpCenter.Location = new Point(10, 47);
            pUpCenter.Name = "pUpCenter";
            pUpCenter.Size = new Size(829, 74);
            pUpCenter.TabIndex = 7;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 7;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 138F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            tableLayoutPanel.Controls.Add(flowLayoutPanel3, 0, 0);
            tableLayoutPanel.Controls.Add(empname, 1, 0);
            tableLayoutPanel.Controls.Add(flowLayoutPanel1, 2, 0);
            tableLayoutPanel.Controls.Add(flowLayoutPanel2, 4, 0);
            tableLayoutPanel.Controls.Add(flowLayoutPanel11, 0, 1);
            tableLayoutPanel.Controls.Add(empcode, 1, 1);
            tableLayoutPanel.Controls.Add(empduty, 5, 0);
            tableLayoutPanel.Controls.Add(empstate, 3, 0);
            tableLayoutPanel.Controls.Add(btnSearch, 2, 1);
            tableLayoutPanel.Dock = DockStyle.Top;
            tableLayoutPanel.Font = new Font("宋体", 9F);
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            tableLayoutPanel.Size = new Size(829, 63);
            tableLayoutPanel.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Anchor = AnchorStyles.Right;
            flowLayoutPanel3.AutoSize = true;
            flowLayoutPanel3.Controls.Add(label5);
            flowLayoutPanel3.Controls.Add(label6);
            flowLayoutPanel3.Location = new Point(21, 7);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new Size(59, 12);
            flowLayoutPanel3.TabIndex = 3;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Right;
            label5.AutoSize = true;
            label5.ForeColor = Color.Red;
            label5.Location = new Point(3, 0);
            label5.Name = "label5";
            label5.Size = new Size(0, 12);
            label5.TabIndex = 0;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new Point(9, 0);
            label6.Name = "label6";
            label6.Size = new Size(47, 12);
            label6.TabIndex = 1;
            label6.Text = "姓  名:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // empname
            // 
            empname.Anchor = AnchorStyles.Left;
            empname.Location = new Point(86, 3);
            empname.Name = "empname";
            empname.Size = new Size(131, 21);
            empname.TabIndex = 1;
            empname.TextChanged += new EventHandler(empname_TextChanged);
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(label3);
            flowLayoutPanel1.Controls.Add(label4);
            flowLayoutPanel1.Location = new Point(230, 7);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(71, 12);
            flowLayoutPanel1.TabIndex = 22;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Right;
            label3.AutoSize = true;
            label3.ForeColor = Color.Red;
            label3.Location = new Point(3, 0);
            label3.Name = "label3";
            label3.Size = new Size(0, 12);
            label3.TabIndex = 0;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(9, 0);
            label4.Name = "label4";
            label4.Size = new Size(59, 12);
            label4.TabIndex = 1;
            label4.Text = "职工类型:";
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Anchor = AnchorStyles.Right;
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.Controls.Add(label7);
            flowLayoutPanel2.Controls.Add(label8);
            flowLayoutPanel2.Location = new Point(451, 7);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(71, 12);
            flowLayoutPanel2.TabIndex = 24;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Right;
            label7.AutoSize = true;
            label7.ForeColor = Color.Red;
            label7.Location = new Point(3, 0);
            label7.Name = "label7";
            label7.Size = new Size(0, 12);
            label7.TabIndex = 0;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new Point(9, 0);
            label8.Name = "label8";
            label8.Size = new Size(59, 12);
            label8.TabIndex = 1;
            label8.Text = "当前职务:";
            // 
            // flowLayoutPanel11
            // 
            flowLayoutPanel11.Anchor = AnchorStyles.Right;
            flowLayoutPanel11.AutoSize = true;
            flowLayoutPanel11.Controls.Add(label21);
            flowLayoutPanel11.Controls.Add(label22);
            flowLayoutPanel11.Location = new Point(21, 34);
            flowLayoutPanel11.Name = "flowLayoutPanel11";
            flowLayoutPanel11.Size = new Size(59, 12);
            flowLayoutPanel11.TabIndex = 26;
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Right;
            label21.AutoSize = true;
            label21.ForeColor = Color.Red;
            label21.Location = new Point(3, 0);
            label21.Name = "label21";
            label21.Size = new Size(0, 12);
            label21.TabIndex = 0;
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Right;
            label22.AutoSize = true;
            label22.Location = new Point(9, 0);
            label22.Name = "label22";
            label22.Size = new Size(47, 12);
            label22.TabIndex = 1;
            label22.Text = "工  号:";
            label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // empcode
            // 
            empcode.Anchor = AnchorStyles.Left;
            empcode.Location = new Point(86, 30);
            empcode.Name = "empcode";
            empcode.Size = new Size(131, 21);
            empcode.TabIndex = 4;
            empcode.TextChanged += new EventHandler(empcode_TextChanged);
            // 
            // empduty
            // 
            empduty.Anchor = AnchorStyles.Left;
            empduty.FormattingEnabled = true;
            empduty.Location = new Point(528, 3);
            empduty.Name = "empduty";
            empduty.Size = new Size(131, 20);
            empduty.TabIndex = 3;
            // 
            // empstate
            // 
            empstate.FormattingEnabled = true;
            empstate.Location = new Point(307, 3);
            empstate.Name = "empstate";
            empstate.Size = new Size(131, 20);
            empstate.TabIndex = 2;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Right;
            btnSearch.AutoSize = true;
            btnSearch.FlatStyle = FlatStyle.Popup;
            btnSearch.ImageAlign = ContentAlignment.MiddleLeft;
            btnSearch.Location = new Point(238, 30);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(63, 21);
            btnSearch.TabIndex = 5;
            btnSearch.Text = "查 询[&S]";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // Pridavex_FormEmp_list
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(851, 522);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Pridavex_FormEmp_list";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "员工明细";
            this.Load += new EventHandler(Pridavex_FormEmp_list_Load);
            panel2.ResumeLayout(false);
            pCenter.ResumeLayout(false);
            panel4.ResumeLayout(false);
            pUp.ResumeLayout(false);
            pUpCenter.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            flowLayoutPanel11.ResumeLayout(false);
            flowLayoutPanel11.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// loading and loadend bracket the setup. Init runs after InitializeComponent, so the
        /// designer layout is already in place when the grid and toolbar are configured.
        /// </summary>
        public Pridavex_FormEmp_list()
        {
            loading();
            InitializeComponent();
            Init();
            loadend();
        }
        /// <summary>
        /// Sets the paging inputs on the base form: 10 rows per page, newest 录入时间 first, read from
        /// vw_Store_emp_All_query. They are set once here, before any LoadData call, so each later
        /// initControl runs with them. Toolbar handlers are attached here rather than in the
        /// designer code because those buttons belong to the base form.
        /// </summary>
        private void Init() {
            try
            {
                //设置每页显示 
                PageSize = 10;
                //设置查询时排序
                Order = " 录入时间 desc";
                //设置要显示的表或视图
                Table = "vw_Store_emp_All_query";
                Title.Text = "人员管理";
                Title.Font = new Font(this.Font, FontStyle.Bold);
                pDetails.Visible = false;
                dgdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgdInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdInfo.AllowUserToAddRows = false;
                dgdInfo.RowHeadersVisible = false;
                dgdInfo.AllowUserToResizeRows = false;
                dgdInfo.AllowUserToResizeColumns = false;
                btnAdd.Click += new EventHandler(btnAdd_Click);
                btnDelete.Click += new EventHandler(btnDelete_Click);
                btnEdit.Click += new EventHandler(btnEdit_Click);
                btnSelect.Click += new EventHandler(btnSelect_Click);
                btnDetial.Click += new EventHandler(btnDetial_Click);
                btnRefrash.Click += new EventHandler(btnRefrash_Click);
                btnPrint.Visible = false;
                btnSave.Visible = false;
                btnAdd.Visible = true;
                btnImport.Visible = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:Init()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Each combo gets a leading "任意..." entry with value "0". getWhere treats "0" as no
        /// filter, and refrash resets both combos to it.
        /// </summary>
        private void BindcboSource()
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                //职工类型
                gm.BindComboBox("任意...", "0", "职工类型", empstate);
                //当前职务类型
                gm.BindComboBox("任意...", "0", "当前职务", empduty);
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:BindcboSource()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        
        /// <summary>
        /// The combos are bound before the first load, so the "0" entries exist when refrash or
        /// getWhere read SelectedValue.
        /// </summary>
        private void Pridavex_FormEmp_list_Load(object sender, EventArgs e)
        {
            try
            {
                BindcboSource();
                LoadData("");
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:Pridavex_FormEmp_list_Load()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        /// <summary>
        /// Central reload. An empty or blank clause becomes " isaction = 0 ", the same clause
        /// getWhere always starts with. Where, Ctr and CtrType are set before initControl fills
        /// dgdInfo.
        /// </summary>
        private void LoadData(string where)
        {
            try
            {
                loading();
                if (where == null || where.Trim().Length < 1) { where = " isaction = 0 "; }
                Where = where;
                Ctr = dgdInfo;
                CtrType = "DataGridView";
                initControl();
                // Columns are looked up by name, so the view must return each of these names. If
                // one is missing, the indexer yields null, the Visible access throws, and the
                // catch below shows the error.
                dgdInfo.Columns["id"].Visible = false;
                dgdInfo.Columns["isaction"].Visible = false;
                dgdInfo.Columns["录入时间"].Visible = false;
                dgdInfo.Columns["当前职务id"].Visible = false;
                dgdInfo.Columns["职工类型id"].Visible = false;
                dgdInfo.Columns["姓名"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgdInfo.ReadOnly = true;
                // Only 姓名, 出生日期, 当前职务 and 职工类型 keep header-click sorting; every other column is
                // made NotSortable.
                foreach (DataGridViewColumn dc in dgdInfo.Columns)
                {
                    if (dc.Name.Equals("姓名") || dc.Name.Equals("出生日期") || dc.Name.Equals("当前职务") || dc.Name.Equals("职工类型"))
                    {
                        continue;
                    }
                    else
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
 
                dgdInfo.Columns["性别"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                loadend();
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:LoadData()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Opens the add dialog modally and refreshes whatever the dialog returns. The refresh also
        /// clears all filter inputs.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Pridavex_FormEmp_info efei = new Pridavex_FormEmp_info();
                if (efei.ShowDialog() == DialogResult.Cancel) { }
                btnRefrash_Click(sender, e);
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:btnAdd_Click()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                gm.BtnSelectAll(dgdInfo, btnSelect);
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:btnSelect_Click()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// DgvSelectedId returns the selected ids as one string. An empty string means nothing is
        /// selected, and a comma means several rows are. For example, "12,15" gives IndexOf 2 and
        /// is rejected, while "12" gives -1 and opens the detail dialog for 12.
        /// </summary>
        private void btnDetial_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                string ids = gm.DgvSelectedId(dgdInfo);
                if (ids.Length <= 0)
                {
                    MessageBox.Show("星河提示:\r\n请选择需要查看的项!", "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (ids.IndexOf(",") > 0)
                    {
                        MessageBox.Show("星河提示:\r\n查看时只能选择单项!", "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        Pridavex_FormEmp_show efes = new Pridavex_FormEmp_show(ids);
                        efes.ShowDialog();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:btnDetial_Click()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Uses the same selection checks as the detail view. reLoadCurPage runs only when the edit
        /// dialog is not cancelled, but the refresh after it runs in every case and reloads with
        /// the default clause.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                string ids = gm.DgvSelectedId(dgdInfo);
                if (ids.Length <= 0)
                {
                    MessageBox.Show("星河提示:\r\n请选择需要修改的项!", "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    if (ids.IndexOf(",") > 0)
                    {
                        MessageBox.Show("星河提示:\r\n修改时只能选择单项!", "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        Pridavex_FormEmp_update efeu = new Pridavex_FormEmp_update(ids);
                        if (efeu.ShowDialog() != DialogResult.Cancel)
                        {
                            reLoadCurPage();
                        }
                        btnRefrash_Click(sender, e);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:btnEdit_Click()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void btnRefrash_Click(object sender, EventArgs e)
        {
            refrash();
        }
        /// <summary>
        /// Clearing a non-empty text box raises its TextChanged, which reloads through getWhere
        /// while the combos still hold their old values. The final LoadData then shows the default
        /// clause.
        /// </summary>
        private void refrash()
        {
            try
            {
                empname.Text = "";
                empstate.SelectedValue = "0";
                empduty.SelectedValue = "0";
                empcode.Text = "";
                LoadData("");
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:refrash()()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// BtnDelete is called with true and returns the chosen ids, where an empty string means no
        /// selection. After the Yes/No confirmation, the ids go into idstring and are sent to
        /// up_Store_Emp_del_update over GeneralMethod.conn. A result of 0 or less counts as
        /// failure.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod gm = new GeneralMethod();
                string ids = gm.BtnDelete(dgdInfo, true);
                if (ids.Length <= 0)
                {
                    MessageBox.Show("星河提示:\r\n请选择需要删除的项!", "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //delete
                if (MessageBox.Show("星河提示:\r\n真的要删除吗?", "星河软件", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                welviRa.DA.Store_Emp_Par_Expand emp= new welviRa.DA.Store_Emp_Par_Expand();
                emp.idstring.Value=ids;
                int res = Store_Emp_Par.update("up_Store_Emp_del_update",emp.up_Store_Emp_del_update_Para, GeneralMethod.conn);
                if (res <= 0)
                {
                    MessageBox.Show("星河提示:\r\n删除失败,请重试!", "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Reloads with the default clause but leaves the filter controls as they are.
                    LoadData("");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:btnDelete_Click()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        #region 查询

        /// <summary>
        /// Appends one " and ..." condition for each non-empty box and for each combo whose value
        /// is not "0". It then inserts " isaction = 0 " at the front so the chain always starts
        /// with a condition. For example, name "ab" with type value 3, if safeFilter leaves both
        /// unchanged, gives " isaction = 0  and 姓名 like '%ab%'  and 职工类型id =3". With no filters
        /// set, the result equals LoadData's default.
        /// </summary>
        private string getWhere()
        {
            StringBuilder sb = new StringBuilder();
            if (Common.safeFilter(empname.Text).Trim().Length > 0)
            {
                sb.Append(" and 姓名 like '%" + Common.safeFilter(empname.Text)+ "%' ");
            }
            if (empstate.SelectedValue.ToString() != "0")
            {
                sb.Append(" and 职工类型id =" + Common.safeFilter(empstate.SelectedValue.ToString()));
            }
            if (empduty.SelectedValue.ToString() != "0")
            {
                sb.Append(" and 当前职务id =" + Common.safeFilter(empduty.SelectedValue.ToString()));
            }
            if (Common.safeFilter(empcode.Text).Trim().Length > 0)
            {
                sb.Append(" and 工号 like '%" + Common.safeFilter(empcode.Text) + "%' ");
            }
            sb.Insert(0, " isaction = 0 ");
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Runs on every keystroke, so each character typed reloads the grid with the full current
        /// filter.
        /// </summary>
        private void empname_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:empname_TextChanged()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// The combo boxes have no change handlers, so a new type or duty choice applies only here
        /// or on the next text change.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:btnSearch_Click()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Works like the name box: each change in the code box rebuilds the clause and reloads.
        /// </summary>
        private void empcode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string where = getWhere();
                LoadData(where);
            }
            catch (Exception err)
            {
                MessageBox.Show("星河提示:\r\n错误位置:empcode_TextChanged()\r\n错误内容:" + err.Message.ToString(), "星河软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

    }
}
