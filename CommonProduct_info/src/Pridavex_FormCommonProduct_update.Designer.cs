namespace CommonProduct_info.UI
{
    partial class Pridavex_FormCommonProduct_update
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCommonProduct_update));
            this.txt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.productnum = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.probarcodeena = new System.Windows.Forms.TextBox();
            this.probarcode39 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.productpy = new System.Windows.Forms.TextBox();
            this.productname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.subproducttype = new System.Windows.Forms.ComboBox();
            this.producttype = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.productstandard = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.customerid = new System.Windows.Forms.ComboBox();
            this.unitid = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.initnum = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.productprice = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.downbounds = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.upbounds = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.description = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdinfo = new System.Windows.Forms.DataGridView();
            this.pnlFixedSingle = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdinfo)).BeginInit();
            this.pnlFixedSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDown
            // 
            this.pDown.Location = new System.Drawing.Point(0, 483);
            this.pDown.Size = new System.Drawing.Size(660, 37);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.pnlFixedSingle);
            this.pUp.Size = new System.Drawing.Size(660, 483);
            // 
            // txt
            // 
            this.txt.HeaderText = "";
            this.txt.Name = "txt";
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(870, 10);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 10);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(10, 473);
            this.pnlLeft.TabIndex = 1;
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(860, 10);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(10, 473);
            this.pnlRight.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.productnum);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(10, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 28);
            this.panel3.TabIndex = 19;
            // 
            // productnum
            // 
            this.productnum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.productnum.AutoSize = true;
            this.productnum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.productnum.Location = new System.Drawing.Point(140, 8);
            this.productnum.Name = "productnum";
            this.productnum.Size = new System.Drawing.Size(137, 12);
            this.productnum.TabIndex = 22;
            this.productnum.Text = "产品编号由系统自动生成";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(81, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "产品编号:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.probarcodeena);
            this.panel1.Controls.Add(this.probarcode39);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 28);
            this.panel1.TabIndex = 20;
            // 
            // probarcodeena
            // 
            this.probarcodeena.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.probarcodeena.Location = new System.Drawing.Point(470, 4);
            this.probarcodeena.Name = "probarcodeena";
            this.probarcodeena.Size = new System.Drawing.Size(137, 21);
            this.probarcodeena.TabIndex = 1;
            // 
            // probarcode39
            // 
            this.probarcode39.CausesValidation = false;
            this.probarcode39.Location = new System.Drawing.Point(140, 3);
            this.probarcode39.Name = "probarcode39";
            this.probarcode39.Size = new System.Drawing.Size(137, 21);
            this.probarcode39.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "产品国际零售条码:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "产品内部管理条码:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.productpy);
            this.panel4.Controls.Add(this.productname);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 38);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(850, 28);
            this.panel4.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(383, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(69, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "*";
            // 
            // productpy
            // 
            this.productpy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.productpy.Location = new System.Drawing.Point(470, 4);
            this.productpy.Name = "productpy";
            this.productpy.ReadOnly = true;
            this.productpy.Size = new System.Drawing.Size(137, 21);
            this.productpy.TabIndex = 3;
            // 
            // productname
            // 
            this.productname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.productname.Location = new System.Drawing.Point(140, 3);
            this.productname.Name = "productname";
            this.productname.Size = new System.Drawing.Size(137, 21);
            this.productname.TabIndex = 2;
            this.productname.TextChanged += new System.EventHandler(this.productname_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(396, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "产品拼音码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(81, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "产品名称:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.subproducttype);
            this.panel5.Controls.Add(this.producttype);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.label12);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(10, 66);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(850, 28);
            this.panel5.TabIndex = 22;
            // 
            // subproducttype
            // 
            this.subproducttype.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.subproducttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subproducttype.FormattingEnabled = true;
            this.subproducttype.Location = new System.Drawing.Point(470, 4);
            this.subproducttype.Name = "subproducttype";
            this.subproducttype.Size = new System.Drawing.Size(137, 20);
            this.subproducttype.TabIndex = 26;
            // 
            // producttype
            // 
            this.producttype.FormattingEnabled = true;
            this.producttype.Location = new System.Drawing.Point(140, 4);
            this.producttype.Name = "producttype";
            this.producttype.Size = new System.Drawing.Size(137, 20);
            this.producttype.TabIndex = 4;
            this.producttype.SelectedIndexChanged += new System.EventHandler(this.producttype_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(383, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 25;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(69, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 24;
            this.label9.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(396, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 21;
            this.label10.Text = "产品子类型:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(81, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "产品类型:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.productstandard);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(10, 94);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(850, 28);
            this.panel6.TabIndex = 23;
            // 
            // productstandard
            // 
            this.productstandard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.productstandard.Location = new System.Drawing.Point(140, 4);
            this.productstandard.Name = "productstandard";
            this.productstandard.Size = new System.Drawing.Size(137, 21);
            this.productstandard.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(69, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 24;
            this.label14.Text = "*";
            this.label14.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(81, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "产品规格:";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.customerid);
            this.panel10.Controls.Add(this.unitid);
            this.panel10.Controls.Add(this.label11);
            this.panel10.Controls.Add(this.label15);
            this.panel10.Controls.Add(this.label24);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(10, 122);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(850, 28);
            this.panel10.TabIndex = 24;
            // 
            // customerid
            // 
            this.customerid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.customerid.FormattingEnabled = true;
            this.customerid.Location = new System.Drawing.Point(470, 4);
            this.customerid.Name = "customerid";
            this.customerid.Size = new System.Drawing.Size(137, 20);
            this.customerid.TabIndex = 7;
            // 
            // unitid
            // 
            this.unitid.FormattingEnabled = true;
            this.unitid.Location = new System.Drawing.Point(140, 4);
            this.unitid.Name = "unitid";
            this.unitid.Size = new System.Drawing.Size(137, 20);
            this.unitid.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(69, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 24;
            this.label11.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(420, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 12);
            this.label15.TabIndex = 21;
            this.label15.Text = "供货商:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(81, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "产品单位:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.initnum);
            this.panel7.Controls.Add(this.label19);
            this.panel7.Controls.Add(this.productprice);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.label18);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(10, 150);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(850, 28);
            this.panel7.TabIndex = 25;
            // 
            // initnum
            // 
            this.initnum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.initnum.Location = new System.Drawing.Point(470, 4);
            this.initnum.MaxLength = 8;
            this.initnum.Name = "initnum";
            this.initnum.Size = new System.Drawing.Size(64, 21);
            this.initnum.TabIndex = 9;
            this.initnum.Text = "0";
            this.initnum.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(396, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 29;
            this.label19.Text = "*";
            this.label19.Visible = false;
            // 
            // productprice
            // 
            this.productprice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.productprice.Location = new System.Drawing.Point(140, 4);
            this.productprice.MaxLength = 8;
            this.productprice.Name = "productprice";
            this.productprice.Size = new System.Drawing.Size(64, 21);
            this.productprice.TabIndex = 8;
            this.productprice.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(69, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "*";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(408, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 21;
            this.label17.Text = "初始库存:";
            this.label17.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(81, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "产品价格:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.downbounds);
            this.panel8.Controls.Add(this.label20);
            this.panel8.Controls.Add(this.upbounds);
            this.panel8.Controls.Add(this.label21);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(10, 178);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(850, 28);
            this.panel8.TabIndex = 26;
            // 
            // downbounds
            // 
            this.downbounds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.downbounds.Location = new System.Drawing.Point(470, 4);
            this.downbounds.MaxLength = 8;
            this.downbounds.Name = "downbounds";
            this.downbounds.Size = new System.Drawing.Size(64, 21);
            this.downbounds.TabIndex = 11;
            this.downbounds.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(372, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(11, 12);
            this.label20.TabIndex = 29;
            this.label20.Text = "*";
            // 
            // upbounds
            // 
            this.upbounds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.upbounds.Location = new System.Drawing.Point(140, 4);
            this.upbounds.MaxLength = 8;
            this.upbounds.Name = "upbounds";
            this.upbounds.Size = new System.Drawing.Size(64, 21);
            this.upbounds.TabIndex = 10;
            this.upbounds.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(44, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 24;
            this.label21.Text = "*";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(384, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 12);
            this.label22.TabIndex = 21;
            this.label22.Text = "产品库存下限:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(57, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "产品库存上限:";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label27);
            this.panel9.Controls.Add(this.description);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(10, 206);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(850, 56);
            this.panel9.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(81, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 12);
            this.label27.TabIndex = 2;
            this.label27.Text = "产品描述:";
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(140, 6);
            this.description.Multiline = true;
            this.description.Name = "description";
            this.description.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.description.Size = new System.Drawing.Size(394, 44);
            this.description.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdinfo);
            this.groupBox1.Location = new System.Drawing.Point(10, 293);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(607, 177);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "产品附属参数设置";
            // 
            // dgdinfo
            // 
            this.dgdinfo.AllowUserToResizeRows = false;
            this.dgdinfo.BackgroundColor = System.Drawing.Color.White;
            this.dgdinfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdinfo.ColumnHeadersVisible = false;
            this.dgdinfo.GridColor = System.Drawing.Color.SteelBlue;
            this.dgdinfo.Location = new System.Drawing.Point(110, 16);
            this.dgdinfo.Name = "dgdinfo";
            this.dgdinfo.RowHeadersVisible = false;
            this.dgdinfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgdinfo.RowTemplate.Height = 23;
            this.dgdinfo.Size = new System.Drawing.Size(357, 155);
            this.dgdinfo.TabIndex = 3;
            // 
            // pnlFixedSingle
            // 
            this.pnlFixedSingle.BackColor = System.Drawing.Color.White;
            this.pnlFixedSingle.Controls.Add(this.groupBox1);
            this.pnlFixedSingle.Controls.Add(this.panel9);
            this.pnlFixedSingle.Controls.Add(this.panel8);
            this.pnlFixedSingle.Controls.Add(this.panel7);
            this.pnlFixedSingle.Controls.Add(this.panel10);
            this.pnlFixedSingle.Controls.Add(this.panel6);
            this.pnlFixedSingle.Controls.Add(this.panel5);
            this.pnlFixedSingle.Controls.Add(this.panel4);
            this.pnlFixedSingle.Controls.Add(this.panel1);
            this.pnlFixedSingle.Controls.Add(this.panel3);
            this.pnlFixedSingle.Controls.Add(this.pnlRight);
            this.pnlFixedSingle.Controls.Add(this.pnlLeft);
            this.pnlFixedSingle.Controls.Add(this.pnlTop);
            this.pnlFixedSingle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFixedSingle.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlFixedSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlFixedSingle.Name = "pnlFixedSingle";
            this.pnlFixedSingle.Size = new System.Drawing.Size(870, 483);
            this.pnlFixedSingle.TabIndex = 1;
            // 
            // Pridavex_FormCommonProduct_update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(682, 583);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonProduct_update";
            this.Text = "修改产品信息";
            this.Load += new System.EventHandler(this.Pridavex_FormCommonProduct_update_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdinfo)).EndInit();
            this.pnlFixedSingle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn txt;  //用在canshu和gujia两列固定的textbox列上
        private System.Windows.Forms.Panel pnlFixedSingle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgdinfo;
        public System.Windows.Forms.Panel panel9;
        public System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox description;
        public System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox downbounds;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox upbounds;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox initnum;
        public System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox productprice;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox customerid;
        public System.Windows.Forms.ComboBox unitid;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox productstandard;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox subproducttype;
        public System.Windows.Forms.ComboBox producttype;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox productpy;
        private System.Windows.Forms.TextBox productname;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox probarcodeena;
        private System.Windows.Forms.TextBox probarcode39;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label productnum;
        public System.Windows.Forms.Label label6;

        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTop;
    }
}
