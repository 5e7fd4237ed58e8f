/*
 * Declares one part of a partial WinForms edit form for employee records: the control fields for a
 * tabbed editor, a few private state fields, and the Dispose override that tears the form down.
 * The controls are grouped around four TabPage fields for employee master data, family, resume and
 * credit. Each of the last three has its own query inputs, two DataGridViews, entry editors and
 * add/cancel buttons. No field here has an initializer, so every control reference is null and
 * every flag is false until assigned, and code that reads them must run after that assignment.
 * Dispose releases the components container, then hands off to the base edit form.
 */
using System.Windows.Forms;
using telteZo;
using telteZo.RefoCtrls;
using System.Data.SqlClient;
namespace Emp_list.UI
{
    public partial class Pridavex_FormEmp_update : telteZo.PridavexForms.PridavexFormEditBase
    {
        /// <summary>
        /// tab_page is the only TabControl declared here; the four TabPage fields (tabPageEmp,
        /// tabPageFamily, tabPageEmpresume, tabPageCredit) are the sections the rest of the fields
        /// are grouped by.
        /// </summary>
        private System.Windows.Forms.TabControl tab_page;
        private System.Windows.Forms.TabPage tabPageEmp;
        /// <summary>
        /// Layout panels with no data role; they only position the editors, so renaming or removing
        /// one affects layout only, not stored values.
        /// </summary>
        private System.Windows.Forms.Panel palfixedsingle;
        private System.Windows.Forms.TabPage tabPageFamily;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel paneltopp;
        private System.Windows.Forms.Panel panelrightt;
        private System.Windows.Forms.Panel pal5;
        private System.Windows.Forms.Panel panelleftt;
        private System.Windows.Forms.Panel paltop;
        private System.Windows.Forms.Panel palright;
        private System.Windows.Forms.Panel palleft;

        #region
        /// <summary>
        /// From here to the end of this region are the employee master-data controls. Editors that
        /// hold values are private, while most labels and panels are public, so other classes can
        /// reach layout and captions but not the value editors.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// The button names are spelled btnCancle and btnSave; keep those exact names when
        /// referring to them, because renaming a field breaks every reference to it in the partial
        /// class.
        /// </summary>
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// picShow, the emppic TextBox, btnmodifyPhoto and btnDeletePhoto are the photo-related
        /// controls of the employee tab, declared apart from one another but working on the same
        /// picture.
        /// </summary>
        private System.Windows.Forms.PictureBox picShow;
        public System.Windows.Forms.Panel panel4;
        /// <summary>
        /// empcode is a Label rather than a TextBox, so the employee code it shows cannot be typed
        /// into by the user, unlike the other emp* editors, which are TextBox, ComboBox or refoDate
        /// controls.
        /// </summary>
        private System.Windows.Forms.Label empcode; 
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox empname;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox emptel;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Panel panel6;
        /// <summary>
        /// emppid is an editable TextBox; its text is independent of the currentEmppid string field
        /// declared near the end and is not synchronised with it automatically.
        /// </summary>
        private System.Windows.Forms.TextBox emppid;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Panel panel10;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox empbirthplace;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox empcoding;
        private System.Windows.Forms.TextBox empadr;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Panel panel11;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label13;
        
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox empschool;
        public System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox empspeciality;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Panel panel13;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label label32;
        public System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TextBox empemail;
        public System.Windows.Forms.Label label34;
        public System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TextBox empunits;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.Panel panel16;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label label36;
        public System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox emppic;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.Panel panel17;
        public System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox empremark;
        /// <summary>
        /// picload and txtLoad are public, unlike the photo editors, so code outside this class can
        /// show or change them directly.
        /// </summary>
        public System.Windows.Forms.PictureBox picload;
        public System.Windows.Forms.Label txtLoad;
        /// <summary>
        /// Choice-type master fields use ComboBox, so their value may come from a selected item or
        /// typed text; code reading them should decide which of the two it uses.
        /// </summary>
        private System.Windows.Forms.ComboBox empgender;
        private System.Windows.Forms.ComboBox empnation;
        private System.Windows.Forms.ComboBox emphealth;
        private System.Windows.Forms.ComboBox empmarriage;
        private System.Windows.Forms.ComboBox empduty;
        private System.Windows.Forms.ComboBox empdiploma;
        /// <summary>
        /// refoDate is the custom date control from the telteZo.RefoCtrls namespace imported at the
        /// top; empbirthday, empout, empin, empbargainbegin and empbargainover all use it instead
        /// of DateTimePicker.
        /// </summary>
        private telteZo.RefoCtrls.refoDate empbirthday;
        private System.Windows.Forms.ComboBox empstate;
        private System.Windows.Forms.ComboBox empdpt;
        private System.Windows.Forms.ComboBox empdutyname;
        private System.Windows.Forms.ComboBox emporigin;
        private System.Windows.Forms.ComboBox empygxs;
        /// <summary>
        /// isaction is a ComboBox like the other choice fields; its name is kept as it stands.
        /// </summary>
        private System.Windows.Forms.ComboBox isaction;
        private telteZo.RefoCtrls.refoDate empout;
        private telteZo.RefoCtrls.refoDate empin;
        private telteZo.RefoCtrls.refoDate empbargainbegin;
        private telteZo.RefoCtrls.refoDate empbargainover;
        private System.Windows.Forms.Button btnmodifyPhoto;
        private System.Windows.Forms.Button btnDeletePhoto;
        #endregion
        #region  试验
        /// <summary>
        /// The region opened above contains the family, resume and credit controls and closes only
        /// after its two nested regions, so collapsing it hides all three sections' fields at once.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Panel panel39;
        public System.Windows.Forms.Panel panel41;
        /// <summary>
        /// Family query inputs: a name box, a code box and a start/end DateTimePicker pair, which
        /// can form a range only when start is not after end. btnfamily_Query is the trigger.
        /// </summary>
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
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.Panel panel52;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// The family tab has two grids, dgdEmpFamilyInfo and dgdEmpFamilyQuery, in separate group
        /// boxes; keep each one's data source distinct when changing either.
        /// </summary>
        private System.Windows.Forms.DataGridView dgdEmpFamilyInfo;
        private System.Windows.Forms.Panel panel50;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgdEmpFamilyQuery;
        private System.Windows.Forms.Panel panel53;
        public System.Windows.Forms.GroupBox groupBox9;
        public System.Windows.Forms.Panel pnlProShow;
        public System.Windows.Forms.Panel panel54;
        public System.Windows.Forms.Panel panel62;
        /// <summary>
        /// These family-tab boxes repeat employee master fields as plain TextBoxes.
        /// empbirthday_family, for example, holds the birthday as text, while the master
        /// empbirthday is a refoDate.
        /// </summary>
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
        private System.Windows.Forms.Panel panel59;
        public System.Windows.Forms.GroupBox groupBox13;
        public System.Windows.Forms.Panel panel75;
        public System.Windows.Forms.Label label108;
        public System.Windows.Forms.TextBox textBox36;
        public System.Windows.Forms.Label label106;
        /// <summary>
        /// familyunits is a family entry editor declared here, apart from familyname and
        /// familyconnection in the family-add region below.
        /// </summary>
        private System.Windows.Forms.TextBox familyunits;
        public System.Windows.Forms.Label label84;
        public System.Windows.Forms.Label label93;
        public System.Windows.Forms.Label label94;
        public System.Windows.Forms.Button btnEmpFamily;
        public System.Windows.Forms.Panel panel76;
        public System.Windows.Forms.Label label96;
        /// <summary>
        /// The resume tab mirrors the family tab's layout: query inputs, a read-only-style employee
        /// header, entry editors and two grids.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageEmpresume;

        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        public System.Windows.Forms.Panel panel21;
        public System.Windows.Forms.Button btnresumeQuery;
        public System.Windows.Forms.TextBox txtempname_resume;
        public System.Windows.Forms.DateTimePicker endTime_resume;
        public System.Windows.Forms.TextBox txtempcode_resume;
        /// <summary>
        /// The start picker is spelled startTime_remuse while its pair is endTime_resume; both
        /// names must be used exactly as declared.
        /// </summary>
        public System.Windows.Forms.DateTimePicker startTime_remuse;
        public System.Windows.Forms.Label label46;
        public System.Windows.Forms.Label label47;
        public System.Windows.Forms.Label label48;
        public System.Windows.Forms.Label label49;
        public System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel22;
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
        public System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.Panel panel32;
        /// <summary>
        /// Resume entry editors: oldduty is a ComboBox, empstarttime and empfinishedtime are
        /// refoDate controls, and the rest are TextBoxes.
        /// </summary>
        private System.Windows.Forms.ComboBox oldduty;
        public System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox unitsaddress;
        public System.Windows.Forms.Label label58;
        public System.Windows.Forms.Label label59;
        public System.Windows.Forms.TextBox textBox10;
        public System.Windows.Forms.Label label60;
        public System.Windows.Forms.Label label61;
        private telteZo.RefoCtrls.refoDate empfinishedtime;
        private telteZo.RefoCtrls.refoDate empstarttime;
        private System.Windows.Forms.TextBox empargueman;
        public System.Windows.Forms.Label label62;
        public System.Windows.Forms.Label label64;
        public System.Windows.Forms.Label label65;
        /// <summary>
        /// Cancel and add buttons of the resume entry area, spelled btnCancle_remuse and
        /// btnAdd_resume.
        /// </summary>
        public System.Windows.Forms.Button btnCancle_remuse;
        public System.Windows.Forms.Button btnAdd_resume;
        public System.Windows.Forms.Panel panel33;
        public System.Windows.Forms.Label label66;
        public System.Windows.Forms.Label label68;
        public System.Windows.Forms.Label label70;

        private System.Windows.Forms.Panel panel31;
        /// <summary>
        /// The credit tab repeats the same pattern with its own query inputs (a name box, a code
        /// box and a date pair) and the two grids dgdEmpcredit_info and dgdEmpcredit_Query.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageCredit;

        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel panel36;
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
        private System.Windows.Forms.Panel panel38;
        
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.DataGridView dgdEmpcredit_info;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.DataGridView dgdEmpcredit_Query;
        public System.Windows.Forms.GroupBox groupBox15;
        public System.Windows.Forms.Panel panel69;
        /// <summary>
        /// Credit entry editors: awardunits and empgettitle as TextBoxes and empgettime as a
        /// refoDate, with btnAdd_credit and btnCancle_credit below.
        /// </summary>
        private System.Windows.Forms.TextBox awardunits;
        public System.Windows.Forms.Label label83;
        public System.Windows.Forms.TextBox textBox21;
        private telteZo.RefoCtrls.refoDate empgettime;
        private System.Windows.Forms.TextBox empgettitle;
        public System.Windows.Forms.Label label90;
        public System.Windows.Forms.Label label91;
        public System.Windows.Forms.Label label92;
        public System.Windows.Forms.Button btnCancle_credit;
        public System.Windows.Forms.Button btnAdd_credit;
        public System.Windows.Forms.Panel panel70;
        public System.Windows.Forms.Label label98;
        public System.Windows.Forms.Label label99;
        public System.Windows.Forms.Label label100;
        private System.Windows.Forms.Panel panel68;
        public System.Windows.Forms.GroupBox groupBox14;
        public System.Windows.Forms.Panel panel44;
        public System.Windows.Forms.Panel panel45;
        public System.Windows.Forms.Panel panel46;
        /// <summary>
        /// Employee header boxes for the credit tab, one per master field, matching the family and
        /// resume sets by name suffix.
        /// </summary>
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

        #region 家庭情况基本信息新增
        /// <summary>
        /// Holds the family-add editors familyname and familyconnection; the connection is a
        /// ComboBox, so it can take a listed choice or typed text.
        /// </summary>
        private System.Windows.Forms.Panel panel66;
        private System.Windows.Forms.TextBox familyname;
        public System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox familyconnection;
        #endregion

        #region 工作简历基本信息新增
        /// <summary>
        /// Besides the resume grids, this region holds empgovernment and the grid columns for all
        /// three sub-record tabs.
        /// </summary>
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.Panel panel63;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView dgdEmpresume_info;
        private System.Windows.Forms.Panel panel64;
        private System.Windows.Forms.Panel panel65;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.DataGridView dgdEmpresume_Query;
        public System.Windows.Forms.Panel panel51;
        /// <summary>
        /// empgovernment follows the emp* naming of the master fields although it is declared
        /// inside this region.
        /// </summary>
        private System.Windows.Forms.ComboBox empgovernment;
        public System.Windows.Forms.Label label87;
        /// <summary>
        /// Link columns display clickable text in each cell, and WinForms reports the click through
        /// the owning grid's cell-content-click event, not through the column itself.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn dgdEmpresumeAdd;
        private System.Windows.Forms.DataGridViewLinkColumn dgdEmpcredit;
        /// <summary>
        /// Image columns named for delete on each sub-record tab (familyDel, remuseDel,
        /// credit_Del); clicks on their cells are also reported through the grid's cell events.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn familyDel;
        private System.Windows.Forms.DataGridViewImageColumn remuseDel;
        private System.Windows.Forms.DataGridViewImageColumn credit_Del;


        #endregion
        #endregion

        /// <summary>
        /// btnAdd_family and the newAdd link column sit outside every region but belong with the
        /// family-entry controls by name.
        /// </summary>
        public System.Windows.Forms.Button btnAdd_family;
        private System.Windows.Forms.DataGridViewLinkColumn newAdd; 

        /// <summary>
        /// _strID is a string field and starts as null, so code that reads it before assignment
        /// must handle null.
        /// </summary>
        private string _strID;
        /// <summary>
        /// There is one flag per sub-record tab (family, resume, credit). As bool fields they start
        /// false, so any read before assignment sees false, and each tab's flag is independent of
        /// the other two.
        /// </summary>
        private bool bUpdateOrAdd_family;
        private bool bUpdateOrAdd_resume;
        private bool bUpdateOrAdd_credit;
        /// <summary>
        /// currentEmppid is a plain string separate from the emppid TextBox; it does not follow
        /// edits in that box unless assigned, and it starts as null.
        /// </summary>
        private string currentEmppid;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Under the dispose pattern, disposing is true on an explicit Dispose call and false
            // from a finalizer, and only the first case may touch managed objects. The null check
            // lets Dispose run when components was never assigned, where components.Dispose()
            // would throw a NullReferenceException.
            if (disposing && (components != null))
            {
                // This runs only on the explicit-dispose path. For example, closing and disposing
                // the form disposes the container first, then the base class.
                components.Dispose();
            }
            // The base class dispose always runs, even when disposing is false, so
            // PridavexFormEditBase can release its own resources.
            base.Dispose(disposing);
        }
    }
}
