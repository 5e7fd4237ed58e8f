namespace telteZo.PridavexForms
{
    partial class PridavexFormAddBase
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
            this.pTitle = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.pTitleImg = new System.Windows.Forms.PictureBox();
            this.pp1 = new System.Windows.Forms.Panel();
            this.pp2 = new System.Windows.Forms.Panel();
            this.pp3 = new System.Windows.Forms.Panel();
            this.pp4 = new System.Windows.Forms.Panel();
            this.pp5 = new System.Windows.Forms.Panel();
            this.pUp1 = new System.Windows.Forms.Panel();
            this.pDown = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pp7 = new System.Windows.Forms.Panel();
            this.pUp = new System.Windows.Forms.Panel();
            this.pTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp1.SuspendLayout();
            this.pDown.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            this.pTitle.Size = new System.Drawing.Size(545, 41);
            this.pTitle.TabIndex = 5;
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
            // pp2
            // 
            this.pp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp2.Location = new System.Drawing.Point(0, 41);
            this.pp2.Name = "pp2";
            this.pp2.Size = new System.Drawing.Size(545, 10);
            this.pp2.TabIndex = 6;
            // 
            // pp3
            // 
            this.pp3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp3.Location = new System.Drawing.Point(0, 51);
            this.pp3.Name = "pp3";
            this.pp3.Size = new System.Drawing.Size(10, 389);
            this.pp3.TabIndex = 7;
            // 
            // pp4
            // 
            this.pp4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pp4.Location = new System.Drawing.Point(535, 51);
            this.pp4.Name = "pp4";
            this.pp4.Size = new System.Drawing.Size(10, 389);
            this.pp4.TabIndex = 8;
            // 
            // pp5
            // 
            this.pp5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pp5.Location = new System.Drawing.Point(0, 440);
            this.pp5.Name = "pp5";
            this.pp5.Size = new System.Drawing.Size(545, 10);
            this.pp5.TabIndex = 9;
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
            this.pUp1.Location = new System.Drawing.Point(10, 51);
            this.pUp1.Name = "pUp1";
            this.pUp1.Size = new System.Drawing.Size(525, 389);
            this.pUp1.TabIndex = 10;
            this.pUp1.Paint += new System.Windows.Forms.PaintEventHandler(this.pUp1_Paint);
            // 
            // pDown
            // 
            this.pDown.BackgroundImage = global::TorleVan.Properties.Resources.ButtonBG_Poll;
            this.pDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pDown.Controls.Add(this.panel2);
            this.pDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pDown.Location = new System.Drawing.Point(0, 350);
            this.pDown.Name = "pDown";
            this.pDown.Size = new System.Drawing.Size(523, 37);
            this.pDown.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(269, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(254, 37);
            this.panel2.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::TorleVan.Properties.Resources.bg_PTSbar2;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Image = global::TorleVan.Properties.Resources.undo;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(94, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取 消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::TorleVan.Properties.Resources.bg_PTSbar2;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.Image = global::TorleVan.Properties.Resources._22;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(25, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "添 加";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // pp7
            // 
            this.pp7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp7.Location = new System.Drawing.Point(0, 0);
            this.pp7.Name = "pp7";
            this.pp7.Size = new System.Drawing.Size(545, 3);
            this.pp7.TabIndex = 5;
            // 
            // pUp
            // 
            this.pUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp.Location = new System.Drawing.Point(0, 0);
            this.pUp.Name = "pUp";
            this.pUp.Size = new System.Drawing.Size(523, 350);
            this.pUp.TabIndex = 7;
            // 
            // PridavexFormAddBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(545, 450);
            this.Controls.Add(this.pUp1);
            this.Controls.Add(this.pp4);
            this.Controls.Add(this.pp3);
            this.Controls.Add(this.pp2);
            this.Controls.Add(this.pTitle);
            this.Controls.Add(this.pp5);
            this.Name = "PridavexFormAddBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PridavexFormAddBase";
            this.Load += new System.EventHandler(this.PridavexFormAddBase_Load);
            this.pTitle.ResumeLayout(false);
            this.pTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp1.ResumeLayout(false);
            this.pDown.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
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
        public System.Windows.Forms.PictureBox pTitleImg;
        public System.Windows.Forms.Panel pDown;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pp7;
        public System.Windows.Forms.Panel pUp;
        private System.Windows.Forms.Panel pUp1;
    }
}
