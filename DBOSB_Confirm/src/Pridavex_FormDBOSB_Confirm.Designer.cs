namespace DBOSB_Confirm
{
    partial class Pridavex_FormDBOSB_Confirm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.endT = new telteZo.RefoCtrls.refoDate();
            this.label4 = new System.Windows.Forms.Label();
            this.startT = new telteZo.RefoCtrls.refoDate();
            this.label3 = new System.Windows.Forms.Label();
            this.cboStores = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOsbcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdOSB = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgdDBOSD = new System.Windows.Forms.DataGridView();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdOSB)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdDBOSD)).BeginInit();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.btnConfirm);
            this.pUp.Controls.Add(this.groupBox2);
            this.pUp.Controls.Add(this.groupBox1);
            this.pUp.Controls.Add(this.panel3);
            this.pUp.Controls.Add(this.panel1);
            this.pUp.Font = new System.Drawing.Font("宋体", 9F);
            this.pUp.Size = new System.Drawing.Size(828, 605);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.endT);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.startT);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.cboStores);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.txtOsbcode);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(818, 30);
            this.panel3.TabIndex = 20;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(738, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查 询[&S]";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // endT
            // 
            this.endT.IsOnlyDate = true;
            this.endT.Location = new System.Drawing.Point(621, 4);
            this.endT.Name = "endT";
            this.endT.Size = new System.Drawing.Size(110, 22);
            this.endT.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(558, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "结束日期:";
            // 
            // startT
            // 
            this.startT.IsOnlyDate = true;
            this.startT.Location = new System.Drawing.Point(443, 4);
            this.startT.Name = "startT";
            this.startT.Size = new System.Drawing.Size(110, 22);
            this.startT.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "起始日期:";
            // 
            // cboStores
            // 
            this.cboStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStores.FormattingEnabled = true;
            this.cboStores.Location = new System.Drawing.Point(260, 5);
            this.cboStores.Name = "cboStores";
            this.cboStores.Size = new System.Drawing.Size(112, 20);
            this.cboStores.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(197, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "仓    库:";
            // 
            // txtOsbcode
            // 
            this.txtOsbcode.Location = new System.Drawing.Point(73, 5);
            this.txtOsbcode.Name = "txtOsbcode";
            this.txtOsbcode.Size = new System.Drawing.Size(116, 21);
            this.txtOsbcode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "出库单号:";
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
            this.groupBox1.Controls.Add(this.dgdOSB);
            this.groupBox1.Location = new System.Drawing.Point(16, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(807, 290);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "调拨产品未核销的出库单";
            // 
            // dgdOSB
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgdOSB.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdOSB.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdOSB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdOSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdOSB.GridColor = System.Drawing.Color.Gray;
            this.dgdOSB.Location = new System.Drawing.Point(3, 17);
            this.dgdOSB.Name = "dgdOSB";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdOSB.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdOSB.RowTemplate.Height = 23;
            this.dgdOSB.Size = new System.Drawing.Size(801, 270);
            this.dgdOSB.TabIndex = 0;
            this.dgdOSB.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdOSB_CellClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgdDBOSD);
            this.groupBox2.Location = new System.Drawing.Point(16, 330);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(807, 231);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "调拨明细";
            // 
            // dgdDBOSD
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgdDBOSD.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdDBOSD.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdDBOSD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdDBOSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdDBOSD.GridColor = System.Drawing.Color.Gray;
            this.dgdDBOSD.Location = new System.Drawing.Point(3, 17);
            this.dgdDBOSD.Name = "dgdDBOSD";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdDBOSD.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgdDBOSD.RowTemplate.Height = 23;
            this.dgdDBOSD.Size = new System.Drawing.Size(801, 211);
            this.dgdDBOSD.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.Blue;
            this.btnConfirm.Location = new System.Drawing.Point(377, 570);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(78, 23);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "核 销[&H]";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // Pridavex_FormDBOSB_Confirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 668);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormDBOSB_Confirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调拨单核销";
            this.Load += new System.EventHandler(this.Pridavex_FormDBOSB_Confirm_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdOSB)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdDBOSD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSearch;
        private telteZo.RefoCtrls.refoDate endT;
        private System.Windows.Forms.Label label4;
        private telteZo.RefoCtrls.refoDate startT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboStores;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOsbcode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgdOSB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgdDBOSD;
        private System.Windows.Forms.Button btnConfirm;
    }
}
