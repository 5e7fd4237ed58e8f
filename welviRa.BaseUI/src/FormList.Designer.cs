namespace welviRa.BaseUI
{
    partial class FormList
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pUp = new System.Windows.Forms.Panel();
            this.pp4 = new System.Windows.Forms.Panel();
            this.pp3 = new System.Windows.Forms.Panel();
            this.pp2 = new System.Windows.Forms.Panel();
            this.pTitle = new System.Windows.Forms.Panel();
            this.pp5 = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.pTitleImg = new System.Windows.Forms.PictureBox();
            this.pp1 = new System.Windows.Forms.Panel();
            this.pp7 = new System.Windows.Forms.Panel();
            this.pnlFixedSingle = new System.Windows.Forms.Panel();
            this.pnlMx = new System.Windows.Forms.Panel();
            this.pnlYuR = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtStorecode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboStores = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.startT = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.endT = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlIsload = new System.Windows.Forms.Panel();
            this.picload = new System.Windows.Forms.PictureBox();
            this.lblIsload = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblStorecode = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblAllNum = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.sumprice = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtInputTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Stores = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Storestate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.customer = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.remark = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.inputemp = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pUp.SuspendLayout();
            this.pp4.SuspendLayout();
            this.pp3.SuspendLayout();
            this.pp2.SuspendLayout();
            this.pTitle.SuspendLayout();
            this.pp5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pp1.SuspendLayout();
            this.pp7.SuspendLayout();
            this.pnlFixedSingle.SuspendLayout();
            this.pnlMx.SuspendLayout();
            this.pnlYuR.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            this.panel16.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp.Location = new System.Drawing.Point(11, 51);
            this.pUp.Size = new System.Drawing.Size(859, 596);
            this.pUp.Controls.Add(this.pnlFixedSingle);
            this.pUp.Name = "pUp";
            this.pUp.TabIndex = 0;
            // 
            // pp4
            // 
            this.pp4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pp4.Location = new System.Drawing.Point(870, 51);
            this.pp4.Size = new System.Drawing.Size(11, 596);
            this.pp4.Name = "pp4";
            this.pp4.TabIndex = 1;
            // 
            // pp3
            // 
            this.pp3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp3.Location = new System.Drawing.Point(0, 51);
            this.pp3.Size = new System.Drawing.Size(11, 596);
            this.pp3.Name = "pp3";
            this.pp3.TabIndex = 2;
            // 
            // pp2
            // 
            this.pp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp2.Location = new System.Drawing.Point(0, 41);
            this.pp2.Size = new System.Drawing.Size(881, 10);
            this.pp2.Name = "pp2";
            this.pp2.TabIndex = 3;
            // 
            // pTitle
            // 
            this.pTitle.BackColor = System.Drawing.Color.White;
            this.pTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTitle.Location = new System.Drawing.Point(0, 0);
            this.pTitle.Size = new System.Drawing.Size(881, 41);
            this.pTitle.Controls.Add(this.Title);
            this.pTitle.Controls.Add(this.pTitleImg);
            this.pTitle.Controls.Add(this.pp1);
            this.pTitle.Controls.Add(this.pp7);
            this.pTitle.Name = "pTitle";
            this.pTitle.TabIndex = 4;
            // 
            // pp5
            // 
            this.pp5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pp5.Location = new System.Drawing.Point(0, 647);
            this.pp5.Size = new System.Drawing.Size(881, 12);
            this.pp5.Name = "pp5";
            this.pp5.TabIndex = 5;
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.Font = new System.Drawing.Font("黑体", 10F);
            this.Title.Location = new System.Drawing.Point(64, 15);
            this.Title.Size = new System.Drawing.Size(77, 14);
            this.Title.Text = "XX信息";
            this.Title.Name = "Title";
            this.Title.TabIndex = 0;
            // 
            // pTitleImg
            // 
            this.pTitleImg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTitleImg.Location = new System.Drawing.Point(20, 3);
            this.pTitleImg.Size = new System.Drawing.Size(38, 38);
            this.pTitleImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pTitleImg.Name = "pTitleImg";
            this.pTitleImg.TabIndex = 1;
            this.pTitleImg.TabStop = false;
            // 
            // pp1
            // 
            this.pp1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp1.Location = new System.Drawing.Point(0, 3);
            this.pp1.Size = new System.Drawing.Size(20, 38);
            this.pp1.Name = "pp1";
            this.pp1.TabIndex = 2;
            // 
            // pp7
            // 
            this.pp7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp7.Location = new System.Drawing.Point(0, 0);
            this.pp7.Size = new System.Drawing.Size(881, 3);
            this.pp7.Name = "pp7";
            this.pp7.TabIndex = 3;
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFixedSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlFixedSingle.Size = new System.Drawing.Size(859, 596);
            this.pnlFixedSingle.Controls.Add(this.pnlMx);
            this.pnlFixedSingle.Controls.Add(this.pnlYuR);
            this.pnlFixedSingle.Controls.Add(this.panel3);
            this.pnlFixedSingle.Controls.Add(this.panel2);
            this.pnlFixedSingle.Controls.Add(this.panel1);
            this.pnlFixedSingle.Name = "pnlFixedSingle";
            this.pnlFixedSingle.TabIndex = 0;
            // 
            // pnlMx
            // 
            this.pnlMx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMx.Location = new System.Drawing.Point(10, 275);
            this.pnlMx.Size = new System.Drawing.Size(839, 321);
            this.pnlMx.Controls.Add(this.panel16);
            this.pnlMx.Controls.Add(this.panel6);
            this.pnlMx.Name = "pnlMx";
            this.pnlMx.TabIndex = 0;
            // 
            // pnlYuR
            // 
            this.pnlYuR.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlYuR.Location = new System.Drawing.Point(10, 60);
            this.pnlYuR.Size = new System.Drawing.Size(839, 215);
            this.pnlYuR.Controls.Add(this.groupBox1);
            this.pnlYuR.Name = "pnlYuR";
            this.pnlYuR.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 0);
            this.panel3.Size = new System.Drawing.Size(839, 60);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtStorecode);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtCustomer);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.cboStores);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.cboState);
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(849, 0);
            this.panel2.Size = new System.Drawing.Size(10, 596);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(10, 596);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 30);
            this.panel4.Size = new System.Drawing.Size(839, 30);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.startT);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.endT);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.btnSearch);
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 9);
            this.label6.Size = new System.Drawing.Size(54, 12);
            this.label6.Text = "入库单号:";
            this.label6.Name = "label6";
            this.label6.TabIndex = 1;
            // 
            // txtStorecode
            // 
            this.txtStorecode.Location = new System.Drawing.Point(64, 5);
            this.txtStorecode.Text = "RK";
            this.txtStorecode.Size = new System.Drawing.Size(150, 21);
            this.txtStorecode.Name = "txtStorecode";
            this.txtStorecode.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(226, 9);
            this.label8.Size = new System.Drawing.Size(30, 12);
            this.label8.Text = "客户:";
            this.label8.Name = "label8";
            this.label8.TabIndex = 3;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(263, 5);
            this.txtCustomer.Size = new System.Drawing.Size(130, 21);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(405, 9);
            this.label9.Size = new System.Drawing.Size(30, 12);
            this.label9.Text = "仓库:";
            this.label9.Name = "label9";
            this.label9.TabIndex = 5;
            // 
            // cboStores
            // 
            this.cboStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStores.FormattingEnabled = true;
            this.cboStores.Location = new System.Drawing.Point(442, 5);
            this.cboStores.Size = new System.Drawing.Size(130, 20);
            this.cboStores.Name = "cboStores";
            this.cboStores.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(584, 9);
            this.label4.Size = new System.Drawing.Size(54, 12);
            this.label4.Text = "入库类型:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            // 
            // cboState
            // 
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.FormattingEnabled = true;
            this.cboState.Location = new System.Drawing.Point(645, 5);
            this.cboState.Size = new System.Drawing.Size(130, 20);
            this.cboState.Name = "cboState";
            this.cboState.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.Text = "起始日期:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // startT
            // 
            this.startT.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startT.Location = new System.Drawing.Point(64, 4);
            this.startT.Size = new System.Drawing.Size(120, 21);
            this.startT.Name = "startT";
            this.startT.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 8);
            this.label2.Size = new System.Drawing.Size(54, 12);
            this.label2.Text = "结束日期:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // endT
            // 
            this.endT.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endT.Location = new System.Drawing.Point(257, 4);
            this.endT.Size = new System.Drawing.Size(120, 21);
            this.endT.Name = "endT";
            this.endT.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(383, 8);
            this.label3.Size = new System.Drawing.Size(54, 12);
            this.label3.Text = "默认为7天";
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(536, 2);
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Size = new System.Drawing.Size(839, 215);
            this.groupBox1.Text = "入库单";
            this.groupBox1.Controls.Add(this.pnlIsload);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            // 
            // pnlIsload
            // 
            this.pnlIsload.BackColor = System.Drawing.Color.White;
            this.pnlIsload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIsload.Location = new System.Drawing.Point(340, 90);
            this.pnlIsload.Size = new System.Drawing.Size(120, 32);
            this.pnlIsload.Visible = false;
            this.pnlIsload.Controls.Add(this.picload);
            this.pnlIsload.Controls.Add(this.lblIsload);
            this.pnlIsload.Name = "pnlIsload";
            this.pnlIsload.TabIndex = 0;
            // 
            // picload
            // 
            this.picload.Location = new System.Drawing.Point(6, 7);
            this.picload.Size = new System.Drawing.Size(16, 16);
            this.picload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picload.Name = "picload";
            this.picload.TabIndex = 0;
            this.picload.TabStop = false;
            // 
            // lblIsload
            // 
            this.lblIsload.AutoSize = true;
            this.lblIsload.ForeColor = System.Drawing.Color.Blue;
            this.lblIsload.Location = new System.Drawing.Point(26, 9);
            this.lblIsload.Size = new System.Drawing.Size(83, 12);
            this.lblIsload.Text = "数据加载中...";
            this.lblIsload.Name = "lblIsload";
            this.lblIsload.TabIndex = 1;
            // 
            // panel16
            // 
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(569, 0);
            this.panel16.Size = new System.Drawing.Size(254, 321);
            this.panel16.Controls.Add(this.label10);
            this.panel16.Controls.Add(this.lblStorecode);
            this.panel16.Controls.Add(this.label12);
            this.panel16.Controls.Add(this.lblAllNum);
            this.panel16.Controls.Add(this.label13);
            this.panel16.Controls.Add(this.sumprice);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.label7);
            this.panel16.Controls.Add(this.txtInputTime);
            this.panel16.Controls.Add(this.label5);
            this.panel16.Controls.Add(this.Stores);
            this.panel16.Controls.Add(this.label16);
            this.panel16.Controls.Add(this.Storestate);
            this.panel16.Controls.Add(this.label15);
            this.panel16.Controls.Add(this.customer);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Controls.Add(this.label17);
            this.panel16.Controls.Add(this.remark);
            this.panel16.Controls.Add(this.label14);
            this.panel16.Controls.Add(this.inputemp);
            this.panel16.Controls.Add(this.panel19);
            this.panel16.Controls.Add(this.btnPrint);
            this.panel16.Name = "panel16";
            this.panel16.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Size = new System.Drawing.Size(569, 321);
            this.panel6.Controls.Add(this.groupBox2);
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Size = new System.Drawing.Size(563, 321);
            this.groupBox2.Text = "明细";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 8);
            this.label10.Size = new System.Drawing.Size(54, 12);
            this.label10.Text = "入库单号:";
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            // 
            // lblStorecode
            // 
            this.lblStorecode.AutoSize = true;
            this.lblStorecode.Location = new System.Drawing.Point(62, 8);
            this.lblStorecode.Size = new System.Drawing.Size(185, 12);
            this.lblStorecode.Text = "RK";
            this.lblStorecode.ForeColor = System.Drawing.Color.Red;
            this.lblStorecode.Name = "lblStorecode";
            this.lblStorecode.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 30);
            this.label12.Size = new System.Drawing.Size(42, 12);
            this.label12.Text = "总数量:";
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            // 
            // lblAllNum
            // 
            this.lblAllNum.AutoSize = true;
            this.lblAllNum.Location = new System.Drawing.Point(62, 30);
            this.lblAllNum.Size = new System.Drawing.Size(50, 12);
            this.lblAllNum.Text = "0";
            this.lblAllNum.Name = "lblAllNum";
            this.lblAllNum.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(116, 30);
            this.label13.Size = new System.Drawing.Size(42, 12);
            this.label13.Text = "总金额:";
            this.label13.Name = "label13";
            this.label13.TabIndex = 4;
            // 
            // sumprice
            // 
            this.sumprice.AutoSize = true;
            this.sumprice.Location = new System.Drawing.Point(167, 30);
            this.sumprice.Size = new System.Drawing.Size(80, 12);
            this.sumprice.Text = "0";
            this.sumprice.Name = "sumprice";
            this.sumprice.TabIndex = 5;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Silver;
            this.panel17.Location = new System.Drawing.Point(4, 50);
            this.panel17.Size = new System.Drawing.Size(245, 1);
            this.panel17.Name = "panel17";
            this.panel17.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 60);
            this.label7.Size = new System.Drawing.Size(54, 12);
            this.label7.Text = "入库时间:";
            this.label7.Name = "label7";
            this.label7.TabIndex = 7;
            // 
            // txtInputTime
            // 
            this.txtInputTime.AutoSize = true;
            this.txtInputTime.Location = new System.Drawing.Point(62, 60);
            this.txtInputTime.Size = new System.Drawing.Size(185, 12);
            this.txtInputTime.Text = "";
            this.txtInputTime.Name = "txtInputTime";
            this.txtInputTime.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 80);
            this.label5.Size = new System.Drawing.Size(30, 12);
            this.label5.Text = "仓库:";
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            // 
            // Stores
            // 
            this.Stores.AutoSize = true;
            this.Stores.Location = new System.Drawing.Point(62, 80);
            this.Stores.Size = new System.Drawing.Size(185, 12);
            this.Stores.Text = "";
            this.Stores.Name = "Stores";
            this.Stores.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 100);
            this.label16.Size = new System.Drawing.Size(54, 12);
            this.label16.Text = "入库类型:";
            this.label16.Name = "label16";
            this.label16.TabIndex = 11;
            // 
            // Storestate
            // 
            this.Storestate.AutoSize = true;
            this.Storestate.Location = new System.Drawing.Point(62, 100);
            this.Storestate.Size = new System.Drawing.Size(185, 12);
            this.Storestate.Text = "";
            this.Storestate.Name = "Storestate";
            this.Storestate.TabIndex = 12;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(28, 118);
            this.label15.Size = new System.Drawing.Size(30, 12);
            this.label15.Text = "客户:";
            this.label15.Name = "label15";
            this.label15.TabIndex = 13;
            // 
            // customer
            // 
            this.customer.AutoSize = true;
            this.customer.Location = new System.Drawing.Point(62, 118);
            this.customer.Size = new System.Drawing.Size(185, 12);
            this.customer.Text = "";
            this.customer.Name = "customer";
            this.customer.TabIndex = 14;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.Silver;
            this.panel18.Location = new System.Drawing.Point(4, 138);
            this.panel18.Size = new System.Drawing.Size(245, 1);
            this.panel18.Name = "panel18";
            this.panel18.TabIndex = 15;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(28, 148);
            this.label17.Size = new System.Drawing.Size(30, 12);
            this.label17.Text = "备注:";
            this.label17.Name = "label17";
            this.label17.TabIndex = 16;
            // 
            // remark
            // 
            this.remark.Location = new System.Drawing.Point(62, 146);
            this.remark.Multiline = true;
            this.remark.Size = new System.Drawing.Size(185, 80);
            this.remark.BackColor = System.Drawing.SystemColors.Window;
            this.remark.ReadOnly = true;
            this.remark.Name = "remark";
            this.remark.TabIndex = 17;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 240);
            this.label14.Size = new System.Drawing.Size(42, 12);
            this.label14.Text = "制单人:";
            this.label14.Name = "label14";
            this.label14.TabIndex = 18;
            // 
            // inputemp
            // 
            this.inputemp.AutoSize = true;
            this.inputemp.Location = new System.Drawing.Point(62, 240);
            this.inputemp.Size = new System.Drawing.Size(185, 12);
            this.inputemp.Text = "";
            this.inputemp.Name = "inputemp";
            this.inputemp.TabIndex = 19;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Silver;
            this.panel19.Location = new System.Drawing.Point(4, 270);
            this.panel19.Size = new System.Drawing.Size(245, 1);
            this.panel19.Name = "panel19";
            this.panel19.TabIndex = 20;
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Location = new System.Drawing.Point(89, 285);
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.Text = "打 印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 21;
            // 
            // FormList
            // 
            this.ClientSize = new System.Drawing.Size(881, 659);
            this.Text = "FormList";
            this.Controls.Add(this.pUp);
            this.Controls.Add(this.pp4);
            this.Controls.Add(this.pp3);
            this.Controls.Add(this.pp2);
            this.Controls.Add(this.pTitle);
            this.Controls.Add(this.pp5);
            this.Name = "FormList";
            this.pUp.ResumeLayout(false);
            this.pp4.ResumeLayout(false);
            this.pp3.ResumeLayout(false);
            this.pp2.ResumeLayout(false);
            this.pTitle.ResumeLayout(false);
            this.pTitle.PerformLayout();
            this.pp5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pp1.ResumeLayout(false);
            this.pp7.ResumeLayout(false);
            this.pnlFixedSingle.ResumeLayout(false);
            this.pnlMx.ResumeLayout(false);
            this.pnlYuR.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel pUp;
        private System.Windows.Forms.Panel pp4;
        private System.Windows.Forms.Panel pp3;
        private System.Windows.Forms.Panel pp2;
        private System.Windows.Forms.Panel pTitle;
        private System.Windows.Forms.Panel pp5;
        protected System.Windows.Forms.Label Title;
        protected System.Windows.Forms.PictureBox pTitleImg;
        private System.Windows.Forms.Panel pp1;
        private System.Windows.Forms.Panel pp7;
        protected System.Windows.Forms.Panel pnlFixedSingle;
        protected System.Windows.Forms.Panel pnlMx;
        protected System.Windows.Forms.Panel pnlYuR;
        protected System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.TextBox txtStorecode;
        private System.Windows.Forms.Label label8;
        protected System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Label label9;
        protected System.Windows.Forms.ComboBox cboStores;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.ComboBox cboState;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.DateTimePicker startT;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker endT;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Button btnSearch;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Panel pnlIsload;
        protected System.Windows.Forms.PictureBox picload;
        private System.Windows.Forms.Label lblIsload;
        protected System.Windows.Forms.Panel panel16;
        protected System.Windows.Forms.Panel panel6;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.Label lblStorecode;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Label lblAllNum;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.Label sumprice;
        protected System.Windows.Forms.Panel panel17;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Label txtInputTime;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label Stores;
        protected System.Windows.Forms.Label label16;
        protected System.Windows.Forms.Label Storestate;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.Label customer;
        protected System.Windows.Forms.Panel panel18;
        protected System.Windows.Forms.Label label17;
        protected System.Windows.Forms.TextBox remark;
        protected System.Windows.Forms.Label label14;
        protected System.Windows.Forms.Label inputemp;
        protected System.Windows.Forms.Panel panel19;
        protected System.Windows.Forms.Button btnPrint;
    }
}
