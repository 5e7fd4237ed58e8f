using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Emp_list.UI
{
    partial class Pridavex_FormEmp_info
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormEmp_info));
            this.tab_page = new TabControl();
            this.tabPageEmp = new TabPage();
            this.palfixedsingle = new Panel();
            this.panelDown = new Panel();
            this.groupBox3 = new GroupBox();
            this.panel51 = new Panel();
            this.isaction = new ComboBox();
            this.label39 = new Label();
            this.label29 = new Label();
            this.empremark = new TextBox();
            this.panel17 = new Panel();
            this.btnEmpCancle = new Button();
            this.btnAdd = new Button();
            this.panel16 = new Panel();
            this.empgovernment = new ComboBox();
            this.emporigin = new ComboBox();
            this.label87 = new Label();
            this.empygxs = new ComboBox();
            this.label36 = new Label();
            this.label37 = new Label();
            this.panel15 = new Panel();
            this.empbargainbegin = new telteZo.RefoCtrls.refoDate();
            this.empbargainover = new telteZo.RefoCtrls.refoDate();
            this.empunits = new TextBox();
            this.label27 = new Label();
            this.label33 = new Label();
            this.label35 = new Label();
            this.panel13 = new Panel();
            this.empout = new telteZo.RefoCtrls.refoDate();
            this.empin = new telteZo.RefoCtrls.refoDate();
            this.empdutyname = new ComboBox();
            this.label28 = new Label();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.panel11 = new Panel();
            this.empstate = new ComboBox();
            this.empdpt = new ComboBox();
            this.empduty = new ComboBox();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label13 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label21 = new Label();
            this.panel1 = new Panel();
            this.paneltopp = new Panel();
            this.panelrightt = new Panel();
            this.groupBox2 = new GroupBox();
            this.btnDeletePhoto = new Button();
            this.btnmodifyPhoto = new Button();
            this.picShow = new PictureBox();
            this.pal5 = new Panel();
            this.panelleftt = new Panel();
            this.groupBox1 = new GroupBox();
            this.panel14 = new Panel();
            this.emppic = new TextBox();
            this.label38 = new Label();
            this.empemail = new TextBox();
            this.label34 = new Label();
            this.panel12 = new Panel();
            this.empschool = new TextBox();
            this.label25 = new Label();
            this.empspeciality = new TextBox();
            this.label26 = new Label();
            this.panel10 = new Panel();
            this.empdiploma = new ComboBox();
            this.empmarriage = new ComboBox();
            this.label24 = new Label();
            this.label20 = new Label();
            this.panel9 = new Panel();
            this.empnation = new ComboBox();
            this.empbirthplace = new TextBox();
            this.label16 = new Label();
            this.label17 = new Label();
            this.panel8 = new Panel();
            this.empcoding = new TextBox();
            this.empadr = new TextBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.panel7 = new Panel();
            this.emphealth = new ComboBox();
            this.label12 = new Label();
            this.emptel = new TextBox();
            this.label5 = new Label();
            this.label7 = new Label();
            this.panel6 = new Panel();
            this.empbirthday = new telteZo.RefoCtrls.refoDate();
            this.label11 = new Label();
            this.label10 = new Label();
            this.emppid = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.panel5 = new Panel();
            this.empgender = new ComboBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.empname = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel4 = new Panel();
            this.empcode = new Label();
            this.label6 = new Label();
            this.paltop = new Panel();
            this.palright = new Panel();
            this.palleft = new Panel();
            this.tabPageFamily = new TabPage();
            this.groupBox13 = new GroupBox();
            this.panel75 = new Panel();
            this.familyconnection = new ComboBox();
            this.familyname = new TextBox();
            this.label101 = new Label();
            this.label108 = new Label();
            this.textBox36 = new TextBox();
            this.label106 = new Label();
            this.familyunits = new TextBox();
            this.label84 = new Label();
            this.label93 = new Label();
            this.label94 = new Label();
            this.btnEmpFamilyCancel = new Button();
            this.btnAdd_family = new Button();
            this.panel76 = new Panel();
            this.label96 = new Label();
            this.panel59 = new Panel();
            this.groupBox9 = new GroupBox();
            this.pnlProShow = new Panel();
            this.panel54 = new Panel();
            this.panel62 = new Panel();
            this.empstate_family = new TextBox();
            this.label89 = new Label();
            this.empdpt_family = new TextBox();
            this.label45 = new Label();
            this.panel55 = new Panel();
            this.empduty_family = new TextBox();
            this.label63 = new Label();
            this.panel56 = new Panel();
            this.empbirthday_family = new TextBox();
            this.label67 = new Label();
            this.panel57 = new Panel();
            this.empname_family = new TextBox();
            this.label69 = new Label();
            this.panel58 = new Panel();
            this.empcode_family = new TextBox();
            this.label85 = new Label();
            this.panel53 = new Panel();
            this.panel49 = new Panel();
            this.panel52 = new Panel();
            this.groupBox8 = new GroupBox();
            this.dgdEmpFamilyInfo = new DataGridView();
            this.panel50 = new Panel();
            this.groupBox4 = new GroupBox();
            this.dgdEmpFamilyQuery = new DataGridView();
            this.panel41 = new Panel();
            this.btnfamily_Query = new Button();
            this.txtempname_family = new TextBox();
            this.endTime_family = new DateTimePicker();
            this.txtempcode_family = new TextBox();
            this.startTime_family = new DateTimePicker();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.panel39 = new Panel();
            this.panel29 = new Panel();
            this.panel3 = new Panel();
            this.tabPageEmpresume = new TabPage();
            this.panel48 = new Panel();
            this.panel63 = new Panel();
            this.groupBox6 = new GroupBox();
            this.dgdEmpresume_info = new DataGridView();
            this.panel64 = new Panel();
            this.panel65 = new Panel();
            this.groupBox11 = new GroupBox();
            this.dgdEmpresume_Query = new DataGridView();
            this.groupBox7 = new GroupBox();
            this.panel32 = new Panel();
            this.oldduty = new ComboBox();
            this.label57 = new Label();
            this.unitsaddress = new TextBox();
            this.label58 = new Label();
            this.label59 = new Label();
            this.textBox10 = new TextBox();
            this.label60 = new Label();
            this.label61 = new Label();
            this.empfinishedtime = new telteZo.RefoCtrls.refoDate();
            this.empstarttime = new telteZo.RefoCtrls.refoDate();
            this.empargueman = new TextBox();
            this.label62 = new Label();
            this.label64 = new Label();
            this.label65 = new Label();
            this.btnEmpresumeCancel = new Button();
            this.btnAddremuse = new Button();
            this.panel33 = new Panel();
            this.label66 = new Label();
            this.label68 = new Label();
            this.label70 = new Label();
            this.panel31 = new Panel();
            this.groupBox5 = new GroupBox();
            this.panel23 = new Panel();
            this.panel24 = new Panel();
            this.panel25 = new Panel();
            this.empstate_resume = new TextBox();
            this.label51 = new Label();
            this.empdpt_resume = new TextBox();
            this.label52 = new Label();
            this.panel26 = new Panel();
            this.empduty_resume = new TextBox();
            this.label53 = new Label();
            this.panel27 = new Panel();
            this.empbirthday_resume = new TextBox();
            this.label54 = new Label();
            this.panel28 = new Panel();
            this.empname_resume = new TextBox();
            this.label55 = new Label();
            this.panel30 = new Panel();
            this.empcode_resume = new TextBox();
            this.label56 = new Label();
            this.panel22 = new Panel();
            this.panel21 = new Panel();
            this.btnresumeQuery = new Button();
            this.txtempname_resume = new TextBox();
            this.endTime_resume = new DateTimePicker();
            this.txtempcode_resume = new TextBox();
            this.startTime_remuse = new DateTimePicker();
            this.label46 = new Label();
            this.label47 = new Label();
            this.label48 = new Label();
            this.label49 = new Label();
            this.label50 = new Label();
            this.panel20 = new Panel();
            this.panel19 = new Panel();
            this.panel18 = new Panel();
            this.tabPageCredit = new TabPage();
            this.groupBox15 = new GroupBox();
            this.panel69 = new Panel();
            this.awardunits = new TextBox();
            this.label83 = new Label();
            this.textBox21 = new TextBox();
            this.empgettime = new telteZo.RefoCtrls.refoDate();
            this.empgettitle = new TextBox();
            this.label90 = new Label();
            this.label91 = new Label();
            this.label92 = new Label();
            this.btnEmpcreditCancel = new Button();
            this.btnAddcredit = new Button();
            this.panel70 = new Panel();
            this.label98 = new Label();
            this.label99 = new Label();
            this.label100 = new Label();
            this.panel68 = new Panel();
            this.groupBox14 = new GroupBox();
            this.panel44 = new Panel();
            this.panel45 = new Panel();
            this.panel46 = new Panel();
            this.empstate_credit = new TextBox();
            this.label76 = new Label();
            this.empdpt_credit = new TextBox();
            this.label77 = new Label();
            this.panel47 = new Panel();
            this.empduty_credit = new TextBox();
            this.label78 = new Label();
            this.panel60 = new Panel();
            this.empbirthday_credit = new TextBox();
            this.label79 = new Label();
            this.panel61 = new Panel();
            this.empname_credit = new TextBox();
            this.label80 = new Label();
            this.panel67 = new Panel();
            this.empcode_credit = new TextBox();
            this.label81 = new Label();
            this.panel66 = new Panel();
            this.panel38 = new Panel();
            this.panel40 = new Panel();
            this.groupBox10 = new GroupBox();
            this.dgdEmpcredit_info = new DataGridView();
            this.panel42 = new Panel();
            this.panel43 = new Panel();
            this.groupBox12 = new GroupBox();
            this.dgdEmpcredit_Query = new DataGridView();
            this.panel37 = new Panel();
            this.btncreditquery = new Button();
            this.txtempname_credit = new TextBox();
            this.endTime_credit = new DateTimePicker();
            this.txtempcode_credit = new TextBox();
            this.startTime_credit = new DateTimePicker();
            this.label71 = new Label();
            this.label72 = new Label();
            this.label73 = new Label();
            this.label74 = new Label();
            this.label75 = new Label();
            this.panel36 = new Panel();
            this.panel35 = new Panel();
            this.panel34 = new Panel();
            this.dgdEmpcredit = new DataGridViewLinkColumn();
            this.dgdEmpresumeAdd = new DataGridViewLinkColumn();
            this.newAdd = new DataGridViewLinkColumn();
            this.openFileDialog1 = new OpenFileDialog();
            this.familyDel = new DataGridViewImageColumn();
            this.remuseDel = new DataGridViewImageColumn();
            this.creditDel = new DataGridViewImageColumn();
            ((ISupportInitialize)this.pTitleImg).BeginInit();
            this.pUp.SuspendLayout();
            this.tab_page.SuspendLayout();
            this.tabPageEmp.SuspendLayout();
            this.palfixedsingle.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel11.SuspendLayout();
            this.paneltopp.SuspendLayout();
            this.panelrightt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.picShow).BeginInit();
            this.panelleftt.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageFamily.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel75.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.pnlProShow.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel62.SuspendLayout();
            this.panel55.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel57.SuspendLayout();
            this.panel58.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel52.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((ISupportInitialize)this.dgdEmpFamilyInfo).BeginInit();
            this.panel50.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)this.dgdEmpFamilyQuery).BeginInit();
            this.panel41.SuspendLayout();
            this.tabPageEmpresume.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel63.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)this.dgdEmpresume_info).BeginInit();
            this.panel65.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((ISupportInitialize)this.dgdEmpresume_Query).BeginInit();
            this.groupBox7.SuspendLayout();
            this.panel32.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel21.SuspendLayout();
            this.tabPageCredit.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panel69.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel60.SuspendLayout();
            this.panel61.SuspendLayout();
            this.panel67.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel40.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((ISupportInitialize)this.dgdEmpcredit_info).BeginInit();
            this.panel43.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((ISupportInitialize)this.dgdEmpcredit_Query).BeginInit();
            this.panel37.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDown
            // 
            this.pDown.Location = new Point(0, 516);
            this.pDown.Size = new Size(780, 37);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.tab_page);
            this.pUp.Size = new Size(780, 516);
            // 
            // tab_page
            // 
            this.tab_page.Controls.Add(this.tabPageEmp);
            this.tab_page.Controls.Add(this.tabPageFamily);
            this.tab_page.Controls.Add(this.tabPageEmpresume);
            this.tab_page.Controls.Add(this.tabPageCredit);
            this.tab_page.Dock = DockStyle.Left;
            this.tab_page.Font = new Font("宋体", 9f);
            this.tab_page.Location = new Point(0, 0);
            this.tab_page.Name = "tab_page";
            this.tab_page.SelectedIndex = 0;
            this.tab_page.Size = new Size(766, 516);
            this.tab_page.TabIndex = 11;
            this.tab_page.SelectedIndexChanged += new EventHandler(this.tab_page_SelectedIndexChanged);
            // 
            // tabPageEmp
            // 
            this.tabPageEmp.Controls.Add(this.palfixedsingle);
            this.tabPageEmp.Location = new Point(4, 21);
            this.tabPageEmp.Name = "tabPageEmp";
            this.tabPageEmp.Padding = new Padding(3);
            this.tabPageEmp.Size = new Size(758, 491);
            this.tabPageEmp.TabIndex = 0;
            this.tabPageEmp.Text = "人员信息表";
            this.tabPageEmp.UseVisualStyleBackColor = true;
            // 
            // palfixedsingle
            // 
            this.palfixedsingle.AutoScroll = true;
            this.palfixedsingle.Controls.Add(this.panelDown);
            this.palfixedsingle.Controls.Add(this.panel1);
            this.palfixedsingle.Controls.Add(this.paneltopp);
            this.palfixedsingle.Controls.Add(this.paltop);
            this.palfixedsingle.Controls.Add(this.palright);
            this.palfixedsingle.Controls.Add(this.palleft);
            this.palfixedsingle.Dock = DockStyle.Left;
            this.palfixedsingle.Location = new Point(3, 3);
            this.palfixedsingle.Name = "palfixedsingle";
            this.palfixedsingle.Size = new Size(749, 485);
            this.palfixedsingle.TabIndex = 0;
            // 
            // panelDown
            // 
            this.panelDown.Controls.Add(this.groupBox3);
            this.panelDown.Dock = DockStyle.Left;
            this.panelDown.Location = new Point(10, 294);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new Size(706, 191);
            this.panelDown.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel51);
            this.groupBox3.Controls.Add(this.panel17);
            this.groupBox3.Controls.Add(this.panel16);
            this.groupBox3.Controls.Add(this.panel15);
            this.groupBox3.Controls.Add(this.panel13);
            this.groupBox3.Controls.Add(this.panel11);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(706, 191);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "员工其他信息";
            // 
            // panel51
            // 
            this.panel51.Controls.Add(this.isaction);
            this.panel51.Controls.Add(this.label39);
            this.panel51.Controls.Add(this.label29);
            this.panel51.Controls.Add(this.empremark);
            this.panel51.Dock = DockStyle.Top;
            this.panel51.Location = new Point(3, 129);
            this.panel51.Name = "panel51";
            this.panel51.Size = new Size(700, 35);
            this.panel51.TabIndex = 23;
            // 
            // isaction
            // 
            this.isaction.FormattingEnabled = true;
            this.isaction.Location = new Point(550, 3);
            this.isaction.Name = "isaction";
            this.isaction.Size = new Size(137, 20);
            this.isaction.TabIndex = 99;
            this.isaction.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(26, 7);
            this.label39.Name = "label39";
            this.label39.Size = new Size(59, 12);
            this.label39.TabIndex = 2;
            this.label39.Text = "备    注:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(490, 7);
            this.label29.Name = "label29";
            this.label29.Size = new Size(59, 12);
            this.label29.TabIndex = 28;
            this.label29.Text = "是否启用:";
            this.label29.Visible = false;
            // 
            // empremark
            // 
            this.empremark.Location = new Point(86, 2);
            this.empremark.Multiline = true;
            this.empremark.Name = "empremark";
            this.empremark.ScrollBars = ScrollBars.Both;
            this.empremark.Size = new Size(220, 29);
            this.empremark.TabIndex = 31;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnEmpCancle);
            this.panel17.Controls.Add(this.btnAdd);
            this.panel17.Location = new Point(3, 157);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(700, 37);
            this.panel17.TabIndex = 22;
            // 
            // btnEmpCancle
            // 
            this.btnEmpCancle.FlatStyle = FlatStyle.Flat;
            this.btnEmpCancle.ForeColor = Color.Blue;
            this.btnEmpCancle.Location = new Point(596, 11);
            this.btnEmpCancle.Name = "btnEmpCancle";
            this.btnEmpCancle.Size = new Size(62, 23);
            this.btnEmpCancle.TabIndex = 33;
            this.btnEmpCancle.Text = "取消(&C)";
            this.btnEmpCancle.UseVisualStyleBackColor = true;
            this.btnEmpCancle.Click += new EventHandler(this.btnCancle_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.ForeColor = Color.Blue;
            this.btnAdd.Location = new Point(505, 11);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(62, 23);
            this.btnAdd.TabIndex = 32;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.empgovernment);
            this.panel16.Controls.Add(this.emporigin);
            this.panel16.Controls.Add(this.label87);
            this.panel16.Controls.Add(this.empygxs);
            this.panel16.Controls.Add(this.label36);
            this.panel16.Controls.Add(this.label37);
            this.panel16.Dock = DockStyle.Top;
            this.panel16.Location = new Point(3, 101);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(700, 28);
            this.panel16.TabIndex = 20;
            // 
            // empgovernment
            // 
            this.empgovernment.FormattingEnabled = true;
            this.empgovernment.Location = new Point(550, 4);
            this.empgovernment.Name = "empgovernment";
            this.empgovernment.Size = new Size(137, 20);
            this.empgovernment.TabIndex = 30;
            // 
            // emporigin
            // 
            this.emporigin.FormattingEnabled = true;
            this.emporigin.Location = new Point(86, 4);
            this.emporigin.Name = "emporigin";
            this.emporigin.Size = new Size(137, 20);
            this.emporigin.TabIndex = 28;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new Point(490, 8);
            this.label87.Name = "label87";
            this.label87.Size = new Size(53, 12);
            this.label87.TabIndex = 2;
            this.label87.Text = "政治面貌";
            // 
            // empygxs
            // 
            this.empygxs.FormattingEnabled = true;
            this.empygxs.Location = new Point(317, 4);
            this.empygxs.Name = "empygxs";
            this.empygxs.Size = new Size(137, 20);
            this.empygxs.TabIndex = 29;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(257, 8);
            this.label36.Name = "label36";
            this.label36.Size = new Size(59, 12);
            this.label36.TabIndex = 21;
            this.label36.Text = "用工形式:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(26, 8);
            this.label37.Name = "label37";
            this.label37.Size = new Size(59, 12);
            this.label37.TabIndex = 2;
            this.label37.Text = "来    源:";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.empbargainbegin);
            this.panel15.Controls.Add(this.empbargainover);
            this.panel15.Controls.Add(this.empunits);
            this.panel15.Controls.Add(this.label27);
            this.panel15.Controls.Add(this.label33);
            this.panel15.Controls.Add(this.label35);
            this.panel15.Dock = DockStyle.Top;
            this.panel15.Location = new Point(3, 73);
            this.panel15.Name = "panel15";
            this.panel15.Size = new Size(700, 28);
            this.panel15.TabIndex = 19;
            // 
            // empbargainbegin
            // 
            this.empbargainbegin.DateString = "1900-01-01";
            this.empbargainbegin.IsOnlyDate = false;
            this.empbargainbegin.IsReadOnly = false;
            this.empbargainbegin.Location = new Point(86, 3);
            this.empbargainbegin.Name = "empbargainbegin";
            this.empbargainbegin.Size = new Size(137, 22);
            this.empbargainbegin.TabIndex = 25;
            this.empbargainbegin.Load += new EventHandler(this.empbargainbegin_Load);
            // 
            // empbargainover
            // 
            this.empbargainover.DateString = "1900-01-01";
            this.empbargainover.IsOnlyDate = false;
            this.empbargainover.IsReadOnly = false;
            this.empbargainover.Location = new Point(317, 3);
            this.empbargainover.Name = "empbargainover";
            this.empbargainover.Size = new Size(137, 22);
            this.empbargainover.TabIndex = 26;
            this.empbargainover.Load += new EventHandler(this.empbargainover_Load);
            // 
            // empunits
            // 
            this.empunits.Anchor = AnchorStyles.Left;
            this.empunits.Location = new Point(550, 4);
            this.empunits.Name = "empunits";
            this.empunits.Size = new Size(137, 21);
            this.empunits.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(490, 8);
            this.label27.Name = "label27";
            this.label27.Size = new Size(59, 12);
            this.label27.TabIndex = 28;
            this.label27.Text = "单    位:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(257, 8);
            this.label33.Name = "label33";
            this.label33.Size = new Size(59, 12);
            this.label33.TabIndex = 21;
            this.label33.Text = "合同结束:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(26, 8);
            this.label35.Name = "label35";
            this.label35.Size = new Size(59, 12);
            this.label35.TabIndex = 2;
            this.label35.Text = "合同开始:";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.empout);
            this.panel13.Controls.Add(this.empin);
            this.panel13.Controls.Add(this.empdutyname);
            this.panel13.Controls.Add(this.label28);
            this.panel13.Controls.Add(this.label30);
            this.panel13.Controls.Add(this.label31);
            this.panel13.Controls.Add(this.label32);
            this.panel13.Dock = DockStyle.Top;
            this.panel13.Location = new Point(3, 45);
            this.panel13.Name = "panel13";
            this.panel13.Size = new Size(700, 28);
            this.panel13.TabIndex = 18;
            // 
            // empout
            // 
            this.empout.DateString = "1900-01-01";
            this.empout.IsOnlyDate = false;
            this.empout.IsReadOnly = false;
            this.empout.Location = new Point(317, 3);
            this.empout.Name = "empout";
            this.empout.Size = new Size(137, 22);
            this.empout.TabIndex = 23;
            this.empout.Load += new EventHandler(this.empout_Load);
            // 
            // empin
            // 
            this.empin.DateString = "1900-01-01";
            this.empin.IsOnlyDate = false;
            this.empin.IsReadOnly = false;
            this.empin.Location = new Point(86, 3);
            this.empin.Name = "empin";
            this.empin.Size = new Size(137, 22);
            this.empin.TabIndex = 22;
            this.empin.Load += new EventHandler(this.empin_Load);
            // 
            // empdutyname
            // 
            this.empdutyname.FormattingEnabled = true;
            this.empdutyname.Location = new Point(550, 5);
            this.empdutyname.Name = "empdutyname";
            this.empdutyname.Size = new Size(137, 20);
            this.empdutyname.TabIndex = 24;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(490, 8);
            this.label28.Name = "label28";
            this.label28.Size = new Size(59, 12);
            this.label28.TabIndex = 28;
            this.label28.Text = "职    称:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = Color.Red;
            this.label30.Location = new Point(15, 8);
            this.label30.Name = "label30";
            this.label30.Size = new Size(11, 12);
            this.label30.TabIndex = 25;
            this.label30.Text = "*";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(257, 8);
            this.label31.Name = "label31";
            this.label31.Size = new Size(59, 12);
            this.label31.TabIndex = 21;
            this.label31.Text = "离职时间:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(26, 8);
            this.label32.Name = "label32";
            this.label32.Size = new Size(59, 12);
            this.label32.TabIndex = 2;
            this.label32.Text = "入职时间:";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.empstate);
            this.panel11.Controls.Add(this.empdpt);
            this.panel11.Controls.Add(this.empduty);
            this.panel11.Controls.Add(this.label22);
            this.panel11.Controls.Add(this.label23);
            this.panel11.Controls.Add(this.label13);
            this.panel11.Controls.Add(this.label18);
            this.panel11.Controls.Add(this.label19);
            this.panel11.Controls.Add(this.label21);
            this.panel11.Dock = DockStyle.Top;
            this.panel11.Location = new Point(3, 17);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(700, 28);
            this.panel11.TabIndex = 17;
            // 
            // empstate
            // 
            this.empstate.FormattingEnabled = true;
            this.empstate.Location = new Point(550, 4);
            this.empstate.Name = "empstate";
            this.empstate.Size = new Size(137, 20);
            this.empstate.TabIndex = 21;
            // 
            // empdpt
            // 
            this.empdpt.FormattingEnabled = true;
            this.empdpt.Location = new Point(317, 4);
            this.empdpt.Name = "empdpt";
            this.empdpt.Size = new Size(137, 20);
            this.empdpt.TabIndex = 20;
            // 
            // empduty
            // 
            this.empduty.FormattingEnabled = true;
            this.empduty.Location = new Point(86, 4);
            this.empduty.Name = "empduty";
            this.empduty.Size = new Size(137, 20);
            this.empduty.TabIndex = 19;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.Red;
            this.label22.Location = new Point(478, 9);
            this.label22.Name = "label22";
            this.label22.Size = new Size(11, 12);
            this.label22.TabIndex = 29;
            this.label22.Text = "*";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(490, 8);
            this.label23.Name = "label23";
            this.label23.Size = new Size(59, 12);
            this.label23.TabIndex = 28;
            this.label23.Text = "职工类型:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Red;
            this.label13.Location = new Point(245, 9);
            this.label13.Name = "label13";
            this.label13.Size = new Size(11, 12);
            this.label13.TabIndex = 26;
            this.label13.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Red;
            this.label18.Location = new Point(15, 8);
            this.label18.Name = "label18";
            this.label18.Size = new Size(11, 12);
            this.label18.TabIndex = 25;
            this.label18.Text = "*";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(257, 8);
            this.label19.Name = "label19";
            this.label19.Size = new Size(59, 12);
            this.label19.TabIndex = 21;
            this.label19.Text = "当前部门:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(26, 8);
            this.label21.Name = "label21";
            this.label21.Size = new Size(59, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "当前职务:";
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(10, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(729, 8);
            this.panel1.TabIndex = 4;
            // 
            // paneltopp
            // 
            this.paneltopp.Controls.Add(this.panelrightt);
            this.paneltopp.Controls.Add(this.pal5);
            this.paneltopp.Controls.Add(this.panelleftt);
            this.paneltopp.Dock = DockStyle.Top;
            this.paneltopp.Location = new Point(10, 10);
            this.paneltopp.Name = "paneltopp";
            this.paneltopp.Size = new Size(729, 276);
            this.paneltopp.TabIndex = 3;
            // 
            // panelrightt
            // 
            this.panelrightt.Controls.Add(this.groupBox2);
            this.panelrightt.Dock = DockStyle.Left;
            this.panelrightt.Location = new Point(483, 0);
            this.panelrightt.Name = "panelrightt";
            this.panelrightt.Size = new Size(223, 276);
            this.panelrightt.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDeletePhoto);
            this.groupBox2.Controls.Add(this.btnmodifyPhoto);
            this.groupBox2.Controls.Add(this.picShow);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(223, 276);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "员工照片";
            // 
            // btnDeletePhoto
            // 
            this.btnDeletePhoto.FlatStyle = FlatStyle.Flat;
            this.btnDeletePhoto.ForeColor = Color.Blue;
            this.btnDeletePhoto.Location = new Point(128, 221);
            this.btnDeletePhoto.Name = "btnDeletePhoto";
            this.btnDeletePhoto.Size = new Size(80, 23);
            this.btnDeletePhoto.TabIndex = 18;
            this.btnDeletePhoto.Text = "清除照片(&D)";
            this.btnDeletePhoto.UseVisualStyleBackColor = true;
            this.btnDeletePhoto.Click += new EventHandler(this.btnDeletePhoto_Click);
            // 
            // btnmodifyPhoto
            // 
            this.btnmodifyPhoto.FlatStyle = FlatStyle.Flat;
            this.btnmodifyPhoto.ForeColor = Color.Blue;
            this.btnmodifyPhoto.Location = new Point(25, 221);
            this.btnmodifyPhoto.Name = "btnmodifyPhoto";
            this.btnmodifyPhoto.Size = new Size(80, 23);
            this.btnmodifyPhoto.TabIndex = 17;
            this.btnmodifyPhoto.Text = "添加照片(&M)";
            this.btnmodifyPhoto.UseVisualStyleBackColor = true;
            this.btnmodifyPhoto.Click += new EventHandler(this.btnmodifyPhoto_Click);
            // 
            // picShow
            // 
            this.picShow.Image = (Image)resources.GetObject("picShow.Image");
            this.picShow.Location = new Point(54, 34);
            this.picShow.Name = "picShow";
            this.picShow.Size = new Size(120, 162);
            this.picShow.TabIndex = 0;
            this.picShow.TabStop = false;
            // 
            // pal5
            // 
            this.pal5.Dock = DockStyle.Left;
            this.pal5.Location = new Point(475, 0);
            this.pal5.Name = "pal5";
            this.pal5.Size = new Size(8, 276);
            this.pal5.TabIndex = 1;
            // 
            // panelleftt
            // 
            this.panelleftt.Controls.Add(this.groupBox1);
            this.panelleftt.Dock = DockStyle.Left;
            this.panelleftt.Location = new Point(0, 0);
            this.panelleftt.Name = "panelleftt";
            this.panelleftt.Size = new Size(475, 276);
            this.panelleftt.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel14);
            this.groupBox1.Controls.Add(this.panel12);
            this.groupBox1.Controls.Add(this.panel10);
            this.groupBox1.Controls.Add(this.panel9);
            this.groupBox1.Controls.Add(this.panel8);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(475, 276);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "员工基本信息";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.emppic);
            this.panel14.Controls.Add(this.label38);
            this.panel14.Controls.Add(this.empemail);
            this.panel14.Controls.Add(this.label34);
            this.panel14.Dock = DockStyle.Top;
            this.panel14.Location = new Point(3, 241);
            this.panel14.Name = "panel14";
            this.panel14.Size = new Size(469, 28);
            this.panel14.TabIndex = 23;
            // 
            // emppic
            // 
            this.emppic.Anchor = AnchorStyles.Left;
            this.emppic.Location = new Point(317, 4);
            this.emppic.Name = "emppic";
            this.emppic.ReadOnly = true;
            this.emppic.Size = new Size(137, 21);
            this.emppic.TabIndex = 99;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(257, 8);
            this.label38.Name = "label38";
            this.label38.Size = new Size(59, 12);
            this.label38.TabIndex = 25;
            this.label38.Text = "照片路径:";
            // 
            // empemail
            // 
            this.empemail.Anchor = AnchorStyles.Left;
            this.empemail.Location = new Point(86, 3);
            this.empemail.Name = "empemail";
            this.empemail.Size = new Size(137, 21);
            this.empemail.TabIndex = 16;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(20, 8);
            this.label34.Name = "label34";
            this.label34.Size = new Size(65, 12);
            this.label34.TabIndex = 2;
            this.label34.Text = "Email地址:";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.empschool);
            this.panel12.Controls.Add(this.label25);
            this.panel12.Controls.Add(this.empspeciality);
            this.panel12.Controls.Add(this.label26);
            this.panel12.Dock = DockStyle.Top;
            this.panel12.Location = new Point(3, 213);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(469, 28);
            this.panel12.TabIndex = 22;
            // 
            // empschool
            // 
            this.empschool.Anchor = AnchorStyles.Left;
            this.empschool.Location = new Point(317, 4);
            this.empschool.Name = "empschool";
            this.empschool.Size = new Size(137, 21);
            this.empschool.TabIndex = 15;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(257, 8);
            this.label25.Name = "label25";
            this.label25.Size = new Size(59, 12);
            this.label25.TabIndex = 23;
            this.label25.Text = "毕业学校:";
            // 
            // empspeciality
            // 
            this.empspeciality.Anchor = AnchorStyles.Left;
            this.empspeciality.Location = new Point(86, 3);
            this.empspeciality.Name = "empspeciality";
            this.empspeciality.Size = new Size(137, 21);
            this.empspeciality.TabIndex = 14;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(26, 8);
            this.label26.Name = "label26";
            this.label26.Size = new Size(59, 12);
            this.label26.TabIndex = 2;
            this.label26.Text = "专    业:";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.empdiploma);
            this.panel10.Controls.Add(this.empmarriage);
            this.panel10.Controls.Add(this.label24);
            this.panel10.Controls.Add(this.label20);
            this.panel10.Dock = DockStyle.Top;
            this.panel10.Location = new Point(3, 185);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(469, 28);
            this.panel10.TabIndex = 21;
            // 
            // empdiploma
            // 
            this.empdiploma.FormattingEnabled = true;
            this.empdiploma.Location = new Point(317, 4);
            this.empdiploma.Name = "empdiploma";
            this.empdiploma.Size = new Size(137, 20);
            this.empdiploma.TabIndex = 13;
            // 
            // empmarriage
            // 
            this.empmarriage.FormattingEnabled = true;
            this.empmarriage.Location = new Point(86, 4);
            this.empmarriage.Name = "empmarriage";
            this.empmarriage.Size = new Size(137, 20);
            this.empmarriage.TabIndex = 12;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(257, 8);
            this.label24.Name = "label24";
            this.label24.Size = new Size(59, 12);
            this.label24.TabIndex = 23;
            this.label24.Text = "学    历:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(26, 8);
            this.label20.Name = "label20";
            this.label20.Size = new Size(59, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "婚    否:";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.empnation);
            this.panel9.Controls.Add(this.empbirthplace);
            this.panel9.Controls.Add(this.label16);
            this.panel9.Controls.Add(this.label17);
            this.panel9.Dock = DockStyle.Top;
            this.panel9.Location = new Point(3, 157);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(469, 28);
            this.panel9.TabIndex = 20;
            // 
            // empnation
            // 
            this.empnation.FormattingEnabled = true;
            this.empnation.Location = new Point(86, 4);
            this.empnation.Name = "empnation";
            this.empnation.Size = new Size(137, 20);
            this.empnation.TabIndex = 10;
            // 
            // empbirthplace
            // 
            this.empbirthplace.Anchor = AnchorStyles.Left;
            this.empbirthplace.Location = new Point(317, 4);
            this.empbirthplace.Name = "empbirthplace";
            this.empbirthplace.Size = new Size(137, 21);
            this.empbirthplace.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(257, 8);
            this.label16.Name = "label16";
            this.label16.Size = new Size(59, 12);
            this.label16.TabIndex = 21;
            this.label16.Text = "籍    贯:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(26, 8);
            this.label17.Name = "label17";
            this.label17.Size = new Size(59, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "民    族:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.empcoding);
            this.panel8.Controls.Add(this.empadr);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Controls.Add(this.label15);
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new Point(3, 129);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(469, 28);
            this.panel8.TabIndex = 19;
            // 
            // empcoding
            // 
            this.empcoding.Anchor = AnchorStyles.Left;
            this.empcoding.Location = new Point(388, 4);
            this.empcoding.MaxLength = 6;
            this.empcoding.Name = "empcoding";
            this.empcoding.Size = new Size(66, 21);
            this.empcoding.TabIndex = 9;
            // 
            // empadr
            // 
            this.empadr.Anchor = AnchorStyles.Left;
            this.empadr.Location = new Point(86, 3);
            this.empadr.Name = "empadr";
            this.empadr.Size = new Size(228, 21);
            this.empadr.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(326, 8);
            this.label14.Name = "label14";
            this.label14.Size = new Size(59, 12);
            this.label14.TabIndex = 21;
            this.label14.Text = "邮政编码:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(26, 8);
            this.label15.Name = "label15";
            this.label15.Size = new Size(59, 12);
            this.label15.TabIndex = 2;
            this.label15.Text = "家庭住址:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.emphealth);
            this.panel7.Controls.Add(this.label12);
            this.panel7.Controls.Add(this.emptel);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Dock = DockStyle.Top;
            this.panel7.Location = new Point(3, 101);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(469, 28);
            this.panel7.TabIndex = 18;
            // 
            // emphealth
            // 
            this.emphealth.FormattingEnabled = true;
            this.emphealth.Location = new Point(317, 4);
            this.emphealth.Name = "emphealth";
            this.emphealth.Size = new Size(137, 20);
            this.emphealth.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Red;
            this.label12.Location = new Point(15, 8);
            this.label12.Name = "label12";
            this.label12.Size = new Size(11, 12);
            this.label12.TabIndex = 29;
            this.label12.Text = "*";
            // 
            // emptel
            // 
            this.emptel.Anchor = AnchorStyles.Left;
            this.emptel.Location = new Point(86, 3);
            this.emptel.Name = "emptel";
            this.emptel.Size = new Size(137, 21);
            this.emptel.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(257, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(59, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "健康状态:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(26, 8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(59, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "手机号码:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.empbirthday);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.emppid);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new Point(3, 73);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(469, 28);
            this.panel6.TabIndex = 17;
            // 
            // empbirthday
            // 
            this.empbirthday.DateString = "1900-01-01";
            this.empbirthday.IsOnlyDate = false;
            this.empbirthday.IsReadOnly = false;
            this.empbirthday.Location = new Point(86, 4);
            this.empbirthday.Name = "empbirthday";
            this.empbirthday.Size = new Size(137, 22);
            this.empbirthday.TabIndex = 4;
            this.empbirthday.Load += new EventHandler(this.empbirthday_Load);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Red;
            this.label11.Location = new Point(245, 8);
            this.label11.Name = "label11";
            this.label11.Size = new Size(11, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(15, 7);
            this.label10.Name = "label10";
            this.label10.Size = new Size(11, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "*";
            // 
            // emppid
            // 
            this.emppid.Anchor = AnchorStyles.Left;
            this.emppid.Location = new Point(317, 4);
            this.emppid.Name = "emppid";
            this.emppid.Size = new Size(137, 21);
            this.emppid.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(257, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "身 份 证:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(26, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "出生日期:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.empgender);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.empname);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(3, 45);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(469, 28);
            this.panel5.TabIndex = 16;
            // 
            // empgender
            // 
            this.empgender.FormattingEnabled = true;
            this.empgender.Location = new Point(317, 4);
            this.empgender.Name = "empgender";
            this.empgender.Size = new Size(137, 20);
            this.empgender.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(245, 9);
            this.label9.Name = "label9";
            this.label9.Size = new Size(11, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(15, 8);
            this.label8.Name = "label8";
            this.label8.Size = new Size(11, 12);
            this.label8.TabIndex = 25;
            this.label8.Text = "*";
            // 
            // empname
            // 
            this.empname.Anchor = AnchorStyles.Left;
            this.empname.Location = new Point(86, 3);
            this.empname.Name = "empname";
            this.empname.Size = new Size(137, 21);
            this.empname.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(257, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "性    别:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(26, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "姓    名:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.empcode);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(469, 28);
            this.panel4.TabIndex = 15;
            // 
            // empcode
            // 
            this.empcode.Anchor = AnchorStyles.Left;
            this.empcode.AutoSize = true;
            this.empcode.BackColor = Color.WhiteSmoke;
            this.empcode.ForeColor = Color.FromArgb(192, 0, 192);
            this.empcode.Location = new Point(86, 8);
            this.empcode.Name = "empcode";
            this.empcode.Size = new Size(113, 12);
            this.empcode.TabIndex = 1;
            this.empcode.Text = "工号由系统自动生成";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(26, 8);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "工    号:";
            // 
            // paltop
            // 
            this.paltop.Dock = DockStyle.Top;
            this.paltop.Location = new Point(10, 0);
            this.paltop.Name = "paltop";
            this.paltop.Size = new Size(729, 10);
            this.paltop.TabIndex = 2;
            // 
            // palright
            // 
            this.palright.Dock = DockStyle.Right;
            this.palright.Location = new Point(739, 0);
            this.palright.Name = "palright";
            this.palright.Size = new Size(10, 485);
            this.palright.TabIndex = 1;
            // 
            // palleft
            // 
            this.palleft.Dock = DockStyle.Left;
            this.palleft.Location = new Point(0, 0);
            this.palleft.Name = "palleft";
            this.palleft.Size = new Size(10, 485);
            this.palleft.TabIndex = 0;
            // 
            // tabPageFamily
            // 
            this.tabPageFamily.Controls.Add(this.groupBox13);
            this.tabPageFamily.Controls.Add(this.panel59);
            this.tabPageFamily.Controls.Add(this.groupBox9);
            this.tabPageFamily.Controls.Add(this.panel53);
            this.tabPageFamily.Controls.Add(this.panel49);
            this.tabPageFamily.Controls.Add(this.panel41);
            this.tabPageFamily.Controls.Add(this.panel39);
            this.tabPageFamily.Controls.Add(this.panel29);
            this.tabPageFamily.Controls.Add(this.panel3);
            this.tabPageFamily.Location = new Point(4, 21);
            this.tabPageFamily.Name = "tabPageFamily";
            this.tabPageFamily.Padding = new Padding(3);
            this.tabPageFamily.Size = new Size(758, 325);
            this.tabPageFamily.TabIndex = 1;
            this.tabPageFamily.Text = "员工家庭表";
            this.tabPageFamily.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.panel75);
            this.groupBox13.Dock = DockStyle.Top;
            this.groupBox13.Location = new Point(535, 271);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(215, 253);
            this.groupBox13.TabIndex = 20;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "员工家庭信息";
            // 
            // panel75
            // 
            this.panel75.Controls.Add(this.familyconnection);
            this.panel75.Controls.Add(this.familyname);
            this.panel75.Controls.Add(this.label101);
            this.panel75.Controls.Add(this.label108);
            this.panel75.Controls.Add(this.textBox36);
            this.panel75.Controls.Add(this.label106);
            this.panel75.Controls.Add(this.familyunits);
            this.panel75.Controls.Add(this.label84);
            this.panel75.Controls.Add(this.label93);
            this.panel75.Controls.Add(this.label94);
            this.panel75.Controls.Add(this.btnEmpFamilyCancel);
            this.panel75.Controls.Add(this.btnAdd_family);
            this.panel75.Controls.Add(this.panel76);
            this.panel75.Controls.Add(this.label96);
            this.panel75.Dock = DockStyle.Fill;
            this.panel75.Location = new Point(3, 17);
            this.panel75.Name = "panel75";
            this.panel75.Size = new Size(209, 233);
            this.panel75.TabIndex = 19;
            // 
            // familyconnection
            // 
            this.familyconnection.FormattingEnabled = true;
            this.familyconnection.Location = new Point(61, 35);
            this.familyconnection.Name = "familyconnection";
            this.familyconnection.Size = new Size(122, 20);
            this.familyconnection.TabIndex = 6;
            // 
            // familyname
            // 
            this.familyname.Location = new Point(61, 6);
            this.familyname.Name = "familyname";
            this.familyname.Size = new Size(122, 21);
            this.familyname.TabIndex = 5;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new Point(3, 12);
            this.label101.Name = "label101";
            this.label101.Size = new Size(59, 12);
            this.label101.TabIndex = 35;
            this.label101.Text = "成员姓名:";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.ForeColor = Color.Red;
            this.label108.Location = new Point(186, 68);
            this.label108.Name = "label108";
            this.label108.Size = new Size(11, 12);
            this.label108.TabIndex = 31;
            this.label108.Text = "*";
            // 
            // textBox36
            // 
            this.textBox36.BackColor = Color.WhiteSmoke;
            this.textBox36.BorderStyle = BorderStyle.None;
            this.textBox36.ForeColor = Color.Blue;
            this.textBox36.Location = new Point(61, 94);
            this.textBox36.Name = "textBox36";
            this.textBox36.ReadOnly = true;
            this.textBox36.Size = new Size(122, 14);
            this.textBox36.TabIndex = 28;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new Point(4, 96);
            this.label106.Name = "label106";
            this.label106.Size = new Size(59, 12);
            this.label106.TabIndex = 26;
            this.label106.Text = "经 办 人:";
            // 
            // familyunits
            // 
            this.familyunits.Location = new Point(61, 63);
            this.familyunits.Name = "familyunits";
            this.familyunits.Size = new Size(122, 21);
            this.familyunits.TabIndex = 7;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.ForeColor = Color.Red;
            this.label84.Location = new Point(186, 38);
            this.label84.Name = "label84";
            this.label84.Size = new Size(11, 12);
            this.label84.TabIndex = 21;
            this.label84.Text = "*";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.ForeColor = Color.Red;
            this.label93.Location = new Point(186, 9);
            this.label93.Name = "label93";
            this.label93.Size = new Size(11, 12);
            this.label93.TabIndex = 20;
            this.label93.Text = "*";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new Point(4, 39);
            this.label94.Name = "label94";
            this.label94.Size = new Size(59, 12);
            this.label94.TabIndex = 19;
            this.label94.Text = "关    系:";
            // 
            // btnEmpFamilyCancel
            // 
            this.btnEmpFamilyCancel.FlatStyle = FlatStyle.Flat;
            this.btnEmpFamilyCancel.ForeColor = Color.Blue;
            this.btnEmpFamilyCancel.Location = new Point(74, 179);
            this.btnEmpFamilyCancel.Name = "btnEmpFamilyCancel";
            this.btnEmpFamilyCancel.Size = new Size(62, 23);
            this.btnEmpFamilyCancel.TabIndex = 11;
            this.btnEmpFamilyCancel.Text = "取消[&C]";
            this.btnEmpFamilyCancel.UseVisualStyleBackColor = true;
            this.btnEmpFamilyCancel.Click += new EventHandler(this.btnEmpFamilyCancel_Click);
            // 
            // btnAdd_family
            // 
            this.btnAdd_family.FlatStyle = FlatStyle.Flat;
            this.btnAdd_family.ForeColor = Color.Blue;
            this.btnAdd_family.Location = new Point(5, 179);
            this.btnAdd_family.Name = "btnAdd_family";
            this.btnAdd_family.Size = new Size(62, 23);
            this.btnAdd_family.TabIndex = 10;
            this.btnAdd_family.Text = "添加[&A]";
            this.btnAdd_family.UseVisualStyleBackColor = true;
            this.btnAdd_family.Click += new EventHandler(this.btnAdd_family_Click);
            // 
            // panel76
            // 
            this.panel76.BackColor = Color.Gainsboro;
            this.panel76.Location = new Point(2, 171);
            this.panel76.Name = "panel76";
            this.panel76.Size = new Size(299, 2);
            this.panel76.TabIndex = 16;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new Point(4, 68);
            this.label96.Name = "label96";
            this.label96.Size = new Size(59, 12);
            this.label96.TabIndex = 10;
            this.label96.Text = "所在单位:";
            // 
            // panel59
            // 
            this.panel59.Dock = DockStyle.Top;
            this.panel59.Location = new Point(535, 261);
            this.panel59.Name = "panel59";
            this.panel59.Size = new Size(215, 10);
            this.panel59.TabIndex = 18;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pnlProShow);
            this.groupBox9.Dock = DockStyle.Top;
            this.groupBox9.Location = new Point(535, 38);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(215, 223);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "员工信息";
            // 
            // pnlProShow
            // 
            this.pnlProShow.AutoScroll = true;
            this.pnlProShow.Controls.Add(this.panel54);
            this.pnlProShow.Controls.Add(this.panel55);
            this.pnlProShow.Controls.Add(this.panel56);
            this.pnlProShow.Controls.Add(this.panel57);
            this.pnlProShow.Controls.Add(this.panel58);
            this.pnlProShow.Dock = DockStyle.Fill;
            this.pnlProShow.Location = new Point(3, 17);
            this.pnlProShow.Name = "pnlProShow";
            this.pnlProShow.Size = new Size(209, 203);
            this.pnlProShow.TabIndex = 0;
            // 
            // panel54
            // 
            this.panel54.Controls.Add(this.panel62);
            this.panel54.Controls.Add(this.empdpt_family);
            this.panel54.Controls.Add(this.label45);
            this.panel54.Dock = DockStyle.Top;
            this.panel54.Location = new Point(0, 108);
            this.panel54.Name = "panel54";
            this.panel54.Size = new Size(209, 80);
            this.panel54.TabIndex = 4;
            // 
            // panel62
            // 
            this.panel62.Controls.Add(this.empstate_family);
            this.panel62.Controls.Add(this.label89);
            this.panel62.Location = new Point(0, 27);
            this.panel62.Name = "panel62";
            this.panel62.Size = new Size(241, 27);
            this.panel62.TabIndex = 11;
            // 
            // empstate_family
            // 
            this.empstate_family.BackColor = Color.WhiteSmoke;
            this.empstate_family.BorderStyle = BorderStyle.None;
            this.empstate_family.ForeColor = Color.Blue;
            this.empstate_family.Location = new Point(66, 7);
            this.empstate_family.Name = "empstate_family";
            this.empstate_family.ReadOnly = true;
            this.empstate_family.Size = new Size(117, 14);
            this.empstate_family.TabIndex = 9;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new Point(8, 8);
            this.label89.Name = "label89";
            this.label89.Size = new Size(59, 12);
            this.label89.TabIndex = 8;
            this.label89.Text = "职工类型:";
            // 
            // empdpt_family
            // 
            this.empdpt_family.BackColor = Color.WhiteSmoke;
            this.empdpt_family.BorderStyle = BorderStyle.None;
            this.empdpt_family.ForeColor = Color.Blue;
            this.empdpt_family.Location = new Point(66, 6);
            this.empdpt_family.Name = "empdpt_family";
            this.empdpt_family.ReadOnly = true;
            this.empdpt_family.Size = new Size(117, 14);
            this.empdpt_family.TabIndex = 10;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(8, 8);
            this.label45.Name = "label45";
            this.label45.Size = new Size(59, 12);
            this.label45.TabIndex = 8;
            this.label45.Text = "当前部门:";
            // 
            // panel55
            // 
            this.panel55.Controls.Add(this.empduty_family);
            this.panel55.Controls.Add(this.label63);
            this.panel55.Dock = DockStyle.Top;
            this.panel55.Location = new Point(0, 81);
            this.panel55.Name = "panel55";
            this.panel55.Size = new Size(209, 27);
            this.panel55.TabIndex = 3;
            // 
            // empduty_family
            // 
            this.empduty_family.BackColor = Color.WhiteSmoke;
            this.empduty_family.BorderStyle = BorderStyle.None;
            this.empduty_family.ForeColor = Color.Blue;
            this.empduty_family.Location = new Point(66, 7);
            this.empduty_family.Name = "empduty_family";
            this.empduty_family.ReadOnly = true;
            this.empduty_family.Size = new Size(117, 14);
            this.empduty_family.TabIndex = 9;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new Point(8, 8);
            this.label63.Name = "label63";
            this.label63.Size = new Size(59, 12);
            this.label63.TabIndex = 8;
            this.label63.Text = "当前职务:";
            // 
            // panel56
            // 
            this.panel56.Controls.Add(this.empbirthday_family);
            this.panel56.Controls.Add(this.label67);
            this.panel56.Dock = DockStyle.Top;
            this.panel56.Location = new Point(0, 54);
            this.panel56.Name = "panel56";
            this.panel56.Size = new Size(209, 27);
            this.panel56.TabIndex = 2;
            // 
            // empbirthday_family
            // 
            this.empbirthday_family.BackColor = Color.WhiteSmoke;
            this.empbirthday_family.BorderStyle = BorderStyle.None;
            this.empbirthday_family.ForeColor = Color.Blue;
            this.empbirthday_family.Location = new Point(66, 7);
            this.empbirthday_family.Name = "empbirthday_family";
            this.empbirthday_family.ReadOnly = true;
            this.empbirthday_family.Size = new Size(117, 14);
            this.empbirthday_family.TabIndex = 9;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new Point(8, 8);
            this.label67.Name = "label67";
            this.label67.Size = new Size(59, 12);
            this.label67.TabIndex = 8;
            this.label67.Text = "出生日期:";
            // 
            // panel57
            // 
            this.panel57.Controls.Add(this.empname_family);
            this.panel57.Controls.Add(this.label69);
            this.panel57.Dock = DockStyle.Top;
            this.panel57.Location = new Point(0, 27);
            this.panel57.Name = "panel57";
            this.panel57.Size = new Size(209, 27);
            this.panel57.TabIndex = 1;
            // 
            // empname_family
            // 
            this.empname_family.BackColor = Color.WhiteSmoke;
            this.empname_family.BorderStyle = BorderStyle.None;
            this.empname_family.ForeColor = Color.Blue;
            this.empname_family.Location = new Point(66, 7);
            this.empname_family.Name = "empname_family";
            this.empname_family.ReadOnly = true;
            this.empname_family.Size = new Size(117, 14);
            this.empname_family.TabIndex = 9;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new Point(8, 8);
            this.label69.Name = "label69";
            this.label69.Size = new Size(59, 12);
            this.label69.TabIndex = 8;
            this.label69.Text = "姓    名:";
            // 
            // panel58
            // 
            this.panel58.Controls.Add(this.empcode_family);
            this.panel58.Controls.Add(this.label85);
            this.panel58.Dock = DockStyle.Top;
            this.panel58.Location = new Point(0, 0);
            this.panel58.Name = "panel58";
            this.panel58.Size = new Size(209, 27);
            this.panel58.TabIndex = 0;
            // 
            // empcode_family
            // 
            this.empcode_family.BackColor = Color.WhiteSmoke;
            this.empcode_family.BorderStyle = BorderStyle.None;
            this.empcode_family.ForeColor = Color.MediumVioletRed;
            this.empcode_family.Location = new Point(66, 7);
            this.empcode_family.Name = "empcode_family";
            this.empcode_family.ReadOnly = true;
            this.empcode_family.Size = new Size(117, 14);
            this.empcode_family.TabIndex = 9;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new Point(8, 8);
            this.label85.Name = "label85";
            this.label85.Size = new Size(59, 12);
            this.label85.TabIndex = 8;
            this.label85.Text = "工    号:";
            // 
            // panel53
            // 
            this.panel53.Dock = DockStyle.Left;
            this.panel53.Location = new Point(530, 38);
            this.panel53.Name = "panel53";
            this.panel53.Size = new Size(5, 284);
            this.panel53.TabIndex = 16;
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.panel52);
            this.panel49.Controls.Add(this.panel50);
            this.panel49.Dock = DockStyle.Left;
            this.panel49.Location = new Point(8, 38);
            this.panel49.Name = "panel49";
            this.panel49.Size = new Size(522, 284);
            this.panel49.TabIndex = 15;
            // 
            // panel52
            // 
            this.panel52.Controls.Add(this.groupBox8);
            this.panel52.Location = new Point(0, 233);
            this.panel52.Name = "panel52";
            this.panel52.Size = new Size(521, 200);
            this.panel52.TabIndex = 2;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dgdEmpFamilyInfo);
            this.groupBox8.Location = new Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(521, 187);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "员工家庭明细";
            // 
            // dgdEmpFamilyInfo
            // 
            this.dgdEmpFamilyInfo.AllowUserToResizeRows = false;
            this.dgdEmpFamilyInfo.BackgroundColor = Color.White;
            this.dgdEmpFamilyInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdEmpFamilyInfo.GridColor = Color.DarkGray;
            this.dgdEmpFamilyInfo.Location = new Point(3, 17);
            this.dgdEmpFamilyInfo.MultiSelect = false;
            this.dgdEmpFamilyInfo.Name = "dgdEmpFamilyInfo";
            this.dgdEmpFamilyInfo.ReadOnly = true;
            this.dgdEmpFamilyInfo.RowTemplate.Height = 23;
            this.dgdEmpFamilyInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdEmpFamilyInfo.Size = new Size(515, 164);
            this.dgdEmpFamilyInfo.TabIndex = 1;
            this.dgdEmpFamilyInfo.TabStop = false;
            this.dgdEmpFamilyInfo.CellClick += new DataGridViewCellEventHandler(this.dgdEmpFamilyInfo_CellClick);
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.groupBox4);
            this.panel50.Location = new Point(0, 0);
            this.panel50.Name = "panel50";
            this.panel50.Size = new Size(521, 223);
            this.panel50.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dgdEmpFamilyQuery);
            this.groupBox4.Location = new Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(521, 223);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "员工明细信息";
            // 
            // dgdEmpFamilyQuery
            // 
            this.dgdEmpFamilyQuery.AllowUserToResizeRows = false;
            this.dgdEmpFamilyQuery.BackgroundColor = Color.White;
            this.dgdEmpFamilyQuery.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // the link column sits in its grid from the start: under Mono its setters below need the grid
            this.dgdEmpFamilyQuery.Columns.AddRange(new DataGridViewColumn[] { this.newAdd });
            this.dgdEmpFamilyQuery.Dock = DockStyle.Fill;
            this.dgdEmpFamilyQuery.GridColor = Color.DarkGray;
            this.dgdEmpFamilyQuery.Location = new Point(3, 17);
            this.dgdEmpFamilyQuery.MultiSelect = false;
            this.dgdEmpFamilyQuery.Name = "dgdEmpFamilyQuery";
            this.dgdEmpFamilyQuery.ReadOnly = true;
            this.dgdEmpFamilyQuery.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgdEmpFamilyQuery.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dgdEmpFamilyQuery.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgdEmpFamilyQuery.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            this.dgdEmpFamilyQuery.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgdEmpFamilyQuery.RowTemplate.Height = 23;
            this.dgdEmpFamilyQuery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdEmpFamilyQuery.Size = new Size(515, 203);
            this.dgdEmpFamilyQuery.TabIndex = 6;
            this.dgdEmpFamilyQuery.TabStop = false;
            this.dgdEmpFamilyQuery.CellClick += new DataGridViewCellEventHandler(this.dgdEmpFamilyQuery_CellClick);
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.btnfamily_Query);
            this.panel41.Controls.Add(this.txtempname_family);
            this.panel41.Controls.Add(this.endTime_family);
            this.panel41.Controls.Add(this.txtempcode_family);
            this.panel41.Controls.Add(this.startTime_family);
            this.panel41.Controls.Add(this.label40);
            this.panel41.Controls.Add(this.label41);
            this.panel41.Controls.Add(this.label42);
            this.panel41.Controls.Add(this.label43);
            this.panel41.Controls.Add(this.label44);
            this.panel41.Dock = DockStyle.Top;
            this.panel41.Location = new Point(8, 8);
            this.panel41.Name = "panel41";
            this.panel41.Size = new Size(742, 30);
            this.panel41.TabIndex = 14;
            // 
            // btnfamily_Query
            // 
            this.btnfamily_Query.FlatStyle = FlatStyle.Flat;
            this.btnfamily_Query.ForeColor = Color.Blue;
            this.btnfamily_Query.Location = new Point(672, 2);
            this.btnfamily_Query.Name = "btnfamily_Query";
            this.btnfamily_Query.Size = new Size(59, 23);
            this.btnfamily_Query.TabIndex = 5;
            this.btnfamily_Query.Text = "查询[&F]";
            this.btnfamily_Query.UseVisualStyleBackColor = true;
            this.btnfamily_Query.Click += new EventHandler(this.btnfamily_Query_Click);
            // 
            // txtempname_family
            // 
            this.txtempname_family.Location = new Point(162, 4);
            this.txtempname_family.Name = "txtempname_family";
            this.txtempname_family.Size = new Size(61, 21);
            this.txtempname_family.TabIndex = 2;
            // 
            // endTime_family
            // 
            this.endTime_family.Location = new Point(492, 4);
            this.endTime_family.Name = "endTime_family";
            this.endTime_family.Size = new Size(107, 21);
            this.endTime_family.TabIndex = 4;
            // 
            // txtempcode_family
            // 
            this.txtempcode_family.Location = new Point(47, 4);
            this.txtempcode_family.Name = "txtempcode_family";
            this.txtempcode_family.Size = new Size(61, 21);
            this.txtempcode_family.TabIndex = 1;
            // 
            // startTime_family
            // 
            this.startTime_family.Location = new Point(302, 4);
            this.startTime_family.Name = "startTime_family";
            this.startTime_family.Size = new Size(107, 21);
            this.startTime_family.TabIndex = 3;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = Color.Peru;
            this.label40.Location = new Point(601, 9);
            this.label40.Name = "label40";
            this.label40.Size = new Size(65, 12);
            this.label40.TabIndex = 27;
            this.label40.Text = "默认为30天";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(126, 8);
            this.label41.Name = "label41";
            this.label41.Size = new Size(35, 12);
            this.label41.TabIndex = 0;
            this.label41.Text = "姓名:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(431, 8);
            this.label42.Name = "label42";
            this.label42.Size = new Size(59, 12);
            this.label42.TabIndex = 26;
            this.label42.Text = "结束日期:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(12, 8);
            this.label43.Name = "label43";
            this.label43.Size = new Size(35, 12);
            this.label43.TabIndex = 2;
            this.label43.Text = "工号:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(241, 8);
            this.label44.Name = "label44";
            this.label44.Size = new Size(59, 12);
            this.label44.TabIndex = 24;
            this.label44.Text = "起始日期:";
            // 
            // panel39
            // 
            this.panel39.Dock = DockStyle.Right;
            this.panel39.Location = new Point(750, 8);
            this.panel39.Name = "panel39";
            this.panel39.Size = new Size(5, 314);
            this.panel39.TabIndex = 3;
            // 
            // panel29
            // 
            this.panel29.Dock = DockStyle.Left;
            this.panel29.Location = new Point(3, 8);
            this.panel29.Name = "panel29";
            this.panel29.Size = new Size(5, 314);
            this.panel29.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(752, 5);
            this.panel3.TabIndex = 1;
            // 
            // tabPageEmpresume
            // 
            this.tabPageEmpresume.Controls.Add(this.panel48);
            this.tabPageEmpresume.Controls.Add(this.groupBox7);
            this.tabPageEmpresume.Controls.Add(this.panel31);
            this.tabPageEmpresume.Controls.Add(this.groupBox5);
            this.tabPageEmpresume.Controls.Add(this.panel22);
            this.tabPageEmpresume.Controls.Add(this.panel21);
            this.tabPageEmpresume.Controls.Add(this.panel20);
            this.tabPageEmpresume.Controls.Add(this.panel19);
            this.tabPageEmpresume.Controls.Add(this.panel18);
            this.tabPageEmpresume.Location = new Point(4, 21);
            this.tabPageEmpresume.Name = "tabPageEmpresume";
            this.tabPageEmpresume.Size = new Size(758, 325);
            this.tabPageEmpresume.TabIndex = 3;
            this.tabPageEmpresume.Text = "员工简历表";
            this.tabPageEmpresume.UseVisualStyleBackColor = true;
            // 
            // panel48
            // 
            this.panel48.Controls.Add(this.panel63);
            this.panel48.Controls.Add(this.panel64);
            this.panel48.Controls.Add(this.panel65);
            this.panel48.Location = new Point(8, 38);
            this.panel48.Name = "panel48";
            this.panel48.Size = new Size(521, 560);
            this.panel48.TabIndex = 22;
            // 
            // panel63
            // 
            this.panel63.Controls.Add(this.groupBox6);
            this.panel63.Location = new Point(0, 233);
            this.panel63.Name = "panel63";
            this.panel63.Size = new Size(521, 190);
            this.panel63.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dgdEmpresume_info);
            this.groupBox6.Location = new Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(521, 187);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "员工简历明细";
            // 
            // dgdEmpresume_info
            // 
            this.dgdEmpresume_info.AllowUserToResizeRows = false;
            this.dgdEmpresume_info.BackgroundColor = Color.White;
            this.dgdEmpresume_info.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdEmpresume_info.GridColor = Color.DarkGray;
            this.dgdEmpresume_info.Location = new Point(3, 17);
            this.dgdEmpresume_info.MultiSelect = false;
            this.dgdEmpresume_info.Name = "dgdEmpresume_info";
            this.dgdEmpresume_info.ReadOnly = true;
            this.dgdEmpresume_info.RowTemplate.Height = 23;
            this.dgdEmpresume_info.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdEmpresume_info.Size = new Size(515, 164);
            this.dgdEmpresume_info.TabIndex = 1;
            this.dgdEmpresume_info.TabStop = false;
            this.dgdEmpresume_info.CellClick += new DataGridViewCellEventHandler(this.dgdEmpresume_info_CellClick);
            // 
            // panel64
            // 
            this.panel64.Dock = DockStyle.Top;
            this.panel64.Location = new Point(0, 223);
            this.panel64.Name = "panel64";
            this.panel64.Size = new Size(521, 10);
            this.panel64.TabIndex = 1;
            // 
            // panel65
            // 
            this.panel65.Controls.Add(this.groupBox11);
            this.panel65.Dock = DockStyle.Top;
            this.panel65.Location = new Point(0, 0);
            this.panel65.Name = "panel65";
            this.panel65.Size = new Size(521, 223);
            this.panel65.TabIndex = 0;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.dgdEmpresume_Query);
            this.groupBox11.Dock = DockStyle.Fill;
            this.groupBox11.Location = new Point(0, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(521, 223);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "员工明细信息";
            // 
            // dgdEmpresume_Query
            // 
            this.dgdEmpresume_Query.AllowUserToResizeRows = false;
            this.dgdEmpresume_Query.BackgroundColor = Color.White;
            this.dgdEmpresume_Query.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // the link column sits in its grid from the start: under Mono its setters below need the grid
            this.dgdEmpresume_Query.Columns.AddRange(new DataGridViewColumn[] { this.dgdEmpresumeAdd });
            this.dgdEmpresume_Query.Dock = DockStyle.Fill;
            this.dgdEmpresume_Query.GridColor = Color.DarkGray;
            this.dgdEmpresume_Query.Location = new Point(3, 17);
            this.dgdEmpresume_Query.MultiSelect = false;
            this.dgdEmpresume_Query.Name = "dgdEmpresume_Query";
            this.dgdEmpresume_Query.ReadOnly = true;
            this.dgdEmpresume_Query.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgdEmpresume_Query.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dgdEmpresume_Query.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgdEmpresume_Query.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            this.dgdEmpresume_Query.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgdEmpresume_Query.RowTemplate.Height = 23;
            this.dgdEmpresume_Query.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdEmpresume_Query.Size = new Size(515, 203);
            this.dgdEmpresume_Query.TabIndex = 6;
            this.dgdEmpresume_Query.TabStop = false;
            this.dgdEmpresume_Query.CellClick += new DataGridViewCellEventHandler(this.dgdEmpresume_Query_CellClick);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel32);
            this.groupBox7.Location = new Point(535, 271);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(215, 253);
            this.groupBox7.TabIndex = 21;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "员工简历信息";
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.oldduty);
            this.panel32.Controls.Add(this.label57);
            this.panel32.Controls.Add(this.unitsaddress);
            this.panel32.Controls.Add(this.label58);
            this.panel32.Controls.Add(this.label59);
            this.panel32.Controls.Add(this.textBox10);
            this.panel32.Controls.Add(this.label60);
            this.panel32.Controls.Add(this.label61);
            this.panel32.Controls.Add(this.empfinishedtime);
            this.panel32.Controls.Add(this.empstarttime);
            this.panel32.Controls.Add(this.empargueman);
            this.panel32.Controls.Add(this.label62);
            this.panel32.Controls.Add(this.label64);
            this.panel32.Controls.Add(this.label65);
            this.panel32.Controls.Add(this.btnEmpresumeCancel);
            this.panel32.Controls.Add(this.btnAddremuse);
            this.panel32.Controls.Add(this.panel33);
            this.panel32.Controls.Add(this.label66);
            this.panel32.Controls.Add(this.label68);
            this.panel32.Controls.Add(this.label70);
            this.panel32.Dock = DockStyle.Fill;
            this.panel32.Location = new Point(3, 17);
            this.panel32.Name = "panel32";
            this.panel32.Size = new Size(209, 233);
            this.panel32.TabIndex = 19;
            // 
            // oldduty
            // 
            this.oldduty.FormattingEnabled = true;
            this.oldduty.Location = new Point(61, 118);
            this.oldduty.Name = "oldduty";
            this.oldduty.Size = new Size(122, 20);
            this.oldduty.TabIndex = 11;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = Color.Red;
            this.label57.Location = new Point(186, 123);
            this.label57.Name = "label57";
            this.label57.Size = new Size(11, 12);
            this.label57.TabIndex = 33;
            this.label57.Text = "*";
            // 
            // unitsaddress
            // 
            this.unitsaddress.Location = new Point(61, 91);
            this.unitsaddress.Name = "unitsaddress";
            this.unitsaddress.Size = new Size(122, 21);
            this.unitsaddress.TabIndex = 10;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = Color.Red;
            this.label58.Location = new Point(186, 68);
            this.label58.Name = "label58";
            this.label58.Size = new Size(11, 12);
            this.label58.TabIndex = 31;
            this.label58.Text = "*";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = Color.Red;
            this.label59.Location = new Point(186, 96);
            this.label59.Name = "label59";
            this.label59.Size = new Size(11, 12);
            this.label59.TabIndex = 30;
            this.label59.Text = "*";
            // 
            // textBox10
            // 
            this.textBox10.BackColor = Color.WhiteSmoke;
            this.textBox10.BorderStyle = BorderStyle.None;
            this.textBox10.ForeColor = Color.Blue;
            this.textBox10.Location = new Point(61, 150);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new Size(122, 14);
            this.textBox10.TabIndex = 28;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new Point(4, 123);
            this.label60.Name = "label60";
            this.label60.Size = new Size(59, 12);
            this.label60.TabIndex = 27;
            this.label60.Text = "职    务:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new Point(4, 151);
            this.label61.Name = "label61";
            this.label61.Size = new Size(59, 12);
            this.label61.TabIndex = 26;
            this.label61.Text = "经 办 人:";
            // 
            // empfinishedtime
            // 
            this.empfinishedtime.DateString = "1900-01-01";
            this.empfinishedtime.IsOnlyDate = false;
            this.empfinishedtime.IsReadOnly = false;
            this.empfinishedtime.Location = new Point(61, 34);
            this.empfinishedtime.Name = "empfinishedtime";
            this.empfinishedtime.Size = new Size(122, 24);
            this.empfinishedtime.TabIndex = 8;
            this.empfinishedtime.Load += new EventHandler(this.empfinishedtime_Load);
            // 
            // empstarttime
            // 
            this.empstarttime.DateString = "1900-01-01";
            this.empstarttime.IsOnlyDate = false;
            this.empstarttime.IsReadOnly = false;
            this.empstarttime.Location = new Point(61, 4);
            this.empstarttime.Name = "empstarttime";
            this.empstarttime.Size = new Size(122, 24);
            this.empstarttime.TabIndex = 7;
            this.empstarttime.Load += new EventHandler(this.empstarttime_Load);
            // 
            // empargueman
            // 
            this.empargueman.Location = new Point(61, 63);
            this.empargueman.Name = "empargueman";
            this.empargueman.Size = new Size(122, 21);
            this.empargueman.TabIndex = 9;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = Color.Red;
            this.label62.Location = new Point(186, 38);
            this.label62.Name = "label62";
            this.label62.Size = new Size(11, 12);
            this.label62.TabIndex = 21;
            this.label62.Text = "*";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = Color.Red;
            this.label64.Location = new Point(186, 9);
            this.label64.Name = "label64";
            this.label64.Size = new Size(11, 12);
            this.label64.TabIndex = 20;
            this.label64.Text = "*";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new Point(4, 39);
            this.label65.Name = "label65";
            this.label65.Size = new Size(59, 12);
            this.label65.TabIndex = 19;
            this.label65.Text = "结束时间:";
            // 
            // btnEmpresumeCancel
            // 
            this.btnEmpresumeCancel.FlatStyle = FlatStyle.Flat;
            this.btnEmpresumeCancel.ForeColor = Color.Blue;
            this.btnEmpresumeCancel.Location = new Point(74, 179);
            this.btnEmpresumeCancel.Name = "btnEmpresumeCancel";
            this.btnEmpresumeCancel.Size = new Size(62, 23);
            this.btnEmpresumeCancel.TabIndex = 14;
            this.btnEmpresumeCancel.Text = "取消[&C]";
            this.btnEmpresumeCancel.UseVisualStyleBackColor = true;
            this.btnEmpresumeCancel.Click += new EventHandler(this.btnEmpresumeCancel_Click);
            // 
            // btnAddremuse
            // 
            this.btnAddremuse.FlatStyle = FlatStyle.Flat;
            this.btnAddremuse.ForeColor = Color.Blue;
            this.btnAddremuse.Location = new Point(5, 179);
            this.btnAddremuse.Name = "btnAddremuse";
            this.btnAddremuse.Size = new Size(62, 23);
            this.btnAddremuse.TabIndex = 13;
            this.btnAddremuse.Text = "添加[&A]";
            this.btnAddremuse.UseVisualStyleBackColor = true;
            this.btnAddremuse.Click += new EventHandler(this.btnAddremuse_Click);
            // 
            // panel33
            // 
            this.panel33.BackColor = Color.Gainsboro;
            this.panel33.Location = new Point(2, 171);
            this.panel33.Name = "panel33";
            this.panel33.Size = new Size(299, 2);
            this.panel33.TabIndex = 16;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new Point(4, 10);
            this.label66.Name = "label66";
            this.label66.Size = new Size(59, 12);
            this.label66.TabIndex = 12;
            this.label66.Text = "开始时间:";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new Point(4, 68);
            this.label68.Name = "label68";
            this.label68.Size = new Size(59, 12);
            this.label68.TabIndex = 10;
            this.label68.Text = "证 明 人:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new Point(4, 96);
            this.label70.Name = "label70";
            this.label70.Size = new Size(59, 12);
            this.label70.TabIndex = 8;
            this.label70.Text = "所在单位:";
            // 
            // panel31
            // 
            this.panel31.Location = new Point(535, 261);
            this.panel31.Name = "panel31";
            this.panel31.Size = new Size(207, 10);
            this.panel31.TabIndex = 19;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel23);
            this.groupBox5.Location = new Point(535, 38);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(215, 223);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "员工信息";
            // 
            // panel23
            // 
            this.panel23.AutoScroll = true;
            this.panel23.Controls.Add(this.panel24);
            this.panel23.Controls.Add(this.panel26);
            this.panel23.Controls.Add(this.panel27);
            this.panel23.Controls.Add(this.panel28);
            this.panel23.Controls.Add(this.panel30);
            this.panel23.Dock = DockStyle.Fill;
            this.panel23.Location = new Point(3, 17);
            this.panel23.Name = "panel23";
            this.panel23.Size = new Size(209, 203);
            this.panel23.TabIndex = 0;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.panel25);
            this.panel24.Controls.Add(this.empdpt_resume);
            this.panel24.Controls.Add(this.label52);
            this.panel24.Dock = DockStyle.Top;
            this.panel24.Location = new Point(0, 108);
            this.panel24.Name = "panel24";
            this.panel24.Size = new Size(209, 80);
            this.panel24.TabIndex = 4;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.empstate_resume);
            this.panel25.Controls.Add(this.label51);
            this.panel25.Location = new Point(0, 27);
            this.panel25.Name = "panel25";
            this.panel25.Size = new Size(241, 27);
            this.panel25.TabIndex = 11;
            // 
            // empstate_resume
            // 
            this.empstate_resume.BackColor = Color.WhiteSmoke;
            this.empstate_resume.BorderStyle = BorderStyle.None;
            this.empstate_resume.ForeColor = Color.Blue;
            this.empstate_resume.Location = new Point(66, 7);
            this.empstate_resume.Name = "empstate_resume";
            this.empstate_resume.ReadOnly = true;
            this.empstate_resume.Size = new Size(117, 14);
            this.empstate_resume.TabIndex = 9;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new Point(8, 8);
            this.label51.Name = "label51";
            this.label51.Size = new Size(59, 12);
            this.label51.TabIndex = 8;
            this.label51.Text = "职工类型:";
            // 
            // empdpt_resume
            // 
            this.empdpt_resume.BackColor = Color.WhiteSmoke;
            this.empdpt_resume.BorderStyle = BorderStyle.None;
            this.empdpt_resume.ForeColor = Color.Blue;
            this.empdpt_resume.Location = new Point(66, 6);
            this.empdpt_resume.Name = "empdpt_resume";
            this.empdpt_resume.ReadOnly = true;
            this.empdpt_resume.Size = new Size(117, 14);
            this.empdpt_resume.TabIndex = 10;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new Point(8, 8);
            this.label52.Name = "label52";
            this.label52.Size = new Size(59, 12);
            this.label52.TabIndex = 8;
            this.label52.Text = "当前部门:";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.empduty_resume);
            this.panel26.Controls.Add(this.label53);
            this.panel26.Dock = DockStyle.Top;
            this.panel26.Location = new Point(0, 81);
            this.panel26.Name = "panel26";
            this.panel26.Size = new Size(209, 27);
            this.panel26.TabIndex = 3;
            // 
            // empduty_resume
            // 
            this.empduty_resume.BackColor = Color.WhiteSmoke;
            this.empduty_resume.BorderStyle = BorderStyle.None;
            this.empduty_resume.ForeColor = Color.Blue;
            this.empduty_resume.Location = new Point(66, 7);
            this.empduty_resume.Name = "empduty_resume";
            this.empduty_resume.ReadOnly = true;
            this.empduty_resume.Size = new Size(117, 14);
            this.empduty_resume.TabIndex = 9;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(8, 8);
            this.label53.Name = "label53";
            this.label53.Size = new Size(59, 12);
            this.label53.TabIndex = 8;
            this.label53.Text = "当前职务:";
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.empbirthday_resume);
            this.panel27.Controls.Add(this.label54);
            this.panel27.Dock = DockStyle.Top;
            this.panel27.Location = new Point(0, 54);
            this.panel27.Name = "panel27";
            this.panel27.Size = new Size(209, 27);
            this.panel27.TabIndex = 2;
            // 
            // empbirthday_resume
            // 
            this.empbirthday_resume.BackColor = Color.WhiteSmoke;
            this.empbirthday_resume.BorderStyle = BorderStyle.None;
            this.empbirthday_resume.ForeColor = Color.Blue;
            this.empbirthday_resume.Location = new Point(66, 7);
            this.empbirthday_resume.Name = "empbirthday_resume";
            this.empbirthday_resume.ReadOnly = true;
            this.empbirthday_resume.Size = new Size(117, 14);
            this.empbirthday_resume.TabIndex = 9;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new Point(8, 8);
            this.label54.Name = "label54";
            this.label54.Size = new Size(59, 12);
            this.label54.TabIndex = 8;
            this.label54.Text = "出生日期:";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.empname_resume);
            this.panel28.Controls.Add(this.label55);
            this.panel28.Dock = DockStyle.Top;
            this.panel28.Location = new Point(0, 27);
            this.panel28.Name = "panel28";
            this.panel28.Size = new Size(209, 27);
            this.panel28.TabIndex = 1;
            // 
            // empname_resume
            // 
            this.empname_resume.BackColor = Color.WhiteSmoke;
            this.empname_resume.BorderStyle = BorderStyle.None;
            this.empname_resume.ForeColor = Color.Blue;
            this.empname_resume.Location = new Point(66, 7);
            this.empname_resume.Name = "empname_resume";
            this.empname_resume.ReadOnly = true;
            this.empname_resume.Size = new Size(117, 14);
            this.empname_resume.TabIndex = 9;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(8, 8);
            this.label55.Name = "label55";
            this.label55.Size = new Size(59, 12);
            this.label55.TabIndex = 8;
            this.label55.Text = "姓    名:";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.empcode_resume);
            this.panel30.Controls.Add(this.label56);
            this.panel30.Dock = DockStyle.Top;
            this.panel30.Location = new Point(0, 0);
            this.panel30.Name = "panel30";
            this.panel30.Size = new Size(209, 27);
            this.panel30.TabIndex = 0;
            // 
            // empcode_resume
            // 
            this.empcode_resume.BackColor = Color.WhiteSmoke;
            this.empcode_resume.BorderStyle = BorderStyle.None;
            this.empcode_resume.ForeColor = Color.MediumVioletRed;
            this.empcode_resume.Location = new Point(66, 7);
            this.empcode_resume.Name = "empcode_resume";
            this.empcode_resume.ReadOnly = true;
            this.empcode_resume.Size = new Size(117, 14);
            this.empcode_resume.TabIndex = 9;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new Point(8, 8);
            this.label56.Name = "label56";
            this.label56.Size = new Size(59, 12);
            this.label56.TabIndex = 8;
            this.label56.Text = "工    号:";
            // 
            // panel22
            // 
            this.panel22.Location = new Point(529, 38);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(5, 456);
            this.panel22.TabIndex = 17;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.btnresumeQuery);
            this.panel21.Controls.Add(this.txtempname_resume);
            this.panel21.Controls.Add(this.endTime_resume);
            this.panel21.Controls.Add(this.txtempcode_resume);
            this.panel21.Controls.Add(this.startTime_remuse);
            this.panel21.Controls.Add(this.label46);
            this.panel21.Controls.Add(this.label47);
            this.panel21.Controls.Add(this.label48);
            this.panel21.Controls.Add(this.label49);
            this.panel21.Controls.Add(this.label50);
            this.panel21.Location = new Point(8, 8);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(740, 30);
            this.panel21.TabIndex = 15;
            // 
            // btnresumeQuery
            // 
            this.btnresumeQuery.FlatStyle = FlatStyle.Flat;
            this.btnresumeQuery.ForeColor = Color.Blue;
            this.btnresumeQuery.Location = new Point(672, 2);
            this.btnresumeQuery.Name = "btnresumeQuery";
            this.btnresumeQuery.Size = new Size(59, 23);
            this.btnresumeQuery.TabIndex = 5;
            this.btnresumeQuery.Text = "查询[&F]";
            this.btnresumeQuery.UseVisualStyleBackColor = true;
            this.btnresumeQuery.Click += new EventHandler(this.btnresumeQuery_Click);
            // 
            // txtempname_resume
            // 
            this.txtempname_resume.Location = new Point(162, 4);
            this.txtempname_resume.Name = "txtempname_resume";
            this.txtempname_resume.Size = new Size(61, 21);
            this.txtempname_resume.TabIndex = 2;
            // 
            // endTime_resume
            // 
            this.endTime_resume.Location = new Point(492, 4);
            this.endTime_resume.Name = "endTime_resume";
            this.endTime_resume.Size = new Size(107, 21);
            this.endTime_resume.TabIndex = 4;
            // 
            // txtempcode_resume
            // 
            this.txtempcode_resume.Location = new Point(47, 4);
            this.txtempcode_resume.Name = "txtempcode_resume";
            this.txtempcode_resume.Size = new Size(61, 21);
            this.txtempcode_resume.TabIndex = 1;
            // 
            // startTime_remuse
            // 
            this.startTime_remuse.Location = new Point(302, 4);
            this.startTime_remuse.Name = "startTime_remuse";
            this.startTime_remuse.Size = new Size(107, 21);
            this.startTime_remuse.TabIndex = 3;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = Color.Peru;
            this.label46.Location = new Point(601, 9);
            this.label46.Name = "label46";
            this.label46.Size = new Size(65, 12);
            this.label46.TabIndex = 27;
            this.label46.Text = "默认为30天";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(126, 8);
            this.label47.Name = "label47";
            this.label47.Size = new Size(35, 12);
            this.label47.TabIndex = 0;
            this.label47.Text = "姓名:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(431, 8);
            this.label48.Name = "label48";
            this.label48.Size = new Size(59, 12);
            this.label48.TabIndex = 26;
            this.label48.Text = "结束日期:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new Point(12, 8);
            this.label49.Name = "label49";
            this.label49.Size = new Size(35, 12);
            this.label49.TabIndex = 2;
            this.label49.Text = "工号:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new Point(241, 8);
            this.label50.Name = "label50";
            this.label50.Size = new Size(59, 12);
            this.label50.TabIndex = 24;
            this.label50.Text = "起始日期:";
            // 
            // panel20
            // 
            this.panel20.Location = new Point(748, 8);
            this.panel20.Name = "panel20";
            this.panel20.Size = new Size(5, 486);
            this.panel20.TabIndex = 4;
            // 
            // panel19
            // 
            this.panel19.Location = new Point(3, 8);
            this.panel19.Name = "panel19";
            this.panel19.Size = new Size(5, 486);
            this.panel19.TabIndex = 3;
            // 
            // panel18
            // 
            this.panel18.Location = new Point(3, 3);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(750, 5);
            this.panel18.TabIndex = 2;
            // 
            // tabPageCredit
            // 
            this.tabPageCredit.Controls.Add(this.groupBox15);
            this.tabPageCredit.Controls.Add(this.panel68);
            this.tabPageCredit.Controls.Add(this.groupBox14);
            this.tabPageCredit.Controls.Add(this.panel66);
            this.tabPageCredit.Controls.Add(this.panel38);
            this.tabPageCredit.Controls.Add(this.panel37);
            this.tabPageCredit.Controls.Add(this.panel36);
            this.tabPageCredit.Controls.Add(this.panel35);
            this.tabPageCredit.Controls.Add(this.panel34);
            this.tabPageCredit.Location = new Point(4, 21);
            this.tabPageCredit.Name = "tabPageCredit";
            this.tabPageCredit.Size = new Size(758, 325);
            this.tabPageCredit.TabIndex = 4;
            this.tabPageCredit.Text = "员工荣誉表";
            this.tabPageCredit.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.panel69);
            this.groupBox15.Location = new Point(535, 271);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new Size(215, 253);
            this.groupBox15.TabIndex = 22;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "员工荣誉信息";
            // 
            // panel69
            // 
            this.panel69.Controls.Add(this.awardunits);
            this.panel69.Controls.Add(this.label83);
            this.panel69.Controls.Add(this.textBox21);
            this.panel69.Controls.Add(this.empgettime);
            this.panel69.Controls.Add(this.empgettitle);
            this.panel69.Controls.Add(this.label90);
            this.panel69.Controls.Add(this.label91);
            this.panel69.Controls.Add(this.label92);
            this.panel69.Controls.Add(this.btnEmpcreditCancel);
            this.panel69.Controls.Add(this.btnAddcredit);
            this.panel69.Controls.Add(this.panel70);
            this.panel69.Controls.Add(this.label98);
            this.panel69.Controls.Add(this.label99);
            this.panel69.Controls.Add(this.label100);
            this.panel69.Dock = DockStyle.Fill;
            this.panel69.Location = new Point(3, 17);
            this.panel69.Name = "panel69";
            this.panel69.Size = new Size(209, 233);
            this.panel69.TabIndex = 19;
            // 
            // awardunits
            // 
            this.awardunits.Location = new Point(61, 64);
            this.awardunits.Name = "awardunits";
            this.awardunits.Size = new Size(122, 21);
            this.awardunits.TabIndex = 9;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.ForeColor = Color.Red;
            this.label83.Location = new Point(186, 68);
            this.label83.Name = "label83";
            this.label83.Size = new Size(11, 12);
            this.label83.TabIndex = 31;
            this.label83.Text = "*";
            // 
            // textBox21
            // 
            this.textBox21.BackColor = Color.WhiteSmoke;
            this.textBox21.BorderStyle = BorderStyle.None;
            this.textBox21.ForeColor = Color.Blue;
            this.textBox21.Location = new Point(61, 94);
            this.textBox21.Name = "textBox21";
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new Size(122, 14);
            this.textBox21.TabIndex = 10;
            // 
            // empgettime
            // 
            this.empgettime.DateString = "1900-01-01";
            this.empgettime.IsOnlyDate = false;
            this.empgettime.IsReadOnly = false;
            this.empgettime.Location = new Point(61, 4);
            this.empgettime.Name = "empgettime";
            this.empgettime.Size = new Size(122, 24);
            this.empgettime.TabIndex = 7;
            this.empgettime.Load += new EventHandler(this.empgettime_Load);
            // 
            // empgettitle
            // 
            this.empgettitle.Location = new Point(61, 34);
            this.empgettitle.Name = "empgettitle";
            this.empgettitle.Size = new Size(122, 21);
            this.empgettitle.TabIndex = 8;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.ForeColor = Color.Red;
            this.label90.Location = new Point(186, 38);
            this.label90.Name = "label90";
            this.label90.Size = new Size(11, 12);
            this.label90.TabIndex = 21;
            this.label90.Text = "*";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.ForeColor = Color.Red;
            this.label91.Location = new Point(186, 9);
            this.label91.Name = "label91";
            this.label91.Size = new Size(11, 12);
            this.label91.TabIndex = 20;
            this.label91.Text = "*";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new Point(4, 39);
            this.label92.Name = "label92";
            this.label92.Size = new Size(59, 12);
            this.label92.TabIndex = 19;
            this.label92.Text = "所获称号:";
            // 
            // btnEmpcreditCancel
            // 
            this.btnEmpcreditCancel.FlatStyle = FlatStyle.Flat;
            this.btnEmpcreditCancel.ForeColor = Color.Blue;
            this.btnEmpcreditCancel.Location = new Point(74, 179);
            this.btnEmpcreditCancel.Name = "btnEmpcreditCancel";
            this.btnEmpcreditCancel.Size = new Size(62, 23);
            this.btnEmpcreditCancel.TabIndex = 12;
            this.btnEmpcreditCancel.Text = "取消[&C]";
            this.btnEmpcreditCancel.UseVisualStyleBackColor = true;
            this.btnEmpcreditCancel.Click += new EventHandler(this.btnEmpcreditCancel_Click);
            // 
            // btnAddcredit
            // 
            this.btnAddcredit.FlatStyle = FlatStyle.Flat;
            this.btnAddcredit.ForeColor = Color.Blue;
            this.btnAddcredit.Location = new Point(5, 179);
            this.btnAddcredit.Name = "btnAddcredit";
            this.btnAddcredit.Size = new Size(62, 23);
            this.btnAddcredit.TabIndex = 11;
            this.btnAddcredit.Text = "添加[&A]";
            this.btnAddcredit.UseVisualStyleBackColor = true;
            this.btnAddcredit.Click += new EventHandler(this.btnAddcredit_Click);
            // 
            // panel70
            // 
            this.panel70.BackColor = Color.Gainsboro;
            this.panel70.Location = new Point(2, 171);
            this.panel70.Name = "panel70";
            this.panel70.Size = new Size(299, 2);
            this.panel70.TabIndex = 16;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new Point(4, 10);
            this.label98.Name = "label98";
            this.label98.Size = new Size(59, 12);
            this.label98.TabIndex = 12;
            this.label98.Text = "获得时间:";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new Point(4, 68);
            this.label99.Name = "label99";
            this.label99.Size = new Size(59, 12);
            this.label99.TabIndex = 10;
            this.label99.Text = "颁发单位:";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new Point(4, 96);
            this.label100.Name = "label100";
            this.label100.Size = new Size(59, 12);
            this.label100.TabIndex = 8;
            this.label100.Text = "经 办 人:";
            // 
            // panel68
            // 
            this.panel68.Location = new Point(533, 261);
            this.panel68.Name = "panel68";
            this.panel68.Size = new Size(209, 10);
            this.panel68.TabIndex = 20;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.panel44);
            this.groupBox14.Location = new Point(535, 38);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new Size(215, 223);
            this.groupBox14.TabIndex = 19;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "员工信息";
            // 
            // panel44
            // 
            this.panel44.AutoScroll = true;
            this.panel44.Controls.Add(this.panel45);
            this.panel44.Controls.Add(this.panel47);
            this.panel44.Controls.Add(this.panel60);
            this.panel44.Controls.Add(this.panel61);
            this.panel44.Controls.Add(this.panel67);
            this.panel44.Dock = DockStyle.Fill;
            this.panel44.Location = new Point(3, 17);
            this.panel44.Name = "panel44";
            this.panel44.Size = new Size(209, 203);
            this.panel44.TabIndex = 0;
            // 
            // panel45
            // 
            this.panel45.Controls.Add(this.panel46);
            this.panel45.Controls.Add(this.empdpt_credit);
            this.panel45.Controls.Add(this.label77);
            this.panel45.Dock = DockStyle.Top;
            this.panel45.Location = new Point(0, 108);
            this.panel45.Name = "panel45";
            this.panel45.Size = new Size(209, 80);
            this.panel45.TabIndex = 4;
            // 
            // panel46
            // 
            this.panel46.Controls.Add(this.empstate_credit);
            this.panel46.Controls.Add(this.label76);
            this.panel46.Location = new Point(0, 27);
            this.panel46.Name = "panel46";
            this.panel46.Size = new Size(241, 27);
            this.panel46.TabIndex = 11;
            // 
            // empstate_credit
            // 
            this.empstate_credit.BackColor = Color.WhiteSmoke;
            this.empstate_credit.BorderStyle = BorderStyle.None;
            this.empstate_credit.ForeColor = Color.Blue;
            this.empstate_credit.Location = new Point(66, 7);
            this.empstate_credit.Name = "empstate_credit";
            this.empstate_credit.ReadOnly = true;
            this.empstate_credit.Size = new Size(117, 14);
            this.empstate_credit.TabIndex = 9;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new Point(8, 8);
            this.label76.Name = "label76";
            this.label76.Size = new Size(59, 12);
            this.label76.TabIndex = 8;
            this.label76.Text = "职工类型:";
            // 
            // empdpt_credit
            // 
            this.empdpt_credit.BackColor = Color.WhiteSmoke;
            this.empdpt_credit.BorderStyle = BorderStyle.None;
            this.empdpt_credit.ForeColor = Color.Blue;
            this.empdpt_credit.Location = new Point(66, 6);
            this.empdpt_credit.Name = "empdpt_credit";
            this.empdpt_credit.ReadOnly = true;
            this.empdpt_credit.Size = new Size(117, 14);
            this.empdpt_credit.TabIndex = 10;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new Point(8, 8);
            this.label77.Name = "label77";
            this.label77.Size = new Size(59, 12);
            this.label77.TabIndex = 8;
            this.label77.Text = "当前部门:";
            // 
            // panel47
            // 
            this.panel47.Controls.Add(this.empduty_credit);
            this.panel47.Controls.Add(this.label78);
            this.panel47.Dock = DockStyle.Top;
            this.panel47.Location = new Point(0, 81);
            this.panel47.Name = "panel47";
            this.panel47.Size = new Size(209, 27);
            this.panel47.TabIndex = 3;
            // 
            // empduty_credit
            // 
            this.empduty_credit.BackColor = Color.WhiteSmoke;
            this.empduty_credit.BorderStyle = BorderStyle.None;
            this.empduty_credit.ForeColor = Color.Blue;
            this.empduty_credit.Location = new Point(66, 8);
            this.empduty_credit.Name = "empduty_credit";
            this.empduty_credit.ReadOnly = true;
            this.empduty_credit.Size = new Size(117, 14);
            this.empduty_credit.TabIndex = 9;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new Point(8, 8);
            this.label78.Name = "label78";
            this.label78.Size = new Size(59, 12);
            this.label78.TabIndex = 8;
            this.label78.Text = "当前职务:";
            // 
            // panel60
            // 
            this.panel60.Controls.Add(this.empbirthday_credit);
            this.panel60.Controls.Add(this.label79);
            this.panel60.Dock = DockStyle.Top;
            this.panel60.Location = new Point(0, 54);
            this.panel60.Name = "panel60";
            this.panel60.Size = new Size(209, 27);
            this.panel60.TabIndex = 2;
            // 
            // empbirthday_credit
            // 
            this.empbirthday_credit.BackColor = Color.WhiteSmoke;
            this.empbirthday_credit.BorderStyle = BorderStyle.None;
            this.empbirthday_credit.ForeColor = Color.Blue;
            this.empbirthday_credit.Location = new Point(66, 7);
            this.empbirthday_credit.Name = "empbirthday_credit";
            this.empbirthday_credit.ReadOnly = true;
            this.empbirthday_credit.Size = new Size(117, 14);
            this.empbirthday_credit.TabIndex = 9;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new Point(8, 8);
            this.label79.Name = "label79";
            this.label79.Size = new Size(59, 12);
            this.label79.TabIndex = 8;
            this.label79.Text = "出生日期:";
            // 
            // panel61
            // 
            this.panel61.Controls.Add(this.empname_credit);
            this.panel61.Controls.Add(this.label80);
            this.panel61.Dock = DockStyle.Top;
            this.panel61.Location = new Point(0, 27);
            this.panel61.Name = "panel61";
            this.panel61.Size = new Size(209, 27);
            this.panel61.TabIndex = 1;
            // 
            // empname_credit
            // 
            this.empname_credit.BackColor = Color.WhiteSmoke;
            this.empname_credit.BorderStyle = BorderStyle.None;
            this.empname_credit.ForeColor = Color.Blue;
            this.empname_credit.Location = new Point(66, 7);
            this.empname_credit.Name = "empname_credit";
            this.empname_credit.ReadOnly = true;
            this.empname_credit.Size = new Size(117, 14);
            this.empname_credit.TabIndex = 9;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new Point(8, 8);
            this.label80.Name = "label80";
            this.label80.Size = new Size(59, 12);
            this.label80.TabIndex = 8;
            this.label80.Text = "姓    名:";
            // 
            // panel67
            // 
            this.panel67.Controls.Add(this.empcode_credit);
            this.panel67.Controls.Add(this.label81);
            this.panel67.Dock = DockStyle.Top;
            this.panel67.Location = new Point(0, 0);
            this.panel67.Name = "panel67";
            this.panel67.Size = new Size(209, 27);
            this.panel67.TabIndex = 0;
            // 
            // empcode_credit
            // 
            this.empcode_credit.BackColor = Color.WhiteSmoke;
            this.empcode_credit.BorderStyle = BorderStyle.None;
            this.empcode_credit.ForeColor = Color.MediumVioletRed;
            this.empcode_credit.Location = new Point(66, 7);
            this.empcode_credit.Name = "empcode_credit";
            this.empcode_credit.ReadOnly = true;
            this.empcode_credit.Size = new Size(117, 14);
            this.empcode_credit.TabIndex = 9;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new Point(8, 8);
            this.label81.Name = "label81";
            this.label81.Size = new Size(59, 12);
            this.label81.TabIndex = 8;
            this.label81.Text = "工    号:";
            // 
            // panel66
            // 
            this.panel66.Location = new Point(529, 38);
            this.panel66.Name = "panel66";
            this.panel66.Size = new Size(5, 560);
            this.panel66.TabIndex = 17;
            // 
            // panel38
            // 
            this.panel38.Controls.Add(this.panel40);
            this.panel38.Controls.Add(this.panel42);
            this.panel38.Controls.Add(this.panel43);
            this.panel38.Location = new Point(8, 38);
            this.panel38.Name = "panel38";
            this.panel38.Size = new Size(521, 560);
            this.panel38.TabIndex = 16;
            // 
            // panel40
            // 
            this.panel40.Controls.Add(this.groupBox10);
            this.panel40.Location = new Point(0, 233);
            this.panel40.Name = "panel40";
            this.panel40.Size = new Size(521, 190);
            this.panel40.TabIndex = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.dgdEmpcredit_info);
            this.groupBox10.Location = new Point(0, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(521, 187);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "员工荣誉明细";
            // 
            // dgdEmpcredit_info
            // 
            this.dgdEmpcredit_info.AllowUserToResizeRows = false;
            this.dgdEmpcredit_info.BackgroundColor = Color.White;
            this.dgdEmpcredit_info.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdEmpcredit_info.GridColor = Color.DarkGray;
            this.dgdEmpcredit_info.Location = new Point(3, 17);
            this.dgdEmpcredit_info.MultiSelect = false;
            this.dgdEmpcredit_info.Name = "dgdEmpcredit_info";
            this.dgdEmpcredit_info.ReadOnly = true;
            this.dgdEmpcredit_info.RowTemplate.Height = 23;
            this.dgdEmpcredit_info.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdEmpcredit_info.Size = new Size(515, 164);
            this.dgdEmpcredit_info.TabIndex = 1;
            this.dgdEmpcredit_info.TabStop = false;
            this.dgdEmpcredit_info.CellClick += new DataGridViewCellEventHandler(this.dgdEmpcredit_info_CellClick);
            // 
            // panel42
            // 
            this.panel42.Dock = DockStyle.Top;
            this.panel42.Location = new Point(0, 223);
            this.panel42.Name = "panel42";
            this.panel42.Size = new Size(521, 10);
            this.panel42.TabIndex = 1;
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.groupBox12);
            this.panel43.Dock = DockStyle.Top;
            this.panel43.Location = new Point(0, 0);
            this.panel43.Name = "panel43";
            this.panel43.Size = new Size(521, 223);
            this.panel43.TabIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.dgdEmpcredit_Query);
            this.groupBox12.Dock = DockStyle.Fill;
            this.groupBox12.Location = new Point(0, 0);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(521, 223);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "员工明细信息";
            // 
            // dgdEmpcredit_Query
            // 
            this.dgdEmpcredit_Query.AllowUserToResizeRows = false;
            this.dgdEmpcredit_Query.BackgroundColor = Color.White;
            this.dgdEmpcredit_Query.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // the link column sits in its grid from the start: under Mono its setters below need the grid
            this.dgdEmpcredit_Query.Columns.AddRange(new DataGridViewColumn[] { this.dgdEmpcredit });
            this.dgdEmpcredit_Query.Dock = DockStyle.Fill;
            this.dgdEmpcredit_Query.GridColor = Color.DarkGray;
            this.dgdEmpcredit_Query.Location = new Point(3, 17);
            this.dgdEmpcredit_Query.MultiSelect = false;
            this.dgdEmpcredit_Query.Name = "dgdEmpcredit_Query";
            this.dgdEmpcredit_Query.ReadOnly = true;
            this.dgdEmpcredit_Query.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgdEmpcredit_Query.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dgdEmpcredit_Query.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgdEmpcredit_Query.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            this.dgdEmpcredit_Query.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgdEmpcredit_Query.RowTemplate.Height = 23;
            this.dgdEmpcredit_Query.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdEmpcredit_Query.Size = new Size(515, 203);
            this.dgdEmpcredit_Query.TabIndex = 6;
            this.dgdEmpcredit_Query.TabStop = false;
            this.dgdEmpcredit_Query.CellClick += new DataGridViewCellEventHandler(this.dgdEmpcredit_Query_CellClick);
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.btncreditquery);
            this.panel37.Controls.Add(this.txtempname_credit);
            this.panel37.Controls.Add(this.endTime_credit);
            this.panel37.Controls.Add(this.txtempcode_credit);
            this.panel37.Controls.Add(this.startTime_credit);
            this.panel37.Controls.Add(this.label71);
            this.panel37.Controls.Add(this.label72);
            this.panel37.Controls.Add(this.label73);
            this.panel37.Controls.Add(this.label74);
            this.panel37.Controls.Add(this.label75);
            this.panel37.Location = new Point(8, 8);
            this.panel37.Name = "panel37";
            this.panel37.Size = new Size(740, 30);
            this.panel37.TabIndex = 15;
            // 
            // btncreditquery
            // 
            this.btncreditquery.FlatStyle = FlatStyle.Flat;
            this.btncreditquery.ForeColor = Color.Blue;
            this.btncreditquery.Location = new Point(672, 2);
            this.btncreditquery.Name = "btncreditquery";
            this.btncreditquery.Size = new Size(59, 23);
            this.btncreditquery.TabIndex = 5;
            this.btncreditquery.Text = "查询[&F]";
            this.btncreditquery.UseVisualStyleBackColor = true;
            this.btncreditquery.Click += new EventHandler(this.btncreditquery_Click);
            // 
            // txtempname_credit
            // 
            this.txtempname_credit.Location = new Point(162, 4);
            this.txtempname_credit.Name = "txtempname_credit";
            this.txtempname_credit.Size = new Size(61, 21);
            this.txtempname_credit.TabIndex = 2;
            // 
            // endTime_credit
            // 
            this.endTime_credit.Location = new Point(492, 4);
            this.endTime_credit.Name = "endTime_credit";
            this.endTime_credit.Size = new Size(107, 21);
            this.endTime_credit.TabIndex = 4;
            // 
            // txtempcode_credit
            // 
            this.txtempcode_credit.Location = new Point(47, 4);
            this.txtempcode_credit.Name = "txtempcode_credit";
            this.txtempcode_credit.Size = new Size(61, 21);
            this.txtempcode_credit.TabIndex = 1;
            // 
            // startTime_credit
            // 
            this.startTime_credit.Location = new Point(302, 4);
            this.startTime_credit.Name = "startTime_credit";
            this.startTime_credit.Size = new Size(107, 21);
            this.startTime_credit.TabIndex = 3;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = Color.Peru;
            this.label71.Location = new Point(601, 9);
            this.label71.Name = "label71";
            this.label71.Size = new Size(65, 12);
            this.label71.TabIndex = 27;
            this.label71.Text = "默认为30天";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new Point(126, 8);
            this.label72.Name = "label72";
            this.label72.Size = new Size(35, 12);
            this.label72.TabIndex = 0;
            this.label72.Text = "姓名:";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new Point(431, 8);
            this.label73.Name = "label73";
            this.label73.Size = new Size(59, 12);
            this.label73.TabIndex = 26;
            this.label73.Text = "结束日期:";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new Point(12, 8);
            this.label74.Name = "label74";
            this.label74.Size = new Size(35, 12);
            this.label74.TabIndex = 2;
            this.label74.Text = "工号:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new Point(241, 8);
            this.label75.Name = "label75";
            this.label75.Size = new Size(59, 12);
            this.label75.TabIndex = 24;
            this.label75.Text = "起始日期:";
            // 
            // panel36
            // 
            this.panel36.Location = new Point(748, 8);
            this.panel36.Name = "panel36";
            this.panel36.Size = new Size(5, 486);
            this.panel36.TabIndex = 5;
            // 
            // panel35
            // 
            this.panel35.Location = new Point(3, 8);
            this.panel35.Name = "panel35";
            this.panel35.Size = new Size(5, 486);
            this.panel35.TabIndex = 4;
            // 
            // panel34
            // 
            this.panel34.Location = new Point(3, 3);
            this.panel34.Name = "panel34";
            this.panel34.Size = new Size(750, 5);
            this.panel34.TabIndex = 3;
            // 
            // dgdEmpcredit
            // 
            this.dgdEmpcredit.ActiveLinkColor = Color.FromArgb(0, 192, 0);
            this.dgdEmpcredit.HeaderText = "";
            this.dgdEmpcredit.LinkBehavior = LinkBehavior.NeverUnderline;
            this.dgdEmpcredit.Name = "dgdEmpcredit";
            this.dgdEmpcredit.ReadOnly = true;
            this.dgdEmpcredit.Text = "新增";
            this.dgdEmpcredit.ToolTipText = "新增该员工新的简历";
            this.dgdEmpcredit.TrackVisitedState = false;
            this.dgdEmpcredit.VisitedLinkColor = Color.FromArgb(255, 128, 255);
            // 
            // dgdEmpresumeAdd
            // 
            this.dgdEmpresumeAdd.ActiveLinkColor = Color.FromArgb(0, 192, 0);
            this.dgdEmpresumeAdd.HeaderText = "";
            this.dgdEmpresumeAdd.LinkBehavior = LinkBehavior.NeverUnderline;
            this.dgdEmpresumeAdd.Name = "dgdEmpresumeAdd";
            this.dgdEmpresumeAdd.ReadOnly = true;
            this.dgdEmpresumeAdd.Text = "新增";
            this.dgdEmpresumeAdd.ToolTipText = "新增该员工新的简历";
            this.dgdEmpresumeAdd.TrackVisitedState = false;
            this.dgdEmpresumeAdd.VisitedLinkColor = Color.FromArgb(255, 128, 255);
            // 
            // newAdd
            // 
            this.newAdd.HeaderText = "";
            this.newAdd.LinkBehavior = LinkBehavior.NeverUnderline;
            this.newAdd.Name = "newAdd";
            this.newAdd.ReadOnly = true;
            this.newAdd.Text = "新增";
            this.newAdd.ToolTipText = "新增该员工新的家庭成员";
            this.newAdd.TrackVisitedState = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // familyDel
            // 
            this.familyDel.HeaderText = "";
            this.familyDel.Image = global::Emp_list.Properties.Resources.cas;
            this.familyDel.Name = "familyDel";
            this.familyDel.ReadOnly = true;
            this.familyDel.Width = 50;
            // 
            // remuseDel
            // 
            this.remuseDel.HeaderText = "";
            this.remuseDel.Image = global::Emp_list.Properties.Resources.cas;
            this.remuseDel.Name = "remuseDel";
            this.remuseDel.ReadOnly = true;
            this.remuseDel.Width = 50;
            // 
            // creditDel
            // 
            this.creditDel.HeaderText = "";
            this.creditDel.Image = global::Emp_list.Properties.Resources.cas;
            this.creditDel.Name = "creditDel";
            this.creditDel.ReadOnly = true;
            this.creditDel.Width = 50;
            // 
            // Pridavex_FormEmp_info
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(802, 616);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "Pridavex_FormEmp_info";
            this.Text = "添加新员工信息";
            this.Load += new EventHandler(this.Refo_FormEmp_info_Load);
            ((ISupportInitialize)this.pTitleImg).EndInit();
            this.pUp.ResumeLayout(false);
            this.tab_page.ResumeLayout(false);
            this.tabPageEmp.ResumeLayout(false);
            this.palfixedsingle.ResumeLayout(false);
            this.panelDown.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.paneltopp.ResumeLayout(false);
            this.panelrightt.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.picShow).EndInit();
            this.panelleftt.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageFamily.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.panel75.ResumeLayout(false);
            this.panel75.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.pnlProShow.ResumeLayout(false);
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel62.ResumeLayout(false);
            this.panel62.PerformLayout();
            this.panel55.ResumeLayout(false);
            this.panel55.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.panel57.ResumeLayout(false);
            this.panel57.PerformLayout();
            this.panel58.ResumeLayout(false);
            this.panel58.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel52.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            ((ISupportInitialize)this.dgdEmpFamilyInfo).EndInit();
            this.panel50.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)this.dgdEmpFamilyQuery).EndInit();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.tabPageEmpresume.ResumeLayout(false);
            this.panel48.ResumeLayout(false);
            this.panel63.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((ISupportInitialize)this.dgdEmpresume_info).EndInit();
            this.panel65.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((ISupportInitialize)this.dgdEmpresume_Query).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.tabPageCredit.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.panel69.ResumeLayout(false);
            this.panel69.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel60.ResumeLayout(false);
            this.panel60.PerformLayout();
            this.panel61.ResumeLayout(false);
            this.panel61.PerformLayout();
            this.panel67.ResumeLayout(false);
            this.panel67.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel40.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((ISupportInitialize)this.dgdEmpcredit_info).EndInit();
            this.panel43.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            ((ISupportInitialize)this.dgdEmpcredit_Query).EndInit();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion 窗体设计器生成的代码
    }
}
