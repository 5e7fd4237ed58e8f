namespace CommonDialogs.UI
{
    partial class Pridavex_MakeUpBill_Form
    {
        private System.Windows.Forms.Panel pnlFixedSingle;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgdBalanceBill;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk;
        private System.Windows.Forms.DataGridViewImageColumn btn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtPrice;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox btnFlush;
        public System.Windows.Forms.Button btnMakeUp;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOsbcode;
        private RichCombox.RichCombox rcbCustomer;
        private System.Windows.Forms.ComboBox customer;
        private System.Windows.Forms.TextBox curBalance;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox moneytype;
        private System.Windows.Forms.Label label6;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_MakeUpBill_Form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlFixedSingle = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.moneytype = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rcbCustomer = new RichCombox.RichCombox();
            this.customer = new System.Windows.Forms.ComboBox();
            this.curBalance = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFlush = new System.Windows.Forms.PictureBox();
            this.btnMakeUp = new System.Windows.Forms.Button();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOsbcode = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdBalanceBill = new System.Windows.Forms.DataGridView();
            this.chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pnlFixedSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFlush)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdBalanceBill)).BeginInit();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.pnlFixedSingle);
            this.pUp.Size = new System.Drawing.Size(800, 426);
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.BackColor = System.Drawing.Color.White;
            this.pnlFixedSingle.Controls.Add(this.label6);
            this.pnlFixedSingle.Controls.Add(this.moneytype);
            this.pnlFixedSingle.Controls.Add(this.label5);
            this.pnlFixedSingle.Controls.Add(this.rcbCustomer);
            this.pnlFixedSingle.Controls.Add(this.customer);
            this.pnlFixedSingle.Controls.Add(this.curBalance);
            this.pnlFixedSingle.Controls.Add(this.label2);
            this.pnlFixedSingle.Controls.Add(this.label3);
            this.pnlFixedSingle.Controls.Add(this.txtPrice);
            this.pnlFixedSingle.Controls.Add(this.label1);
            this.pnlFixedSingle.Controls.Add(this.btnFlush);
            this.pnlFixedSingle.Controls.Add(this.btnMakeUp);
            this.pnlFixedSingle.Controls.Add(this.pnlRight);
            this.pnlFixedSingle.Controls.Add(this.pnlLeft);
            this.pnlFixedSingle.Controls.Add(this.label4);
            this.pnlFixedSingle.Controls.Add(this.txtOsbcode);
            this.pnlFixedSingle.Controls.Add(this.groupBox1);
            this.pnlFixedSingle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFixedSingle.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlFixedSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlFixedSingle.Name = "pnlFixedSingle";
            this.pnlFixedSingle.Size = new System.Drawing.Size(799, 426);
            this.pnlFixedSingle.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(473, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 41;
            this.label6.Text = "*";
            // 
            // moneytype
            // 
            this.moneytype.FormattingEnabled = true;
            this.moneytype.Location = new System.Drawing.Point(549, 7);
            this.moneytype.Name = "moneytype";
            this.moneytype.Size = new System.Drawing.Size(106, 20);
            this.moneytype.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(484, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 40;
            this.label5.Text = "支付类型:";
            // 
            // rcbCustomer
            // 
            this.rcbCustomer.BackColor = System.Drawing.Color.Transparent;
            this.rcbCustomer.DataSource = null;
            this.rcbCustomer.dataTable = null;
            this.rcbCustomer.Location = new System.Drawing.Point(96, 4);
            this.rcbCustomer.Name = "rcbCustomer";
            this.rcbCustomer.SetTextShowCol = 3;
            this.rcbCustomer.Size = new System.Drawing.Size(179, 22);
            this.rcbCustomer.TabIndex = 0;
            this.rcbCustomer.VisibleCols = ((System.Collections.ArrayList)(resources.GetObject("rcbCustomer.VisibleCols")));
            this.rcbCustomer.TxtChanged += new System.EventHandler(this.rcbCustomer_TxtChanged);
            // 
            // customer
            // 
            this.customer.FormattingEnabled = true;
            this.customer.Location = new System.Drawing.Point(749, 4);
            this.customer.Name = "customer";
            this.customer.Size = new System.Drawing.Size(34, 20);
            this.customer.TabIndex = 34;
            this.customer.Visible = false;
            this.customer.SelectedIndexChanged += new System.EventHandler(this.customer_SelectedIndexChanged);
            // 
            // curBalance
            // 
            this.curBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.curBalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.curBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.curBalance.ForeColor = System.Drawing.Color.DarkRed;
            this.curBalance.Location = new System.Drawing.Point(376, 9);
            this.curBalance.Name = "curBalance";
            this.curBalance.ReadOnly = true;
            this.curBalance.Size = new System.Drawing.Size(85, 14);
            this.curBalance.TabIndex = 35;
            this.curBalance.Text = "0";
            this.curBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(288, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "账户当前余额:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 36;
            this.label3.Text = "客户名称:";
            // 
            // txtPrice
            // 
            this.txtPrice.ForeColor = System.Drawing.Color.Blue;
            this.txtPrice.Location = new System.Drawing.Point(376, 32);
            this.txtPrice.MaxLength = 8;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(85, 21);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.Text = "0";
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(312, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "补缴金额:";
            // 
            // btnFlush
            // 
            this.btnFlush.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFlush.Image = global::CommonDialogs.Properties.Resources._42a_b;
            this.btnFlush.Location = new System.Drawing.Point(484, 31);
            this.btnFlush.Name = "btnFlush";
            this.btnFlush.Size = new System.Drawing.Size(24, 24);
            this.btnFlush.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnFlush.TabIndex = 31;
            this.btnFlush.TabStop = false;
            this.toolTip1.SetToolTip(this.btnFlush, "刷新");
            this.btnFlush.MouseLeave += new System.EventHandler(this.btnFlush_MouseLeave);
            this.btnFlush.Click += new System.EventHandler(this.btnFlush_Click);
            this.btnFlush.MouseHover += new System.EventHandler(this.btnFlush_MouseHover);
            // 
            // btnMakeUp
            // 
            this.btnMakeUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMakeUp.Location = new System.Drawing.Point(522, 31);
            this.btnMakeUp.Name = "btnMakeUp";
            this.btnMakeUp.Size = new System.Drawing.Size(65, 23);
            this.btnMakeUp.TabIndex = 4;
            this.btnMakeUp.Text = "补 缴[&A]";
            this.btnMakeUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMakeUp.UseVisualStyleBackColor = true;
            this.btnMakeUp.Click += new System.EventHandler(this.btnMakeUp_NEW_Click);
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(789, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(10, 426);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(10, 426);
            this.pnlLeft.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "出库单号:";
            // 
            // txtOsbcode
            // 
            this.txtOsbcode.Location = new System.Drawing.Point(96, 32);
            this.txtOsbcode.Name = "txtOsbcode";
            this.txtOsbcode.Size = new System.Drawing.Size(159, 21);
            this.txtOsbcode.TabIndex = 2;
            this.txtOsbcode.TextChanged += new System.EventHandler(this.txtOsbcode_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdBalanceBill);
            this.groupBox1.Location = new System.Drawing.Point(16, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(767, 339);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前客户欠款单号";
            // 
            // dgdBalanceBill
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgdBalanceBill.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdBalanceBill.BackgroundColor = System.Drawing.Color.White;
            this.dgdBalanceBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdBalanceBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdBalanceBill.GridColor = System.Drawing.Color.DimGray;
            this.dgdBalanceBill.Location = new System.Drawing.Point(3, 17);
            this.dgdBalanceBill.Name = "dgdBalanceBill";
            this.dgdBalanceBill.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dgdBalanceBill.RowTemplate.Height = 23;
            this.dgdBalanceBill.Size = new System.Drawing.Size(761, 319);
            this.dgdBalanceBill.TabIndex = 3;
            // 
            // chk
            // 
            this.chk.HeaderText = "";
            this.chk.Name = "chk";
            // 
            // btn
            // 
            this.btn.HeaderText = "";
            this.btn.Name = "btn";
            // 
            // Pridavex_MakeUpBill_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 489);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_MakeUpBill_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补充账单金额";
            this.Load += new System.EventHandler(this.Pridavex_MakeUpBill_Form_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pnlFixedSingle.ResumeLayout(false);
            this.pnlFixedSingle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFlush)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdBalanceBill)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
