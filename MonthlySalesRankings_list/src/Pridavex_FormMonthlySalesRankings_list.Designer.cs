namespace MonthlySalesRankings_list.UI
{
    partial class Pridavex_FormMonthlySalesRankings_list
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormMonthlySalesRankings_list));
            this.panel4 = new System.Windows.Forms.Panel();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.cboTop = new System.Windows.Forms.ComboBox();
            this.cboAzimuth = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboMonth = new System.Windows.Forms.ComboBox();
            this.cboStores = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.productpy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.productname = new System.Windows.Forms.TextBox();
            this.producttype = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.productnum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdInfo = new System.Windows.Forms.DataGridView();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.btnPrint);
            this.pUp.Controls.Add(this.groupBox1);
            this.pUp.Controls.Add(this.panel4);
            this.pUp.Controls.Add(this.panel3);
            this.pUp.Controls.Add(this.panel1);
            this.pUp.Font = new System.Drawing.Font("宋体", 9F);
            this.pUp.Size = new System.Drawing.Size(828, 605);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cboMode);
            this.panel4.Controls.Add(this.cboTop);
            this.panel4.Controls.Add(this.cboAzimuth);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.cboMonth);
            this.panel4.Controls.Add(this.cboStores);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(818, 28);
            this.panel4.TabIndex = 21;
            // 
            // cboMode
            // 
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Location = new System.Drawing.Point(590, 4);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(88, 20);
            this.cboMode.TabIndex = 8;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // cboTop
            // 
            this.cboTop.FormattingEnabled = true;
            this.cboTop.Location = new System.Drawing.Point(526, 4);
            this.cboTop.Name = "cboTop";
            this.cboTop.Size = new System.Drawing.Size(61, 20);
            this.cboTop.TabIndex = 7;
            this.cboTop.SelectedIndexChanged += new System.EventHandler(this.cboTop_SelectedIndexChanged);
            // 
            // cboAzimuth
            // 
            this.cboAzimuth.FormattingEnabled = true;
            this.cboAzimuth.Location = new System.Drawing.Point(480, 4);
            this.cboAzimuth.Name = "cboAzimuth";
            this.cboAzimuth.Size = new System.Drawing.Size(43, 20);
            this.cboAzimuth.TabIndex = 6;
            this.cboAzimuth.SelectedIndexChanged += new System.EventHandler(this.cboAzimuth_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(418, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "排名方式:";
            // 
            // cboMonth
            // 
            this.cboMonth.FormattingEnabled = true;
            this.cboMonth.Location = new System.Drawing.Point(277, 4);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(87, 20);
            this.cboMonth.TabIndex = 5;
            this.cboMonth.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);
            // 
            // cboStores
            // 
            this.cboStores.FormattingEnabled = true;
            this.cboStores.Location = new System.Drawing.Point(73, 4);
            this.cboStores.Name = "cboStores";
            this.cboStores.Size = new System.Drawing.Size(130, 20);
            this.cboStores.TabIndex = 4;
            this.cboStores.SelectedIndexChanged += new System.EventHandler(this.cboStores_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "仓    库:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Peru;
            this.label3.Location = new System.Drawing.Point(366, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "默认本月";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "月    份:";
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(689, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "查 询[&S]";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.productpy);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.productname);
            this.panel3.Controls.Add(this.producttype);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.productnum);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(818, 28);
            this.panel3.TabIndex = 20;
            // 
            // productpy
            // 
            this.productpy.Location = new System.Drawing.Point(481, 4);
            this.productpy.Name = "productpy";
            this.productpy.Size = new System.Drawing.Size(86, 21);
            this.productpy.TabIndex = 2;
            this.productpy.TextChanged += new System.EventHandler(this.productpy_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(418, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "产品拼音:";
            // 
            // productname
            // 
            this.productname.Location = new System.Drawing.Point(277, 4);
            this.productname.Name = "productname";
            this.productname.Size = new System.Drawing.Size(130, 21);
            this.productname.TabIndex = 1;
            this.productname.TextChanged += new System.EventHandler(this.productname_TextChanged);
            // 
            // producttype
            // 
            this.producttype.FormattingEnabled = true;
            this.producttype.Location = new System.Drawing.Point(636, 4);
            this.producttype.Name = "producttype";
            this.producttype.Size = new System.Drawing.Size(130, 20);
            this.producttype.TabIndex = 3;
            this.producttype.SelectedIndexChanged += new System.EventHandler(this.producttype_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(573, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "产品类型:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(215, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "产品名称:";
            // 
            // productnum
            // 
            this.productnum.Location = new System.Drawing.Point(73, 4);
            this.productnum.Name = "productnum";
            this.productnum.Size = new System.Drawing.Size(130, 21);
            this.productnum.TabIndex = 0;
            this.productnum.TextChanged += new System.EventHandler(this.productnum_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "产品编号:";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 605);
            this.panel1.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdInfo);
            this.groupBox1.Location = new System.Drawing.Point(16, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(807, 498);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "排行结果";
            // 
            // dgdInfo
            // 
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgdInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle35;
            this.dgdInfo.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdInfo.GridColor = System.Drawing.Color.Gray;
            this.dgdInfo.Location = new System.Drawing.Point(3, 17);
            this.dgdInfo.Name = "dgdInfo";
            dataGridViewCellStyle36.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdInfo.RowsDefaultCellStyle = dataGridViewCellStyle36;
            this.dgdInfo.RowTemplate.Height = 23;
            this.dgdInfo.Size = new System.Drawing.Size(801, 478);
            this.dgdInfo.TabIndex = 57;
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.Blue;
            this.btnPrint.Location = new System.Drawing.Point(377, 570);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(78, 23);
            this.btnPrint.TabIndex = 25;
            this.btnPrint.Text = "打 印[&P]";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // Pridavex_FormMonthlySalesRankings_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormMonthlySalesRankings_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品月度销售排行";
            this.Load += new System.EventHandler(this.Pridavex_FormMonthlySalesRankings_list_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.ComboBox cboMode;
        public System.Windows.Forms.ComboBox cboTop;
        public System.Windows.Forms.ComboBox cboAzimuth;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cboMonth;
        public System.Windows.Forms.ComboBox cboStores;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.TextBox productpy;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox productname;
        public System.Windows.Forms.ComboBox producttype;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox productnum;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgdInfo;
        public System.Windows.Forms.Button btnPrint;

    }
}
