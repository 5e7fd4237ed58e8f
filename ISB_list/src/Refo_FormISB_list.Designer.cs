namespace ISB_list.UI
{
    partial class Pridavex_FormISB_list
    {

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormISB_list));
            this.dgdP = new System.Windows.Forms.DataGridView();
            this.dgdISD = new System.Windows.Forms.DataGridView();
            this.customerid = new System.Windows.Forms.Label();
            this.isbstate = new System.Windows.Forms.Label();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnPrintBill = new System.Windows.Forms.Button();
            this.pnlFixedSingle.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlYuR.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlMx.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Size = new System.Drawing.Size(859, 596);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(10, 596);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(10, 596);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnPrintBill);
            this.panel4.Controls.SetChildIndex(this.btnPrintBill, 0);
            this.panel4.Controls.SetChildIndex(this.label2, 0);
            this.panel4.Controls.SetChildIndex(this.btnSearch, 0);
            this.panel4.Controls.SetChildIndex(this.label1, 0);
            this.panel4.Controls.SetChildIndex(this.label3, 0);
            this.panel4.Controls.SetChildIndex(this.startT, 0);
            this.panel4.Controls.SetChildIndex(this.endT, 0);
            // 
            // label3
            // 
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.Text = "默认为7天";
            // 
            // btnSearch
            // 
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdP);
            this.groupBox1.Size = new System.Drawing.Size(810, 208);
            this.groupBox1.Controls.SetChildIndex(this.dgdP, 0);
            this.groupBox1.Controls.SetChildIndex(this.pnlIsload, 0);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnPrint1);
            this.panel16.Controls.Add(this.isbstate);
            this.panel16.Controls.Add(this.customerid);
            this.panel16.Controls.SetChildIndex(this.btnPrint, 0);
            this.panel16.Controls.SetChildIndex(this.customerid, 0);
            this.panel16.Controls.SetChildIndex(this.isbstate, 0);
            this.panel16.Controls.SetChildIndex(this.label10, 0);
            this.panel16.Controls.SetChildIndex(this.lblStorecode, 0);
            this.panel16.Controls.SetChildIndex(this.label12, 0);
            this.panel16.Controls.SetChildIndex(this.lblAllNum, 0);
            this.panel16.Controls.SetChildIndex(this.label13, 0);
            this.panel16.Controls.SetChildIndex(this.sumprice, 0);
            this.panel16.Controls.SetChildIndex(this.panel17, 0);
            this.panel16.Controls.SetChildIndex(this.panel18, 0);
            this.panel16.Controls.SetChildIndex(this.label14, 0);
            this.panel16.Controls.SetChildIndex(this.label15, 0);
            this.panel16.Controls.SetChildIndex(this.label16, 0);
            this.panel16.Controls.SetChildIndex(this.label17, 0);
            this.panel16.Controls.SetChildIndex(this.remark, 0);
            this.panel16.Controls.SetChildIndex(this.panel19, 0);
            this.panel16.Controls.SetChildIndex(this.inputemp, 0);
            this.panel16.Controls.SetChildIndex(this.label5, 0);
            this.panel16.Controls.SetChildIndex(this.Storestate, 0);
            this.panel16.Controls.SetChildIndex(this.Stores, 0);
            this.panel16.Controls.SetChildIndex(this.customer, 0);
            this.panel16.Controls.SetChildIndex(this.label7, 0);
            this.panel16.Controls.SetChildIndex(this.txtInputTime, 0);
            this.panel16.Controls.SetChildIndex(this.btnPrint1, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(89, 285);
            this.btnPrint.Text = "打印预览";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(28, 118);
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.Text = "客户:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgdISD);
            // 
            // pUp
            // 
            this.pUp.Size = new System.Drawing.Size(859, 596);
            // 
            // dgdP
            // 
            this.dgdP.BackgroundColor = System.Drawing.Color.White;
            this.dgdP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdP.Location = new System.Drawing.Point(3, 17);
            this.dgdP.Name = "dgdP";
            this.dgdP.RowHeadersVisible = false;
            this.dgdP.RowTemplate.Height = 23;
            this.dgdP.Size = new System.Drawing.Size(804, 188);
            this.dgdP.TabIndex = 5;
            this.dgdP.TabStop = false;
            this.dgdP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdP_CellClick);
            // 
            // dgdISD
            // 
            this.dgdISD.BackgroundColor = System.Drawing.Color.White;
            this.dgdISD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdISD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdISD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdISD.Location = new System.Drawing.Point(3, 17);
            this.dgdISD.Name = "dgdISD";
            this.dgdISD.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dgdISD.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdISD.RowTemplate.Height = 23;
            this.dgdISD.Size = new System.Drawing.Size(557, 295);
            this.dgdISD.TabIndex = 7;
            this.dgdISD.TabStop = false;
            this.dgdISD.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdISD_CellContentClick);
            // 
            // customerid
            // 
            this.customerid.AutoSize = true;
            this.customerid.Location = new System.Drawing.Point(15, 106);
            this.customerid.Name = "customerid";
            this.customerid.Size = new System.Drawing.Size(0, 12);
            this.customerid.TabIndex = 25;
            this.customerid.Visible = false;
            // 
            // isbstate
            // 
            this.isbstate.AutoSize = true;
            this.isbstate.Location = new System.Drawing.Point(7, 118);
            this.isbstate.Name = "isbstate";
            this.isbstate.Size = new System.Drawing.Size(0, 12);
            this.isbstate.TabIndex = 26;
            this.isbstate.Visible = false;
            // 
            // btnPrint1
            // 
            this.btnPrint1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint1.ForeColor = System.Drawing.Color.Blue;
            this.btnPrint1.Location = new System.Drawing.Point(6, 285);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(75, 23);
            this.btnPrint1.TabIndex = 29;
            this.btnPrint1.Text = "保 存[&P]";
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // btnPrintBill
            // 
            this.btnPrintBill.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintBill.Location = new System.Drawing.Point(624, 2);
            this.btnPrintBill.Name = "btnPrintBill";
            this.btnPrintBill.Size = new System.Drawing.Size(75, 23);
            this.btnPrintBill.TabIndex = 6;
            this.btnPrintBill.Text = "打印入库单";
            this.btnPrintBill.UseVisualStyleBackColor = true;
            this.btnPrintBill.Click += new System.EventHandler(this.btnPrintBill_Click);
            // 
            // Pridavex_FormISB_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 659);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormISB_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入库单明细";
            this.Load += new System.EventHandler(this.Refo_FormISB_list_Load);
            this.pnlFixedSingle.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlYuR.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlMx.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView dgdP;
        private System.Windows.Forms.DataGridView dgdISD;
        private System.Windows.Forms.Label customerid;
        private System.Windows.Forms.Label isbstate;
        private System.Windows.Forms.Button btnPrint1;
        private System.Windows.Forms.Button btnPrintBill;

        public Pridavex_FormISB_list()
        {
            components = null;
            dtISD = null;
            dtISBP = null;
            InitializeComponent();
            this.Title.Text = "入库单查询";
            this.pTitleImg.Image = global::ISB_list.Properties.Resources.isbadd_1;
            this.Title.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            pnlFixedSingle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlFixedSingle.AutoScroll = true;
        } 
    }
}
