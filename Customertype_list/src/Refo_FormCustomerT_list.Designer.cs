namespace Customertype_list.UI
{
    partial class Pridavex_FormCustomerT_list
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCustomerT_list));
            this.panel2.SuspendLayout();
            this.pCenter.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Size = new System.Drawing.Size(739, 427);
            // 
            // pCenter
            // 
            this.pCenter.Size = new System.Drawing.Size(739, 427);
            // 
            // pDetails
            // 
            this.pDetails.Location = new System.Drawing.Point(493, 25);
            this.pDetails.Size = new System.Drawing.Size(246, 402);
            // 
            // panel4
            // 
            this.panel4.Size = new System.Drawing.Size(739, 25);
            // 
            // panel5
            // 
            this.panel5.Size = new System.Drawing.Size(453, 25);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(453, 0);
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            this.Title.Size = new System.Drawing.Size(83, 14);
            // 
            // pUp
            // 
            this.pUp.Size = new System.Drawing.Size(739, 50);
            // 
            // Refo_FormCustomerT_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 477);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCustomerT_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户参数设定";
            this.Load += new System.EventHandler(this.Refo_FormCustomerT_list_Load);
            this.panel2.ResumeLayout(false);
            this.pCenter.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
