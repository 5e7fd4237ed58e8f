namespace CommonCompanyMsg_list.UI
{
    partial class CommonCompanyMsg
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
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompanyMsgAdr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompanyMsgTel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCompanyMsgFax = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCompanyMsgMobile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCompanyMsgUrl = new System.Windows.Forms.TextBox();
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
            this.pUp.Controls.Add(this.txtCompanyName);
            this.pUp.Controls.Add(this.label2);
            this.pUp.Controls.Add(this.txtCompanyMsgAdr);
            this.pUp.Controls.Add(this.label3);
            this.pUp.Controls.Add(this.txtCompanyMsgTel);
            this.pUp.Controls.Add(this.label4);
            this.pUp.Controls.Add(this.txtCompanyMsgFax);
            this.pUp.Controls.Add(this.label5);
            this.pUp.Controls.Add(this.txtCompanyMsgMobile);
            this.pUp.Controls.Add(this.label6);
            this.pUp.Controls.Add(this.txtCompanyMsgUrl);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(40, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公司名称:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCompanyName.Location = new System.Drawing.Point(108, 30);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(380, 21);
            this.txtCompanyName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(40, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "联系地址:";
            // 
            // txtCompanyMsgAdr
            // 
            this.txtCompanyMsgAdr.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCompanyMsgAdr.Location = new System.Drawing.Point(108, 70);
            this.txtCompanyMsgAdr.Name = "txtCompanyMsgAdr";
            this.txtCompanyMsgAdr.Size = new System.Drawing.Size(380, 21);
            this.txtCompanyMsgAdr.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(40, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "联系电话:";
            // 
            // txtCompanyMsgTel
            // 
            this.txtCompanyMsgTel.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCompanyMsgTel.Location = new System.Drawing.Point(108, 110);
            this.txtCompanyMsgTel.Name = "txtCompanyMsgTel";
            this.txtCompanyMsgTel.Size = new System.Drawing.Size(160, 21);
            this.txtCompanyMsgTel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.Location = new System.Drawing.Point(290, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "传    真:";
            // 
            // txtCompanyMsgFax
            // 
            this.txtCompanyMsgFax.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCompanyMsgFax.Location = new System.Drawing.Point(358, 110);
            this.txtCompanyMsgFax.Name = "txtCompanyMsgFax";
            this.txtCompanyMsgFax.Size = new System.Drawing.Size(130, 21);
            this.txtCompanyMsgFax.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.Location = new System.Drawing.Point(40, 154);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "手    机:";
            // 
            // txtCompanyMsgMobile
            // 
            this.txtCompanyMsgMobile.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCompanyMsgMobile.Location = new System.Drawing.Point(108, 150);
            this.txtCompanyMsgMobile.Name = "txtCompanyMsgMobile";
            this.txtCompanyMsgMobile.Size = new System.Drawing.Size(160, 21);
            this.txtCompanyMsgMobile.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(40, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "网    址:";
            // 
            // txtCompanyMsgUrl
            // 
            this.txtCompanyMsgUrl.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCompanyMsgUrl.Location = new System.Drawing.Point(108, 190);
            this.txtCompanyMsgUrl.Name = "txtCompanyMsgUrl";
            this.txtCompanyMsgUrl.Size = new System.Drawing.Size(380, 21);
            this.txtCompanyMsgUrl.TabIndex = 11;
            // 
            // CommonCompanyMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 463);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonCompanyMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "公司信息";
            this.Load += new System.EventHandler(this.CommonCompanyMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.pUp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompanyMsgAdr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompanyMsgTel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCompanyMsgFax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCompanyMsgMobile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCompanyMsgUrl;
    }
}
