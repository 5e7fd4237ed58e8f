namespace Category_list.UI
{
	partial class Refo_usrCategoryValue_info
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
			this.lblCategory = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.serialnumber = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.itemvalue = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.sortorder = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.remark = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(40, 24);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(96, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "字典值信息";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(60, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "所属字典:";
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.ForeColor = System.Drawing.Color.Blue;
			this.lblCategory.Location = new System.Drawing.Point(145, 68);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(0, 14);
			this.lblCategory.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(88, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "编号:";
			// 
			// serialnumber
			// 
			this.serialnumber.Location = new System.Drawing.Point(145, 100);
			this.serialnumber.MaxLength = 50;
			this.serialnumber.Name = "serialnumber";
			this.serialnumber.Size = new System.Drawing.Size(120, 23);
			this.serialnumber.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(74, 140);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 14);
			this.label3.TabIndex = 5;
			this.label3.Text = "字典值:";
			// 
			// itemvalue
			// 
			this.itemvalue.Location = new System.Drawing.Point(145, 136);
			this.itemvalue.MaxLength = 100;
			this.itemvalue.Name = "itemvalue";
			this.itemvalue.Size = new System.Drawing.Size(220, 23);
			this.itemvalue.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(88, 176);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 14);
			this.label4.TabIndex = 7;
			this.label4.Text = "排序:";
			// 
			// sortorder
			// 
			this.sortorder.Location = new System.Drawing.Point(145, 172);
			this.sortorder.MaxLength = 50;
			this.sortorder.Name = "sortorder";
			this.sortorder.Size = new System.Drawing.Size(120, 23);
			this.sortorder.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(88, 212);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 14);
			this.label5.TabIndex = 9;
			this.label5.Text = "备注:";
			// 
			// remark
			// 
			this.remark.Location = new System.Drawing.Point(145, 208);
			this.remark.MaxLength = 500;
			this.remark.Multiline = true;
			this.remark.Name = "remark";
			this.remark.Size = new System.Drawing.Size(300, 50);
			this.remark.TabIndex = 10;
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.ForeColor = System.Drawing.Color.Blue;
			this.btnSave.Location = new System.Drawing.Point(145, 280);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(90, 25);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "添加[&A]";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.ForeColor = System.Drawing.Color.Blue;
			this.btnDelete.Location = new System.Drawing.Point(255, 280);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(90, 25);
			this.btnDelete.TabIndex = 12;
			this.btnDelete.Text = "删除[&D]";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// Refo_usrCategoryValue_info
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.remark);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.sortorder);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.itemvalue);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.serialnumber);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("宋体", 10F);
			this.Name = "Refo_usrCategoryValue_info";
			this.Size = new System.Drawing.Size(570, 375);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox serialnumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox itemvalue;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox sortorder;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox remark;
		public System.Windows.Forms.Button btnSave;
		public System.Windows.Forms.Button btnDelete;
	}
}
