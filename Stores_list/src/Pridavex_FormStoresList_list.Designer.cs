namespace Stores_list.UI
{
    partial class Pridavex_FormStoresList_list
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormStoresList_list));
            this.pnlTopCenter = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbFilterIsLogoutStore = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.tbStoreName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.pCenter.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pUp.SuspendLayout();
            this.pnlTopCenter.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(729, 399);
            // 
            // pCenter
            // 
            this.pCenter.Size = new System.Drawing.Size(729, 399);
            // 
            // pDetails
            // 
            this.pDetails.Location = new System.Drawing.Point(483, 25);
            this.pDetails.Size = new System.Drawing.Size(246, 374);
            // 
            // panel4
            // 
            this.panel4.Size = new System.Drawing.Size(729, 25);
            // 
            // panel5
            // 
            this.panel5.Size = new System.Drawing.Size(443, 25);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(443, 0);
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Title.Size = new System.Drawing.Size(79, 13);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.pnlTopCenter);
            this.pUp.Size = new System.Drawing.Size(729, 123);
            this.pUp.Controls.SetChildIndex(this.pnlTopCenter, 0);
            // 
            // pnlTopCenter
            // 
            this.pnlTopCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlTopCenter.Controls.Add(this.panel8);
            this.pnlTopCenter.Controls.Add(this.panel3);
            this.pnlTopCenter.Controls.Add(this.panel7);
            this.pnlTopCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopCenter.Location = new System.Drawing.Point(0, 37);
            this.pnlTopCenter.Name = "pnlTopCenter";
            this.pnlTopCenter.Size = new System.Drawing.Size(727, 84);
            this.pnlTopCenter.TabIndex = 2;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cbFilterIsLogoutStore);
            this.panel8.Controls.Add(this.btnQuery);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 42);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(727, 28);
            this.panel8.TabIndex = 2;
            // 
            // cbFilterIsLogoutStore
            // 
            this.cbFilterIsLogoutStore.Font = new System.Drawing.Font("宋体", 9F);
            this.cbFilterIsLogoutStore.Location = new System.Drawing.Point(15, 5);
            this.cbFilterIsLogoutStore.Name = "cbFilterIsLogoutStore";
            this.cbFilterIsLogoutStore.Size = new System.Drawing.Size(132, 16);
            this.cbFilterIsLogoutStore.TabIndex = 4;
            this.cbFilterIsLogoutStore.Text = "是否过滤已注销仓库";
            this.cbFilterIsLogoutStore.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnQuery.AutoSize = true;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnQuery.Font = new System.Drawing.Font("宋体", 9F);
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery.Location = new System.Drawing.Point(279, 1);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(76, 24);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "查 询[&S]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtpEndTime);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.dtpStartTime);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.tbStoreName);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 14);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(727, 28);
            this.panel3.TabIndex = 1;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 9F);
            this.dtpEndTime.Location = new System.Drawing.Point(485, 3);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(130, 21);
            this.dtpEndTime.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(423, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "结束时间:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 9F);
            this.dtpStartTime.Location = new System.Drawing.Point(279, 3);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(130, 21);
            this.dtpStartTime.TabIndex = 2;
            this.dtpStartTime.Value = new System.DateTime(2000, 1, 1, 13, 43, 0, 0);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(217, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "开始时间:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbStoreName
            // 
            this.tbStoreName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbStoreName.Location = new System.Drawing.Point(76, 3);
            this.tbStoreName.Name = "tbStoreName";
            this.tbStoreName.Size = new System.Drawing.Size(130, 21);
            this.tbStoreName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(11, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "仓库名称:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(727, 14);
            this.panel7.TabIndex = 0;
            // 
            // Pridavex_FormStoresList_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 522);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormStoresList_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仓库管理";
            this.Load += new System.EventHandler(this.Pridavex_FormStoresList_list_Load);
            this.panel2.ResumeLayout(false);
            this.pCenter.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pUp.ResumeLayout(false);
            this.pnlTopCenter.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTopCenter;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbStoreName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.CheckBox cbFilterIsLogoutStore;
    }
}
