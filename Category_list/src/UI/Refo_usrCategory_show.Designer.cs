namespace Category_list.UI
{
	partial class Refo_usrCategory_show
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码

		private void InitializeComponent( ) {
			this.lblTitle = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSpellcode = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblDirectory = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.dgdValues = new System.Windows.Forms.DataGridView();
			this.btnAddChild = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgdValues)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(40, 20);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "字典信息";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(40, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "字典名称:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.ForeColor = System.Drawing.Color.Blue;
			this.lblName.Location = new System.Drawing.Point(120, 55);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(0, 14);
			this.lblName.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(300, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "拼音码:";
			// 
			// lblSpellcode
			// 
			this.lblSpellcode.AutoSize = true;
			this.lblSpellcode.ForeColor = System.Drawing.Color.Blue;
			this.lblSpellcode.Location = new System.Drawing.Point(366, 55);
			this.lblSpellcode.Name = "lblSpellcode";
			this.lblSpellcode.Size = new System.Drawing.Size(0, 14);
			this.lblSpellcode.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(40, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 14);
			this.label3.TabIndex = 5;
			this.label3.Text = "所处目录:";
			// 
			// lblDirectory
			// 
			this.lblDirectory.AutoSize = true;
			this.lblDirectory.ForeColor = System.Drawing.Color.Blue;
			this.lblDirectory.Location = new System.Drawing.Point(120, 82);
			this.lblDirectory.Name = "lblDirectory";
			this.lblDirectory.Size = new System.Drawing.Size(0, 14);
			this.lblDirectory.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(314, 82);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(49, 14);
			this.label4.TabIndex = 7;
			this.label4.Text = "状态:";
			// 
			// lblState
			// 
			this.lblState.AutoSize = true;
			this.lblState.ForeColor = System.Drawing.Color.Blue;
			this.lblState.Location = new System.Drawing.Point(366, 82);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(0, 14);
			this.lblState.TabIndex = 8;
			// 
			// dgdValues
			// 
			this.dgdValues.AllowUserToAddRows = false;
			this.dgdValues.AllowUserToDeleteRows = false;
			this.dgdValues.AllowUserToResizeRows = false;
			this.dgdValues.BackgroundColor = System.Drawing.Color.White;
			this.dgdValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdValues.Location = new System.Drawing.Point(40, 110);
			this.dgdValues.Name = "dgdValues";
			this.dgdValues.ReadOnly = true;
			this.dgdValues.RowHeadersVisible = false;
			this.dgdValues.RowTemplate.Height = 23;
			this.dgdValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgdValues.Size = new System.Drawing.Size(490, 210);
			this.dgdValues.TabIndex = 9;
			// 
			// btnAddChild
			// 
			this.btnAddChild.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddChild.ForeColor = System.Drawing.Color.Blue;
			this.btnAddChild.Location = new System.Drawing.Point(420, 332);
			this.btnAddChild.Name = "btnAddChild";
			this.btnAddChild.Size = new System.Drawing.Size(110, 25);
			this.btnAddChild.TabIndex = 10;
			this.btnAddChild.Text = "新建字典值[&N]";
			this.btnAddChild.UseVisualStyleBackColor = true;
			this.btnAddChild.Click += new System.EventHandler(this.btnAddChild_Click);
			// 
			// Refo_usrCategory_show
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.btnAddChild);
			this.Controls.Add(this.dgdValues);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblDirectory);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblSpellcode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("宋体", 10F);
			this.Name = "Refo_usrCategory_show";
			this.Size = new System.Drawing.Size(570, 375);
			((System.ComponentModel.ISupportInitialize)(this.dgdValues)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblSpellcode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblDirectory;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblState;
		public System.Windows.Forms.DataGridView dgdValues;
		public System.Windows.Forms.Button btnAddChild;
	}
}
