namespace OSB_info.UI
{
    partial class Refo_FormOSBDiaoBo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblOsbcode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCanOut = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOutNum = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDiaoNum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRealOutNum = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.Text = "出库单号:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // lblOsbcode
            // 
            this.lblOsbcode.AutoSize = true;
            this.lblOsbcode.Location = new System.Drawing.Point(100, 20);
            this.lblOsbcode.Size = new System.Drawing.Size(200, 12);
            this.lblOsbcode.Text = "";
            this.lblOsbcode.Name = "lblOsbcode";
            this.lblOsbcode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 45);
            this.label2.Size = new System.Drawing.Size(54, 12);
            this.label2.Text = "产品名称:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(100, 45);
            this.lblProductName.Size = new System.Drawing.Size(200, 12);
            this.lblProductName.Text = "";
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 70);
            this.label3.Size = new System.Drawing.Size(54, 12);
            this.label3.Text = "可出库存:";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // lblCanOut
            // 
            this.lblCanOut.AutoSize = true;
            this.lblCanOut.Location = new System.Drawing.Point(100, 70);
            this.lblCanOut.Size = new System.Drawing.Size(100, 12);
            this.lblCanOut.Text = "";
            this.lblCanOut.Name = "lblCanOut";
            this.lblCanOut.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 95);
            this.label4.Size = new System.Drawing.Size(54, 12);
            this.label4.Text = "出库数量:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // lblOutNum
            // 
            this.lblOutNum.AutoSize = true;
            this.lblOutNum.Location = new System.Drawing.Point(100, 95);
            this.lblOutNum.Size = new System.Drawing.Size(100, 12);
            this.lblOutNum.Text = "";
            this.lblOutNum.Name = "lblOutNum";
            this.lblOutNum.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 122);
            this.label5.Size = new System.Drawing.Size(54, 12);
            this.label5.Text = "调拨数量:";
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            // 
            // txtDiaoNum
            // 
            this.txtDiaoNum.Location = new System.Drawing.Point(100, 118);
            this.txtDiaoNum.MaxLength = 8;
            this.txtDiaoNum.Size = new System.Drawing.Size(80, 21);
            this.txtDiaoNum.Name = "txtDiaoNum";
            this.txtDiaoNum.TabIndex = 9;
            this.txtDiaoNum.TextChanged += new System.EventHandler(this.txtDiaoNum_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 149);
            this.label6.Size = new System.Drawing.Size(54, 12);
            this.label6.Text = "本库出库:";
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            // 
            // lblRealOutNum
            // 
            this.lblRealOutNum.AutoSize = true;
            this.lblRealOutNum.Location = new System.Drawing.Point(100, 149);
            this.lblRealOutNum.Size = new System.Drawing.Size(100, 12);
            this.lblRealOutNum.Text = "";
            this.lblRealOutNum.Name = "lblRealOutNum";
            this.lblRealOutNum.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(70, 185);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确 定[&Y]";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 12;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(165, 185);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取 消[&N]";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Refo_FormOSBDiaoBo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 225);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调拨出库";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOsbcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCanOut);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblOutNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDiaoNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblRealOutNum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "Refo_FormOSBDiaoBo";
            this.Load += new System.EventHandler(this.Refo_FormOSBDiaoBo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOsbcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCanOut;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOutNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDiaoNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblRealOutNum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
