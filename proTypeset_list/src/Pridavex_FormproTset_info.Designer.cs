namespace proTypeset_list.UI
{
    partial class Pridavex_FormproTset_info
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormproTset_info));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pChecks = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbProductType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            this.Title.Size = new System.Drawing.Size(83, 14);
            // 
            // pDown
            // 
            this.pDown.Location = new System.Drawing.Point(0, 384);
            this.pDown.Size = new System.Drawing.Size(556, 37);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.tabControl1);
            this.pUp.Controls.Add(this.panel4);
            this.pUp.Size = new System.Drawing.Size(556, 384);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabControl1.Location = new System.Drawing.Point(0, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(556, 323);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage1.Controls.Add(this.pChecks);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(548, 298);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "参数列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pChecks
            // 
            this.pChecks.AutoScroll = true;
            this.pChecks.BackColor = System.Drawing.Color.Transparent;
            this.pChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pChecks.Font = new System.Drawing.Font("宋体", 9F);
            this.pChecks.Location = new System.Drawing.Point(3, 3);
            this.pChecks.Name = "pChecks";
            this.pChecks.Size = new System.Drawing.Size(542, 292);
            this.pChecks.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbProductType);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(556, 45);
            this.panel4.TabIndex = 11;
            // 
            // cbProductType
            // 
            this.cbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductType.Font = new System.Drawing.Font("宋体", 9F);
            this.cbProductType.FormattingEnabled = true;
            this.cbProductType.Location = new System.Drawing.Point(104, 11);
            this.cbProductType.Name = "cbProductType";
            this.cbProductType.Size = new System.Drawing.Size(160, 20);
            this.cbProductType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(45, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "产品类型:";
            // 
            // Pridavex_FormproTset_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 480);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormproTset_info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加产品附加参数";
            this.Load += new System.EventHandler(this.Pridavex_FormproTset_info_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pChecks;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbProductType;
        private System.Windows.Forms.Label label3;
    }
}
