namespace Category_list.UI
{
	partial class Refo_usrWelcome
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
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold);
			this.lblTitle.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Location = new System.Drawing.Point(40, 40);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(160, 19);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "欢迎使用字典管理";
			// 
			// lblInfo
			// 
			this.lblInfo.Font = new System.Drawing.Font("宋体", 10F);
			this.lblInfo.Location = new System.Drawing.Point(42, 85);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(480, 120);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "左侧为字典所处目录：展开目录可看到其中的字典，展开字典可看到字典值。\r\n\r\n单击字典查看字典信息，可为它新建字典值；\r\n单击字典值可修改或删除它。";
			// 
			// Refo_usrWelcome
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("宋体", 10F);
			this.Name = "Refo_usrWelcome";
			this.Size = new System.Drawing.Size(570, 375);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblInfo;
	}
}
