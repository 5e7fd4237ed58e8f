namespace Category_list.UI
{
	partial class Refo_usrCategory_info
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
			this.chinaname = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.spellcode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboDirectory = new System.Windows.Forms.ComboBox();
			this.isaction = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnAddChild = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(40, 24);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "字典信息";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(60, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "字典名称:";
			// 
			// chinaname
			// 
			this.chinaname.Location = new System.Drawing.Point(145, 68);
			this.chinaname.MaxLength = 50;
			this.chinaname.Name = "chinaname";
			this.chinaname.Size = new System.Drawing.Size(220, 23);
			this.chinaname.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(74, 110);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "拼音码:";
			// 
			// spellcode
			// 
			this.spellcode.Location = new System.Drawing.Point(145, 106);
			this.spellcode.MaxLength = 50;
			this.spellcode.Name = "spellcode";
			this.spellcode.Size = new System.Drawing.Size(220, 23);
			this.spellcode.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(60, 148);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 14);
			this.label3.TabIndex = 5;
			this.label3.Text = "所处目录:";
			// 
			// cboDirectory
			// 
			this.cboDirectory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDirectory.FormattingEnabled = true;
			this.cboDirectory.Location = new System.Drawing.Point(145, 144);
			this.cboDirectory.Name = "cboDirectory";
			this.cboDirectory.Size = new System.Drawing.Size(220, 21);
			this.cboDirectory.TabIndex = 6;
			// 
			// isaction
			// 
			this.isaction.AutoSize = true;
			this.isaction.Location = new System.Drawing.Point(145, 182);
			this.isaction.Name = "isaction";
			this.isaction.Size = new System.Drawing.Size(54, 18);
			this.isaction.TabIndex = 7;
			this.isaction.Text = "禁用";
			this.isaction.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.ForeColor = System.Drawing.Color.Blue;
			this.btnSave.Location = new System.Drawing.Point(145, 225);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(90, 25);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "添加[&A]";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnAddChild
			// 
			this.btnAddChild.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddChild.ForeColor = System.Drawing.Color.Blue;
			this.btnAddChild.Location = new System.Drawing.Point(255, 225);
			this.btnAddChild.Name = "btnAddChild";
			this.btnAddChild.Size = new System.Drawing.Size(110, 25);
			this.btnAddChild.TabIndex = 9;
			this.btnAddChild.Text = "新建字典值[&N]";
			this.btnAddChild.UseVisualStyleBackColor = true;
			this.btnAddChild.Click += new System.EventHandler(this.btnAddChild_Click);
			// 
			// Refo_usrCategory_info
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.btnAddChild);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.isaction);
			this.Controls.Add(this.cboDirectory);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.spellcode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chinaname);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("宋体", 10F);
			this.Name = "Refo_usrCategory_info";
			this.Size = new System.Drawing.Size(570, 375);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox chinaname;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox spellcode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboDirectory;
		private System.Windows.Forms.CheckBox isaction;
		public System.Windows.Forms.Button btnSave;
		public System.Windows.Forms.Button btnAddChild;
	}
}
