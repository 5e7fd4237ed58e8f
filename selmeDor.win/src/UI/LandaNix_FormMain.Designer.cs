namespace selmeDor.win.UI
{
    partial class LandaNix_FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaNix_FormMain));
            this.pnlForm = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTJKF = new System.Windows.Forms.Button();
            this.btnTJCP = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblStoreProcess = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOpenTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCurUser = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.出库管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品出库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出库明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨单核销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品入库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨单核销ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.库存统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存统计ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.年度销售排行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.月销售排行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日销售排行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退货管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出库退货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库退货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出库退货明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库退货明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加新客户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询客户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户账户明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.产品管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.产品参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基础信息管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.字典管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仓库管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.公司信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.备份数据库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统用户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加新用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlForm.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel8.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.AutoScroll = true;
            this.pnlForm.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pnlForm.BackgroundImage = selmeDor.win.Properties.Resources.frmbg;
            this.pnlForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlForm.Controls.Add(this.panel13);
            this.pnlForm.Controls.Add(this.panel1);
            this.pnlForm.Controls.Add(this.panel12);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForm.Location = new System.Drawing.Point(0, 24);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(828, 501);
            this.pnlForm.TabIndex = 8;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.Controls.Add(this.pictureBox1);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(599, 19);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.panel13.Size = new System.Drawing.Size(229, 482);
            this.panel13.TabIndex = 20;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = selmeDor.win.Properties.Resources.jflogo;
            this.pictureBox1.Location = new System.Drawing.Point(0, 401);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(229, 61);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel14);
            this.panel1.Controls.Add(this.button12);
            this.panel1.Controls.Add(this.button11);
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button8);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.btnTJKF);
            this.panel1.Controls.Add(this.btnTJCP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 482);
            this.panel1.TabIndex = 17;
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = selmeDor.win.Properties.Resources.sl_btn1;
            this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel14.Location = new System.Drawing.Point(348, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(11, 482);
            this.panel14.TabIndex = 55;
            this.panel14.DoubleClick += new System.EventHandler(this.panel14_DoubleClick);
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.Transparent;
            this.button12.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button12.FlatAppearance.BorderSize = 0;
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button12.ForeColor = System.Drawing.Color.Red;
            this.button12.Location = new System.Drawing.Point(179, 350);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(148, 23);
            this.button12.TabIndex = 54;
            this.button12.Text = "系统退出";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.Transparent;
            this.button11.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button11.FlatAppearance.BorderSize = 0;
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button11.Location = new System.Drawing.Point(6, 350);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(148, 23);
            this.button11.TabIndex = 53;
            this.button11.Text = "备份数据库";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.备份数据库ToolStripMenuItem_Click);
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.Transparent;
            this.button10.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button10.FlatAppearance.BorderSize = 0;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button10.Location = new System.Drawing.Point(178, 319);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(148, 23);
            this.button10.TabIndex = 52;
            this.button10.Text = "添加用户";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.添加新用户ToolStripMenuItem_Click);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button9.FlatAppearance.BorderSize = 0;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Location = new System.Drawing.Point(6, 321);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(148, 23);
            this.button9.TabIndex = 51;
            this.button9.Text = "修改密码";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.修改密码ToolStripMenuItem_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Silver;
            this.panel7.Location = new System.Drawing.Point(41, 311);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(250, 2);
            this.panel7.TabIndex = 50;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 49;
            this.label1.Text = "快速导航区:";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(41, 275);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(113, 23);
            this.button8.TabIndex = 48;
            this.button8.Text = "月销售排行";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.月销售排行ToolStripMenuItem_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Transparent;
            this.button7.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(179, 246);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(113, 23);
            this.button7.TabIndex = 47;
            this.button7.Text = "日销售排行";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.日销售排行ToolStripMenuItem_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(179, 275);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(113, 23);
            this.button6.TabIndex = 46;
            this.button6.Text = "年度销售排行";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.年度销售排行ToolStripMenuItem_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(41, 246);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(113, 23);
            this.button5.TabIndex = 45;
            this.button5.Text = "库存统计";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.库存统计ToolStripMenuItem1_Click);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Silver;
            this.panel11.Location = new System.Drawing.Point(41, 229);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(250, 2);
            this.panel11.TabIndex = 44;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel10.Location = new System.Drawing.Point(268, 100);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(2, 19);
            this.panel10.TabIndex = 43;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel9.Location = new System.Drawing.Point(55, 101);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(2, 19);
            this.panel9.TabIndex = 42;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel6.Location = new System.Drawing.Point(55, 99);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(215, 2);
            this.panel6.TabIndex = 41;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel2.Location = new System.Drawing.Point(166, 82);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 19);
            this.panel2.TabIndex = 40;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(193, 177);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(133, 41);
            this.button4.TabIndex = 39;
            this.button4.Text = "出库退货";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.出库退货ToolStripMenuItem_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(6, 177);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(141, 41);
            this.button3.TabIndex = 38;
            this.button3.Text = "入库退货";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.入库退货ToolStripMenuItem_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(193, 123);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(133, 41);
            this.button2.TabIndex = 37;
            this.button2.Text = "产品出库";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.产品出库ToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(6, 122);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(141, 41);
            this.button1.TabIndex = 35;
            this.button1.Text = "产品入库";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.产品入库ToolStripMenuItem_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel5.Location = new System.Drawing.Point(92, 63);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(2, 19);
            this.panel5.TabIndex = 34;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel4.Location = new System.Drawing.Point(92, 80);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(140, 2);
            this.panel4.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.panel3.Location = new System.Drawing.Point(232, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 19);
            this.panel3.TabIndex = 31;
            // 
            // btnTJKF
            // 
            this.btnTJKF.BackColor = System.Drawing.Color.Transparent;
            this.btnTJKF.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.btnTJKF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTJKF.FlatAppearance.BorderSize = 0;
            this.btnTJKF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTJKF.Location = new System.Drawing.Point(34, 40);
            this.btnTJKF.Name = "btnTJKF";
            this.btnTJKF.Size = new System.Drawing.Size(113, 23);
            this.btnTJKF.TabIndex = 30;
            this.btnTJKF.Text = "添加客户";
            this.btnTJKF.UseVisualStyleBackColor = false;
            this.btnTJKF.Click += new System.EventHandler(this.添加新客户ToolStripMenuItem_Click);
            // 
            // btnTJCP
            // 
            this.btnTJCP.BackColor = System.Drawing.Color.Transparent;
            this.btnTJCP.BackgroundImage = selmeDor.win.Properties.Resources.bg_Listitle1;
            this.btnTJCP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTJCP.FlatAppearance.BorderSize = 0;
            this.btnTJCP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTJCP.Location = new System.Drawing.Point(179, 40);
            this.btnTJCP.Name = "btnTJCP";
            this.btnTJCP.Size = new System.Drawing.Size(113, 23);
            this.btnTJCP.TabIndex = 29;
            this.btnTJCP.Text = "添加产品";
            this.btnTJCP.UseVisualStyleBackColor = false;
            this.btnTJCP.Click += new System.EventHandler(this.产品管理ToolStripMenuItem1_Click);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Transparent;
            this.panel12.Controls.Add(this.lblStoreProcess);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(828, 19);
            this.panel12.TabIndex = 18;
            // 
            // lblStoreProcess
            // 
            this.lblStoreProcess.AutoSize = true;
            this.lblStoreProcess.BackColor = System.Drawing.Color.Transparent;
            this.lblStoreProcess.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStoreProcess.ForeColor = System.Drawing.Color.Red;
            this.lblStoreProcess.Location = new System.Drawing.Point(0, 0);
            this.lblStoreProcess.Name = "lblStoreProcess";
            this.lblStoreProcess.Size = new System.Drawing.Size(59, 12);
            this.lblStoreProcess.TabIndex = 16;
            this.lblStoreProcess.Text = "处理中...";
            this.lblStoreProcess.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.BackgroundImage = selmeDor.win.Properties.Resources.d5;
            this.panel8.Controls.Add(this.label3);
            this.panel8.Controls.Add(this.lblOpenTime);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.lblCurUser);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 525);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(828, 18);
            this.panel8.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Right;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(583, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label3.Size = new System.Drawing.Size(245, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "➹ 南京剑风软件科技有限公司  ◎ 版权所有";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOpenTime
            // 
            this.lblOpenTime.AutoSize = true;
            this.lblOpenTime.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenTime.ForeColor = System.Drawing.Color.White;
            this.lblOpenTime.Location = new System.Drawing.Point(229, 3);
            this.lblOpenTime.Name = "lblOpenTime";
            this.lblOpenTime.Size = new System.Drawing.Size(59, 12);
            this.lblOpenTime.TabIndex = 3;
            this.lblOpenTime.Text = "2010-10-8";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(173, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "登录时间:";
            // 
            // lblCurUser
            // 
            this.lblCurUser.AutoSize = true;
            this.lblCurUser.BackColor = System.Drawing.Color.Transparent;
            this.lblCurUser.ForeColor = System.Drawing.Color.White;
            this.lblCurUser.Location = new System.Drawing.Point(72, 3);
            this.lblCurUser.Name = "lblCurUser";
            this.lblCurUser.Size = new System.Drawing.Size(41, 12);
            this.lblCurUser.TabIndex = 1;
            this.lblCurUser.Text = "demo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "当前用户:";
            // 
            // menuStrip
            // 
            this.menuStrip.BackgroundImage = selmeDor.win.Properties.Resources.IconBG1;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.出库管理ToolStripMenuItem,
            this.入库管理ToolStripMenuItem,
            this.调拨单核销ToolStripMenuItem1,
            this.库存统计ToolStripMenuItem,
            this.退货管理ToolStripMenuItem,
            this.客户管理ToolStripMenuItem,
            this.产品管理ToolStripMenuItem,
            this.基础信息管理ToolStripMenuItem,
            this.系统用户管理ToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(828, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // 出库管理ToolStripMenuItem
            // 
            this.出库管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.产品出库ToolStripMenuItem,
            this.出库明细ToolStripMenuItem,
            this.调拨单核销ToolStripMenuItem});
            this.出库管理ToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.出库管理ToolStripMenuItem.Name = "出库管理ToolStripMenuItem";
            this.出库管理ToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.出库管理ToolStripMenuItem.Text = "出库管理(&O)";
            // 
            // 产品出库ToolStripMenuItem
            // 
            this.产品出库ToolStripMenuItem.Name = "产品出库ToolStripMenuItem";
            this.产品出库ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.产品出库ToolStripMenuItem.Text = "产品出库";
            this.产品出库ToolStripMenuItem.Click += new System.EventHandler(this.产品出库ToolStripMenuItem_Click);
            // 
            // 出库明细ToolStripMenuItem
            // 
            this.出库明细ToolStripMenuItem.Name = "出库明细ToolStripMenuItem";
            this.出库明细ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.出库明细ToolStripMenuItem.Text = "出库明细";
            this.出库明细ToolStripMenuItem.Click += new System.EventHandler(this.出库明细ToolStripMenuItem_Click);
            // 
            // 调拨单核销ToolStripMenuItem
            // 
            this.调拨单核销ToolStripMenuItem.Name = "调拨单核销ToolStripMenuItem";
            this.调拨单核销ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.调拨单核销ToolStripMenuItem.Text = "调拨单核销";
            this.调拨单核销ToolStripMenuItem.Click += new System.EventHandler(this.调拨单核销ToolStripMenuItem_Click);
            // 
            // 入库管理ToolStripMenuItem
            // 
            this.入库管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.产品入库ToolStripMenuItem,
            this.入库查询ToolStripMenuItem});
            this.入库管理ToolStripMenuItem.Name = "入库管理ToolStripMenuItem";
            this.入库管理ToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.入库管理ToolStripMenuItem.Text = "入库管理(&I)";
            // 
            // 产品入库ToolStripMenuItem
            // 
            this.产品入库ToolStripMenuItem.Name = "产品入库ToolStripMenuItem";
            this.产品入库ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.产品入库ToolStripMenuItem.Text = "产品入库";
            this.产品入库ToolStripMenuItem.Click += new System.EventHandler(this.产品入库ToolStripMenuItem_Click);
            // 
            // 入库查询ToolStripMenuItem
            // 
            this.入库查询ToolStripMenuItem.Name = "入库查询ToolStripMenuItem";
            this.入库查询ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.入库查询ToolStripMenuItem.Text = "入库查询";
            this.入库查询ToolStripMenuItem.Click += new System.EventHandler(this.入库查询ToolStripMenuItem_Click);
            // 
            // 调拨单核销ToolStripMenuItem1
            // 
            this.调拨单核销ToolStripMenuItem1.Name = "调拨单核销ToolStripMenuItem1";
            this.调拨单核销ToolStripMenuItem1.Size = new System.Drawing.Size(95, 20);
            this.调拨单核销ToolStripMenuItem1.Text = "调拨单核销(&H)";
            this.调拨单核销ToolStripMenuItem1.Click += new System.EventHandler(this.调拨单核销ToolStripMenuItem1_Click);
            // 
            // 库存统计ToolStripMenuItem
            // 
            this.库存统计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.库存统计ToolStripMenuItem1,
            this.年度销售排行ToolStripMenuItem,
            this.月销售排行ToolStripMenuItem,
            this.日销售排行ToolStripMenuItem});
            this.库存统计ToolStripMenuItem.Name = "库存统计ToolStripMenuItem";
            this.库存统计ToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.库存统计ToolStripMenuItem.Text = "库存统计(&S)";
            // 
            // 库存统计ToolStripMenuItem1
            // 
            this.库存统计ToolStripMenuItem1.Name = "库存统计ToolStripMenuItem1";
            this.库存统计ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.库存统计ToolStripMenuItem1.Text = "库存统计";
            this.库存统计ToolStripMenuItem1.Click += new System.EventHandler(this.库存统计ToolStripMenuItem1_Click);
            // 
            // 年度销售排行ToolStripMenuItem
            // 
            this.年度销售排行ToolStripMenuItem.Name = "年度销售排行ToolStripMenuItem";
            this.年度销售排行ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.年度销售排行ToolStripMenuItem.Text = "年度销售排行";
            this.年度销售排行ToolStripMenuItem.Click += new System.EventHandler(this.年度销售排行ToolStripMenuItem_Click);
            // 
            // 月销售排行ToolStripMenuItem
            // 
            this.月销售排行ToolStripMenuItem.Name = "月销售排行ToolStripMenuItem";
            this.月销售排行ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.月销售排行ToolStripMenuItem.Text = "月销售排行";
            this.月销售排行ToolStripMenuItem.Click += new System.EventHandler(this.月销售排行ToolStripMenuItem_Click);
            // 
            // 日销售排行ToolStripMenuItem
            // 
            this.日销售排行ToolStripMenuItem.Name = "日销售排行ToolStripMenuItem";
            this.日销售排行ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.日销售排行ToolStripMenuItem.Text = "日销售排行";
            this.日销售排行ToolStripMenuItem.Click += new System.EventHandler(this.日销售排行ToolStripMenuItem_Click);
            // 
            // 退货管理ToolStripMenuItem
            // 
            this.退货管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.出库退货ToolStripMenuItem,
            this.入库退货ToolStripMenuItem,
            this.出库退货明细ToolStripMenuItem,
            this.入库退货明细ToolStripMenuItem});
            this.退货管理ToolStripMenuItem.Name = "退货管理ToolStripMenuItem";
            this.退货管理ToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.退货管理ToolStripMenuItem.Text = "退货管理(&T)";
            // 
            // 出库退货ToolStripMenuItem
            // 
            this.出库退货ToolStripMenuItem.Name = "出库退货ToolStripMenuItem";
            this.出库退货ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.出库退货ToolStripMenuItem.Text = "出库退货";
            this.出库退货ToolStripMenuItem.Click += new System.EventHandler(this.出库退货ToolStripMenuItem_Click);
            // 
            // 入库退货ToolStripMenuItem
            // 
            this.入库退货ToolStripMenuItem.Name = "入库退货ToolStripMenuItem";
            this.入库退货ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.入库退货ToolStripMenuItem.Text = "入库退货";
            this.入库退货ToolStripMenuItem.Click += new System.EventHandler(this.入库退货ToolStripMenuItem_Click);
            // 
            // 出库退货明细ToolStripMenuItem
            // 
            this.出库退货明细ToolStripMenuItem.Name = "出库退货明细ToolStripMenuItem";
            this.出库退货明细ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.出库退货明细ToolStripMenuItem.Text = "出库退货明细";
            this.出库退货明细ToolStripMenuItem.Click += new System.EventHandler(this.出库退货明细ToolStripMenuItem_Click);
            // 
            // 入库退货明细ToolStripMenuItem
            // 
            this.入库退货明细ToolStripMenuItem.Name = "入库退货明细ToolStripMenuItem";
            this.入库退货明细ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.入库退货明细ToolStripMenuItem.Text = "入库退货明细";
            this.入库退货明细ToolStripMenuItem.Click += new System.EventHandler(this.入库退货明细ToolStripMenuItem_Click);
            // 
            // 客户管理ToolStripMenuItem
            // 
            this.客户管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加新客户ToolStripMenuItem,
            this.查询客户ToolStripMenuItem,
            this.客户类型ToolStripMenuItem,
            this.客户账户明细ToolStripMenuItem});
            this.客户管理ToolStripMenuItem.Name = "客户管理ToolStripMenuItem";
            this.客户管理ToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.客户管理ToolStripMenuItem.Text = "客户管理(&K)";
            // 
            // 添加新客户ToolStripMenuItem
            // 
            this.添加新客户ToolStripMenuItem.Name = "添加新客户ToolStripMenuItem";
            this.添加新客户ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.添加新客户ToolStripMenuItem.Text = "添加新客户";
            this.添加新客户ToolStripMenuItem.Click += new System.EventHandler(this.添加新客户ToolStripMenuItem_Click);
            // 
            // 查询客户ToolStripMenuItem
            // 
            this.查询客户ToolStripMenuItem.Name = "查询客户ToolStripMenuItem";
            this.查询客户ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.查询客户ToolStripMenuItem.Text = "查询客户";
            this.查询客户ToolStripMenuItem.Click += new System.EventHandler(this.查询客户ToolStripMenuItem_Click);
            // 
            // 客户类型ToolStripMenuItem
            // 
            this.客户类型ToolStripMenuItem.Name = "客户类型ToolStripMenuItem";
            this.客户类型ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.客户类型ToolStripMenuItem.Text = "客户参数设置";
            this.客户类型ToolStripMenuItem.Click += new System.EventHandler(this.客户类型ToolStripMenuItem_Click);
            // 
            // 客户账户明细ToolStripMenuItem
            // 
            this.客户账户明细ToolStripMenuItem.Name = "客户账户明细ToolStripMenuItem";
            this.客户账户明细ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.客户账户明细ToolStripMenuItem.Text = "客户账户明细";
            this.客户账户明细ToolStripMenuItem.Click += new System.EventHandler(this.客户账户明细ToolStripMenuItem_Click);
            // 
            // 产品管理ToolStripMenuItem
            // 
            this.产品管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.产品管理ToolStripMenuItem1,
            this.产品参数设置ToolStripMenuItem});
            this.产品管理ToolStripMenuItem.Name = "产品管理ToolStripMenuItem";
            this.产品管理ToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.产品管理ToolStripMenuItem.Text = "产品管理(&P)";
            // 
            // 产品管理ToolStripMenuItem1
            // 
            this.产品管理ToolStripMenuItem1.Name = "产品管理ToolStripMenuItem1";
            this.产品管理ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.产品管理ToolStripMenuItem1.Text = "产品管理";
            this.产品管理ToolStripMenuItem1.Click += new System.EventHandler(this.产品管理ToolStripMenuItem1_Click);
            // 
            // 产品参数设置ToolStripMenuItem
            // 
            this.产品参数设置ToolStripMenuItem.Name = "产品参数设置ToolStripMenuItem";
            this.产品参数设置ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.产品参数设置ToolStripMenuItem.Text = "产品参数设置";
            this.产品参数设置ToolStripMenuItem.Click += new System.EventHandler(this.产品参数设置ToolStripMenuItem_Click);
            // 
            // 基础信息管理ToolStripMenuItem
            // 
            this.基础信息管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.字典管理ToolStripMenuItem,
            this.仓库管理ToolStripMenuItem,
            this.公司信息ToolStripMenuItem,
            this.备份数据库ToolStripMenuItem});
            this.基础信息管理ToolStripMenuItem.Name = "基础信息管理ToolStripMenuItem";
            this.基础信息管理ToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.基础信息管理ToolStripMenuItem.Text = "基础信息管理(&B)";
            // 
            // 字典管理ToolStripMenuItem
            // 
            this.字典管理ToolStripMenuItem.Name = "字典管理ToolStripMenuItem";
            this.字典管理ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.字典管理ToolStripMenuItem.Text = "字典管理";
            this.字典管理ToolStripMenuItem.Click += new System.EventHandler(this.字典管理ToolStripMenuItem_Click);
            // 
            // 仓库管理ToolStripMenuItem
            // 
            this.仓库管理ToolStripMenuItem.Name = "仓库管理ToolStripMenuItem";
            this.仓库管理ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.仓库管理ToolStripMenuItem.Text = "仓库管理";
            this.仓库管理ToolStripMenuItem.Click += new System.EventHandler(this.仓库管理ToolStripMenuItem_Click);
            // 
            // 公司信息ToolStripMenuItem
            // 
            this.公司信息ToolStripMenuItem.Name = "公司信息ToolStripMenuItem";
            this.公司信息ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.公司信息ToolStripMenuItem.Text = "公司信息";
            this.公司信息ToolStripMenuItem.Click += new System.EventHandler(this.公司信息ToolStripMenuItem_Click);
            // 
            // 备份数据库ToolStripMenuItem
            // 
            this.备份数据库ToolStripMenuItem.Name = "备份数据库ToolStripMenuItem";
            this.备份数据库ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.备份数据库ToolStripMenuItem.Text = "备份数据库";
            this.备份数据库ToolStripMenuItem.Click += new System.EventHandler(this.备份数据库ToolStripMenuItem_Click);
            // 
            // 系统用户管理ToolStripMenuItem
            // 
            this.系统用户管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加新用户ToolStripMenuItem,
            this.查询用户ToolStripMenuItem,
            this.修改密码ToolStripMenuItem});
            this.系统用户管理ToolStripMenuItem.Name = "系统用户管理ToolStripMenuItem";
            this.系统用户管理ToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.系统用户管理ToolStripMenuItem.Text = "系统用户管理(&U)";
            // 
            // 添加新用户ToolStripMenuItem
            // 
            this.添加新用户ToolStripMenuItem.Name = "添加新用户ToolStripMenuItem";
            this.添加新用户ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.添加新用户ToolStripMenuItem.Text = "添加新用户";
            this.添加新用户ToolStripMenuItem.Click += new System.EventHandler(this.添加新用户ToolStripMenuItem_Click);
            // 
            // 查询用户ToolStripMenuItem
            // 
            this.查询用户ToolStripMenuItem.Name = "查询用户ToolStripMenuItem";
            this.查询用户ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.查询用户ToolStripMenuItem.Text = "查询用户";
            this.查询用户ToolStripMenuItem.Click += new System.EventHandler(this.查询用户ToolStripMenuItem_Click);
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.修改密码ToolStripMenuItem.Text = "修改密码";
            this.修改密码ToolStripMenuItem.Click += new System.EventHandler(this.修改密码ToolStripMenuItem_Click);
            // 
            // LandaNix_FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 543);
            this.Controls.Add(this.pnlForm);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "LandaNix_FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "好算盘进销存[单机版]";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LandaNix_FormMain_Load);
            this.pnlForm.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem 出库管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品出库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出库明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调拨单核销ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品入库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调拨单核销ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 库存统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存统计ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 年度销售排行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 月销售排行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 日销售排行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退货管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出库退货ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库退货ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出库退货明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库退货明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加新客户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询客户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户账户明细ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 产品管理ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 产品参数设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 基础信息管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 字典管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 仓库管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 公司信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 备份数据库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统用户管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加新用户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询用户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改密码ToolStripMenuItem;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblOpenTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCurUser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStoreProcess;
        private System.Windows.Forms.Panel pnlForm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnTJKF;
        private System.Windows.Forms.Button btnTJCP;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
