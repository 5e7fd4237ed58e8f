namespace telteZo.RefoCtrls
{
    partial class RefoPageNav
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.txtGoPage = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.p_PageInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurPage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAllPages = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.p_PageInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFirst
            // 
            this.btnFirst.Padding = new System.Windows.Forms.Padding(0);
            this.btnFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFirst.FlatAppearance.BorderSize = 0;
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(32, 19);
            this.btnFirst.TabIndex = 0;
            this.btnFirst.Text = "首页";
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnUp
            // 
            this.btnUp.Padding = new System.Windows.Forms.Padding(0);
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(32, 19);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "上页";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnNext
            // 
            this.btnNext.Padding = new System.Windows.Forms.Padding(0);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(32, 19);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "下页";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Padding = new System.Windows.Forms.Padding(0);
            this.btnLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLast.FlatAppearance.BorderSize = 0;
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(32, 19);
            this.btnLast.TabIndex = 3;
            this.btnLast.Text = "末页";
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // txtGoPage
            // 
            this.txtGoPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGoPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtGoPage.Name = "txtGoPage";
            this.txtGoPage.Size = new System.Drawing.Size(28, 19);
            this.txtGoPage.TabIndex = 4;
            this.txtGoPage.Text = "1";
            this.txtGoPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGoPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoPage_KeyPress);
            // 
            // btnGo
            // 
            this.btnGo.Padding = new System.Windows.Forms.Padding(0);
            this.btnGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGo.FlatAppearance.BorderSize = 0;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(32, 19);
            this.btnGo.TabIndex = 5;
            this.btnGo.Text = "转到";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // p_PageInfo
            // 
            this.p_PageInfo.Controls.Add(this.label4);
            this.p_PageInfo.Controls.Add(this.lblAllPages);
            this.p_PageInfo.Controls.Add(this.label3);
            this.p_PageInfo.Controls.Add(this.lblCurPage);
            this.p_PageInfo.Controls.Add(this.label2);
            this.p_PageInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.p_PageInfo.Name = "p_PageInfo";
            this.p_PageInfo.Size = new System.Drawing.Size(90, 19);
            this.p_PageInfo.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 19);
            this.label2.Text = "第";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurPage
            // 
            this.lblCurPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurPage.Name = "lblCurPage";
            this.lblCurPage.Size = new System.Drawing.Size(24, 19);
            this.lblCurPage.Text = "1";
            this.lblCurPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(8, 19);
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAllPages
            // 
            this.lblAllPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAllPages.Name = "lblAllPages";
            this.lblAllPages.Size = new System.Drawing.Size(24, 19);
            this.lblAllPages.Text = "1";
            this.lblAllPages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 19);
            this.label4.Text = "页";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RefoPageNav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.txtGoPage);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.p_PageInfo);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "RefoPageNav";
            this.Size = new System.Drawing.Size(635, 19);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RefoPageNav_Paint);
            this.p_PageInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnFirst;
        public System.Windows.Forms.Button btnUp;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnLast;
        public System.Windows.Forms.Button btnGo;
        public System.Windows.Forms.TextBox txtGoPage;
        public System.Windows.Forms.Panel p_PageInfo;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblCurPage;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblAllPages;
        private System.Windows.Forms.Label label4;
    }
}
