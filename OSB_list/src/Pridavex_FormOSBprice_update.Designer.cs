namespace OSB_list.UI
{
    partial class Pridavex_FormOSBprice_update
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
            this.lblSumprice = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPaid = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNewSumprice = new System.Windows.Forms.TextBox();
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
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.Text = "原总价:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // lblSumprice
            // 
            this.lblSumprice.AutoSize = true;
            this.lblSumprice.Location = new System.Drawing.Point(100, 45);
            this.lblSumprice.Size = new System.Drawing.Size(120, 12);
            this.lblSumprice.Text = "";
            this.lblSumprice.Name = "lblSumprice";
            this.lblSumprice.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 70);
            this.label3.Size = new System.Drawing.Size(54, 12);
            this.label3.Text = "已付金额:";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // lblPaid
            // 
            this.lblPaid.AutoSize = true;
            this.lblPaid.Location = new System.Drawing.Point(100, 70);
            this.lblPaid.Size = new System.Drawing.Size(120, 12);
            this.lblPaid.Text = "";
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 97);
            this.label4.Size = new System.Drawing.Size(42, 12);
            this.label4.Text = "新总价:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // txtNewSumprice
            // 
            this.txtNewSumprice.Location = new System.Drawing.Point(100, 93);
            this.txtNewSumprice.MaxLength = 10;
            this.txtNewSumprice.Size = new System.Drawing.Size(100, 21);
            this.txtNewSumprice.Name = "txtNewSumprice";
            this.txtNewSumprice.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(70, 135);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确 定[&Y]";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 8;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(165, 135);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取 消[&N]";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Pridavex_FormOSBprice_update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 175);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改总价";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblOsbcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSumprice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPaid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNewSumprice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "Pridavex_FormOSBprice_update";
            this.Load += new System.EventHandler(this.Pridavex_FormOSBprice_update_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOsbcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSumprice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPaid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNewSumprice;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
