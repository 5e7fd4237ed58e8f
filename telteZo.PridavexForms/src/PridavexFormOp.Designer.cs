namespace telteZo.PridavexForms
{
    partial class PridavexFormOp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PridavexFormOp));
            this.pTitle = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.pp1 = new System.Windows.Forms.Panel();
            this.pp2 = new System.Windows.Forms.Panel();
            this.pp3 = new System.Windows.Forms.Panel();
            this.pp4 = new System.Windows.Forms.Panel();
            this.pp5 = new System.Windows.Forms.Panel();
            this.pUp1 = new System.Windows.Forms.Panel();
            this.pp7 = new System.Windows.Forms.Panel();
            this.pUp = new System.Windows.Forms.Panel();
            this.pProcessBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pDown = new System.Windows.Forms.Panel();
            this.pTitleImg = new System.Windows.Forms.PictureBox();
            this.pTitle.SuspendLayout();
            this.pUp1.SuspendLayout();
            this.pUp.SuspendLayout();
            this.pProcessBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pTitle
            // 
            this.pTitle.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pTitle.Controls.Add(this.Title);
            this.pTitle.Controls.Add(this.pTitleImg);
            this.pTitle.Controls.Add(this.pp1);
            this.pTitle.Controls.Add(this.pp7);
            this.pTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTitle.Location = new System.Drawing.Point(0, 0);
            this.pTitle.Name = "pTitle";
            this.pTitle.Size = new System.Drawing.Size(560, 37);
            this.pTitle.TabIndex = 9;
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.Font = new System.Drawing.Font("黑体", 10F);
            this.Title.Location = new System.Drawing.Point(64, 14);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(49, 14);
            this.Title.TabIndex = 1;
            this.Title.Text = "XXxxxx";
            // 
            // pp1
            // 
            this.pp1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp1.Location = new System.Drawing.Point(0, 4);
            this.pp1.Name = "pp1";
            this.pp1.Size = new System.Drawing.Size(15, 33);
            this.pp1.TabIndex = 2;
            // 
            // pp2
            // 
            this.pp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp2.Location = new System.Drawing.Point(0, 37);
            this.pp2.Name = "pp2";
            this.pp2.Size = new System.Drawing.Size(560, 10);
            this.pp2.TabIndex = 10;
            // 
            // pp3
            // 
            this.pp3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp3.Location = new System.Drawing.Point(0, 47);
            this.pp3.Name = "pp3";
            this.pp3.Size = new System.Drawing.Size(10, 448);
            this.pp3.TabIndex = 11;
            // 
            // pp4
            // 
            this.pp4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pp4.Location = new System.Drawing.Point(550, 47);
            this.pp4.Name = "pp4";
            this.pp4.Size = new System.Drawing.Size(10, 448);
            this.pp4.TabIndex = 12;
            // 
            // pp5
            // 
            this.pp5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pp5.Location = new System.Drawing.Point(0, 495);
            this.pp5.Name = "pp5";
            this.pp5.Size = new System.Drawing.Size(560, 10);
            this.pp5.TabIndex = 13;
            // 
            // pUp1
            // 
            this.pUp1.AutoScroll = true;
            this.pUp1.BackColor = System.Drawing.Color.White;
            this.pUp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pUp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pUp1.Controls.Add(this.pUp);
            this.pUp1.Controls.Add(this.pDown);
            this.pUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp1.Font = new System.Drawing.Font("宋体", 10F);
            this.pUp1.Location = new System.Drawing.Point(10, 47);
            this.pUp1.Name = "pUp1";
            this.pUp1.Size = new System.Drawing.Size(540, 448);
            this.pUp1.TabIndex = 14;
            // 
            // pp7
            // 
            this.pp7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp7.Location = new System.Drawing.Point(0, 0);
            this.pp7.Name = "pp7";
            this.pp7.Size = new System.Drawing.Size(560, 4);
            this.pp7.TabIndex = 3;
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.pProcessBar);
            this.pUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp.Location = new System.Drawing.Point(0, 0);
            this.pUp.Name = "pUp";
            this.pUp.Size = new System.Drawing.Size(538, 409);
            this.pUp.TabIndex = 10;
            // 
            // pProcessBar
            // 
            this.pProcessBar.BackColor = System.Drawing.Color.White;
            this.pProcessBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pProcessBar.Controls.Add(this.label1);
            this.pProcessBar.Controls.Add(this.pictureBox2);
            this.pProcessBar.Location = new System.Drawing.Point(134, 162);
            this.pProcessBar.Name = "pProcessBar";
            this.pProcessBar.Size = new System.Drawing.Size(270, 84);
            this.pProcessBar.TabIndex = 7;
            this.pProcessBar.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(82, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "数据正在处理请等待...";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(40, 27);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 23);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pDown
            // 
            this.pDown.BackgroundImage = global::TorleVan.Properties.Resources.ButtonBG_Poll;
            this.pDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pDown.Location = new System.Drawing.Point(0, 409);
            this.pDown.Name = "pDown";
            this.pDown.Size = new System.Drawing.Size(538, 37);
            this.pDown.TabIndex = 9;
            // 
            // pTitleImg
            // 
            this.pTitleImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTitleImg.Image = global::TorleVan.Properties.Resources.card1;
            this.pTitleImg.Location = new System.Drawing.Point(15, 4);
            this.pTitleImg.Name = "pTitleImg";
            this.pTitleImg.Size = new System.Drawing.Size(38, 33);
            this.pTitleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pTitleImg.TabIndex = 0;
            this.pTitleImg.TabStop = false;
            // 
            // PridavexFormOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(560, 505);
            this.Controls.Add(this.pUp1);
            this.Controls.Add(this.pp4);
            this.Controls.Add(this.pp3);
            this.Controls.Add(this.pp2);
            this.Controls.Add(this.pTitle);
            this.Controls.Add(this.pp5);
            this.Name = "PridavexFormOp";
            this.Text = "PridavexFormOp";
            this.Load += new System.EventHandler(this.PridavexFormOp_Load);
            this.pTitle.ResumeLayout(false);
            this.pTitle.PerformLayout();
            this.pUp1.ResumeLayout(false);
            this.pUp.ResumeLayout(false);
            this.pProcessBar.ResumeLayout(false);
            this.pProcessBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTitle;
        public System.Windows.Forms.Label Title;
        private System.Windows.Forms.Panel pp1;
        private System.Windows.Forms.Panel pp2;
        private System.Windows.Forms.Panel pp3;
        private System.Windows.Forms.Panel pp4;
        private System.Windows.Forms.Panel pp5;
        private System.Windows.Forms.Panel pp7;
        public System.Windows.Forms.Panel pDown;
        public System.Windows.Forms.Panel pUp;
        private System.Windows.Forms.Panel pUp1;
        public System.Windows.Forms.Panel pProcessBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.PictureBox pTitleImg;



    }
}
