/*
 * Collects the fields of a new product, checks them and inserts the product through the
 * up_Store_CommonProduct_info_insert stored procedure. On Load the type and unit combos are bound
 * with a "0" placeholder, the stock bounds get configured defaults, the subtype list starts with
 * only its placeholder, any preset type and subtype passed to the constructor are selected, and
 * the supplier list is loaded. Choosing a type rebuilds the extra-parameter grid and then reloads
 * that type's subtypes. On save, check() validates the fields and looks for a duplicate, then
 * every field and the grid's typed values are packed into one parameter object. The small add
 * icons open dialogs that create types, subtypes, units or suppliers, after which the matching
 * list is bound again.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CommonProduct_info.Properties;
using welviRa;
using welviRa.DA;
#endregion

namespace CommonProduct_info.UI
{
    /// <summary>
    /// Dialog form that builds on the shared add-form base, whose pUp and pDown panels, OK and
    /// Cancel buttons, title label and title image are set up here. The two preset strings and the
    /// reused txt column are the state shared between its handlers.
    /// </summary>
    public class Pridavex_FormCommonProduct_info : telteZo.PridavexForms.PridavexFormAddBase
    {
        /// ------------------------------------------------------------

        #region Auto-generated
        DataGridViewTextBoxColumn txt;  //用在canshu和gujia两列固定的textbox列上
        /// <summary>
        /// Holds every input panel and the parameter group. The constructor removes its border.
        /// </summary>
        private System.Windows.Forms.Panel pnlFixedSingle;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Grid of extra product parameters for the chosen type. The query columns come first, and
        /// txt is appended after them as the only editable column.
        /// </summary>
        private System.Windows.Forms.DataGridView dgdinfo;
        public System.Windows.Forms.Panel panel9;
        public System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox description;
        public System.Windows.Forms.Panel panel8;
        /// <summary>
        /// The designer's "0" is shown only until BindcboSource writes the configured lower-bound
        /// default.
        /// </summary>
        private System.Windows.Forms.TextBox downbounds;
        public System.Windows.Forms.Label label20;
        /// <summary>
        /// The designer's "0" is shown only until BindcboSource writes the configured upper-bound
        /// default.
        /// </summary>
        private System.Windows.Forms.TextBox upbounds;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Hidden in the designer and starts at "0", yet check() still validates it and btnOK_Click
        /// still sends it.
        /// </summary>
        private System.Windows.Forms.TextBox initnum;
        public System.Windows.Forms.Label label19;
        /// <summary>
        /// MaxLength 8 limits what the user can type. The value is parsed as decimal on save.
        /// </summary>
        private System.Windows.Forms.TextBox productprice;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Panel panel10;
        /// <summary>
        /// Bound in initCustomer to a filtered, sorted view whose values are customer ids. It is
        /// switched to DropDownList there.
        /// </summary>
        private System.Windows.Forms.ComboBox customerid;
        /// <summary>
        /// Bound by GeneralMethod.BindComboBox with a "0" placeholder, which check() reports as a
        /// missing unit.
        /// </summary>
        public System.Windows.Forms.ComboBox unitid;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox productstandard;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Panel panel5;
        /// <summary>
        /// DropDownList, so only bound subtype rows can be chosen. Its values are subtype guid
        /// strings.
        /// </summary>
        private System.Windows.Forms.ComboBox subproducttype;
        /// <summary>
        /// The only combo whose SelectedIndexChanged drives other controls: it rebuilds the grid
        /// and the subtype list.
        /// </summary>
        public System.Windows.Forms.ComboBox producttype;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only. productname_TextChanged fills it, so the user never types into it.
        /// </summary>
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
        /// <summary>
        /// A label, not an input: it only displays that the number is generated, and nothing reads
        /// it on save.
        /// </summary>
        private System.Windows.Forms.Label productnum;
        public System.Windows.Forms.Label label6;

        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox picbAddType;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox picbAddSubType;
        private System.Windows.Forms.PictureBox picbAddUnit;
        private System.Windows.Forms.PictureBox picbAddCustomer;
        /// <summary>
        /// Container created in InitializeComponent. toolTip1 is registered with it, so Dispose
        /// releases the tooltip through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base class then releases its own controls and resources.
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout. Besides placing controls, it wires the OK, Cancel, Load, product name,
        /// product type and icon click/hover/leave handlers, so renaming any of those methods must
        /// be matched here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCommonProduct_info));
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
            this.picbAddSubType = new System.Windows.Forms.PictureBox();
            this.picbAddType = new System.Windows.Forms.PictureBox();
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
            this.picbAddCustomer = new System.Windows.Forms.PictureBox();
            this.picbAddUnit = new System.Windows.Forms.PictureBox();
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddSubType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddType)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddUnit)).BeginInit();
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
            this.panel5.Controls.Add(this.picbAddSubType);
            this.panel5.Controls.Add(this.picbAddType);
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
            // picbAddSubType
            // 
            this.picbAddSubType.Image = global::CommonProduct_info.Properties.Resources.add;
            this.picbAddSubType.Location = new System.Drawing.Point(612, 8);
            this.picbAddSubType.Name = "picbAddSubType";
            this.picbAddSubType.Size = new System.Drawing.Size(14, 14);
            this.picbAddSubType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbAddSubType.TabIndex = 28;
            this.picbAddSubType.TabStop = false;
            this.toolTip1.SetToolTip(this.picbAddSubType, "添加产品新的子类型");
            this.picbAddSubType.MouseLeave += new System.EventHandler(this.picbAddSubType_MouseLeave);
            this.picbAddSubType.Click += new System.EventHandler(this.picbAddSubType_Click);
            this.picbAddSubType.MouseHover += new System.EventHandler(this.picbAddSubType_MouseHover);
            // 
            // picbAddType
            // 
            this.picbAddType.Image = global::CommonProduct_info.Properties.Resources.add;
            this.picbAddType.Location = new System.Drawing.Point(282, 8);
            this.picbAddType.Name = "picbAddType";
            this.picbAddType.Size = new System.Drawing.Size(14, 14);
            this.picbAddType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbAddType.TabIndex = 27;
            this.picbAddType.TabStop = false;
            this.toolTip1.SetToolTip(this.picbAddType, "添加产品新类型");
            this.picbAddType.MouseLeave += new System.EventHandler(this.picbAddType_MouseLeave);
            this.picbAddType.Click += new System.EventHandler(this.picbAddType_Click);
            this.picbAddType.MouseHover += new System.EventHandler(this.picbAddType_MouseHover);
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
            this.panel10.Controls.Add(this.picbAddCustomer);
            this.panel10.Controls.Add(this.picbAddUnit);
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
            // picbAddCustomer
            // 
            this.picbAddCustomer.Image = global::CommonProduct_info.Properties.Resources.add;
            this.picbAddCustomer.Location = new System.Drawing.Point(612, 8);
            this.picbAddCustomer.Name = "picbAddCustomer";
            this.picbAddCustomer.Size = new System.Drawing.Size(14, 14);
            this.picbAddCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbAddCustomer.TabIndex = 29;
            this.picbAddCustomer.TabStop = false;
            this.toolTip1.SetToolTip(this.picbAddCustomer, "添加产品新的子类型");
            this.picbAddCustomer.MouseLeave += new System.EventHandler(this.picbAddCustomer_MouseLeave);
            this.picbAddCustomer.Click += new System.EventHandler(this.picbAddCustomer_Click);
            this.picbAddCustomer.MouseHover += new System.EventHandler(this.picbAddCustomer_MouseHover);
            // 
            // picbAddUnit
            // 
            this.picbAddUnit.Image = global::CommonProduct_info.Properties.Resources.add;
            this.picbAddUnit.Location = new System.Drawing.Point(282, 8);
            this.picbAddUnit.Name = "picbAddUnit";
            this.picbAddUnit.Size = new System.Drawing.Size(14, 14);
            this.picbAddUnit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picbAddUnit.TabIndex = 28;
            this.picbAddUnit.TabStop = false;
            this.toolTip1.SetToolTip(this.picbAddUnit, "添加产品新产品单位");
            this.picbAddUnit.MouseLeave += new System.EventHandler(this.picbAddUnit_MouseLeave);
            this.picbAddUnit.Click += new System.EventHandler(this.picbAddUnit_Click);
            this.picbAddUnit.MouseHover += new System.EventHandler(this.picbAddUnit_MouseHover);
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
            // Pridavex_FormCommonProduct_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(682, 583);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonProduct_info";
            this.Text = "添加新产品";
            this.Load += new System.EventHandler(this.Pridavex_FormCommonProduct_info_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.picbAddSubType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddType)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbAddUnit)).EndInit();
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
        /// ------------------------------------------------------------
        #region 成员列表
        //============================================================
        //本模块中的成员：
        //
        //Producttype             产品类型
        //SubProducttype          产品子类型
        #endregion
        //============================================================
        public string Producttype
        {
            // Plain storage. The value is read only when BindcboSource and the add-icon handlers
            // reselect the preset type.
            set { _Producttype = value; }
            get { return _Producttype; }
        }
        /// <summary>
        /// Preset subtype, applied only when a preset type is also set.
        /// </summary>
        public string SubProducttype
        {
            set { _SubProducttype = value; }
            get { return _SubProducttype; }
        }
        /// <summary>
        /// Defaults to empty so the Trim() checks mean "no preset". A null passed to the
        /// constructor would make those Trim() calls throw, and BindcboSource's catch would show
        /// the error.
        /// </summary>
        private string _Producttype = "";
        private string _SubProducttype = "";
        /// ------------------------------------------------------------
        #region 构造函数
        //============================================================
        //实例化此产品组件
        //============================================================
        public Pridavex_FormCommonProduct_info(string strProducttype, string strSubProducttype)
        {
            //--------------------------------------------------------
            //构造函数保留
            InitializeComponent();
            //--------------------------------------------------------
            Producttype = strProducttype;
            // These presets are only stored here. BindcboSource applies them on Load, after the
            // combos have been bound.
            SubProducttype = strSubProducttype;
            /*------------------------------------------------------*/
            Title.Text = "添加新产品";
            // The title font is built from the form's font so only the weight changes.
            Title.Font = new System.Drawing.Font(Font, FontStyle.Bold);
            /*------------------------------------------------------*/
            pUp.Dock = DockStyle.Left;
            // The designer's width: Mono drops it when the dock changes.
            pUp.Width = 660;
            // Without the border, the panel blends into the white form area it fills.
            pnlFixedSingle.BorderStyle = BorderStyle.None;
            // The tooltip and white cell style are set once, because txt is reused for every
            // product type the user picks.
            txt.ToolTipText = "双击此单元格，可编辑";
            // Setting the template style here makes new txt cells start white, in contrast to the
            // yellow rows set on the grid's row template.
            txt.CellTemplate.Style.BackColor = Color.White;
        }
        #endregion
        //============================================================
        #region 窗体成员
        //============================================================
        //界面载入,保存
        //============================================================
        //界面载入
        private void Pridavex_FormCommonProduct_info_Load(object sender, System.EventArgs e)
        {
            //--------------------------------------------------------
            try
            {
                //初始化下拉列表
                BindcboSource();
                // The supplier list is loaded separately from the category combos because it comes
                // from its own stored procedure and has its own placeholder row.
                initCustomer();
            }
            catch (Exception ex)
            {
                // BindcboSource and initCustomer have their own catches, so this one reports only
                // errors that escape them.
                MessageBox.Show("错误位置：Pridavex_FormCommonProduct_info_Load() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        //保存
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            //--------------------------------------------------------
            try
            {
                //--------------------------------------------------------
                if (!check())
                {
                    // check() has already shown its own message, so no further prompt is needed
                    // here.
                    return;
                }
                //--------------------------------------------------------
                welviRa.DA.Store_Product_Par_Expand PAR = new welviRa.DA.Store_Product_Par_Expand();
                // Every text field is trimmed and then passed through the same safeFilter that
                // check() used on it, so what is stored matches what was validated.
                PAR.probarcode39.Value = telteZo.Common.safeFilter(probarcode39.Text.Trim());
                PAR.probarcodeena.Value = telteZo.Common.safeFilter(probarcodeena.Text.Trim());
                PAR.productname.Value = telteZo.Common.safeFilter(productname.Text.Trim());
                PAR.productpy.Value = telteZo.Common.safeFilter(productpy.Text.Trim());
                PAR.productstandard.Value = telteZo.Common.safeFilter(productstandard.Text.Trim());
                // check() has already refused a "0" unit, so this parse runs on a real id. A null
                // SelectedValue throws here and ends in the catch below.
                PAR.unitid.Value = int.Parse(unitid.SelectedValue.ToString());
                // The supplier is parsed from the bound id, which is 0 when the placeholder is
                // still selected.
                PAR.customerid.Value = int.Parse(customerid.SelectedValue.ToString());
                // Rounds to three decimals with decimal.Round's default to-even rule. For example,
                // 12.34567 becomes 12.346 and 1.2345 becomes 1.234.
                PAR.productprice.Value = decimal.Round(decimal.Parse(productprice.Text.Trim()), 3);
                // The stock and bound values are passed as filtered text, not parsed numbers;
                // check() has already tested them as numbers.
                PAR.initnum.Value = telteZo.Common.safeFilter(initnum.Text.Trim());
                PAR.upbounds.Value = telteZo.Common.safeFilter(upbounds.Text.Trim());
                PAR.downbounds.Value = telteZo.Common.safeFilter(downbounds.Text.Trim());
                PAR.description.Value = telteZo.Common.safeFilter(description.Text.Trim());
                // Type ids are integers and subtype ids are strings, so the two are parsed
                // differently.
                PAR.producttype.Value = int.Parse(producttype.SelectedValue.ToString());
                // The subtype guid travels in pothera; isSameProductName uses the same field for
                // the duplicate lookup.
                PAR.pothera.Value = subproducttype.SelectedValue.ToString();
                // Packs the grid's typed values into one string. An empty string means the product
                // has no extra parameters.
                PAR.xinfo.Value = getXsetinfo();
                //--------------------------------------------------------
                int rs = Store_Product_Par.insert("up_Store_CommonProduct_info_insert", PAR.up_Store_CommonProduct_info_insert_Para, welviRa.GeneralMethod.conn);
                // Only a positive result from the insert counts as success. The form stays open
                // afterwards, so a second click inserts another row only if the duplicate check
                // lets it through.
                if (rs > 0)
                {
                    // The fields are not cleared after success, so the entered values remain for
                    // another product.
                    MessageBox.Show("添加新产品成功!", @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("添加新产品失败,请重试!", @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returns early without closing, so the user can retry with the same input.
                    return;
                }
                //--------------------------------------------------------
            }
            catch (System.Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：btnOK_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The form stays open after any error so the input is not lost.
                return;
            }
        }
        //============================================================
        /// <summary>
        /// 生成下拉菜单，并选中项
        /// </summary>
        private void BindcboSource()
        {
            //--------------------------------------------------------
            try
            {
                // One helper instance serves both combo bindings and the two default-value
                // lookups.
                GeneralMethod GML = new GeneralMethod();
                // The placeholder value is the string "0", which check() compares against with
                // Equals("0").
                GML.BindComboBox("请选择...", "0", "产品类型", producttype);
                GML.BindComboBox("请选择...", "0", "产品单位", unitid);
                // Stock bounds start from configured defaults; the designer's "0" is replaced on
                // every load.
                upbounds.Text = GML.GetItemvalue("1", "库存上限预设值");
                // Both defaults are read under the same "1" key as the upper bound above, so an
                // empty result leaves the field blank and check() will ask for it.
                downbounds.Text = GML.GetItemvalue("1", "库存下限预设值");
                /*---------------------------------------------------*/
                BindSubProducttype();
                // A preset subtype is applied only together with a preset type, because its list
                // exists only after the type has loaded it.
                if (Producttype.Trim().Length > 0)
                {
                    // Setting the type raises SelectedIndexChanged, which reloads the subtype list
                    // through GetSubProductType. The subtype can therefore be selected only after
                    // this line, or the reload would replace it.
                    producttype.SelectedValue = GML.GetBindCboItem(producttype, Producttype);
                    //---------------------------------------------------
                    if (SubProducttype.Trim().Length > 0)
                    {
                        // GetBindCboItem looks up the stored preset in the freshly reloaded
                        // subtype list and returns the value to select.
                        subproducttype.SelectedValue = GML.GetBindCboItem(subproducttype, SubProducttype);
                    }
                    //---------------------------------------------------
                }
                //--------------------------------------------------------
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：BindcboSource() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 生成子类型菜单
        /// </summary>
        private void BindSubProducttype()
        {
            //--------------------------------------------------------
            try
            {
                // Clearing DataSource first allows DisplayMember and ValueMember to be set again
                // without clashing with an earlier binding.
                subproducttype.DataSource = null;
                // A hand-built table with the same guid and subproductname columns that
                // up_Store_GetSubProducttype_query returns, so both bindings use the same members.
                System.Data.DataTable tb = new System.Data.DataTable();
                tb.Columns.Add("guid", typeof(string));
                tb.Columns.Add("subproductname", typeof(string));
                System.Data.DataRow drnew = tb.NewRow();
                drnew["subproductname"] = "请选择...";
                drnew["guid"] = "0";
                // The list built here holds only the placeholder, so before a type is chosen the
                // subtype can only be "0".
                tb.Rows.InsertAt(drnew, 0);
                subproducttype.DisplayMember = "subproductname";
                subproducttype.ValueMember = "guid";
                // DataSource is assigned last, after DisplayMember and ValueMember, so the list
                // binds with the right members from the start.
                subproducttype.DataSource = tb;
                //--------------------------------------------------------
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：BindSubProducttype() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 生成供应商菜单
        /// </summary>
        private void initCustomer()
        {
            //--------------------------------------------------------
            try
            {
                // Rows come back with Chinese column names, so the member names below must match
                // them exactly.
                System.Data.DataSet ds = telteZo.Common.query("up_Store_CustomerAll1_query", CommandType.StoredProcedure);
                // NewRow takes its columns from the returned table, so the procedure must return
                // id, 公司名称 and 客户类型 columns for the assignments below to work.
                System.Data.DataRow dr = ds.Tables[0].NewRow();
                dr["公司名称"] = "请选择...";
                // The placeholder gets id 0 and 客户类型 1 so it passes the RowFilter below. Any other
                // type value would hide it.
                dr["id"] = 0;
                dr["客户类型"] = 1;
                // Inserted at index 0 of the table. The sort below, not this position, decides
                // where it appears in the view.
                ds.Tables[0].Rows.InsertAt(dr, 0);
                // Only customers of type 1 or 3 are offered as suppliers.
                ds.Tables[0].DefaultView.RowFilter = "客户类型=1 or 客户类型=3";
                // An ascending id sort keeps the placeholder (id 0) first as long as real ids are
                // above zero.
                ds.Tables[0].DefaultView.Sort = " id ASC ";
                customerid.DisplayMember = "公司名称";
                customerid.ValueMember = "id";
                // Binding the DefaultView, not the table, is what applies the filter and sort to
                // the list.
                customerid.DataSource = ds.Tables[0].DefaultView;
                // DropDownList is set after binding, so the user can only pick listed suppliers,
                // not type a free name.
                customerid.DropDownStyle = ComboBoxStyle.DropDownList;
                //--------------------------------------------------------
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：initCustomer() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 获取辅助信息
        /// </summary>
        private string getXsetinfo()
        {
            //--------------------------------------------------------
            try
            {
                //----------------------------------------------------
                StringBuilder stb = new StringBuilder();
                // With no parameter rows, or no grid source, the loop is skipped and the empty
                // builder gives "".
                if (dgdinfo.Rows.Count > 0)
                {
                    // Cells[3] is the txt column appended after the three query columns, so this
                    // index holds only while up_Store_ProductXSetANDKeysValues_query returns
                    // exactly three columns. Rows whose txt cell is blank are skipped and never
                    // reach the saved string.
                    for (int i = 0; i < dgdinfo.Rows.Count; i++)
                    {
                        // FormattedValue is read instead of Value, so an unedited cell with a null
                        // value gives an empty string and is skipped.
                        if (dgdinfo.Rows[i].Cells[3].FormattedValue.ToString().Trim() == "")
                        {
                            continue;
                        }
                        else
                        {
                            // The pipe goes before every pair except the first, so the result has
                            // no leading or trailing separator.
                            if (stb.Length != 0)
                            {
                                stb.Append("|");
                            }
                            // Cells[0] is the hidden first query column. Its formatted value
                            // becomes the key before the comma.
                            stb.Append(dgdinfo.Rows[i].Cells[0].FormattedValue.ToString() + ",");
                            // Commas and pipes inside the typed value become spaces because they
                            // are the pair and record separators. For example, rows (7, "a,b") and
                            // (9, "x|y") give "7,a b|9,x y".
                            stb.Append(telteZo.Common.safeFilter(dgdinfo.Rows[i].Cells[3].FormattedValue.ToString().Replace(",", " ").Replace("|", " ")));
                        }
                    }
                }
                // The pairs are joined in grid row order.
                return stb.ToString();
                //----------------------------------------------------
            }
            catch (Exception)
            {
                // Any failure here gives an empty string, so the product is still inserted, only
                // without extra parameters.
                return "";
            }
        }
        //============================================================
        /// <summary>
        /// 产品类型发生变化的时候，触发时间
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //--------------------------------------------------------
            try
            {
                // The grid is loaded before the subtypes. Picking the "0" placeholder again leaves
                // both as they were.
                if (producttype.SelectedValue != null && GetFirstChange())
                {
                    // SelectedChange clears the grid columns first, so any values typed for the
                    // previous type are lost when the type changes.
                    SelectedChange();
                    // Runs even when SelectedChange finds no parameters, so the subtype list
                    // always follows the current type.
                    GetSubProductType();
                }
                //--------------------------------------------------------
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：producttype_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 第一个下拉框值发生改变
        /// </summary>
        private bool GetFirstChange()
        {
            //--------------------------------------------------------
            try
            {
                // The type check is on the runtime name of the item. Only ValueObject items with
                // Value "0", the placeholder BindComboBox is given, stop the reload.
                if (producttype.SelectedValue.GetType().Name.Equals("ValueObject"))
                {
                    // The type test is on SelectedValue but the cast is on SelectedItem. If
                    // SelectedItem is not a ValueObject, av is null, the next line throws, and the
                    // catch returns false.
                    welviRa.ValueObject av = producttype.SelectedItem as welviRa.ValueObject;
                    if (av.Value.ToString().Equals("0"))
                    {
                        // Only the placeholder stops the reload.
                        return false;
                    }
                }
                // Real types, and any value that is not a ValueObject, allow the grid and subtypes
                // to reload.
                return true;
                //--------------------------------------------------------
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：GetFirstChange() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Errors here return false, so the change handler does nothing more for that
                // selection.
                return false;
            }
        }
        //============================================================
        /// <summary>
        /// 获取产品的子类型
        /// </summary>
        private void GetSubProductType()
        {
            //--------------------------------------------------------
            try
            {
                // Parameter object for the subtype query, built fresh on each call.
                welviRa.DA.Store_CommonSubProducttype_Par_Expand PAR = new welviRa.DA.Store_CommonSubProducttype_Par_Expand();
                // The type id is passed as a string here, while SelectedChange parses the same
                // value as int.
                PAR.producttypeid.Value = producttype.SelectedValue.ToString();
                // Returns the subtypes of the current type, with guid and subproductname columns.
                System.Data.DataSet rs = Store_CommonSubProducttype_Par.query("up_Store_GetSubProducttype_query", PAR.up_Store_GetSubProducttype_query_Para, welviRa.GeneralMethod.conn);
                // A type with no subtypes falls back to the placeholder-only list, so the "0"
                // option stays and check() still reports a missing subtype.
                if (rs != null && rs.Tables.Count != 0 && rs.Tables[0].Rows.Count != 0)
                {
                    System.Data.DataRow drnew = rs.Tables[0].NewRow();
                    drnew["subproductname"] = "请选择...";
                    drnew["guid"] = "0";
                    // The placeholder is inserted at row 0 so it is the first and default entry,
                    // matching the "0" that check() rejects.
                    rs.Tables[0].Rows.InsertAt(drnew, 0);
                    subproducttype.DisplayMember = "subproductname";
                    subproducttype.ValueMember = "guid";
                    // Binding the DefaultView replaces the earlier subtype list and its selection,
                    // so any previous subtype choice is lost.
                    subproducttype.DataSource = rs.Tables[0].DefaultView;
                }
                else
                {
                    // The placeholder-only list is bound again, so the subtype that was showing
                    // for the previous type is removed.
                    BindSubProducttype();
                }
                //--------------------------------------------------------
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：GetSubProductType() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 当产品类别发生变化的时候，触发事件
        /// </summary>
        private void SelectedChange()
        {
            //--------------------------------------------------------
            dgdinfo.Columns.Clear();
            //--------------------------------------------------------
            try
            {
                //--------------------------------------------------------
                ///首先获取附加产品属性
                welviRa.DA.Store_Product_Par_Expand PAR = new welviRa.DA.Store_Product_Par_Expand();
                // Type ids are parsed as int here and in btnOK_Click, so a non-numeric
                // SelectedValue ends in the catch below.
                PAR.producttype.Value = int.Parse(producttype.SelectedValue.ToString());
                //--------------------------------------------------------
                DataSet rs = Store_Product_Par.query("up_Store_ProductXSetANDKeysValues_query", PAR.up_Store_ProductXSetANDKeysValues_query_Para, welviRa.GeneralMethod.conn);
                // A missing result set, no table or no rows are all treated alike as "no
                // parameters".
                if (rs != null && rs.Tables.Count != 0 && rs.Tables[0].Rows.Count != 0)
                {
                    // Columns are generated from the query's table. The hidden id column 0 and the
                    // caption column 2 below rely on its column order.
                    dgdinfo.DataSource = rs.Tables[0];
                }
                else
                {
                    // Clears any rows left from the previous type.
                    dgdinfo.DataSource = null;
                    // With no parameter rows the grid stays empty and txt is not added, so
                    // getXsetinfo sees zero rows and returns "".
                    return;
                }
                //--------------------------------------------------------
                dgdinfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
                // Headers are hidden in the designer, so this alignment has no visible effect
                // unless they are shown.
                dgdinfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // With no trailing new row, every grid row is a real parameter when getXsetinfo
                // walks Rows.
                dgdinfo.AllowUserToAddRows = false;
                // One cell at a time, so editing stays in a single txt cell.
                dgdinfo.MultiSelect = false;
                /*------------------------------------------------------*/
                dgdinfo.Columns[0].Visible = false;
                // Column 1 is neither shown nor read anywhere here.
                dgdinfo.Columns[1].Visible = false;
                /*------------------------------------------------------*/
                dgdinfo.Columns[2].Width = 120;
                dgdinfo.Columns[2].DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                // Column 2 is the read-only caption; users type only into txt.
                dgdinfo.Columns[2].ReadOnly = true;
                // The selection colours match the normal back colour, so selecting a caption cell
                // shows no highlight.
                dgdinfo.Columns[2].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                dgdinfo.Columns[2].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 192);
                dgdinfo.Columns[2].DefaultCellStyle.SelectionForeColor = Color.Black;
                // Right padding of 5 keeps the right-aligned caption off the border next to txt.
                dgdinfo.Columns[2].DefaultCellStyle.Padding = new Padding(0, 0, 5, 0);
                dgdinfo.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                /*------------------------------------------------------*/
                dgdinfo.Columns.Add(txt);
                // These settings repeat on every append. Only the tooltip and template colour are
                // set once, in the constructor.
                txt.DefaultCellStyle.Padding = new Padding(2);
                txt.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // Light grey marks the cell being edited, unlike the caption column's invisible
                // selection.
                txt.DefaultCellStyle.SelectionBackColor = Color.LightGray;
                txt.DefaultCellStyle.SelectionForeColor = Color.Black;
                //添加产品参数列
                txt.MaxInputLength = 50;//限制最大输入长度
            }
            catch (Exception ex)
            {
                //------------------------------------------------
                MessageBox.Show("错误位置：SelectedChange() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        //退出
        //============================================================
        //退出，关闭窗口
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            //--------------------------------------------------------
            try
            {
                // Closes without saving. Nothing on the form is kept.
                this.Close();
            }
            catch (Exception ex)
            {
                // Same message layout as every other handler: where the error happened, then its
                // text.
                MessageBox.Show("错误位置：btnCancel_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        #endregion
        /// ------------------------------------------------------------
        #region 其它辅助函数
        //============================================================
        //其他辅助函数
        //============================================================
        /// <summary>
        /// 生成拼音码
        /// </summary>
        private void productname_TextChanged(object sender, System.EventArgs e)
        {
            //--------------------------------------------------------
            try
            {
                // The code is rebuilt on every keystroke from the untrimmed name. A name made only
                // of whitespace clears it, so check() reports it.
                productpy.Text = productname.Text.Trim().Length > 0 ? welviRa.GeneralMethod.getStringToPY(productname.Text) : "";
            }
            catch (Exception)
            {
                // If conversion fails the code is cleared, not left stale, so check() reports it
                // as missing.
                productpy.Text = "";
            }
        }
        //============================================================
        /// <summary>
        /// 验证数据
        /// </summary>
        private bool check()
        {
            //--------------------------------------------------------
            StringBuilder stb = new StringBuilder();
            // ckflag tracks only name, type and subtype. It decides whether the duplicate lookup
            // runs, not whether the save goes ahead.
            bool ckflag = true;
            // b1 and b2 become true only for dot-free bounds that pass the number check. Only then
            // are the two bounds compared as integers.
            bool b1 = false, b2 = false;
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(productname.Text).Trim().Length <= 0)
            {
                // Messages are collected rather than returned at once, so the user sees every
                // problem in one box.
                stb.Append("-请填写[产品名称]!\r\n");
                ckflag = false;
            }
            // A missing pinyin code is reported but does not clear ckflag, so it does not stop the
            // duplicate lookup.
            if (telteZo.Common.safeFilter(productpy.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[产品拼音码]!\r\n");
            }
            //--------------------------------------------------------
            if (producttype.SelectedValue.Equals("0"))
            {
                // SelectedValue is compared with Equals("0"), so the combo values must be strings.
                // A null SelectedValue throws here, and since check() has no catch, btnOK_Click
                // reports the exception.
                stb.Append("-请选择[产品类型]!\r\n");
                ckflag = false;
            }
            // Before a type is picked, the subtype list holds only the placeholder, so this
            // message always appears then.
            if (subproducttype.SelectedValue.Equals("0"))
            {
                stb.Append("-请选择[产品子类型]!\r\n");
                ckflag = false;
            }

            // For example, a name "Bolt" with type 5 and subtype guid g gives a lookup of ("bolt",
            // 5, g, lower-cased standard).
            if (ckflag)
            {
                //如果名称和类型都已填写，则判断是否已经存在同类型的产品
                if (isSameProductName(productname.Text.Trim().ToLower(), int.Parse(producttype.SelectedValue.ToString()), subproducttype.SelectedValue.ToString(), productstandard.Text.Trim().ToLower()))
                {
                    // The duplicate message does not touch ckflag. The non-empty builder alone
                    // blocks the save.
                    stb.Append("-此规格的产品已经存在，请您重新生成新的产品参数!\r\n");
                }
            }
            //--------------------------------------------------------
            if (unitid.SelectedValue.Equals("0"))
            {
                // Missing unit does not clear ckflag, so the duplicate lookup still runs.
                stb.Append("-请填写[产品单位]!\r\n");
            }
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(productprice.Text).Trim().Length <= 0)
            {
                // An empty price skips both format checks, so a single missing-price message is
                // shown.
                stb.Append("-请填写[产品价格]!\r\n");
            }
            else
            {
                // IndexOf('.') > 0 only takes this branch when the dot is not the first character.
                // For example, ".5" has the dot at index 0 and goes to the plain number check
                // instead.
                if (productprice.Text.IndexOf('.') > 0)
                {
                    // Prices containing a dot after the first character are checked by
                    // IsValidPrice3bit, which differs from the plain number check used otherwise.
                    if (!telteZo.Common.IsValidPrice3bit(productprice.Text))
                    {
                        stb.Append("-[产品价格]输入不正确，请您重新输入!\r\n");
                    }
                }
                else
                {
                    // "12" and ".5" land here, because neither has a dot past index 0.
                    if (!telteZo.Common.IsValidNumberValue(productprice.Text))
                    {
                        stb.Append("-[产品价格]必须是数值，请您重新输入!\r\n");
                    }
                }
            }
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(initnum.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[初始库存]!\r\n");
            }
            else
            {
                // The hidden initial-stock field is checked with the plain number test only.
                if (!telteZo.Common.IsValidNumberValue(initnum.Text))
                {
                    stb.Append("-[初始库存]必须是数值，请您重新输入!\r\n");
                }
            }
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(upbounds.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[库存上限]!\r\n");
            }
            else
            {
                // A value with a dot never sets b1, so the upper/lower comparison below is skipped
                // for it.
                if (upbounds.Text.IndexOf('.') > 0)
                {
                    // The dot branch uses the same number test as the else branch, only with a
                    // different message.
                    if (!telteZo.Common.IsValidNumberValue(upbounds.Text))
                    {
                        stb.Append("-[库存上限]输入不正确，请您重新输入!\r\n");
                    }
                }
                else
                {
                    if (!telteZo.Common.IsValidNumberValue(upbounds.Text))
                    {
                        stb.Append("-[库存上限]必须是数值，请您重新输入!\r\n");
                    }
                    else
                    {
                        // For example, upbounds "100" sets b1, while "10.5" fails to set it even
                        // if valid, so no comparison is made.
                        b1 = true;
                    }
                }
            }
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(downbounds.Text).Trim().Length <= 0)
            {
                // A blank lower bound leaves b2 false, so the upper/lower comparison is skipped
                // for it.
                stb.Append("-请填写[库存下限]!\r\n");
            }
            else
            {
                if (downbounds.Text.IndexOf('.') > 0)
                {
                    if (!telteZo.Common.IsValidNumberValue(downbounds.Text))
                    {
                        stb.Append("-[库存下限]输入不正确，请您重新输入!\r\n");
                    }
                }
                else
                {
                    if (!telteZo.Common.IsValidNumberValue(downbounds.Text))
                    {
                        stb.Append("-[库存下限]必须是数值，请您重新输入!\r\n");
                    }
                    else
                    {
                        // Set only when the lower bound is dot-free and passes the number test.
                        b2 = true;
                    }
                }
            }
            //--------------------------------------------------------
            if (b1 && b2)
            {
                // Typed input is capped at 8 characters, so values up to 99,999,999 fit in an int.
                // Text placed by code is not limited by MaxLength.
                int b = int.Parse(downbounds.Text);
                int a = int.Parse(upbounds.Text);
                // Equal bounds are accepted. Only an upper bound below the lower bound is
                // reported.
                if (a < b)
                {
                    // The bounds message is added to the same list as the others, so it appears
                    // together with any remaining field errors.
                    stb.Append("-[库存上限]不能小于[库存下限],请重设!\r\n");
                }
            }
            //--------------------------------------------------------
            if (stb.Length > 0)
            {
                // The header is added only when there is at least one problem, so an empty builder
                // still means the input is valid.
                stb.Insert(0, "瑞锋提示:\r\n");
                // The messages are shown once, here, with the header prepended.
                MessageBox.Show(stb.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning false stops btnOK_Click before any parameters are built.
                return false;
            }
            else
            {
                // Only input with no collected messages reaches the insert.
                return true;
            }
            //--------------------------------------------------------
        }
        //============================================================
        /// <summary>
        /// 检查相同名字的产品是否存在
        /// </summary>
        private bool isSameProductName(string productname, int producttype, string subproducttype, string productstandard)
        {
            // Every failure path inside this try ends in the catch below, which returns true.
            try
            {
                welviRa.DA.Store_Product_Par_Expand PAR = new welviRa.DA.Store_Product_Par_Expand();
                // The caller has already lower-cased these values. They are lowered again here, so
                // the lookup is case-insensitive even if called with raw text.
                PAR.productname.Value = productname.Trim().ToLower();
                PAR.producttype.Value = producttype;
                // The subtype guid goes in the same pothera field that btnOK_Click uses for the
                // insert.
                PAR.pothera.Value = subproducttype.Trim().ToLower();
                PAR.productstandard.Value = productstandard.Trim().ToLower();
                // A null DataSet or a missing table makes the next line throw, which the catch
                // below turns into "duplicate".
                DataSet ds = Store_Product_Par.query("up_Store_CommonProductIsSame_query", PAR.up_Store_CommonProductIsSame_query_Para, welviRa.GeneralMethod.conn);
                // Any returned row, whatever its content, counts as an existing product.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // true blocks the save through the message check() adds.
                    return true;
                }
                else
                {
                    // false lets check() continue with no duplicate message.
                    return false;
                }
            }
            catch (Exception)
            {
                // A failed lookup counts as a duplicate, so check() refuses to save when the
                // existence query cannot run.
                return true;
            }
        }
        //============================================================
        private void productstandard_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Searches for an ordinary space only. Other whitespace is left in the text.
                if (productstandard.Text.IndexOf(" ") >= 0)
                {
                    // The warning is shown before the spaces are removed.
                    MessageBox.Show("不能出现空格字符！", @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Assigning Text raises TextChanged again. That second call finds no space and
                    // stops, so the handler does not loop.
                    productstandard.Text = productstandard.Text.Replace(" ", "");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：productstandard_TextChanged() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddType_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                // Hand cursor and a thin border mark the icon as clickable while the pointer is
                // over it.
                picbAddType.Cursor = Cursors.Hand;
                picbAddType.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddType_MouseHover() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddType_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                // Restores the look that the hover handler changed.
                picbAddType.Cursor = Cursors.Default;
                picbAddType.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddType_MouseLeave() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddSubType_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                // Same hover feedback as the type icon.
                picbAddSubType.Cursor = Cursors.Hand;
                picbAddSubType.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddSubType_MouseHover() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddSubType_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                // Undoes the subtype icon's hover border and cursor.
                picbAddSubType.Cursor = Cursors.Default;
                picbAddSubType.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddSubType_MouseLeave() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddUnit_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                // Same hover feedback as the other add icons.
                picbAddUnit.Cursor = Cursors.Hand;
                picbAddUnit.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddUnit_MouseHover() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddUnit_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                // Undoes the unit icon's hover border and cursor.
                picbAddUnit.Cursor = Cursors.Default;
                picbAddUnit.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddUnit_MouseLeave() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddType_Click(object sender, System.EventArgs e)
        {
            try
            {
                //--------------------------------------
                welviRa.UI.Pridavex_FormAddCategoryValue form = new welviRa.UI.Pridavex_FormAddCategoryValue(welviRa.FormBtnType.Add.ToString(), "产品类型", "产品类型");
                //--------------------------------------
                try
                {
                    //------------------------------------------
                    DialogResult dr = form.ShowDialog();
                    // Any result other than Cancel triggers a rebind, so the combo reflects what
                    // the dialog may have saved.
                    if (dr != DialogResult.Cancel)
                    {
                        // A new helper is created for the rebind. Nothing is shared with the one
                        // used on Load.
                        welviRa.GeneralMethod GML = new welviRa.GeneralMethod();
                        //--------------------------------------------------
                        GML.BindComboBox("请选择...", "0", "产品类型", producttype);
                        // After adding a type the list is rebuilt and the preset type, not the
                        // user's current pick, is selected again.
                        if (Producttype.Trim().Length > 0)
                        {
                            // Selecting the type here raises SelectedIndexChanged, which reloads
                            // the grid and subtypes.
                            producttype.SelectedValue = GML.GetBindCboItem(producttype, Producttype);
                        }
                    }
                    //----------------------------------
                }
                catch (System.Exception)
                {
                    // Errors from the dialog or the rebind are swallowed here; the outer catch
                    // reports only a failure to create the form.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Reached only when building the dialog fails. Errors from ShowDialog and the
                // rebind go to the inner catch.
                MessageBox.Show("错误位置：picbAddType_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddUnit_Click(object sender, System.EventArgs e)
        {
            try
            {
                //--------------------------------------
                welviRa.UI.Pridavex_FormAddCategoryValue form = new welviRa.UI.Pridavex_FormAddCategoryValue(welviRa.FormBtnType.Add.ToString(), "产品单位", "产品单位");
                //--------------------------------------
                try
                {
                    //------------------------------------------
                    DialogResult dr = form.ShowDialog();
                    // Rebinding units resets the selection to whatever BindComboBox chooses, so an
                    // earlier unit pick has to be made again.
                    if (dr != DialogResult.Cancel)
                    {
                        // The unit list is rebound on any result except Cancel, so a unit added in
                        // the dialog is listed.
                        welviRa.GeneralMethod GML = new welviRa.GeneralMethod();
                        //--------------------------------------------------
                        GML.BindComboBox("请选择...", "0", "产品单位", unitid);
                    }
                    //----------------------------------
                }
                catch (System.Exception)
                {
                    // Errors from the dialog or the rebind end the handler silently.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Reports only a failure to create the unit dialog.
                MessageBox.Show("错误位置：picbAddUnit_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddSubType_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A subtype must belong to a real type, so the placeholder "0" or an unbound list
                // stops here with a prompt.
                if (producttype.SelectedValue != null && !producttype.SelectedValue.ToString().Equals("0"))
                {
                    // Created ahead of the dialog so the preset subtype can be reselected after
                    // the reload.
                    welviRa.GeneralMethod GML = new welviRa.GeneralMethod();
                    // The dialog receives the type's id and its display text, so the new subtype
                    // is created under the type now selected.
                    welviRa.UI.Pridavex_FormAddSubType form = new welviRa.UI.Pridavex_FormAddSubType(welviRa.FormBtnType.Add.ToString(), producttype.SelectedValue.ToString(), producttype.Text);
                    //--------------------------------------
                    try
                    {
                        //------------------------------------------
                        DialogResult dr = form.ShowDialog();
                        // Cancel leaves the current subtype list and selection untouched.
                        if (dr != DialogResult.Cancel)
                        {
                            // The list is reloaded from the database so the new subtype appears.
                            // The preset subtype is then selected again only when both presets are
                            // set.
                            GetSubProductType();
                            //------------------------------
                            if (Producttype.Trim().Length > 0)
                            {
                                if (SubProducttype.Trim().Length > 0)
                                {
                                    // The preset subtype is looked up in the reloaded list, so the
                                    // subtype just added is not selected automatically.
                                    subproducttype.SelectedValue = GML.GetBindCboItem(subproducttype, SubProducttype);
                                }
                            }
                        }
                        //----------------------------------
                    }
                    catch (System.Exception)
                    {
                        return;
                    }
                }
                else
                {
                    // Shown instead of the dialog. The trailing argument is passed through to the
                    // shared prompt helper.
                    welviRa.GeneralMethod.WinShowPrompt("-请先选择[产品类型]!", 1);
                    // Returns without opening any dialog.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog and reload are swallowed by the inner catch, so this
                // reports only earlier failures, such as the type check.
                MessageBox.Show("错误位置：picbAddSubType_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddCustomer_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the customer entry form from the customer module as a modal dialog.
                Customer_info.UI.Pridavex_FormCustomer_info form = new Customer_info.UI.Pridavex_FormCustomer_info();
                //--------------------------------------
                try
                {
                    //------------------------------------------
                    form.ShowDialog();
                    // The supplier list is reloaded whatever the dialog returns, so a supplier
                    // added there shows up at once.
                    initCustomer();
                    //----------------------------------
                }
                catch (System.Exception)
                {
                    // Errors from the dialog or the reload end the handler without a message.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Reports only a failure to create the customer form.
                MessageBox.Show("错误位置：picbAddCustomer_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddCustomer_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                // Same hover feedback as the other add icons.
                picbAddCustomer.Cursor = Cursors.Hand;
                picbAddCustomer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddCustomer_MouseHover() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        private void picbAddCustomer_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                // Undoes the supplier icon's hover border and cursor.
                picbAddCustomer.Cursor = Cursors.Default;
                picbAddCustomer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：picbAddCustomer_MouseLeave() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        #endregion
    }
}
