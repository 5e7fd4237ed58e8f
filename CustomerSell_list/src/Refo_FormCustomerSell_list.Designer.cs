using telteZo.RefoCtrls;
namespace CustomerSell_list.UI
{
    partial class Refo_FormCustomerSell_list
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Refo_FormCustomerSell_list));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imglistTree = new System.Windows.Forms.ImageList(this.components);
            this.lblConsumePrice = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.linkphone = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.linkman = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Companyname = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCustomerid = new System.Windows.Forms.Label();
            this.refoPageNav = new telteZo.RefoCtrls.RefoPageNav();
            this.dgdCustomerAccount = new System.Windows.Forms.DataGridView();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.endT = new System.Windows.Forms.DateTimePicker();
            this.startT = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdCustomerAccount)).BeginInit();
            this.pnlTools.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.splitContainer);
            this.pUp.Size = new System.Drawing.Size(853, 532);
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Font = new System.Drawing.Font("宋体", 9F);
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.Controls.Add(this.lblConsumePrice);
            this.splitContainer.Panel2.Controls.Add(this.label5);
            this.splitContainer.Panel2.Controls.Add(this.linkphone);
            this.splitContainer.Panel2.Controls.Add(this.label9);
            this.splitContainer.Panel2.Controls.Add(this.linkman);
            this.splitContainer.Panel2.Controls.Add(this.label7);
            this.splitContainer.Panel2.Controls.Add(this.Companyname);
            this.splitContainer.Panel2.Controls.Add(this.label6);
            this.splitContainer.Panel2.Controls.Add(this.lblBalance);
            this.splitContainer.Panel2.Controls.Add(this.label4);
            this.splitContainer.Panel2.Controls.Add(this.lblCustomerid);
            this.splitContainer.Panel2.Controls.Add(this.refoPageNav);
            this.splitContainer.Panel2.Controls.Add(this.dgdCustomerAccount);
            this.splitContainer.Panel2.Controls.Add(this.pnlTools);
            this.splitContainer.Size = new System.Drawing.Size(853, 532);
            this.splitContainer.SplitterDistance = 269;
            this.splitContainer.TabIndex = 1;
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HotTracking = true;
            this.treeView.ImageKey = "ATL_Consumer.gif";
            this.treeView.ImageList = this.imglistTree;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageKey = "ATL_Consumer.gif";
            this.treeView.Size = new System.Drawing.Size(267, 530);
            this.treeView.TabIndex = 0;
            this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            // 
            // imglistTree
            // 
            this.imglistTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglistTree.ImageStream")));
            this.imglistTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imglistTree.Images.SetKeyName(0, "astreeview_folder.gif");
            this.imglistTree.Images.SetKeyName(1, "astreeview_folder_open.gif");
            this.imglistTree.Images.SetKeyName(2, "astreeview_minus.gif");
            this.imglistTree.Images.SetKeyName(3, "astreeview_node.gif");
            this.imglistTree.Images.SetKeyName(4, "astreeview_plus.gif");
            this.imglistTree.Images.SetKeyName(5, "astreeview-bottom-line.gif");
            this.imglistTree.Images.SetKeyName(6, "astreeview-middle-line.gif");
            this.imglistTree.Images.SetKeyName(7, "astreeview-root-line.gif");
            this.imglistTree.Images.SetKeyName(8, "astreeview-top-line.gif");
            this.imglistTree.Images.SetKeyName(9, "astreeview-vertical-line.gif");
            this.imglistTree.Images.SetKeyName(10, "ATL_Consumer.gif");
            this.imglistTree.Images.SetKeyName(11, "del.gif");
            // 
            // lblConsumePrice
            // 
            this.lblConsumePrice.AutoSize = true;
            this.lblConsumePrice.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.lblConsumePrice.Location = new System.Drawing.Point(295, 469);
            this.lblConsumePrice.Name = "lblConsumePrice";
            this.lblConsumePrice.Size = new System.Drawing.Size(11, 12);
            this.lblConsumePrice.TabIndex = 66;
            this.lblConsumePrice.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 469);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 65;
            this.label5.Text = "客户实际支付总额:";
            // 
            // linkphone
            // 
            this.linkphone.AutoSize = true;
            this.linkphone.ForeColor = System.Drawing.Color.Blue;
            this.linkphone.Location = new System.Drawing.Point(460, 446);
            this.linkphone.Name = "linkphone";
            this.linkphone.Size = new System.Drawing.Size(0, 12);
            this.linkphone.TabIndex = 63;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(384, 446);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 62;
            this.label9.Text = "联系人号码:";
            // 
            // linkman
            // 
            this.linkman.AutoSize = true;
            this.linkman.ForeColor = System.Drawing.Color.Blue;
            this.linkman.Location = new System.Drawing.Point(274, 446);
            this.linkman.Name = "linkman";
            this.linkman.Size = new System.Drawing.Size(0, 12);
            this.linkman.TabIndex = 61;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 446);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 60;
            this.label7.Text = "联系人:";
            // 
            // Companyname
            // 
            this.Companyname.AutoSize = true;
            this.Companyname.ForeColor = System.Drawing.Color.Blue;
            this.Companyname.Location = new System.Drawing.Point(101, 446);
            this.Companyname.Name = "Companyname";
            this.Companyname.Size = new System.Drawing.Size(0, 12);
            this.Companyname.TabIndex = 59;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 446);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 58;
            this.label6.Text = "客户企业名称:";
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.lblBalance.Location = new System.Drawing.Point(101, 469);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(11, 12);
            this.lblBalance.TabIndex = 57;
            this.lblBalance.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 469);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 56;
            this.label4.Text = "客户当前余额:";
            // 
            // lblCustomerid
            // 
            this.lblCustomerid.AutoSize = true;
            this.lblCustomerid.Location = new System.Drawing.Point(16, 492);
            this.lblCustomerid.Name = "lblCustomerid";
            this.lblCustomerid.Size = new System.Drawing.Size(0, 12);
            this.lblCustomerid.TabIndex = 25;
            this.lblCustomerid.Visible = false;
            // 
            // refoPageNav
            // 
            this.refoPageNav.BackColor = System.Drawing.Color.Transparent;
            this.refoPageNav.BackGround = null;
            this.refoPageNav.BgColor = System.Drawing.Color.Transparent;
            this.refoPageNav.ConString = null;
            this.refoPageNav.Ctr = null;
            this.refoPageNav.CtrType = telteZo.RefoCtrls.RefoPageNav.CtrTypLib.DataGridView;
            this.refoPageNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.refoPageNav.iColXuHao = -1;
            this.refoPageNav.Location = new System.Drawing.Point(0, 416);
            this.refoPageNav.Name = "refoPageNav";
            this.refoPageNav.Order = null;
            this.refoPageNav.PageSize = 0;
            this.refoPageNav.Size = new System.Drawing.Size(578, 19);
            this.refoPageNav.SplitColor = System.Drawing.Color.White;
            this.refoPageNav.TabIndex = 1;
            this.refoPageNav.Table = null;
            this.refoPageNav.TabStop = false;
            this.refoPageNav.TextColor = System.Drawing.SystemColors.ControlText;
            this.refoPageNav.Where = null;
            // 
            // dgdCustomerAccount
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgdCustomerAccount.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdCustomerAccount.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdCustomerAccount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdCustomerAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgdCustomerAccount.GridColor = System.Drawing.Color.Gray;
            this.dgdCustomerAccount.Location = new System.Drawing.Point(0, 29);
            this.dgdCustomerAccount.Name = "dgdCustomerAccount";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdCustomerAccount.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdCustomerAccount.RowTemplate.Height = 23;
            this.dgdCustomerAccount.Size = new System.Drawing.Size(578, 387);
            this.dgdCustomerAccount.TabIndex = 55;
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.panel4);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(578, 29);
            this.pnlTools.TabIndex = 54;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.endT);
            this.panel4.Controls.Add(this.startT);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(578, 28);
            this.panel4.TabIndex = 26;
            // 
            // endT
            // 
            this.endT.Location = new System.Drawing.Point(277, 4);
            this.endT.Name = "endT";
            this.endT.Size = new System.Drawing.Size(130, 21);
            this.endT.TabIndex = 1;
            // 
            // startT
            // 
            this.startT.Location = new System.Drawing.Point(75, 3);
            this.startT.Name = "startT";
            this.startT.Size = new System.Drawing.Size(130, 21);
            this.startT.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Peru;
            this.label3.Location = new System.Drawing.Point(418, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "默认为30天";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "结束日期:";
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(498, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查 询[&S]";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "起始日期:";
            // 
            // Refo_FormCustomerSell_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 595);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Refo_FormCustomerSell_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "现金日记帐明细";
            this.Load += new System.EventHandler(this.Refo_FormCustomerSell_list_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdCustomerAccount)).EndInit();
            this.pnlTools.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView treeView;
        private RefoPageNav refoPageNav;
        private System.Windows.Forms.DataGridView dgdCustomerAccount;
        private System.Windows.Forms.Panel pnlTools;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.DateTimePicker endT;
        public System.Windows.Forms.DateTimePicker startT;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCustomerid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label Companyname;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label linkman;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label linkphone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ImageList imglistTree;
        private System.Windows.Forms.Label lblConsumePrice;
        public System.Windows.Forms.Label label5;
    }
}
