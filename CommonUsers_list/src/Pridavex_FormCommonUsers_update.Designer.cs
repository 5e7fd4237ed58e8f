namespace CommonUsers_list.UI
{
    partial class Pridavex_FormCommonUsers_update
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
            this.label1 = new System.Windows.Forms.Label();
            this.postname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEmpcode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.empname = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.empgender = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.empbirthday = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.emppid = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.empdiploma = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.empschool = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.empspeciality = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.emptel = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.empemail = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.empadr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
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
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.label1);
            this.pUp.Controls.Add(this.postname);
            this.pUp.Controls.Add(this.label2);
            this.pUp.Controls.Add(this.lblEmpcode);
            this.pUp.Controls.Add(this.label3);
            this.pUp.Controls.Add(this.empname);
            this.pUp.Controls.Add(this.label4);
            this.pUp.Controls.Add(this.empgender);
            this.pUp.Controls.Add(this.label5);
            this.pUp.Controls.Add(this.empbirthday);
            this.pUp.Controls.Add(this.label6);
            this.pUp.Controls.Add(this.emppid);
            this.pUp.Controls.Add(this.label7);
            this.pUp.Controls.Add(this.empdiploma);
            this.pUp.Controls.Add(this.label8);
            this.pUp.Controls.Add(this.empschool);
            this.pUp.Controls.Add(this.label9);
            this.pUp.Controls.Add(this.empspeciality);
            this.pUp.Controls.Add(this.label10);
            this.pUp.Controls.Add(this.emptel);
            this.pUp.Controls.Add(this.label11);
            this.pUp.Controls.Add(this.empemail);
            this.pUp.Controls.Add(this.label12);
            this.pUp.Controls.Add(this.empadr);
            this.pUp.Controls.Add(this.label13);
            this.pUp.Controls.Add(this.empremark);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户帐号:";
            // 
            // postname
            // 
            this.postname.Font = new System.Drawing.Font("宋体", 9F);
            this.postname.Location = new System.Drawing.Point(88, 20);
            this.postname.Name = "postname";
            this.postname.Size = new System.Drawing.Size(150, 21);
            this.postname.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(270, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "工    号:";
            // 
            // lblEmpcode
            // 
            this.lblEmpcode.AutoSize = true;
            this.lblEmpcode.Font = new System.Drawing.Font("宋体", 9F);
            this.lblEmpcode.ForeColor = System.Drawing.Color.Blue;
            this.lblEmpcode.Location = new System.Drawing.Point(338, 24);
            this.lblEmpcode.Name = "lblEmpcode";
            this.lblEmpcode.Size = new System.Drawing.Size(0, 12);
            this.lblEmpcode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(20, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "姓    名:";
            // 
            // empname
            // 
            this.empname.Font = new System.Drawing.Font("宋体", 9F);
            this.empname.Location = new System.Drawing.Point(88, 52);
            this.empname.Name = "empname";
            this.empname.Size = new System.Drawing.Size(150, 21);
            this.empname.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.Location = new System.Drawing.Point(270, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "性    别:";
            // 
            // empgender
            // 
            this.empgender.Font = new System.Drawing.Font("宋体", 9F);
            this.empgender.Location = new System.Drawing.Point(338, 52);
            this.empgender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.empgender.FormattingEnabled = true;
            this.empgender.Name = "empgender";
            this.empgender.Size = new System.Drawing.Size(150, 20);
            this.empgender.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.Location = new System.Drawing.Point(20, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "出生日期:";
            // 
            // empbirthday
            // 
            this.empbirthday.Font = new System.Drawing.Font("宋体", 9F);
            this.empbirthday.Location = new System.Drawing.Point(88, 84);
            this.empbirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.empbirthday.Name = "empbirthday";
            this.empbirthday.Size = new System.Drawing.Size(150, 21);
            this.empbirthday.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(270, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "身份证号:";
            // 
            // emppid
            // 
            this.emppid.Font = new System.Drawing.Font("宋体", 9F);
            this.emppid.Location = new System.Drawing.Point(338, 84);
            this.emppid.Name = "emppid";
            this.emppid.Size = new System.Drawing.Size(150, 21);
            this.emppid.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(20, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "学    历:";
            // 
            // empdiploma
            // 
            this.empdiploma.Font = new System.Drawing.Font("宋体", 9F);
            this.empdiploma.Location = new System.Drawing.Point(88, 116);
            this.empdiploma.Name = "empdiploma";
            this.empdiploma.Size = new System.Drawing.Size(150, 21);
            this.empdiploma.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.Location = new System.Drawing.Point(270, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "毕业学校:";
            // 
            // empschool
            // 
            this.empschool.Font = new System.Drawing.Font("宋体", 9F);
            this.empschool.Location = new System.Drawing.Point(338, 116);
            this.empschool.Name = "empschool";
            this.empschool.Size = new System.Drawing.Size(150, 21);
            this.empschool.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(20, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "专    业:";
            // 
            // empspeciality
            // 
            this.empspeciality.Font = new System.Drawing.Font("宋体", 9F);
            this.empspeciality.Location = new System.Drawing.Point(88, 148);
            this.empspeciality.Name = "empspeciality";
            this.empspeciality.Size = new System.Drawing.Size(150, 21);
            this.empspeciality.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(270, 152);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "联系电话:";
            // 
            // emptel
            // 
            this.emptel.Font = new System.Drawing.Font("宋体", 9F);
            this.emptel.Location = new System.Drawing.Point(338, 148);
            this.emptel.Name = "emptel";
            this.emptel.Size = new System.Drawing.Size(150, 21);
            this.emptel.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F);
            this.label11.Location = new System.Drawing.Point(20, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "电子邮件:";
            // 
            // empemail
            // 
            this.empemail.Font = new System.Drawing.Font("宋体", 9F);
            this.empemail.Location = new System.Drawing.Point(88, 180);
            this.empemail.Name = "empemail";
            this.empemail.Size = new System.Drawing.Size(150, 21);
            this.empemail.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.Location = new System.Drawing.Point(20, 216);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "家庭住址:";
            // 
            // empadr
            // 
            this.empadr.Font = new System.Drawing.Font("宋体", 9F);
            this.empadr.Location = new System.Drawing.Point(88, 212);
            this.empadr.Name = "empadr";
            this.empadr.Size = new System.Drawing.Size(400, 21);
            this.empadr.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.Location = new System.Drawing.Point(20, 248);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "备    注:";
            // 
            // empremark
            // 
            this.empremark.Font = new System.Drawing.Font("宋体", 9F);
            this.empremark.Location = new System.Drawing.Point(88, 244);
            this.empremark.Multiline = true;
            this.empremark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.empremark.Name = "empremark";
            this.empremark.Size = new System.Drawing.Size(400, 50);
            this.empremark.TabIndex = 25;
            // 
            // Pridavex_FormCommonUsers_update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 463);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonUsers_update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改用户信息";
            this.Load += new System.EventHandler(this.Pridavex_FormCommonUsers_update_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.pUp.ResumeLayout(false);
            this.pUp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox postname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEmpcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox empname;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox empgender;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker empbirthday;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox emppid;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox empdiploma;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox empschool;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox empspeciality;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox emptel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox empemail;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox empadr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox empremark;
    }
}
