namespace Stores_list.UI
{
    partial class Pridavex_FormStoresList_info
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.storename = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mktime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.remark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.label1);
            this.pUp.Controls.Add(this.storename);
            this.pUp.Controls.Add(this.label2);
            this.pUp.Controls.Add(this.mktime);
            this.pUp.Controls.Add(this.label3);
            this.pUp.Controls.Add(this.remark);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(40, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "仓库名称:";
            // 
            // storename
            // 
            this.storename.Font = new System.Drawing.Font("宋体", 9F);
            this.storename.Location = new System.Drawing.Point(108, 30);
            this.storename.Name = "storename";
            this.storename.Size = new System.Drawing.Size(200, 21);
            this.storename.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(40, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "建仓时间:";
            // 
            // mktime
            // 
            this.mktime.Font = new System.Drawing.Font("宋体", 9F);
            this.mktime.Location = new System.Drawing.Point(108, 70);
            this.mktime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mktime.Name = "mktime";
            this.mktime.Size = new System.Drawing.Size(200, 21);
            this.mktime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(40, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "备    注:";
            // 
            // remark
            // 
            this.remark.Font = new System.Drawing.Font("宋体", 9F);
            this.remark.Location = new System.Drawing.Point(108, 110);
            this.remark.Multiline = true;
            this.remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.remark.Name = "remark";
            this.remark.Size = new System.Drawing.Size(380, 120);
            this.remark.TabIndex = 5;
            // 
            // Pridavex_FormStoresList_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 450);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormStoresList_info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加仓库";
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.pUp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox storename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker mktime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox remark;
    }
}
