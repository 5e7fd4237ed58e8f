namespace CommonUsersPwd_update.UI
{
    partial class Pridavex_FormCommonUsersPwd_update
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblPostname = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.oldpwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.newpwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.newpwd2 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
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
            this.pUp.Controls.Add(this.label1);
            this.pUp.Controls.Add(this.lblPostname);
            this.pUp.Controls.Add(this.label2);
            this.pUp.Controls.Add(this.oldpwd);
            this.pUp.Controls.Add(this.label3);
            this.pUp.Controls.Add(this.newpwd);
            this.pUp.Controls.Add(this.label4);
            this.pUp.Controls.Add(this.newpwd2);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(120, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户帐号:";
            // 
            // lblPostname
            // 
            this.lblPostname.AutoSize = true;
            this.lblPostname.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPostname.ForeColor = System.Drawing.Color.Blue;
            this.lblPostname.Location = new System.Drawing.Point(188, 44);
            this.lblPostname.Name = "lblPostname";
            this.lblPostname.Size = new System.Drawing.Size(0, 12);
            this.lblPostname.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(120, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "原 密 码:";
            // 
            // oldpwd
            // 
            this.oldpwd.Font = new System.Drawing.Font("宋体", 9F);
            this.oldpwd.Location = new System.Drawing.Point(188, 80);
            this.oldpwd.PasswordChar = '*';
            this.oldpwd.Name = "oldpwd";
            this.oldpwd.Size = new System.Drawing.Size(180, 21);
            this.oldpwd.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(120, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "新 密 码:";
            // 
            // newpwd
            // 
            this.newpwd.Font = new System.Drawing.Font("宋体", 9F);
            this.newpwd.Location = new System.Drawing.Point(188, 120);
            this.newpwd.PasswordChar = '*';
            this.newpwd.Name = "newpwd";
            this.newpwd.Size = new System.Drawing.Size(180, 21);
            this.newpwd.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.Location = new System.Drawing.Point(120, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "确认密码:";
            // 
            // newpwd2
            // 
            this.newpwd2.Font = new System.Drawing.Font("宋体", 9F);
            this.newpwd2.Location = new System.Drawing.Point(188, 160);
            this.newpwd2.PasswordChar = '*';
            this.newpwd2.Name = "newpwd2";
            this.newpwd2.Size = new System.Drawing.Size(180, 21);
            this.newpwd2.TabIndex = 7;
            // 
            // Pridavex_FormCommonUsersPwd_update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 463);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonUsersPwd_update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.Pridavex_FormCommonUsersPwd_update_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.pUp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPostname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox oldpwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox newpwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox newpwd2;
    }
}
