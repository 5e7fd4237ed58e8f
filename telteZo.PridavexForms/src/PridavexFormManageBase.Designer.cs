namespace telteZo.PridavexForms
{
    partial class PridavexFormManageBase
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

        private void InitializeComponent()
        {
            this.pUp = new System.Windows.Forms.Panel();
            this.pTitle = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.pTitleImg = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pCenter = new System.Windows.Forms.Panel();
            this.dgdInfo = new System.Windows.Forms.DataGridView();
            this.pDetails = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.btnDetial = new System.Windows.Forms.ToolStripButton();
            this.btnRefrash = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pageNav = new telteZo.RefoCtrls.RefoPageNav();
            this.pProcessBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pUp.SuspendLayout();
            this.pTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.panel2.SuspendLayout();
            this.pCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdInfo)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pProcessBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.BackColor = System.Drawing.Color.White;
            this.pUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pUp.Controls.Add(this.pTitle);
            this.pUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pUp.Location = new System.Drawing.Point(0, 0);
            this.pUp.Name = "pUp";
            this.pUp.Size = new System.Drawing.Size(739, 50);
            this.pUp.TabIndex = 0;
            // 
            // pTitle
            // 
            this.pTitle.Controls.Add(this.Title);
            this.pTitle.Controls.Add(this.pTitleImg);
            this.pTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTitle.Location = new System.Drawing.Point(0, 0);
            this.pTitle.Name = "pTitle";
            this.pTitle.Size = new System.Drawing.Size(737, 37);
            this.pTitle.TabIndex = 0;
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.Font = new System.Drawing.Font("黑体", 10F);
            this.Title.Location = new System.Drawing.Point(52, 13);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(49, 14);
            this.Title.TabIndex = 1;
            this.Title.Text = "XXxxxx";
            // 
            // pTitleImg
            // 
            this.pTitleImg.Image = global::TorleVan.Properties.Resources.card1;
            this.pTitleImg.Location = new System.Drawing.Point(10, 3);
            this.pTitleImg.Name = "pTitleImg";
            this.pTitleImg.Size = new System.Drawing.Size(36, 31);
            this.pTitleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pTitleImg.TabIndex = 0;
            this.pTitleImg.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pCenter);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(739, 427);
            this.panel2.TabIndex = 1;
            // 
            // pCenter
            // 
            this.pCenter.Controls.Add(this.pProcessBar);
            this.pCenter.Controls.Add(this.dgdInfo);
            this.pCenter.Controls.Add(this.pDetails);
            this.pCenter.Controls.Add(this.panel4);
            this.pCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCenter.Location = new System.Drawing.Point(0, 0);
            this.pCenter.Name = "pCenter";
            this.pCenter.Size = new System.Drawing.Size(739, 427);
            this.pCenter.TabIndex = 0;
            this.pCenter.Resize += new System.EventHandler(this.pCenter_Resize);
            // 
            // dgdInfo
            // 
            this.dgdInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgdInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdInfo.Location = new System.Drawing.Point(0, 25);
            this.dgdInfo.Name = "dgdInfo";
            this.dgdInfo.RowTemplate.Height = 23;
            this.dgdInfo.Size = new System.Drawing.Size(493, 402);
            this.dgdInfo.TabIndex = 1;
            // 
            // pDetails
            // 
            this.pDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDetails.Dock = System.Windows.Forms.DockStyle.Right;
            this.pDetails.Location = new System.Drawing.Point(493, 25);
            this.pDetails.Name = "pDetails";
            this.pDetails.Size = new System.Drawing.Size(246, 402);
            this.pDetails.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(739, 25);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.toolBar);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(453, 25);
            this.panel5.TabIndex = 0;
            // 
            // toolBar
            // 
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnSelect,
            this.btnDetial,
            this.btnRefrash,
            this.btnPrint,
            this.btnSave,
            this.btnImport});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(453, 25);
            this.toolBar.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "添 加";
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "修 改";
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删 除";
            // 
            // btnSelect
            // 
            this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "全 选";
            // 
            // btnDetial
            // 
            this.btnDetial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDetial.Name = "btnDetial";
            this.btnDetial.Text = "详 细";
            // 
            // btnRefrash
            // 
            this.btnRefrash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRefrash.Name = "btnRefrash";
            this.btnRefrash.Text = "刷 新";
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打 印";
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保 存";
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.Name = "btnImport";
            this.btnImport.Text = "导 入";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pageNav);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(453, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(286, 25);
            this.panel6.TabIndex = 1;
            // 
            // pageNav
            // 
            this.pageNav.BackColor = System.Drawing.Color.Transparent;
            this.pageNav.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageNav.Location = new System.Drawing.Point(0, 3);
            this.pageNav.Name = "pageNav";
            this.pageNav.Size = new System.Drawing.Size(286, 22);
            this.pageNav.TabIndex = 0;
            // 
            // pProcessBar
            // 
            this.pProcessBar.BackColor = System.Drawing.Color.White;
            this.pProcessBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pProcessBar.Controls.Add(this.label1);
            this.pProcessBar.Location = new System.Drawing.Point(234, 171);
            this.pProcessBar.Name = "pProcessBar";
            this.pProcessBar.Size = new System.Drawing.Size(270, 84);
            this.pProcessBar.TabIndex = 3;
            this.pProcessBar.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(58, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据正在处理请等待...";
            // 
            // PridavexFormManageBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(739, 477);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pUp);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "PridavexFormManageBase";
            this.Text = "PridavexFormManageBase";
            this.pUp.ResumeLayout(false);
            this.pTitle.ResumeLayout(false);
            this.pTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdInfo)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.pProcessBar.ResumeLayout(false);
            this.pProcessBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pUp;
        private System.Windows.Forms.Panel pTitle;
        public System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox pTitleImg;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel pCenter;
        public System.Windows.Forms.DataGridView dgdInfo;
        public System.Windows.Forms.Panel pDetails;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStrip toolBar;
        public System.Windows.Forms.ToolStripButton btnAdd;
        public System.Windows.Forms.ToolStripButton btnEdit;
        public System.Windows.Forms.ToolStripButton btnDelete;
        public System.Windows.Forms.ToolStripButton btnSelect;
        public System.Windows.Forms.ToolStripButton btnDetial;
        public System.Windows.Forms.ToolStripButton btnRefrash;
        public System.Windows.Forms.ToolStripButton btnPrint;
        public System.Windows.Forms.ToolStripButton btnSave;
        public System.Windows.Forms.ToolStripButton btnImport;
        public System.Windows.Forms.Panel panel6;
        private telteZo.RefoCtrls.RefoPageNav pageNav;
        private System.Windows.Forms.Panel pProcessBar;
        private System.Windows.Forms.Label label1;
    }
}
