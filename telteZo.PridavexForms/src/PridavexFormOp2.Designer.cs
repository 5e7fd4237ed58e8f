namespace telteZo.PridavexForms
{
    partial class PridavexFormOp2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pUp1 = new System.Windows.Forms.Panel();
            this.pUp = new System.Windows.Forms.Panel();
            this.pp4 = new System.Windows.Forms.Panel();
            this.pp3 = new System.Windows.Forms.Panel();
            this.pp7 = new System.Windows.Forms.Panel();
            this.pp2 = new System.Windows.Forms.Panel();
            this.pTitle = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.pTitleImg = new System.Windows.Forms.PictureBox();
            this.pp1 = new System.Windows.Forms.Panel();
            this.pp5 = new System.Windows.Forms.Panel();
            this.pUp1.SuspendLayout();
            this.pTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pUp1
            // 
            this.pUp1.AutoScroll = true;
            this.pUp1.BackColor = System.Drawing.Color.White;
            this.pUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pUp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pUp1.Controls.Add(this.pUp);
            this.pUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp1.Font = new System.Drawing.Font("宋体", 10F);
            this.pUp1.Location = new System.Drawing.Point(10, 51);
            this.pUp1.Name = "pUp1";
            this.pUp1.Size = new System.Drawing.Size(737, 406);
            this.pUp1.TabIndex = 16;
            // 
            // pUp
            // 
            this.pUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp.Location = new System.Drawing.Point(0, 0);
            this.pUp.Name = "pUp";
            this.pUp.Size = new System.Drawing.Size(735, 404);
            this.pUp.TabIndex = 7;
            // 
            // pp4
            // 
            this.pp4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pp4.Location = new System.Drawing.Point(747, 51);
            this.pp4.Name = "pp4";
            this.pp4.Size = new System.Drawing.Size(10, 406);
            this.pp4.TabIndex = 14;
            // 
            // pp3
            // 
            this.pp3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp3.Location = new System.Drawing.Point(0, 51);
            this.pp3.Name = "pp3";
            this.pp3.Size = new System.Drawing.Size(10, 406);
            this.pp3.TabIndex = 13;
            // 
            // pp7
            // 
            this.pp7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp7.Location = new System.Drawing.Point(0, 0);
            this.pp7.Name = "pp7";
            this.pp7.Size = new System.Drawing.Size(757, 3);
            this.pp7.TabIndex = 5;
            // 
            // pp2
            // 
            this.pp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp2.Location = new System.Drawing.Point(0, 41);
            this.pp2.Name = "pp2";
            this.pp2.Size = new System.Drawing.Size(757, 10);
            this.pp2.TabIndex = 12;
            // 
            // pTitle
            // 
            this.pTitle.BackColor = System.Drawing.Color.White;
            this.pTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pTitle.Controls.Add(this.Title);
            this.pTitle.Controls.Add(this.pTitleImg);
            this.pTitle.Controls.Add(this.pp1);
            this.pTitle.Controls.Add(this.pp7);
            this.pTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTitle.Location = new System.Drawing.Point(0, 0);
            this.pTitle.Name = "pTitle";
            this.pTitle.Size = new System.Drawing.Size(757, 41);
            this.pTitle.TabIndex = 11;
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.Font = new System.Drawing.Font("黑体", 10F);
            this.Title.Location = new System.Drawing.Point(64, 15);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(77, 14);
            this.Title.TabIndex = 1;
            this.Title.Text = "XX信息添加";
            // 
            // pTitleImg
            // 
            this.pTitleImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTitleImg.Image = global::TorleVan.Properties.Resources.card1;
            this.pTitleImg.Location = new System.Drawing.Point(20, 3);
            this.pTitleImg.Name = "pTitleImg";
            this.pTitleImg.Size = new System.Drawing.Size(38, 38);
            this.pTitleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pTitleImg.TabIndex = 0;
            this.pTitleImg.TabStop = false;
            // 
            // pp1
            // 
            this.pp1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp1.Location = new System.Drawing.Point(0, 3);
            this.pp1.Name = "pp1";
            this.pp1.Size = new System.Drawing.Size(20, 38);
            this.pp1.TabIndex = 2;
            // 
            // pp5
            // 
            this.pp5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pp5.Location = new System.Drawing.Point(0, 457);
            this.pp5.Name = "pp5";
            this.pp5.Size = new System.Drawing.Size(757, 10);
            this.pp5.TabIndex = 15;
            // 
            // PridavexFormOp2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(757, 467);
            this.Controls.Add(this.pUp1);
            this.Controls.Add(this.pp4);
            this.Controls.Add(this.pp3);
            this.Controls.Add(this.pp2);
            this.Controls.Add(this.pTitle);
            this.Controls.Add(this.pp5);
            this.Name = "PridavexFormOp2";
            this.Text = "PridavexFormOp2";
            this.Load += new System.EventHandler(this.PridavexFormOp2_Load);
            this.pUp1.ResumeLayout(false);
            this.pTitle.ResumeLayout(false);
            this.pTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pUp1;
        public System.Windows.Forms.Panel pUp;
        private System.Windows.Forms.Panel pp4;
        private System.Windows.Forms.Panel pp3;
        private System.Windows.Forms.Panel pp7;
        private System.Windows.Forms.Panel pp2;
        private System.Windows.Forms.Panel pTitle;
        public System.Windows.Forms.Label Title;
        public System.Windows.Forms.PictureBox pTitleImg;
        private System.Windows.Forms.Panel pp1;
        private System.Windows.Forms.Panel pp5;
    }
}
