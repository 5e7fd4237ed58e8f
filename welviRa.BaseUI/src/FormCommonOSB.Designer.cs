namespace welviRa.BaseUI
{
    partial class FormCommonOSB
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
            this.pnlISDD = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnlProductD = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlR10 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.productname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.productpy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.producttype = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboStore = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.probarcodeena = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.probarcode39 = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlIsload = new System.Windows.Forms.Panel();
            this.picload = new System.Windows.Forms.PictureBox();
            this.lblIsload = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlProShow = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSubProducttype = new System.Windows.Forms.TextBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.txtProducttype = new System.Windows.Forms.TextBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.txtProductstandard = new System.Windows.Forms.TextBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.txtProductpy = new System.Windows.Forms.TextBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.txtProductnum = new System.Windows.Forms.TextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.oldPrice = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.pNum = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.lblCurNum = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblStorecode = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblAllNum = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.sumprice_1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStoreName = new System.Windows.Forms.TextBox();
            this.cboStores = new System.Windows.Forms.ComboBox();
            this.storeid = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Storestate = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.customer = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.balance = new System.Windows.Forms.Label();
            this.label262 = new System.Windows.Forms.Label();
            this.amountpaid = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.moneytype = new System.Windows.Forms.ComboBox();
            this.label127 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.remark = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.inputemp = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnBuild = new System.Windows.Forms.Button();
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
            this.pnlISDD.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlProductD.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlR10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlIsload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlProShow.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUp.Location = new System.Drawing.Point(11, 51);
            this.pUp.Size = new System.Drawing.Size(829, 692);
            this.pUp.Controls.Add(this.pnlFixedSingle);
            this.pUp.Name = "pUp";
            this.pUp.TabIndex = 0;
            // 
            // pp4
            // 
            this.pp4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pp4.Location = new System.Drawing.Point(840, 51);
            this.pp4.Size = new System.Drawing.Size(11, 692);
            this.pp4.Name = "pp4";
            this.pp4.TabIndex = 1;
            // 
            // pp3
            // 
            this.pp3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pp3.Location = new System.Drawing.Point(0, 51);
            this.pp3.Size = new System.Drawing.Size(11, 692);
            this.pp3.Name = "pp3";
            this.pp3.TabIndex = 2;
            // 
            // pp2
            // 
            this.pp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pp2.Location = new System.Drawing.Point(0, 41);
            this.pp2.Size = new System.Drawing.Size(851, 10);
            this.pp2.Name = "pp2";
            this.pp2.TabIndex = 3;
            // 
            // pTitle
            // 
            this.pTitle.BackColor = System.Drawing.Color.White;
            this.pTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTitle.Location = new System.Drawing.Point(0, 0);
            this.pTitle.Size = new System.Drawing.Size(851, 41);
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
            this.pp5.Location = new System.Drawing.Point(0, 743);
            this.pp5.Size = new System.Drawing.Size(851, 12);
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
            this.pp7.Size = new System.Drawing.Size(851, 3);
            this.pp7.Name = "pp7";
            this.pp7.TabIndex = 3;
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFixedSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlFixedSingle.Size = new System.Drawing.Size(829, 692);
            this.pnlFixedSingle.Controls.Add(this.pnlISDD);
            this.pnlFixedSingle.Controls.Add(this.panel10);
            this.pnlFixedSingle.Controls.Add(this.panel8);
            this.pnlFixedSingle.Controls.Add(this.panel7);
            this.pnlFixedSingle.Controls.Add(this.pnlProductD);
            this.pnlFixedSingle.Controls.Add(this.panel2);
            this.pnlFixedSingle.Controls.Add(this.panel1);
            this.pnlFixedSingle.Controls.Add(this.pnlR10);
            this.pnlFixedSingle.Name = "pnlFixedSingle";
            this.pnlFixedSingle.TabIndex = 0;
            // 
            // pnlISDD
            // 
            this.pnlISDD.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlISDD.Location = new System.Drawing.Point(0, 345);
            this.pnlISDD.Size = new System.Drawing.Size(819, 346);
            this.pnlISDD.Controls.Add(this.panel16);
            this.pnlISDD.Controls.Add(this.panel14);
            this.pnlISDD.Controls.Add(this.panel13);
            this.pnlISDD.Controls.Add(this.panel12);
            this.pnlISDD.Name = "pnlISDD";
            this.pnlISDD.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Size = new System.Drawing.Size(819, 5);
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Size = new System.Drawing.Size(819, 33);
            this.panel8.Controls.Add(this.panel11);
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Size = new System.Drawing.Size(819, 5);
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 3;
            // 
            // pnlProductD
            // 
            this.pnlProductD.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProductD.Location = new System.Drawing.Point(0, 57);
            this.pnlProductD.Size = new System.Drawing.Size(819, 239);
            this.pnlProductD.Controls.Add(this.panel6);
            this.pnlProductD.Controls.Add(this.panel5);
            this.pnlProductD.Controls.Add(this.panel3);
            this.pnlProductD.Controls.Add(this.panel4);
            this.pnlProductD.Name = "pnlProductD";
            this.pnlProductD.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 29);
            this.panel2.Size = new System.Drawing.Size(819, 28);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.probarcodeena);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.probarcode39);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(819, 29);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.productname);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.productpy);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.producttype);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cboStore);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 6;
            // 
            // pnlR10
            // 
            this.pnlR10.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlR10.Location = new System.Drawing.Point(819, 0);
            this.pnlR10.Size = new System.Drawing.Size(10, 692);
            this.pnlR10.Name = "pnlR10";
            this.pnlR10.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.Text = "产品名称:";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // productname
            // 
            this.productname.Location = new System.Drawing.Point(66, 4);
            this.productname.Size = new System.Drawing.Size(100, 21);
            this.productname.Name = "productname";
            this.productname.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 8);
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.Text = "拼音码:";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // productpy
            // 
            this.productpy.Location = new System.Drawing.Point(222, 4);
            this.productpy.Size = new System.Drawing.Size(80, 21);
            this.productpy.Name = "productpy";
            this.productpy.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(310, 8);
            this.label3.Size = new System.Drawing.Size(54, 12);
            this.label3.Text = "产品类型:";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // producttype
            // 
            this.producttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.producttype.FormattingEnabled = true;
            this.producttype.Location = new System.Drawing.Point(371, 4);
            this.producttype.Size = new System.Drawing.Size(110, 20);
            this.producttype.Name = "producttype";
            this.producttype.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(492, 8);
            this.label5.Size = new System.Drawing.Size(42, 12);
            this.label5.Text = "仓  库:";
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            // 
            // cboStore
            // 
            this.cboStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStore.FormattingEnabled = true;
            this.cboStore.Location = new System.Drawing.Point(541, 4);
            this.cboStore.Size = new System.Drawing.Size(120, 20);
            this.cboStore.Name = "cboStore";
            this.cboStore.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 8);
            this.label6.Size = new System.Drawing.Size(66, 12);
            this.label6.Text = "国际条形码:";
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            // 
            // probarcodeena
            // 
            this.probarcodeena.Location = new System.Drawing.Point(76, 4);
            this.probarcodeena.Size = new System.Drawing.Size(130, 21);
            this.probarcodeena.Name = "probarcodeena";
            this.probarcodeena.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(216, 8);
            this.label4.Size = new System.Drawing.Size(66, 12);
            this.label4.Text = "内部条形码:";
            this.label4.Name = "label4";
            this.label4.TabIndex = 2;
            // 
            // probarcode39
            // 
            this.probarcode39.Location = new System.Drawing.Point(287, 4);
            this.probarcode39.Size = new System.Drawing.Size(130, 21);
            this.probarcode39.Name = "probarcode39";
            this.probarcode39.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(430, 2);
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "查 询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Size = new System.Drawing.Size(221, 239);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Size = new System.Drawing.Size(5, 239);
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Size = new System.Drawing.Size(5, 239);
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Size = new System.Drawing.Size(588, 239);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Size = new System.Drawing.Size(588, 239);
            this.groupBox2.Text = "产品库存信息";
            this.groupBox2.Controls.Add(this.pnlIsload);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 0;
            // 
            // pnlIsload
            // 
            this.pnlIsload.BackColor = System.Drawing.Color.White;
            this.pnlIsload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIsload.Location = new System.Drawing.Point(234, 103);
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
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Size = new System.Drawing.Size(213, 239);
            this.groupBox1.Text = "产品详细信息";
            this.groupBox1.Controls.Add(this.pnlProShow);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            // 
            // pnlProShow
            // 
            this.pnlProShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProShow.Location = new System.Drawing.Point(3, 17);
            this.pnlProShow.Size = new System.Drawing.Size(207, 219);
            this.pnlProShow.Controls.Add(this.panel23);
            this.pnlProShow.Controls.Add(this.panel24);
            this.pnlProShow.Controls.Add(this.panel22);
            this.pnlProShow.Controls.Add(this.panel21);
            this.pnlProShow.Controls.Add(this.panel20);
            this.pnlProShow.Controls.Add(this.panel15);
            this.pnlProShow.Name = "pnlProShow";
            this.pnlProShow.TabIndex = 0;
            // 
            // panel23
            // 
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Size = new System.Drawing.Size(207, 67);
            this.panel23.Controls.Add(this.label22);
            this.panel23.Controls.Add(this.txtDescription);
            this.panel23.Name = "panel23";
            this.panel23.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 6);
            this.label22.Size = new System.Drawing.Size(42, 12);
            this.label22.Text = "描  述:";
            this.label22.Name = "label22";
            this.label22.TabIndex = 0;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(56, 3);
            this.txtDescription.Multiline = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(145, 57);
            this.txtDescription.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 1;
            // 
            // panel24
            // 
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Size = new System.Drawing.Size(207, 27);
            this.panel24.Controls.Add(this.label32);
            this.panel24.Controls.Add(this.txtSubProducttype);
            this.panel24.Name = "panel24";
            this.panel24.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 8);
            this.label32.Size = new System.Drawing.Size(42, 12);
            this.label32.Text = "子类型:";
            this.label32.Name = "label32";
            this.label32.TabIndex = 0;
            // 
            // txtSubProducttype
            // 
            this.txtSubProducttype.Location = new System.Drawing.Point(56, 3);
            this.txtSubProducttype.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubProducttype.ReadOnly = true;
            this.txtSubProducttype.Size = new System.Drawing.Size(145, 21);
            this.txtSubProducttype.Name = "txtSubProducttype";
            this.txtSubProducttype.TabIndex = 1;
            // 
            // panel22
            // 
            this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel22.Size = new System.Drawing.Size(207, 27);
            this.panel22.Controls.Add(this.label21);
            this.panel22.Controls.Add(this.txtProducttype);
            this.panel22.Name = "panel22";
            this.panel22.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 8);
            this.label21.Size = new System.Drawing.Size(42, 12);
            this.label21.Text = "类  型:";
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            // 
            // txtProducttype
            // 
            this.txtProducttype.Location = new System.Drawing.Point(56, 3);
            this.txtProducttype.BackColor = System.Drawing.SystemColors.Window;
            this.txtProducttype.ReadOnly = true;
            this.txtProducttype.Size = new System.Drawing.Size(145, 21);
            this.txtProducttype.Name = "txtProducttype";
            this.txtProducttype.TabIndex = 1;
            // 
            // panel21
            // 
            this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel21.Size = new System.Drawing.Size(207, 27);
            this.panel21.Controls.Add(this.label20);
            this.panel21.Controls.Add(this.txtProductstandard);
            this.panel21.Name = "panel21";
            this.panel21.TabIndex = 3;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 8);
            this.label20.Size = new System.Drawing.Size(42, 12);
            this.label20.Text = "规  格:";
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            // 
            // txtProductstandard
            // 
            this.txtProductstandard.Location = new System.Drawing.Point(56, 3);
            this.txtProductstandard.BackColor = System.Drawing.SystemColors.Window;
            this.txtProductstandard.ReadOnly = true;
            this.txtProductstandard.Size = new System.Drawing.Size(145, 21);
            this.txtProductstandard.Name = "txtProductstandard";
            this.txtProductstandard.TabIndex = 1;
            // 
            // panel20
            // 
            this.panel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel20.Size = new System.Drawing.Size(207, 27);
            this.panel20.Controls.Add(this.label19);
            this.panel20.Controls.Add(this.txtProductpy);
            this.panel20.Name = "panel20";
            this.panel20.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 8);
            this.label19.Size = new System.Drawing.Size(42, 12);
            this.label19.Text = "拼音码:";
            this.label19.Name = "label19";
            this.label19.TabIndex = 0;
            // 
            // txtProductpy
            // 
            this.txtProductpy.Location = new System.Drawing.Point(56, 3);
            this.txtProductpy.BackColor = System.Drawing.SystemColors.Window;
            this.txtProductpy.ReadOnly = true;
            this.txtProductpy.Size = new System.Drawing.Size(145, 21);
            this.txtProductpy.Name = "txtProductpy";
            this.txtProductpy.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Size = new System.Drawing.Size(207, 27);
            this.panel15.Controls.Add(this.label18);
            this.panel15.Controls.Add(this.txtProductnum);
            this.panel15.Name = "panel15";
            this.panel15.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 8);
            this.label18.Size = new System.Drawing.Size(42, 12);
            this.label18.Text = "编  码:";
            this.label18.Name = "label18";
            this.label18.TabIndex = 0;
            // 
            // txtProductnum
            // 
            this.txtProductnum.Location = new System.Drawing.Point(56, 3);
            this.txtProductnum.BackColor = System.Drawing.SystemColors.Window;
            this.txtProductnum.ReadOnly = true;
            this.txtProductnum.Size = new System.Drawing.Size(145, 21);
            this.txtProductnum.Name = "txtProductnum";
            this.txtProductnum.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Size = new System.Drawing.Size(814, 33);
            this.panel11.Controls.Add(this.label7);
            this.panel11.Controls.Add(this.pName);
            this.panel11.Controls.Add(this.label8);
            this.panel11.Controls.Add(this.pPrice);
            this.panel11.Controls.Add(this.label9);
            this.panel11.Controls.Add(this.oldPrice);
            this.panel11.Controls.Add(this.label25);
            this.panel11.Controls.Add(this.pNum);
            this.panel11.Controls.Add(this.lblUnit);
            this.panel11.Controls.Add(this.btnAdd);
            this.panel11.Controls.Add(this.label30);
            this.panel11.Controls.Add(this.lblCurNum);
            this.panel11.Name = "panel11";
            this.panel11.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 10);
            this.label7.Size = new System.Drawing.Size(54, 12);
            this.label7.Text = "产品名称:";
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            // 
            // pName
            // 
            this.pName.Location = new System.Drawing.Point(66, 6);
            this.pName.BackColor = System.Drawing.SystemColors.Window;
            this.pName.ReadOnly = true;
            this.pName.Size = new System.Drawing.Size(120, 21);
            this.pName.Name = "pName";
            this.pName.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(192, 10);
            this.label8.Size = new System.Drawing.Size(30, 12);
            this.label8.Text = "单价:";
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            // 
            // pPrice
            // 
            this.pPrice.Location = new System.Drawing.Point(227, 6);
            this.pPrice.Size = new System.Drawing.Size(55, 21);
            this.pPrice.Name = "pPrice";
            this.pPrice.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(285, 10);
            this.label9.Size = new System.Drawing.Size(30, 12);
            this.label9.Text = "原价:";
            this.label9.Name = "label9";
            this.label9.TabIndex = 4;
            // 
            // oldPrice
            // 
            this.oldPrice.AutoSize = true;
            this.oldPrice.Location = new System.Drawing.Point(318, 10);
            this.oldPrice.Size = new System.Drawing.Size(40, 12);
            this.oldPrice.Text = "0";
            this.oldPrice.Name = "oldPrice";
            this.oldPrice.TabIndex = 5;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(360, 10);
            this.label25.Size = new System.Drawing.Size(30, 12);
            this.label25.Text = "数量:";
            this.label25.Name = "label25";
            this.label25.TabIndex = 6;
            // 
            // pNum
            // 
            this.pNum.Location = new System.Drawing.Point(395, 6);
            this.pNum.Size = new System.Drawing.Size(45, 21);
            this.pNum.Name = "pNum";
            this.pNum.TabIndex = 7;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(442, 10);
            this.lblUnit.Size = new System.Drawing.Size(24, 12);
            this.lblUnit.Text = "";
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.TabIndex = 8;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Location = new System.Drawing.Point(500, 4);
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Text = "添 加[&A]";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 9;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(590, 10);
            this.label30.Size = new System.Drawing.Size(54, 12);
            this.label30.Text = "当前库存:";
            this.label30.Name = "label30";
            this.label30.TabIndex = 10;
            // 
            // lblCurNum
            // 
            this.lblCurNum.AutoSize = true;
            this.lblCurNum.Location = new System.Drawing.Point(651, 10);
            this.lblCurNum.Size = new System.Drawing.Size(60, 12);
            this.lblCurNum.Text = "0";
            this.lblCurNum.Name = "lblCurNum";
            this.lblCurNum.TabIndex = 11;
            // 
            // panel16
            // 
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Size = new System.Drawing.Size(269, 346);
            this.panel16.Controls.Add(this.label10);
            this.panel16.Controls.Add(this.lblStorecode);
            this.panel16.Controls.Add(this.label12);
            this.panel16.Controls.Add(this.lblAllNum);
            this.panel16.Controls.Add(this.label13);
            this.panel16.Controls.Add(this.sumprice_1);
            this.panel16.Controls.Add(this.label23);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.label11);
            this.panel16.Controls.Add(this.txtStoreName);
            this.panel16.Controls.Add(this.cboStores);
            this.panel16.Controls.Add(this.storeid);
            this.panel16.Controls.Add(this.label16);
            this.panel16.Controls.Add(this.Storestate);
            this.panel16.Controls.Add(this.label15);
            this.panel16.Controls.Add(this.customer);
            this.panel16.Controls.Add(this.label29);
            this.panel16.Controls.Add(this.label27);
            this.panel16.Controls.Add(this.balance);
            this.panel16.Controls.Add(this.label262);
            this.panel16.Controls.Add(this.amountpaid);
            this.panel16.Controls.Add(this.label24);
            this.panel16.Controls.Add(this.label28);
            this.panel16.Controls.Add(this.moneytype);
            this.panel16.Controls.Add(this.label127);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Controls.Add(this.label17);
            this.panel16.Controls.Add(this.remark);
            this.panel16.Controls.Add(this.label14);
            this.panel16.Controls.Add(this.inputemp);
            this.panel16.Controls.Add(this.panel19);
            this.panel16.Controls.Add(this.btnBuild);
            this.panel16.Controls.Add(this.btnPrint);
            this.panel16.Name = "panel16";
            this.panel16.TabIndex = 0;
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel14.Size = new System.Drawing.Size(5, 346);
            this.panel14.Name = "panel14";
            this.panel14.TabIndex = 1;
            // 
            // panel13
            // 
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Size = new System.Drawing.Size(530, 346);
            this.panel13.Controls.Add(this.groupBox3);
            this.panel13.Name = "panel13";
            this.panel13.TabIndex = 2;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Size = new System.Drawing.Size(5, 346);
            this.panel12.Name = "panel12";
            this.panel12.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Size = new System.Drawing.Size(530, 343);
            this.groupBox3.Text = "出库明细信息";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 8);
            this.label10.Size = new System.Drawing.Size(54, 12);
            this.label10.Text = "出库单号:";
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            // 
            // lblStorecode
            // 
            this.lblStorecode.AutoSize = true;
            this.lblStorecode.Location = new System.Drawing.Point(62, 8);
            this.lblStorecode.Size = new System.Drawing.Size(200, 12);
            this.lblStorecode.Text = "CK";
            this.lblStorecode.ForeColor = System.Drawing.Color.Red;
            this.lblStorecode.Name = "lblStorecode";
            this.lblStorecode.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 32);
            this.label12.Size = new System.Drawing.Size(42, 12);
            this.label12.Text = "总数量:";
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            // 
            // lblAllNum
            // 
            this.lblAllNum.AutoSize = true;
            this.lblAllNum.Location = new System.Drawing.Point(62, 32);
            this.lblAllNum.Size = new System.Drawing.Size(40, 12);
            this.lblAllNum.Text = "0";
            this.lblAllNum.Name = "lblAllNum";
            this.lblAllNum.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(110, 32);
            this.label13.Size = new System.Drawing.Size(42, 12);
            this.label13.Text = "总金额:";
            this.label13.Name = "label13";
            this.label13.TabIndex = 4;
            // 
            // sumprice_1
            // 
            this.sumprice_1.AutoSize = true;
            this.sumprice_1.Location = new System.Drawing.Point(161, 32);
            this.sumprice_1.Size = new System.Drawing.Size(64, 12);
            this.sumprice_1.Text = "0";
            this.sumprice_1.Name = "sumprice_1";
            this.sumprice_1.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(229, 32);
            this.label23.Size = new System.Drawing.Size(12, 12);
            this.label23.Text = "元";
            this.label23.Name = "label23";
            this.label23.TabIndex = 6;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Silver;
            this.panel17.Location = new System.Drawing.Point(4, 54);
            this.panel17.Size = new System.Drawing.Size(260, 1);
            this.panel17.Name = "panel17";
            this.panel17.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 64);
            this.label11.Size = new System.Drawing.Size(42, 12);
            this.label11.Text = "仓  库:";
            this.label11.Name = "label11";
            this.label11.TabIndex = 8;
            // 
            // txtStoreName
            // 
            this.txtStoreName.Location = new System.Drawing.Point(62, 60);
            this.txtStoreName.BackColor = System.Drawing.SystemColors.Window;
            this.txtStoreName.ReadOnly = true;
            this.txtStoreName.Size = new System.Drawing.Size(179, 21);
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.TabIndex = 9;
            // 
            // cboStores
            // 
            this.cboStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStores.FormattingEnabled = true;
            this.cboStores.Location = new System.Drawing.Point(62, 60);
            this.cboStores.Size = new System.Drawing.Size(179, 20);
            this.cboStores.Visible = false;
            this.cboStores.Name = "cboStores";
            this.cboStores.TabIndex = 10;
            // 
            // storeid
            // 
            this.storeid.AutoSize = true;
            this.storeid.Location = new System.Drawing.Point(245, 64);
            this.storeid.Size = new System.Drawing.Size(20, 12);
            this.storeid.Text = "";
            this.storeid.Visible = false;
            this.storeid.Name = "storeid";
            this.storeid.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(4, 91);
            this.label16.Size = new System.Drawing.Size(54, 12);
            this.label16.Text = "出库类型:";
            this.label16.Name = "label16";
            this.label16.TabIndex = 12;
            // 
            // Storestate
            // 
            this.Storestate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Storestate.FormattingEnabled = true;
            this.Storestate.Location = new System.Drawing.Point(62, 87);
            this.Storestate.Size = new System.Drawing.Size(179, 20);
            this.Storestate.Name = "Storestate";
            this.Storestate.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 118);
            this.label15.Size = new System.Drawing.Size(42, 12);
            this.label15.Text = "客  户:";
            this.label15.Name = "label15";
            this.label15.TabIndex = 14;
            // 
            // customer
            // 
            this.customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customer.FormattingEnabled = true;
            this.customer.Location = new System.Drawing.Point(62, 114);
            this.customer.Size = new System.Drawing.Size(179, 20);
            this.customer.Name = "customer";
            this.customer.TabIndex = 15;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(245, 119);
            this.label29.Size = new System.Drawing.Size(6, 12);
            this.label29.Text = "*";
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Name = "label29";
            this.label29.TabIndex = 16;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(4, 145);
            this.label27.Size = new System.Drawing.Size(42, 12);
            this.label27.Text = "余  额:";
            this.label27.Name = "label27";
            this.label27.TabIndex = 17;
            // 
            // balance
            // 
            this.balance.AutoSize = true;
            this.balance.Location = new System.Drawing.Point(62, 145);
            this.balance.Size = new System.Drawing.Size(120, 12);
            this.balance.Text = "0";
            this.balance.Name = "balance";
            this.balance.TabIndex = 18;
            // 
            // label262
            // 
            this.label262.AutoSize = true;
            this.label262.Location = new System.Drawing.Point(4, 172);
            this.label262.Size = new System.Drawing.Size(30, 12);
            this.label262.Text = "实付:";
            this.label262.Name = "label262";
            this.label262.TabIndex = 19;
            // 
            // amountpaid
            // 
            this.amountpaid.Location = new System.Drawing.Point(62, 168);
            this.amountpaid.Text = "0";
            this.amountpaid.Size = new System.Drawing.Size(100, 21);
            this.amountpaid.Name = "amountpaid";
            this.amountpaid.TabIndex = 20;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(165, 172);
            this.label24.Size = new System.Drawing.Size(12, 12);
            this.label24.Text = "元";
            this.label24.Name = "label24";
            this.label24.TabIndex = 21;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(4, 199);
            this.label28.Size = new System.Drawing.Size(54, 12);
            this.label28.Text = "支付类型:";
            this.label28.Name = "label28";
            this.label28.TabIndex = 22;
            // 
            // moneytype
            // 
            this.moneytype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.moneytype.FormattingEnabled = true;
            this.moneytype.Location = new System.Drawing.Point(62, 195);
            this.moneytype.Size = new System.Drawing.Size(179, 20);
            this.moneytype.Name = "moneytype";
            this.moneytype.TabIndex = 23;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(245, 199);
            this.label127.Size = new System.Drawing.Size(6, 12);
            this.label127.Text = "*";
            this.label127.ForeColor = System.Drawing.Color.Red;
            this.label127.Name = "label127";
            this.label127.TabIndex = 24;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.Silver;
            this.panel18.Location = new System.Drawing.Point(4, 220);
            this.panel18.Size = new System.Drawing.Size(260, 1);
            this.panel18.Name = "panel18";
            this.panel18.TabIndex = 25;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(28, 228);
            this.label17.Size = new System.Drawing.Size(30, 12);
            this.label17.Text = "备注:";
            this.label17.Name = "label17";
            this.label17.TabIndex = 26;
            // 
            // remark
            // 
            this.remark.Location = new System.Drawing.Point(62, 226);
            this.remark.Multiline = true;
            this.remark.Size = new System.Drawing.Size(179, 56);
            this.remark.Name = "remark";
            this.remark.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 290);
            this.label14.Size = new System.Drawing.Size(42, 12);
            this.label14.Text = "制单人:";
            this.label14.Name = "label14";
            this.label14.TabIndex = 28;
            // 
            // inputemp
            // 
            this.inputemp.AutoSize = true;
            this.inputemp.Location = new System.Drawing.Point(62, 290);
            this.inputemp.Size = new System.Drawing.Size(179, 12);
            this.inputemp.Text = "";
            this.inputemp.Name = "inputemp";
            this.inputemp.TabIndex = 29;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Silver;
            this.panel19.Location = new System.Drawing.Point(4, 308);
            this.panel19.Size = new System.Drawing.Size(260, 1);
            this.panel19.Name = "panel19";
            this.panel19.TabIndex = 30;
            // 
            // btnBuild
            // 
            this.btnBuild.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBuild.Location = new System.Drawing.Point(64, 316);
            this.btnBuild.Size = new System.Drawing.Size(75, 23);
            this.btnBuild.Text = "出 库";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.TabIndex = 31;
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Location = new System.Drawing.Point(149, 316);
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.Text = "打 印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 32;
            // 
            // FormCommonOSB
            // 
            this.ClientSize = new System.Drawing.Size(851, 755);
            this.Text = "FormCommonOSB";
            this.Controls.Add(this.pUp);
            this.Controls.Add(this.pp4);
            this.Controls.Add(this.pp3);
            this.Controls.Add(this.pp2);
            this.Controls.Add(this.pTitle);
            this.Controls.Add(this.pp5);
            this.Name = "FormCommonOSB";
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
            this.pnlISDD.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.pnlProductD.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlR10.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlIsload.ResumeLayout(false);
            this.pnlIsload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlProShow.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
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
        protected System.Windows.Forms.Panel pnlISDD;
        protected System.Windows.Forms.Panel panel10;
        protected System.Windows.Forms.Panel panel8;
        protected System.Windows.Forms.Panel panel7;
        protected System.Windows.Forms.Panel pnlProductD;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel pnlR10;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox productname;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TextBox productpy;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.ComboBox producttype;
        private System.Windows.Forms.Label label5;
        protected System.Windows.Forms.ComboBox cboStore;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.TextBox probarcodeena;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.TextBox probarcode39;
        protected System.Windows.Forms.Button btnSearch;
        protected System.Windows.Forms.Panel panel6;
        protected System.Windows.Forms.Panel panel5;
        protected System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Panel pnlIsload;
        protected System.Windows.Forms.PictureBox picload;
        private System.Windows.Forms.Label lblIsload;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Panel pnlProShow;
        protected System.Windows.Forms.Panel panel23;
        protected System.Windows.Forms.Label label22;
        protected System.Windows.Forms.TextBox txtDescription;
        protected System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label32;
        protected System.Windows.Forms.TextBox txtSubProducttype;
        protected System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label label21;
        protected System.Windows.Forms.TextBox txtProducttype;
        protected System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label label20;
        protected System.Windows.Forms.TextBox txtProductstandard;
        protected System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label19;
        protected System.Windows.Forms.TextBox txtProductpy;
        protected System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label18;
        protected System.Windows.Forms.TextBox txtProductnum;
        protected System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label7;
        protected System.Windows.Forms.TextBox pName;
        private System.Windows.Forms.Label label8;
        protected System.Windows.Forms.TextBox pPrice;
        private System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label oldPrice;
        private System.Windows.Forms.Label label25;
        protected System.Windows.Forms.TextBox pNum;
        protected System.Windows.Forms.Label lblUnit;
        protected System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label30;
        protected System.Windows.Forms.Label lblCurNum;
        protected System.Windows.Forms.Panel panel16;
        protected System.Windows.Forms.Panel panel14;
        protected System.Windows.Forms.Panel panel13;
        protected System.Windows.Forms.Panel panel12;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.Label lblStorecode;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Label lblAllNum;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.Label sumprice_1;
        protected System.Windows.Forms.Label label23;
        protected System.Windows.Forms.Panel panel17;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.TextBox txtStoreName;
        protected System.Windows.Forms.ComboBox cboStores;
        protected System.Windows.Forms.Label storeid;
        protected System.Windows.Forms.Label label16;
        protected System.Windows.Forms.ComboBox Storestate;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.ComboBox customer;
        protected System.Windows.Forms.Label label29;
        protected System.Windows.Forms.Label label27;
        protected System.Windows.Forms.Label balance;
        protected System.Windows.Forms.Label label262;
        protected System.Windows.Forms.TextBox amountpaid;
        protected System.Windows.Forms.Label label24;
        protected System.Windows.Forms.Label label28;
        protected System.Windows.Forms.ComboBox moneytype;
        protected System.Windows.Forms.Label label127;
        protected System.Windows.Forms.Panel panel18;
        protected System.Windows.Forms.Label label17;
        protected System.Windows.Forms.TextBox remark;
        protected System.Windows.Forms.Label label14;
        protected System.Windows.Forms.Label inputemp;
        protected System.Windows.Forms.Panel panel19;
        protected System.Windows.Forms.Button btnBuild;
        protected System.Windows.Forms.Button btnPrint;
    }
}
