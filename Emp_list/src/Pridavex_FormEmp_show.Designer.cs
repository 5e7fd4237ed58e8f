namespace Emp_list.UI
{
    partial class Pridavex_FormEmp_show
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormEmp_show));
            this.label1 = new System.Windows.Forms.Label();
            this.empcode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.empname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.empgender = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.empbirthday = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.emppid = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.empnation = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.empbirthplace = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.emphealth = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.empmarriage = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.empgovernment = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.empdiploma = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.empschool = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.empspeciality = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.emptel = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.empemail = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.empcoding = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.empadr = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.empdpt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.empduty = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.empdutyname = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.empstate = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.empygxs = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.emporigin = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.empunits = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.empin = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.empout = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.empbargainbegin = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.empbargainover = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.emppic = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.empremark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.pUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.label1);
            this.pUp.Controls.Add(this.empcode);
            this.pUp.Controls.Add(this.label2);
            this.pUp.Controls.Add(this.empname);
            this.pUp.Controls.Add(this.label3);
            this.pUp.Controls.Add(this.empgender);
            this.pUp.Controls.Add(this.label4);
            this.pUp.Controls.Add(this.empbirthday);
            this.pUp.Controls.Add(this.label5);
            this.pUp.Controls.Add(this.emppid);
            this.pUp.Controls.Add(this.label6);
            this.pUp.Controls.Add(this.empnation);
            this.pUp.Controls.Add(this.label7);
            this.pUp.Controls.Add(this.empbirthplace);
            this.pUp.Controls.Add(this.label8);
            this.pUp.Controls.Add(this.emphealth);
            this.pUp.Controls.Add(this.label9);
            this.pUp.Controls.Add(this.empmarriage);
            this.pUp.Controls.Add(this.label10);
            this.pUp.Controls.Add(this.empgovernment);
            this.pUp.Controls.Add(this.label11);
            this.pUp.Controls.Add(this.empdiploma);
            this.pUp.Controls.Add(this.label12);
            this.pUp.Controls.Add(this.empschool);
            this.pUp.Controls.Add(this.label13);
            this.pUp.Controls.Add(this.empspeciality);
            this.pUp.Controls.Add(this.label14);
            this.pUp.Controls.Add(this.emptel);
            this.pUp.Controls.Add(this.label15);
            this.pUp.Controls.Add(this.empemail);
            this.pUp.Controls.Add(this.label16);
            this.pUp.Controls.Add(this.empcoding);
            this.pUp.Controls.Add(this.label17);
            this.pUp.Controls.Add(this.empadr);
            this.pUp.Controls.Add(this.label18);
            this.pUp.Controls.Add(this.empdpt);
            this.pUp.Controls.Add(this.label19);
            this.pUp.Controls.Add(this.empduty);
            this.pUp.Controls.Add(this.label20);
            this.pUp.Controls.Add(this.empdutyname);
            this.pUp.Controls.Add(this.label21);
            this.pUp.Controls.Add(this.empstate);
            this.pUp.Controls.Add(this.label22);
            this.pUp.Controls.Add(this.empygxs);
            this.pUp.Controls.Add(this.label23);
            this.pUp.Controls.Add(this.emporigin);
            this.pUp.Controls.Add(this.label24);
            this.pUp.Controls.Add(this.empunits);
            this.pUp.Controls.Add(this.label25);
            this.pUp.Controls.Add(this.empin);
            this.pUp.Controls.Add(this.label26);
            this.pUp.Controls.Add(this.empout);
            this.pUp.Controls.Add(this.label27);
            this.pUp.Controls.Add(this.empbargainbegin);
            this.pUp.Controls.Add(this.label28);
            this.pUp.Controls.Add(this.empbargainover);
            this.pUp.Controls.Add(this.label29);
            this.pUp.Controls.Add(this.emppic);
            this.pUp.Controls.Add(this.label30);
            this.pUp.Controls.Add(this.empremark);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "工    号:";
            // 
            // empcode
            // 
            this.empcode.Font = new System.Drawing.Font("宋体", 9F);
            this.empcode.Location = new System.Drawing.Point(88, 16);
            this.empcode.Name = "empcode";
            this.empcode.ReadOnly = true;
            this.empcode.Size = new System.Drawing.Size(212, 21);
            this.empcode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(320, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "姓    名:";
            // 
            // empname
            // 
            this.empname.Font = new System.Drawing.Font("宋体", 9F);
            this.empname.Location = new System.Drawing.Point(388, 16);
            this.empname.Name = "empname";
            this.empname.ReadOnly = true;
            this.empname.Size = new System.Drawing.Size(212, 21);
            this.empname.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(20, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "性    别:";
            // 
            // empgender
            // 
            this.empgender.Font = new System.Drawing.Font("宋体", 9F);
            this.empgender.Location = new System.Drawing.Point(88, 43);
            this.empgender.Name = "empgender";
            this.empgender.ReadOnly = true;
            this.empgender.Size = new System.Drawing.Size(212, 21);
            this.empgender.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.Location = new System.Drawing.Point(320, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "出生日期:";
            // 
            // empbirthday
            // 
            this.empbirthday.Font = new System.Drawing.Font("宋体", 9F);
            this.empbirthday.Location = new System.Drawing.Point(388, 43);
            this.empbirthday.Name = "empbirthday";
            this.empbirthday.ReadOnly = true;
            this.empbirthday.Size = new System.Drawing.Size(212, 21);
            this.empbirthday.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.Location = new System.Drawing.Point(20, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "身 份 证:";
            // 
            // emppid
            // 
            this.emppid.Font = new System.Drawing.Font("宋体", 9F);
            this.emppid.Location = new System.Drawing.Point(88, 70);
            this.emppid.Name = "emppid";
            this.emppid.ReadOnly = true;
            this.emppid.Size = new System.Drawing.Size(212, 21);
            this.emppid.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(320, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "民    族:";
            // 
            // empnation
            // 
            this.empnation.Font = new System.Drawing.Font("宋体", 9F);
            this.empnation.Location = new System.Drawing.Point(388, 70);
            this.empnation.Name = "empnation";
            this.empnation.ReadOnly = true;
            this.empnation.Size = new System.Drawing.Size(212, 21);
            this.empnation.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(20, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "籍    贯:";
            // 
            // empbirthplace
            // 
            this.empbirthplace.Font = new System.Drawing.Font("宋体", 9F);
            this.empbirthplace.Location = new System.Drawing.Point(88, 97);
            this.empbirthplace.Name = "empbirthplace";
            this.empbirthplace.ReadOnly = true;
            this.empbirthplace.Size = new System.Drawing.Size(212, 21);
            this.empbirthplace.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.Location = new System.Drawing.Point(320, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "健康状态:";
            // 
            // emphealth
            // 
            this.emphealth.Font = new System.Drawing.Font("宋体", 9F);
            this.emphealth.Location = new System.Drawing.Point(388, 97);
            this.emphealth.Name = "emphealth";
            this.emphealth.ReadOnly = true;
            this.emphealth.Size = new System.Drawing.Size(212, 21);
            this.emphealth.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(20, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "婚    否:";
            // 
            // empmarriage
            // 
            this.empmarriage.Font = new System.Drawing.Font("宋体", 9F);
            this.empmarriage.Location = new System.Drawing.Point(88, 124);
            this.empmarriage.Name = "empmarriage";
            this.empmarriage.ReadOnly = true;
            this.empmarriage.Size = new System.Drawing.Size(212, 21);
            this.empmarriage.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(320, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "政治面貌:";
            // 
            // empgovernment
            // 
            this.empgovernment.Font = new System.Drawing.Font("宋体", 9F);
            this.empgovernment.Location = new System.Drawing.Point(388, 124);
            this.empgovernment.Name = "empgovernment";
            this.empgovernment.ReadOnly = true;
            this.empgovernment.Size = new System.Drawing.Size(212, 21);
            this.empgovernment.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.Location = new System.Drawing.Point(20, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "学    历:";
            // 
            // empdiploma
            // 
            this.empdiploma.Font = new System.Drawing.Font("宋体", 9F);
            this.empdiploma.Location = new System.Drawing.Point(88, 151);
            this.empdiploma.Name = "empdiploma";
            this.empdiploma.ReadOnly = true;
            this.empdiploma.Size = new System.Drawing.Size(212, 21);
            this.empdiploma.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.Location = new System.Drawing.Point(320, 155);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "毕业学校:";
            // 
            // empschool
            // 
            this.empschool.Font = new System.Drawing.Font("宋体", 9F);
            this.empschool.Location = new System.Drawing.Point(388, 151);
            this.empschool.Name = "empschool";
            this.empschool.ReadOnly = true;
            this.empschool.Size = new System.Drawing.Size(212, 21);
            this.empschool.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.Location = new System.Drawing.Point(20, 182);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "专    业:";
            // 
            // empspeciality
            // 
            this.empspeciality.Font = new System.Drawing.Font("宋体", 9F);
            this.empspeciality.Location = new System.Drawing.Point(88, 178);
            this.empspeciality.Name = "empspeciality";
            this.empspeciality.ReadOnly = true;
            this.empspeciality.Size = new System.Drawing.Size(212, 21);
            this.empspeciality.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F);
            this.label14.Location = new System.Drawing.Point(320, 182);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "手机号码:";
            // 
            // emptel
            // 
            this.emptel.Font = new System.Drawing.Font("宋体", 9F);
            this.emptel.Location = new System.Drawing.Point(388, 178);
            this.emptel.Name = "emptel";
            this.emptel.ReadOnly = true;
            this.emptel.Size = new System.Drawing.Size(212, 21);
            this.emptel.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F);
            this.label15.Location = new System.Drawing.Point(20, 209);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "E-mail:";
            // 
            // empemail
            // 
            this.empemail.Font = new System.Drawing.Font("宋体", 9F);
            this.empemail.Location = new System.Drawing.Point(88, 205);
            this.empemail.Name = "empemail";
            this.empemail.ReadOnly = true;
            this.empemail.Size = new System.Drawing.Size(212, 21);
            this.empemail.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F);
            this.label16.Location = new System.Drawing.Point(320, 209);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 30;
            this.label16.Text = "邮政编码:";
            // 
            // empcoding
            // 
            this.empcoding.Font = new System.Drawing.Font("宋体", 9F);
            this.empcoding.Location = new System.Drawing.Point(388, 205);
            this.empcoding.Name = "empcoding";
            this.empcoding.ReadOnly = true;
            this.empcoding.Size = new System.Drawing.Size(212, 21);
            this.empcoding.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 9F);
            this.label17.Location = new System.Drawing.Point(20, 236);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 32;
            this.label17.Text = "家庭住址:";
            // 
            // empadr
            // 
            this.empadr.Font = new System.Drawing.Font("宋体", 9F);
            this.empadr.Location = new System.Drawing.Point(88, 232);
            this.empadr.Name = "empadr";
            this.empadr.ReadOnly = true;
            this.empadr.Size = new System.Drawing.Size(212, 21);
            this.empadr.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 9F);
            this.label18.Location = new System.Drawing.Point(320, 236);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "当前部门:";
            // 
            // empdpt
            // 
            this.empdpt.Font = new System.Drawing.Font("宋体", 9F);
            this.empdpt.Location = new System.Drawing.Point(388, 232);
            this.empdpt.Name = "empdpt";
            this.empdpt.ReadOnly = true;
            this.empdpt.Size = new System.Drawing.Size(212, 21);
            this.empdpt.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F);
            this.label19.Location = new System.Drawing.Point(20, 263);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "当前职务:";
            // 
            // empduty
            // 
            this.empduty.Font = new System.Drawing.Font("宋体", 9F);
            this.empduty.Location = new System.Drawing.Point(88, 259);
            this.empduty.Name = "empduty";
            this.empduty.ReadOnly = true;
            this.empduty.Size = new System.Drawing.Size(212, 21);
            this.empduty.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F);
            this.label20.Location = new System.Drawing.Point(320, 263);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 38;
            this.label20.Text = "职    称:";
            // 
            // empdutyname
            // 
            this.empdutyname.Font = new System.Drawing.Font("宋体", 9F);
            this.empdutyname.Location = new System.Drawing.Point(388, 259);
            this.empdutyname.Name = "empdutyname";
            this.empdutyname.ReadOnly = true;
            this.empdutyname.Size = new System.Drawing.Size(212, 21);
            this.empdutyname.TabIndex = 39;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F);
            this.label21.Location = new System.Drawing.Point(20, 290);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "职工类型:";
            // 
            // empstate
            // 
            this.empstate.Font = new System.Drawing.Font("宋体", 9F);
            this.empstate.Location = new System.Drawing.Point(88, 286);
            this.empstate.Name = "empstate";
            this.empstate.ReadOnly = true;
            this.empstate.Size = new System.Drawing.Size(212, 21);
            this.empstate.TabIndex = 41;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 9F);
            this.label22.Location = new System.Drawing.Point(320, 290);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 12);
            this.label22.TabIndex = 42;
            this.label22.Text = "用工形式:";
            // 
            // empygxs
            // 
            this.empygxs.Font = new System.Drawing.Font("宋体", 9F);
            this.empygxs.Location = new System.Drawing.Point(388, 286);
            this.empygxs.Name = "empygxs";
            this.empygxs.ReadOnly = true;
            this.empygxs.Size = new System.Drawing.Size(212, 21);
            this.empygxs.TabIndex = 43;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F);
            this.label23.Location = new System.Drawing.Point(20, 317);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 12);
            this.label23.TabIndex = 44;
            this.label23.Text = "来    源:";
            // 
            // emporigin
            // 
            this.emporigin.Font = new System.Drawing.Font("宋体", 9F);
            this.emporigin.Location = new System.Drawing.Point(88, 313);
            this.emporigin.Name = "emporigin";
            this.emporigin.ReadOnly = true;
            this.emporigin.Size = new System.Drawing.Size(212, 21);
            this.emporigin.TabIndex = 45;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F);
            this.label24.Location = new System.Drawing.Point(320, 317);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 46;
            this.label24.Text = "所在单位:";
            // 
            // empunits
            // 
            this.empunits.Font = new System.Drawing.Font("宋体", 9F);
            this.empunits.Location = new System.Drawing.Point(388, 313);
            this.empunits.Name = "empunits";
            this.empunits.ReadOnly = true;
            this.empunits.Size = new System.Drawing.Size(212, 21);
            this.empunits.TabIndex = 47;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 9F);
            this.label25.Location = new System.Drawing.Point(20, 344);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(59, 12);
            this.label25.TabIndex = 48;
            this.label25.Text = "入职时间:";
            // 
            // empin
            // 
            this.empin.Font = new System.Drawing.Font("宋体", 9F);
            this.empin.Location = new System.Drawing.Point(88, 340);
            this.empin.Name = "empin";
            this.empin.ReadOnly = true;
            this.empin.Size = new System.Drawing.Size(212, 21);
            this.empin.TabIndex = 49;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F);
            this.label26.Location = new System.Drawing.Point(320, 344);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 12);
            this.label26.TabIndex = 50;
            this.label26.Text = "离职时间:";
            // 
            // empout
            // 
            this.empout.Font = new System.Drawing.Font("宋体", 9F);
            this.empout.Location = new System.Drawing.Point(388, 340);
            this.empout.Name = "empout";
            this.empout.ReadOnly = true;
            this.empout.Size = new System.Drawing.Size(212, 21);
            this.empout.TabIndex = 51;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 9F);
            this.label27.Location = new System.Drawing.Point(20, 371);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 12);
            this.label27.TabIndex = 52;
            this.label27.Text = "合同开始:";
            // 
            // empbargainbegin
            // 
            this.empbargainbegin.Font = new System.Drawing.Font("宋体", 9F);
            this.empbargainbegin.Location = new System.Drawing.Point(88, 367);
            this.empbargainbegin.Name = "empbargainbegin";
            this.empbargainbegin.ReadOnly = true;
            this.empbargainbegin.Size = new System.Drawing.Size(212, 21);
            this.empbargainbegin.TabIndex = 53;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 9F);
            this.label28.Location = new System.Drawing.Point(320, 371);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 54;
            this.label28.Text = "合同结束:";
            // 
            // empbargainover
            // 
            this.empbargainover.Font = new System.Drawing.Font("宋体", 9F);
            this.empbargainover.Location = new System.Drawing.Point(388, 367);
            this.empbargainover.Name = "empbargainover";
            this.empbargainover.ReadOnly = true;
            this.empbargainover.Size = new System.Drawing.Size(212, 21);
            this.empbargainover.TabIndex = 55;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 9F);
            this.label29.Location = new System.Drawing.Point(20, 398);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(59, 12);
            this.label29.TabIndex = 56;
            this.label29.Text = "照片路径:";
            // 
            // emppic
            // 
            this.emppic.Font = new System.Drawing.Font("宋体", 9F);
            this.emppic.Location = new System.Drawing.Point(88, 394);
            this.emppic.Name = "emppic";
            this.emppic.ReadOnly = true;
            this.emppic.Size = new System.Drawing.Size(212, 21);
            this.emppic.TabIndex = 57;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 9F);
            this.label30.Location = new System.Drawing.Point(20, 425);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(59, 12);
            this.label30.TabIndex = 58;
            this.label30.Text = "备    注:";
            // 
            // empremark
            // 
            this.empremark.Font = new System.Drawing.Font("宋体", 9F);
            this.empremark.Location = new System.Drawing.Point(88, 421);
            this.empremark.Multiline = true;
            this.empremark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.empremark.Name = "empremark";
            this.empremark.ReadOnly = true;
            this.empremark.Size = new System.Drawing.Size(512, 50);
            this.empremark.TabIndex = 59;
            // 
            // Pridavex_FormEmp_show
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 580);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormEmp_show";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看员工信息";
            this.Load += new System.EventHandler(this.Pridavex_FormEmp_show_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.pUp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox empcode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox empname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox empgender;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox empbirthday;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox emppid;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox empnation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox empbirthplace;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox emphealth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox empmarriage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox empgovernment;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox empdiploma;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox empschool;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox empspeciality;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox emptel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox empemail;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox empcoding;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox empadr;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox empdpt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox empduty;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox empdutyname;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox empstate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox empygxs;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox emporigin;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox empunits;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox empin;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox empout;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox empbargainbegin;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox empbargainover;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox emppic;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox empremark;
    }
}
