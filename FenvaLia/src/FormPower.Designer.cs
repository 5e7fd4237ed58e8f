namespace FenvaLia
{
    partial class FormPower
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPower));
            this.lblCanCount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbRegCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblAllCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.lblCdkey = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCanCount
            // 
            this.lblCanCount.AutoSize = true;
            this.lblCanCount.Location = new System.Drawing.Point(110, 66);
            this.lblCanCount.Name = "lblCanCount";
            this.lblCanCount.Size = new System.Drawing.Size(11, 12);
            this.lblCanCount.TabIndex = 19;
            this.lblCanCount.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "剩余认证数:";
            // 
            // lbRegCount
            // 
            this.lbRegCount.AutoSize = true;
            this.lbRegCount.Location = new System.Drawing.Point(109, 42);
            this.lbRegCount.Name = "lbRegCount";
            this.lbRegCount.Size = new System.Drawing.Size(11, 12);
            this.lbRegCount.TabIndex = 17;
            this.lbRegCount.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "已经认证数:";
            // 
            // lblAllCount
            // 
            this.lblAllCount.AutoSize = true;
            this.lblAllCount.Location = new System.Drawing.Point(109, 20);
            this.lblAllCount.Name = "lblAllCount";
            this.lblAllCount.Size = new System.Drawing.Size(11, 12);
            this.lblAllCount.TabIndex = 15;
            this.lblAllCount.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "本版授权用户数:";
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(144, 114);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(116, 23);
            this.btnReg.TabIndex = 20;
            this.btnReg.Text = "瑞锋认证[&R]";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // lblCdkey
            // 
            this.lblCdkey.AutoSize = true;
            this.lblCdkey.Location = new System.Drawing.Point(12, 100);
            this.lblCdkey.Name = "lblCdkey";
            this.lblCdkey.Size = new System.Drawing.Size(0, 12);
            this.lblCdkey.TabIndex = 21;
            this.lblCdkey.Visible = false;
            // 
            // FormPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 149);
            this.Controls.Add(this.lblCdkey);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.lblCanCount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbRegCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblAllCount);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPower";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "瑞锋授权";
            this.Load += new System.EventHandler(this.FormPower_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCanCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbRegCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblAllCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Label lblCdkey;
        private FenvaLia.com.renrerio.www.RegClient aRegClient;
    }
}
