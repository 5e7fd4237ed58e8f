/*
 * Validates the input of a staff-entry form whose fields are spread over four tabs: main details,
 * family members, work history and awards. The constructor builds the controls and fills every
 * combo box with a leading placeholder whose value is "0", which the Check methods read as
 * "nothing chosen". Each Check method adds one line per failed rule to a StringBuilder, shows all
 * of them in one warning box, and returns true only when it added nothing. Duplicate lookups go
 * through stored procedures, and any lookup error is counted as a duplicate. The photo button
 * resizes a picked image, saves it under a GUID name and shows the saved file as a preview.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_info : telteZo.PridavexForms.PridavexFormAddBase
    {
        #region Forms Designer generated code
        /// <summary>
        /// These fields start out null and are only set when InitializeComponent runs. That is why
        /// the constructor calls it before BindcboSource or any other code that reads a control.
        /// </summary>
        private System.Windows.Forms.TabControl tab_page;
        /// <summary>
        /// Main-details tab. Its inputs are the ones Check reads: name, gender, birthday, entry
        /// date, job, department, staff type, ID number, mobile, e-mail, post code, and the two
        /// date pairs.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEmp;
        private System.Windows.Forms.Panel palfixedsingle;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Panel panel51;
        /// <summary>
        /// Filled from its category by BindcboSource. No Check rule reads it, so leaving the "0"
        /// placeholder selected passes validation.
        /// </summary>
        private System.Windows.Forms.ComboBox empgovernment;
        public System.Windows.Forms.Label label87;
        public System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnEmpCancle;
        public System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Free-text remark. No Check rule reads it, so it may stay blank.
        /// </summary>
        private System.Windows.Forms.TextBox empremark;
        public System.Windows.Forms.Panel panel16;
        /// <summary>
        /// Origin and work-form combos are bound in BindcboSource but never validated, so the
        /// placeholder is accepted for both.
        /// </summary>
        private System.Windows.Forms.ComboBox emporigin;
        private System.Windows.Forms.ComboBox empygxs;
        private System.Windows.Forms.ComboBox isaction;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label label36;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Panel panel15;
        /// <summary>
        /// Contract start date. Check only tests whether it comes before empbargainover. It is
        /// never required on its own, so an unset start passes when the end is also unset.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empbargainbegin;
        private telteZo.RefoCtrls.refoDate empbargainover;
        private System.Windows.Forms.TextBox empunits;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.Panel panel13;
        /// <summary>
        /// Leaving date. It is optional: when its DateString is still "1900-01-01", Check skips the
        /// entry-versus-leaving comparison entirely.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empout;
        /// <summary>
        /// Entry date. It is required, and a DateString of "1900-01-01" counts as not filled in.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empin;
        /// <summary>
        /// Title combo, bound to the "职称" category. No Check rule reads it.
        /// </summary>
        private System.Windows.Forms.ComboBox empdutyname;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label label32;
        public System.Windows.Forms.Panel panel11;
        /// <summary>
        /// Staff type, department and job. Check rejects each of these while its SelectedValue is
        /// still the "0" placeholder.
        /// </summary>
        private System.Windows.Forms.ComboBox empstate;
        private System.Windows.Forms.ComboBox empdpt;
        private System.Windows.Forms.ComboBox empduty;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel paneltopp;
        private System.Windows.Forms.Panel panelrightt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnDeletePhoto;
        private System.Windows.Forms.Button btnmodifyPhoto;
        /// <summary>
        /// Shows the bitmap that MakeImage reloads from the saved file. btnDeletePhoto_Click sets
        /// it back to null.
        /// </summary>
        private System.Windows.Forms.PictureBox picShow;
        private System.Windows.Forms.Panel pal5;
        private System.Windows.Forms.Panel panelleftt;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Panel panel14;
        /// <summary>
        /// Holds the photo's path relative to the startup folder, in the form "\emppic\" plus the
        /// GUID file name. btnmodifyPhoto_Click writes it and btnDeletePhoto_Click empties it.
        /// </summary>
        private System.Windows.Forms.TextBox emppic;
        public System.Windows.Forms.Label label38;
        /// <summary>
        /// Optional e-mail. Check validates the format only when the filtered, trimmed text is
        /// non-empty.
        /// </summary>
        private System.Windows.Forms.TextBox empemail;
        public System.Windows.Forms.Label label34;
        public System.Windows.Forms.Panel panel12;
        /// <summary>
        /// School and speciality are free text that no Check rule reads.
        /// </summary>
        private System.Windows.Forms.TextBox empschool;
        public System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox empspeciality;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Panel panel10;
        /// <summary>
        /// Diploma and marriage combos are bound in BindcboSource but never validated.
        /// </summary>
        private System.Windows.Forms.ComboBox empdiploma;
        private System.Windows.Forms.ComboBox empmarriage;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Panel panel9;
        /// <summary>
        /// Nation combo and birthplace text are not validated, so both may stay at their defaults.
        /// </summary>
        private System.Windows.Forms.ComboBox empnation;
        private System.Windows.Forms.TextBox empbirthplace;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Panel panel8;
        /// <summary>
        /// Post code. It is optional, and unlike the other text fields its emptiness test trims the
        /// raw text without passing it through safeFilter first.
        /// </summary>
        private System.Windows.Forms.TextBox empcoding;
        private System.Windows.Forms.TextBox empadr;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox emphealth;
        public System.Windows.Forms.Label label12;
        /// <summary>
        /// Mobile number. It is required and must pass both the number-character test and the
        /// mobile-format test.
        /// </summary>
        private System.Windows.Forms.TextBox emptel;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Birthday. It is required, but no range is checked, so any date other than "1900-01-01"
        /// passes.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empbirthday;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label10;
        /// <summary>
        /// ID number. It is required, checked for format, and checked against stored records for a
        /// duplicate.
        /// </summary>
        private System.Windows.Forms.TextBox emppid;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Gender combo, bound from the "性别" category. The "0" placeholder fails Check.
        /// </summary>
        private System.Windows.Forms.ComboBox empgender;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label8;
        /// <summary>
        /// Name. It is required, and text made only of spaces counts as empty.
        /// </summary>
        private System.Windows.Forms.TextBox empname;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Declared as a Label rather than a TextBox, so the staff code it shows cannot be typed in
        /// by the user.
        /// </summary>
        private System.Windows.Forms.Label empcode;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel paltop;
        private System.Windows.Forms.Panel palright;
        private System.Windows.Forms.Panel palleft;
        /// <summary>
        /// Family tab. Its entries are validated by Check_family, which also needs a staff row
        /// selected in dgdEmpFamilyQuery.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageFamily;
        public System.Windows.Forms.GroupBox groupBox13;
        public System.Windows.Forms.Panel panel75;
        /// <summary>
        /// Relation combo. isSameFamilyNameAndFamilyconnection parses its SelectedValue with
        /// int.Parse, so the bound values must be numeric strings.
        /// </summary>
        private System.Windows.Forms.ComboBox familyconnection;
        /// <summary>
        /// Family member name. It must be non-blank after filtering. It is sent to the duplicate
        /// lookup exactly as typed.
        /// </summary>
        private System.Windows.Forms.TextBox familyname;
        public System.Windows.Forms.Label label101;
        public System.Windows.Forms.Label label108;
        public System.Windows.Forms.TextBox textBox36;
        public System.Windows.Forms.Label label106;
        /// <summary>
        /// Family member's workplace. It is required by Check_family.
        /// </summary>
        private System.Windows.Forms.TextBox familyunits;
        public System.Windows.Forms.Label label84;
        public System.Windows.Forms.Label label93;
        public System.Windows.Forms.Label label94;
        public System.Windows.Forms.Button btnEmpFamilyCancel;
        public System.Windows.Forms.Button btnAdd_family;
        public System.Windows.Forms.Panel panel76;
        public System.Windows.Forms.Label label96;
        private System.Windows.Forms.Panel panel59;
        public System.Windows.Forms.GroupBox groupBox9;
        public System.Windows.Forms.Panel pnlProShow;
        public System.Windows.Forms.Panel panel54;
        public System.Windows.Forms.Panel panel62;
        public System.Windows.Forms.TextBox empstate_family;
        public System.Windows.Forms.Label label89;
        public System.Windows.Forms.TextBox empdpt_family;
        public System.Windows.Forms.Label label45;
        public System.Windows.Forms.Panel panel55;
        public System.Windows.Forms.TextBox empduty_family;
        public System.Windows.Forms.Label label63;
        public System.Windows.Forms.Panel panel56;
        public System.Windows.Forms.TextBox empbirthday_family;
        public System.Windows.Forms.Label label67;
        public System.Windows.Forms.Panel panel57;
        public System.Windows.Forms.TextBox empname_family;
        public System.Windows.Forms.Label label69;
        public System.Windows.Forms.Panel panel58;
        public System.Windows.Forms.TextBox empcode_family;
        public System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel panel53;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.Panel panel52;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.DataGridView dgdEmpFamilyInfo;
        private System.Windows.Forms.Panel panel50;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Staff search grid on the family tab. checkIsSameFamilyNameAndFamilyconnection reads the
        /// staff code from the "工号" cell of its first selected row.
        /// </summary>
        private System.Windows.Forms.DataGridView dgdEmpFamilyQuery;
        /// <summary>
        /// Declared as a link column, so its cells on the family query grid render as clickable
        /// links.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn newAdd;
        public System.Windows.Forms.Panel panel41;
        public System.Windows.Forms.Button btnfamily_Query;
        public System.Windows.Forms.TextBox txtempname_family;
        public System.Windows.Forms.DateTimePicker endTime_family;
        public System.Windows.Forms.TextBox txtempcode_family;
        public System.Windows.Forms.DateTimePicker startTime_family;
        public System.Windows.Forms.Label label40;
        public System.Windows.Forms.Label label41;
        public System.Windows.Forms.Label label42;
        public System.Windows.Forms.Label label43;
        public System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Work-history tab. Its inputs are validated by Check_Empresume.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEmpresume;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.Panel panel63;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView dgdEmpresume_info;
        private System.Windows.Forms.Panel panel64;
        private System.Windows.Forms.Panel panel65;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.DataGridView dgdEmpresume_Query;
        private System.Windows.Forms.DataGridViewLinkColumn dgdEmpresumeAdd;
        public System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.Panel panel32;
        /// <summary>
        /// Earlier-position combo. It is bound to the same "当前职务" category as empduty, and
        /// Check_Empresume rejects the "0" placeholder.
        /// </summary>
        private System.Windows.Forms.ComboBox oldduty;
        public System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox unitsaddress;
        public System.Windows.Forms.Label label58;
        public System.Windows.Forms.Label label59;
        public System.Windows.Forms.TextBox textBox10;
        public System.Windows.Forms.Label label60;
        public System.Windows.Forms.Label label61;
        /// <summary>
        /// Finish and start dates of a work-history entry. Check_Empresume compares their Datetime
        /// values, not their DateString.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empfinishedtime;
        private telteZo.RefoCtrls.refoDate empstarttime;
        /// <summary>
        /// Referee name. It is required by Check_Empresume.
        /// </summary>
        private System.Windows.Forms.TextBox empargueman;
        public System.Windows.Forms.Label label62;
        public System.Windows.Forms.Label label64;
        public System.Windows.Forms.Label label65;
        public System.Windows.Forms.Button btnEmpresumeCancel;
        public System.Windows.Forms.Button btnAddremuse;
        public System.Windows.Forms.Panel panel33;
        public System.Windows.Forms.Label label66;
        public System.Windows.Forms.Label label68;
        public System.Windows.Forms.Label label70;
        private System.Windows.Forms.Panel panel31;
        public System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.Panel panel23;
        public System.Windows.Forms.Panel panel24;
        public System.Windows.Forms.Panel panel25;
        public System.Windows.Forms.TextBox empstate_resume;
        public System.Windows.Forms.Label label51;
        public System.Windows.Forms.TextBox empdpt_resume;
        public System.Windows.Forms.Label label52;
        public System.Windows.Forms.Panel panel26;
        public System.Windows.Forms.TextBox empduty_resume;
        public System.Windows.Forms.Label label53;
        public System.Windows.Forms.Panel panel27;
        public System.Windows.Forms.TextBox empbirthday_resume;
        public System.Windows.Forms.Label label54;
        public System.Windows.Forms.Panel panel28;
        public System.Windows.Forms.TextBox empname_resume;
        public System.Windows.Forms.Label label55;
        public System.Windows.Forms.Panel panel30;
        public System.Windows.Forms.TextBox empcode_resume;
        public System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel22;
        public System.Windows.Forms.Panel panel21;
        public System.Windows.Forms.Button btnresumeQuery;
        public System.Windows.Forms.TextBox txtempname_resume;
        public System.Windows.Forms.DateTimePicker endTime_resume;
        public System.Windows.Forms.TextBox txtempcode_resume;
        public System.Windows.Forms.DateTimePicker startTime_remuse;
        public System.Windows.Forms.Label label46;
        public System.Windows.Forms.Label label47;
        public System.Windows.Forms.Label label48;
        public System.Windows.Forms.Label label49;
        public System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        /// <summary>
        /// Awards tab. Its inputs are validated by Check_Credit.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageCredit;
        public System.Windows.Forms.GroupBox groupBox15;
        public System.Windows.Forms.Panel panel69;
        /// <summary>
        /// Awarding body. It is required by Check_Credit after filtering and trimming.
        /// </summary>
        private System.Windows.Forms.TextBox awardunits;
        public System.Windows.Forms.Label label83;
        public System.Windows.Forms.TextBox textBox21;
        /// <summary>
        /// Date the award was received. A DateString of "1900-01-01" counts as not filled in.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empgettime;
        /// <summary>
        /// Title received. It is required by Check_Credit.
        /// </summary>
        private System.Windows.Forms.TextBox empgettitle;
        public System.Windows.Forms.Label label90;
        public System.Windows.Forms.Label label91;
        public System.Windows.Forms.Label label92;
        public System.Windows.Forms.Button btnEmpcreditCancel;
        public System.Windows.Forms.Button btnAddcredit;
        public System.Windows.Forms.Panel panel70;
        public System.Windows.Forms.Label label98;
        public System.Windows.Forms.Label label99;
        public System.Windows.Forms.Label label100;
        private System.Windows.Forms.Panel panel68;
        public System.Windows.Forms.GroupBox groupBox14;
        public System.Windows.Forms.Panel panel44;
        public System.Windows.Forms.Panel panel45;
        public System.Windows.Forms.Panel panel46;
        public System.Windows.Forms.TextBox empstate_credit;
        public System.Windows.Forms.Label label76;
        public System.Windows.Forms.TextBox empdpt_credit;
        public System.Windows.Forms.Label label77;
        public System.Windows.Forms.Panel panel47;
        public System.Windows.Forms.TextBox empduty_credit;
        public System.Windows.Forms.Label label78;
        public System.Windows.Forms.Panel panel60;
        public System.Windows.Forms.TextBox empbirthday_credit;
        public System.Windows.Forms.Label label79;
        public System.Windows.Forms.Panel panel61;
        public System.Windows.Forms.TextBox empname_credit;
        public System.Windows.Forms.Label label80;
        public System.Windows.Forms.Panel panel67;
        public System.Windows.Forms.TextBox empcode_credit;
        public System.Windows.Forms.Label label81;
        private System.Windows.Forms.Panel panel66;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.DataGridView dgdEmpcredit_info;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.GroupBox groupBox12;
        public System.Windows.Forms.Panel panel37;
        public System.Windows.Forms.Button btncreditquery;
        public System.Windows.Forms.TextBox txtempname_credit;
        public System.Windows.Forms.DateTimePicker endTime_credit;
        public System.Windows.Forms.TextBox txtempcode_credit;
        public System.Windows.Forms.DateTimePicker startTime_credit;
        public System.Windows.Forms.Label label71;
        public System.Windows.Forms.Label label72;
        public System.Windows.Forms.Label label73;
        public System.Windows.Forms.Label label74;
        public System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel panel34;
        /// <summary>
        /// Shared file dialog. btnmodifyPhoto_Click sets Multiselect and Filter on every click
        /// before it shows the dialog.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Image columns on the family, work-history and award grids.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn familyDel;
        private System.Windows.Forms.DataGridViewImageColumn remuseDel;
        private System.Windows.Forms.DataGridViewImageColumn creditDel;
        /// <summary>
        /// Search grid on the awards tab. It has its own link column, dgdEmpcredit.
        /// </summary>
        private System.Windows.Forms.DataGridView dgdEmpcredit_Query;
        private System.Windows.Forms.DataGridViewLinkColumn dgdEmpcredit;
        //Required by the Forms Designer
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Builds the designer controls first, then fills the combo boxes, so the lists exist
        /// before any check reads SelectedValue.
        /// </summary>
        public Pridavex_FormEmp_info()
            : base()
        {
            //This call is required by the Designer.
            InitializeComponent();

            // Each combo box gets a leading "任意..." item with value "0". The Check methods treat a
            // SelectedValue of "0" as "nothing chosen", so this placeholder value must stay "0".
            BindcboSource();
            // Title, btnOK and btnCancel belong to the base form. Setting them here, after
            // InitializeComponent, overrides any defaults it set.
            Title.Text = "人员信息添加";
            // The bold font is derived from the form's own font, so its family and size match the
            // rest of the form.
            Title.Font = new Font(this.Font, FontStyle.Bold);
            // The base form's OK and Cancel buttons are hidden because this form saves and cancels
            // through its own buttons on each tab.
            btnOK.Visible = false;
            btnCancel.Visible = false;
        }

        /// <summary>
        /// Empty handler. All setup happens in the constructor, so nothing waits for Load.
        /// </summary>
        private void Refo_FormEmp_info_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 检查在修改时是否正确.
        /// </summary>
        /// <returns>bool型的数据 true 表示正确,false 表示不正确</returns>
        /// 
        private bool Check()
        {
            // Validates the main staff tab. Every failed rule adds one line to the message, and
            // all problems are shown together in a single warning box. Returns true only when no
            // line was added.
            bool isright = false;
            // Collects every failure message. Its Length is the only signal used to decide the
            // result at the end.
            StringBuilder strMessage = new StringBuilder();

            #region 进行姓名不能为空的检测
            // A field is counted as empty when its filtered, trimmed text has length 0, so a name
            // of only spaces fails.
            if (telteZo.Common.safeFilter(empname.Text).Trim().Length <= 0)
            {
                // Lines end with "\r\n" so that each problem shows on its own line in the message
                // box.
                strMessage.Append("-请填写[姓    名]!\r\n");
            }
            //检测性别
            if (empgender.SelectedValue.Equals("0"))
            {
                // Compared with "0", the value BindcboSource gives the "任意..." placeholder, so
                // leaving the combo untouched fails this rule.
                strMessage.Append("-请填写[性    别]!\r\n");
            }
            //检测出生日期
            if (empbirthday.DateString.Equals("1900-01-01"))
            {
                // "1900-01-01" is the DateString this method treats as unset. Any other date
                // passes, with no check on age.
                strMessage.Append("-请填写[出生日期]!\r\n");
            }
            //检测入职时间
            if (empin.DateString.Equals("1900-01-01"))
            {
                // Entry date is required. Its ordering against the leaving date is tested
                // separately near the end.
                strMessage.Append("-请填写[入职时间]!\r\n");
            }
            //检测当前职务
            if (empduty.SelectedValue.Equals("0"))
            {
                strMessage.Append("-请填写[当前职务]!\r\n");
            }
            //检测当前部门
            if (empdpt.SelectedValue.Equals("0"))
            {
                strMessage.Append("-请填写[当前部门]!\r\n");
            }
            //检测职工类型
            if (empstate.SelectedValue.Equals("0"))
            {
                strMessage.Append("-请填写[职工类型]!\r\n");
            }


            //检测身份证
            if (telteZo.Common.safeFilter(emppid.Text).Trim().Length <= 0)
            {
                // The else branch runs only for a non-blank ID, so the format and duplicate checks
                // never see an empty string.
                strMessage.Append("-请填写[身份证]!\r\n");
            }
            else
            {
                //检测格式是否正确
                if (!(telteZo.Common.IsValidPID(emppid.Text)))
                {
                    // The format test and the duplicate test both run, so one bad ID can add two
                    // lines to the message.
                    strMessage.Append("-[身份证]格式不对!\r\n");
                }
                //检测是否已经存在

                if (isSameemppid(emppid.Text.Trim().ToLower()))
                {
                    // The ID is trimmed and lower-cased before the lookup, so a trailing letter
                    // typed in upper case still matches a stored lower-case one.
                    strMessage.Append("-此[身份证]已经存在,请您重新生成新的身份证!\r\n");
                    // Focus moves to the ID box so the user lands on the duplicate. Any later
                    // focus change would override this.
                    emppid.Focus();
                }

            }

            //联系方式
            if (telteZo.Common.safeFilter(emptel.Text).Trim().Length < 1)
            {
                // Blank mobile numbers are caught here. The format tests in the else branch only
                // run on non-blank input.
                strMessage.Append("-请填写[手机号码]!\r\n");
            }
            else
            {
                //检测格式是否正确

                if (!(
                    telteZo.Common.IsValidNumberChar(emptel.Text) &&

                    telteZo.Common.IsValidMob(emptel.Text)))
                {
                    // Both IsValidNumberChar and IsValidMob must return true. If either fails,
                    // this single line is added.
                    strMessage.Append("-联系人手机格式不对!\n");
                }
            }

            //email
            if (telteZo.Common.safeFilter(empemail.Text).Trim().Length > 0)
            {
                //检测格式是否正确
                if (!telteZo.Common.IsValidEmail(empemail.Text))
                {
                    // An empty e-mail is allowed. Only non-blank text is checked for format.
                    strMessage.Append("-E-mail格式不对!\n");
                }
            }

            //check邮政编码
            if (empcoding.Text.Trim().Length > 0)
            {
                if (!telteZo.Common.IsValidPostCode(empcoding.Text))
                {
                    // Reached only for a non-blank post code, so an empty one is accepted.
                    strMessage.Append("-邮政编码格式不对!\n");
                }
            }
            #endregion

            //检测入职时间和离职时间的大小
            if (
                (welviRa.GeneralMethod.TCompare(empin.DateString, empout.DateString) < 0)
                ||
                empout.DateString.Equals("1900-01-01")
                )
            {
            }
            else
            {
                // The rule passes only on a negative TCompare result or an unset leaving date. Any
                // other result, including zero, adds this line.
                strMessage.Append("-[入职时间]不能大于或等于[离职时间]!");
            }


            //检测合同开始时间和合同结束时间的大小
            if (
                (welviRa.GeneralMethod.TCompare(empbargainbegin.DateString, empbargainover.DateString) < 0)
                ||
                empbargainover.DateString.Equals("1900-01-01")

                )
            {
            }
            else
            {
                // Same pattern for the contract dates: an unset end date skips the rule, and
                // otherwise only a negative TCompare result passes.
                strMessage.Append("-[合同开始日期]不能大于或等于[合同结束日期]!");
            }


            // Returns true only when the message builder is still empty. The header line is
            // inserted only when there is something to show.
            if (strMessage.Length > 0)
            {
                // Reaching here means at least one rule failed, so the method returns false.
                isright = false;
                // The header goes in at position 0, after all rules have run, so it always sits
                // above every failure line.
                strMessage.Insert(0, "瑞锋提示:\r\n");
                // A single box lists every problem, so the user sees them all at once instead of
                // fixing them one by one.
                MessageBox.Show(strMessage.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

            }
            else
            {
                isright = true;
            }
            // True only when no rule added a line. Callers use this to decide whether to go on.
            return isright;
        }

        /// <summary>
        /// 判断是不是已经存在员工的身份证
        /// </summary>
        private bool isSameemppid(string emppid)
        {
            // Asks the stored procedure whether this ID number is already on file. Any returned
            // row counts as a duplicate.
            try
            {

                // A fresh parameter set is built for each lookup, so no value carries over from an
                // earlier call.
                welviRa.DA.Store_Emp_Par_Expand par_expand = new welviRa.DA.Store_Emp_Par_Expand();
                // Trimming and lower-casing again here keeps the lookup consistent even if a
                // caller passes the raw text.
                par_expand.emppid.Value = emppid.Trim().ToLower();
                // Runs the named stored procedure on the shared welviRa.GeneralMethod.conn
                // connection. Only the first table of the result is read.
                DataSet ds = Store_Emp_Par.query("up_Store_emppidIsSame_query", par_expand.up_Store_emppidIsSame_query_Para, welviRa.GeneralMethod.conn);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Any returned row, whatever its content, counts as a duplicate ID.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:isSameemppid()\r\n错误内容:"
                    + ex.Message.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // On any exception the method returns true. Check then reports a duplicate ID as
                // well, so the user sees the error box followed by the warning box.
                return true;
            }
        }


        /// <summary>
        /// 判断员工的亲戚关系的相同姓名和相同关系
        /// </summary>
        private bool isSameFamilyNameAndFamilyconnection(string empcode)
        {
            // Looks up whether the staff member with the given code already has a family entry
            // with this name and relation. Any returned row counts as a match.
            try
            {
                // Parameters for the family duplicate lookup: staff code, member name and numeric
                // relation.
                welviRa.DA.Store_Empfamily_Par_Expand par_expand = new welviRa.DA.Store_Empfamily_Par_Expand();
                // The staff code comes from the selected query-grid row, not from the empcode
                // label.
                par_expand.empcode.Value = empcode;
                // The name is passed exactly as typed, without the filtering and trimming that
                // Check_family uses for its emptiness test.
                par_expand.familyname.Value = familyname.Text;
                // The relation value is parsed as an integer. A non-numeric SelectedValue throws
                // here and ends up in the catch block.
                par_expand.familyconnection.Value = int.Parse(familyconnection.SelectedValue.ToString());

                // Uses the same shared connection as isSameemppid. A match needs at least one row
                // in the first result table.
                DataSet ds = Store_Empfamily_Par.query("up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query", par_expand.up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query_Para, welviRa.GeneralMethod.conn);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:isSameFamilyNameAndFamilyconnection()\r\n错误内容:"
                    + ex.Message.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // Any failure, including a placeholder relation that cannot be parsed, counts as a
                // match and makes Check_family fail.
                return true;
            }
        }

        /// <summary>
        /// 检查在家庭情况中修改时是否正确.
        /// </summary>
        /// <returns>bool型的数据 true 表示正确,false 表示不正确</returns>
        /// 
        private bool Check_family()
        {
            // Validates the family tab: member name, relation and workplace are required, and the
            // name plus relation pair must be new for this staff member.
            System.Text.StringBuilder message = new System.Text.StringBuilder();

            DataGridViewSelectedRowCollection dsrc = null;
            DataGridViewRow selectrow = null;
            bool isright = false;

            #region 进行姓名不能为空的检测

            //检测亲属姓名
            if (telteZo.Common.safeFilter(familyname.Text).Trim().Length <= 0)
            {
                // Name must be non-empty after filtering and trimming.
                message.Append("-请填写[成员姓名]!\r\n");
            }
            //检测亲属关系
            if (familyconnection.SelectedValue.Equals("0"))
            {
                // The relation placeholder "0" fails this rule.
                message.Append("-请填写[关    系]!\r\n");
            }

            //检测所在单位
            if (telteZo.Common.safeFilter(familyunits.Text).Trim().Length <= 0)
            {
                // Workplace must be non-empty after filtering and trimming.
                message.Append("-请填写[所在单位]!\r\n");
            }

            //检测是否有同样的家庭姓名和家庭关系
            if (checkIsSameFamilyNameAndFamilyconnection())
            {
                // The duplicate lookup runs even when the earlier rules have already failed. Any
                // error box from it appears before this warning box.
                message.Append("-用户具有相同的亲属关系和亲属关系的姓名,请重新填写!\r\n");
            }
            #endregion


            // Same reporting pattern as Check: a header, one box with every failure, and true only
            // when the builder is empty.
            if (message.Length > 0)
            {
                isright = false;
                message.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(message.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

            }
            else
            {
                isright = true;
            }
            return isright;
        }


        /// <summary>
        /// 检查在工作简历情况的修改时是否正确.
        /// </summary>
        /// <returns>bool型的数据 true 表示正确,false 表示不正确</returns>
        /// 
        private bool Check_Empresume()
        {
            // Validates the work history tab: start time, referee, workplace and position are
            // required, and the start must come before the finish.
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // Stays false unless the message builder ends up empty.
            bool isright = false;

            #region 进行姓名不能为空的检测

            //检测开始时间
            DateTime startTime = empstarttime.Datetime;
            // An unset start time is recognised by the "1900-01-01" DateString, while the ordering
            // rule below uses Datetime.
            if (empstarttime.DateString.Equals("1900-01-01"))
            {
                // Only the start is required. The finish date has no emptiness rule of its own.
                message.Append("-请填写[开始时间]!\r\n");
            }

            //检测证明人
            if (telteZo.Common.safeFilter(empargueman.Text).Trim().Length <= 0)
            {
                // Referee must be non-empty after filtering.
                message.Append("-请填写[证 明 人]!\r\n");
            }

            //检测所在单位
            if (telteZo.Common.safeFilter(unitsaddress.Text).Trim().Length <= 0)
            {
                // Workplace must be non-empty after filtering.
                message.Append("-请填写[所在单位]!\r\n");
            }

            //检测当前职位
            if (oldduty.SelectedValue.Equals("0"))
            {
                // Earlier position must be chosen. The shared "当前职务" placeholder "0" fails.
                message.Append("-请填写[职    务]!\r\n");
            }
            // 检测开始日期和结束时间的大小
            startTime = empstarttime.Datetime;
            // Both dates go to TCompare as DateTime.ToString() text, not as DateString. Unlike
            // Check, an unset finish date gets no exemption.
            if (
                welviRa.GeneralMethod.TCompare(startTime.ToString(), empfinishedtime.Datetime.ToString()) < 0)
            {

            }
            else
            {
                // Any result that is not negative, including equal dates, adds this line.
                message.Append("-[起始日期]不能大于等于[结束日期]!");
            }

            #endregion




            // Same reporting pattern as the other Check methods.
            if (message.Length > 0)
            {
                isright = false;
                message.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(message.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

            }
            else
            {
                isright = true;
            }
            return isright;
        }

        /// <summary>
        /// 检查在奖惩情况的修改时是否正确.
        /// </summary>
        /// <returns>bool型的数据 true 表示正确,false 表示不正确</returns>
        /// 
        private bool Check_Credit()
        {
            // Validates the awards tab: date received, title and awarding body are all required.
            // No date ordering applies here.
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // Stays false unless every award rule passes.
            bool isright = false;
            #region 进行姓名不能为空的检测


            DateTime gettime = empgettime.Datetime;
            //检测所获时间
            if (empgettime.DateString.Equals("1900-01-01"))
            {
                // The award date is required. An unset control shows "1900-01-01".
                message.Append("-请填写[获得时间]!\r\n");
            }

            //检测所获称号
            if (telteZo.Common.safeFilter(empgettitle.Text).Trim().Length <= 0)
            {
                // Title must be non-empty after filtering.
                message.Append("-请填写[所获称号]!\r\n");
            }

            //检测颁发单位
            if (telteZo.Common.safeFilter(awardunits.Text).Trim().Length <= 0)
            {
                // Awarding body must be non-empty after filtering.
                message.Append("-请填写[颁发单位]!\r\n");
            }

            #endregion



            // Award dates have no ordering rule, so the three required fields are the whole
            // validation.
            if (message.Length > 0)
            {
                isright = false;
                message.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(message.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

            }
            else
            {
                isright = true;
            }
            return isright;
        }

        /// <summary>
        /// 检查员工是否已有相同姓名和关系的亲属
        /// </summary>
        private bool checkIsSameFamilyNameAndFamilyconnection()
        {
            // The staff code comes from the row selected in dgdEmpFamilyQuery, read from its "工号"
            // column. With no row selected, dsrc[0] throws, the catch returns true, and the family
            // check fails.
            DataGridViewSelectedRowCollection dsrc = null;
            // Holds the first selected row of the family query grid.
            DataGridViewRow selectrow = null;
            // Filled from the "工号" cell before the lookup runs.
            string empcode = "";
            try
            {
                // Only the first entry of the selection is used, even if several rows are
                // selected.
                dsrc = dgdEmpFamilyQuery.SelectedRows;
                selectrow = dsrc[0];
                // A null cell value would also throw here and take the same path through the catch
                // block.
                empcode = selectrow.Cells["工号"].Value.ToString();
                // Passes the staff code on. The name and relation are read from the family
                // controls inside the callee.
                if (isSameFamilyNameAndFamilyconnection(empcode))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:checkIsSameFamilyNameAndFamilyconnection()\r\n错误内容:"
                    + ex.Message.ToString(), "瑞锋提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // Returning true on any error makes Check_family fail whenever no staff row is
                // selected.
                return true;
            }
        }


        #region//BindcboSource()绑定combobox控件
        /// <summary>
        /// Fills every combo box from its named category, each with the "0" placeholder first. The
        /// job combo (empduty) and the earlier-position combo (oldduty) share the "当前职务" category.
        /// </summary>
        private void BindcboSource()
        {
            // One try block covers all the bindings, so if one throws, the combos after it stay
            // unbound.
            try
            {
                // One helper instance binds every combo in turn.
                welviRa.GeneralMethod generalMethod = new welviRa.GeneralMethod();
                // Arguments are, in order: the placeholder text, its value "0", the category name,
                // and the combo to fill.
                generalMethod.BindComboBox("任意...", "0", "婚否", empmarriage);
                generalMethod.BindComboBox("任意...", "0", "学历", empdiploma);
                generalMethod.BindComboBox("任意...", "0", "性别", empgender);
                generalMethod.BindComboBox("任意...", "0", "健康状态", emphealth);
                generalMethod.BindComboBox("任意...", "0", "当前职务", empduty);
                generalMethod.BindComboBox("任意...", "0", "当前部门", empdpt);
                generalMethod.BindComboBox("任意...", "0", "职工类型", empstate);
                generalMethod.BindComboBox("任意...", "0", "关系", familyconnection);
                generalMethod.BindComboBox("任意...", "0", "民族", empnation);
                generalMethod.BindComboBox("任意...", "0", "用工形式", empygxs);
                generalMethod.BindComboBox("任意...", "0", "来源", emporigin);
                generalMethod.BindComboBox("任意...", "0", "职称", empdutyname);
                generalMethod.BindComboBox("任意...", "0", "政治面貌", empgovernment);
                // Binding oldduty to the job category lets Check_Empresume use the same "0"
                // placeholder rule.
                generalMethod.BindComboBox("任意...", "0", "当前职务", oldduty);
            }
            catch (Exception ex)
            {
                MessageBox.Show("瑞锋提示:\r\n错误位置:BindcboSource()\r\n错误内容:"
                    + ex.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region 时间控件的使用

        /// <summary>
        /// Each date control is switched to date-only on its own Load event. Check relies on this
        /// when it compares the DateString of empout against "1900-01-01".
        /// </summary>
        private void empbirthday_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empbirthday.IsOnlyDate = true;
        }
        /// <summary>
        /// Entry date is set to date-only in the same way.
        /// </summary>
        private void empin_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empin.IsOnlyDate = true;
        }
        /// <summary>
        /// Leaving date is set to date-only. Its unset DateString lets Check skip the ordering
        /// rule.
        /// </summary>
        private void empout_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empout.IsOnlyDate = true;
        }

        /// <summary>
        /// Contract start is set to date-only.
        /// </summary>
        private void empbargainbegin_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empbargainbegin.IsOnlyDate = true;
        }
        /// <summary>
        /// Contract end is set to date-only. Its unset DateString lets Check skip the contract
        /// ordering rule.
        /// </summary>
        private void empbargainover_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empbargainover.IsOnlyDate = true;
        }

        /// <summary>
        /// Work-history dates are also set to date-only, even though Check_Empresume compares their
        /// Datetime values.
        /// </summary>
        private void empstarttime_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empstarttime.IsOnlyDate= true;
        }

        /// <summary>
        /// Finish date of a work-history entry is set to date-only.
        /// </summary>
        private void empfinishedtime_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empfinishedtime.IsOnlyDate = true;
        }

        /// <summary>
        /// Award date is set to date-only. Check_Credit tests it against "1900-01-01".
        /// </summary>
        private void empgettime_Load(object sender, EventArgs e)
        {
            //设置只显示日期
            empgettime.IsOnlyDate = true;
        }
        #endregion

        private void btnmodifyPhoto_Click(object sender, System.EventArgs e)
        {
            #region 设置文件选择框为图片文件
            //设置文件对话框的筛选条件
            try
            {
                // Only one .jpg or .gif file can be picked.
                openFileDialog1.Multiselect = false;
                // The filter shows one entry, and its pattern list separates the two extensions
                // with a semicolon.
                openFileDialog1.Filter = "照片(*.jpg;*.gif)|*.jpg;*.gif";

                //打开文件对话框
                DialogResult rst = openFileDialog1.ShowDialog();



                //判断是不是按下了确定
                if (!(rst == DialogResult.OK))
                {
                    // If the dialog is cancelled, the method returns before touching emppic or the
                    // preview.
                    return;
                }


                // Full path of the picked file. It is used both as the image source and to take
                // the extension.
                string originalPicPath = openFileDialog1.FileName;

                // Example: picking "C:\photos\a.jpg" gives a 36-character GUID followed by ".jpg".
                // The file is written to StartupPath\emppic\ and emppic gets "\emppic\" plus that
                // name.
                StringBuilder newFileName = new StringBuilder();

                //生成一组随机的文件名
                newFileName.Append(Guid.NewGuid().ToString());

                //加上源文件的扩展名
                newFileName.Append(originalPicPath.Substring(originalPicPath.LastIndexOf(".")));
                // The method returns if either the source path or the built name is blank.
                if (!(originalPicPath.Trim().Length > 0 && newFileName.ToString().Trim().Length > 0))
                {
                    return;
                }

                // The photo is resized to 121 by 161 pixels with bPicsize false and written to the
                // emppic folder under the application startup path. That folder must already exist
                // for Save to succeed.
                MakeImage(
                    originalPicPath
                    , System.Windows.Forms.Application.StartupPath + "\\emppic\\"
                    , newFileName.ToString(), 121, 161, false);

                //得到地址
                emppic.Text = "\\emppic\\" + newFileName;
            }
            catch (Exception ex)
            {
                // Catches failures from the dialog and from building the name. For example, a path
                // with no dot makes LastIndexOf return -1, and Substring then throws. Errors
                // inside MakeImage are reported by MakeImage itself.
                MessageBox.Show("瑞锋提示:\r\n错误位置:btnmodifyPhoto_Click() \r\n错误内容:"
                    + ex.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }

            #endregion
        }

        /// <summary>
        /// 清除照片事件
        /// </summary>
        private void btnDeletePhoto_Click(object sender, System.EventArgs e)
        {
            //清空信息
            emppic.Text = "";
            //清空员工照片
            picShow.Image = null;
        }

        /// <summary>
        /// 生成图片并且保存再制定的地方
        /// </summary>
        private void MakeImage(string orgPicPath, string aimPicPath, string picName, int picWidth, int picHeight, bool bPicsize)
        {
            // Builds the resized bitmap, saves it under aimPicPath + picName, then loads the saved
            // file back into picShow. The preview therefore shows exactly what was written to
            // disk.
            try
            {
                // Filled only after the saved file has been reloaded.
                Bitmap img = null;
                // The original path, target size and bPicsize go to GetNewBitMap. The bitmap it
                // returns is what gets saved.
                Bitmap bitMap = GetNewBitMap(
                    orgPicPath, picWidth, picHeight, bPicsize);

                string format = bitMap.PixelFormat.ToString();
                // Save picks the encoder from the bitmap's own format, not from the file extension
                // in picName.
                bitMap.Save(aimPicPath + picName);

                // A Bitmap built from a file keeps that file open for as long as it is alive.
                // While the preview shows this image, the saved file stays in use.
                img = new Bitmap(aimPicPath + picName);

                // Shows the reloaded file, so the preview matches what is on disk.
                if (img != null)
                    picShow.Image = img;

                // Only the working bitmap is disposed. img is still shown in picShow and must
                // outlive this method.
                bitMap.Dispose();
            }
            catch (Exception ex)
            {
                // A failure in building, saving or reloading lands here. picShow keeps its
                // previous image if the failure happens before the assignment.
                MessageBox.Show("瑞锋提示:\r\n错误位置:MakeImage()\r\n错误内容:"
                    + ex.Message.ToString(), "瑞锋软件",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

    }
}
