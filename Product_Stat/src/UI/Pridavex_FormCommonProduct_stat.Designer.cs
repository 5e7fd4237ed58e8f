namespace Product_Stat.UI
{
    partial class Pridavex_FormCommonProduct_stat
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.productpy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.productname = new System.Windows.Forms.TextBox();
            this.producttype = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.productnum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cboYear = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.inputtime = new telteZo.RefoCtrls.refoDate();
            this.label1 = new System.Windows.Forms.Label();
            this.cboStores = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabStat = new System.Windows.Forms.TabControl();
            this.tabStore = new System.Windows.Forms.TabPage();
            this.dgdStore = new System.Windows.Forms.DataGridView();
            this.tabProduct = new System.Windows.Forms.TabPage();
            this.dgdProduct = new System.Windows.Forms.DataGridView();
            this.tabMonth = new System.Windows.Forms.TabPage();
            this.dgdMonth = new System.Windows.Forms.DataGridView();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabStat.SuspendLayout();
            this.tabStore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdStore)).BeginInit();
            this.tabProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdProduct)).BeginInit();
            this.tabMonth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.tabStat);
            this.pUp.Controls.Add(this.panel4);
            this.pUp.Controls.Add(this.panel3);
            this.pUp.Controls.Add(this.panel1);
            this.pUp.Font = new System.Drawing.Font("宋体", 9F);
            this.pUp.Size = new System.Drawing.Size(828, 605);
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
            // 
            // producttype
            // 
            this.producttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.producttype.FormattingEnabled = true;
            this.producttype.Location = new System.Drawing.Point(636, 4);
            this.producttype.Name = "producttype";
            this.producttype.Size = new System.Drawing.Size(130, 20);
            this.producttype.TabIndex = 3;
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
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Controls.Add(this.cboYear);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.inputtime);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.cboStores);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(818, 28);
            this.panel4.TabIndex = 21;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(689, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "查 询[&S]";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboYear
            // 
            this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Location = new System.Drawing.Point(590, 4);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(75, 20);
            this.cboYear.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(504, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "月度统计年份:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Peru;
            this.label3.Location = new System.Drawing.Point(420, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "不选则为全部";
            // 
            // inputtime
            // 
            this.inputtime.IsOnlyDate = true;
            this.inputtime.Location = new System.Drawing.Point(277, 3);
            this.inputtime.Name = "inputtime";
            this.inputtime.Size = new System.Drawing.Size(137, 22);
            this.inputtime.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "起始日期:";
            // 
            // cboStores
            // 
            this.cboStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStores.FormattingEnabled = true;
            this.cboStores.Location = new System.Drawing.Point(73, 4);
            this.cboStores.Name = "cboStores";
            this.cboStores.Size = new System.Drawing.Size(130, 20);
            this.cboStores.TabIndex = 4;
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
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 605);
            this.panel1.TabIndex = 19;
            // 
            // tabStat
            // 
            this.tabStat.Controls.Add(this.tabStore);
            this.tabStat.Controls.Add(this.tabProduct);
            this.tabStat.Controls.Add(this.tabMonth);
            this.tabStat.Location = new System.Drawing.Point(16, 63);
            this.tabStat.Name = "tabStat";
            this.tabStat.SelectedIndex = 0;
            this.tabStat.Size = new System.Drawing.Size(807, 530);
            this.tabStat.TabIndex = 8;
            // 
            // tabStore
            // 
            this.tabStore.Controls.Add(this.dgdStore);
            this.tabStore.Location = new System.Drawing.Point(4, 22);
            this.tabStore.Name = "tabStore";
            this.tabStore.Padding = new System.Windows.Forms.Padding(3);
            this.tabStore.Size = new System.Drawing.Size(799, 504);
            this.tabStore.TabIndex = 0;
            this.tabStore.Text = "按仓库统计";
            this.tabStore.UseVisualStyleBackColor = true;
            // 
            // dgdStore
            // 
            this.dgdStore.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdStore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdStore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdStore.GridColor = System.Drawing.Color.Gray;
            this.dgdStore.Location = new System.Drawing.Point(3, 3);
            this.dgdStore.Name = "dgdStore";
            this.dgdStore.RowTemplate.Height = 23;
            this.dgdStore.Size = new System.Drawing.Size(793, 498);
            this.dgdStore.TabIndex = 0;
            // 
            // tabProduct
            // 
            this.tabProduct.Controls.Add(this.dgdProduct);
            this.tabProduct.Location = new System.Drawing.Point(4, 22);
            this.tabProduct.Name = "tabProduct";
            this.tabProduct.Padding = new System.Windows.Forms.Padding(3);
            this.tabProduct.Size = new System.Drawing.Size(799, 504);
            this.tabProduct.TabIndex = 1;
            this.tabProduct.Text = "按产品统计";
            this.tabProduct.UseVisualStyleBackColor = true;
            // 
            // dgdProduct
            // 
            this.dgdProduct.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdProduct.GridColor = System.Drawing.Color.Gray;
            this.dgdProduct.Location = new System.Drawing.Point(3, 3);
            this.dgdProduct.Name = "dgdProduct";
            this.dgdProduct.RowTemplate.Height = 23;
            this.dgdProduct.Size = new System.Drawing.Size(793, 498);
            this.dgdProduct.TabIndex = 0;
            // 
            // tabMonth
            // 
            this.tabMonth.Controls.Add(this.dgdMonth);
            this.tabMonth.Location = new System.Drawing.Point(4, 22);
            this.tabMonth.Name = "tabMonth";
            this.tabMonth.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonth.Size = new System.Drawing.Size(799, 504);
            this.tabMonth.TabIndex = 2;
            this.tabMonth.Text = "月度统计";
            this.tabMonth.UseVisualStyleBackColor = true;
            // 
            // dgdMonth
            // 
            this.dgdMonth.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdMonth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdMonth.GridColor = System.Drawing.Color.Gray;
            this.dgdMonth.Location = new System.Drawing.Point(3, 3);
            this.dgdMonth.Name = "dgdMonth";
            this.dgdMonth.RowTemplate.Height = 23;
            this.dgdMonth.Size = new System.Drawing.Size(793, 498);
            this.dgdMonth.TabIndex = 0;
            // 
            // Pridavex_FormCommonProduct_stat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonProduct_stat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "库存统计";
            this.Load += new System.EventHandler(this.Pridavex_FormCommonProduct_stat_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabStat.ResumeLayout(false);
            this.tabStore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdStore)).EndInit();
            this.tabProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdProduct)).EndInit();
            this.tabMonth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdMonth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox productpy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox productname;
        private System.Windows.Forms.ComboBox producttype;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox productnum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cboYear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private telteZo.RefoCtrls.refoDate inputtime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboStores;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabStat;
        private System.Windows.Forms.TabPage tabStore;
        private System.Windows.Forms.DataGridView dgdStore;
        private System.Windows.Forms.TabPage tabProduct;
        private System.Windows.Forms.DataGridView dgdProduct;
        private System.Windows.Forms.TabPage tabMonth;
        private System.Windows.Forms.DataGridView dgdMonth;
    }
}
