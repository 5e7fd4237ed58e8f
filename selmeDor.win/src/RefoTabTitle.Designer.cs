namespace selmeDor.win {
    partial class RefoTabTitle {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pTab1 = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pTabClose = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTabClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pTab1
            // 
            this.pTab1.BackColor = System.Drawing.Color.Transparent;
            this.pTab1.BackgroundImage = global::selmeDor.win.Properties.Resources.tab_2;
            this.pTab1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pTab1.Controls.Add(this.Title);
            this.pTab1.Controls.Add(this.panel1);
            this.pTab1.Controls.Add(this.pTabClose);
            this.pTab1.Controls.Add(this.panel2);
            this.pTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTab1.Location = new System.Drawing.Point(0, 0);
            this.pTab1.Name = "pTab1";
            this.pTab1.Size = new System.Drawing.Size(170, 30);
            this.pTab1.TabIndex = 2;
            this.pTab1.MouseLeave += new System.EventHandler(this.pTab1_MouseLeave);
            this.pTab1.Click += new System.EventHandler(this.pTab1_Click);
            this.pTab1.MouseEnter += new System.EventHandler(this.pTab1_MouseEnter);
            // 
            // Title
            // 
            this.Title.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Title.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Title.Location = new System.Drawing.Point(10, 10);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(125, 20);
            this.Title.TabIndex = 3;
            this.Title.Text = "Button";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Title, "Button");
            this.Title.TextChanged += new System.EventHandler(this.Title_TextChanged);
            this.Title.MouseLeave += new System.EventHandler(this.Title_MouseLeave);
            this.Title.DoubleClick += new System.EventHandler(this.Title_DoubleClick);
            this.Title.Click += new System.EventHandler(this.Title_Click);
            this.Title.MouseEnter += new System.EventHandler(this.Title_MouseEnter);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 30);
            this.panel1.TabIndex = 1;
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // pTabClose
            // 
            this.pTabClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pTabClose.InitialImage = null;
            this.pTabClose.Location = new System.Drawing.Point(135, 0);
            this.pTabClose.Name = "pTabClose";
            this.pTabClose.Size = new System.Drawing.Size(16, 30);
            this.pTabClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pTabClose.TabIndex = 0;
            this.pTabClose.TabStop = false;
            this.toolTip1.SetToolTip(this.pTabClose, "关闭[Button]");
            this.pTabClose.MouseLeave += new System.EventHandler(this.pTabClose_MouseLeave);
            this.pTabClose.Click += new System.EventHandler(this.pTabClose_Click);
            this.pTabClose.MouseEnter += new System.EventHandler(this.pTabClose_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(151, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(19, 30);
            this.panel2.TabIndex = 4;
            // 
            // RefoTabTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pTab1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "RefoTabTitle";
            this.Size = new System.Drawing.Size(170, 30);
            this.pTab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTabClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTab1;
        private System.Windows.Forms.PictureBox pTabClose;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel2;
    }
}
