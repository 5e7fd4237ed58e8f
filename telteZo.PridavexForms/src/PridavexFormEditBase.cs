/*
 * Provides a fixed-border edit dialog. Its constructor builds a white title strip, thin spacer
 * panels on each edge, and a bordered scrolling area in which the content panel pUp fills the
 * space above a bottom bar pDown holding the save and cancel buttons. The properties only store a
 * connection string and post and employee values, with no checks.
 */
using System;
using System.Windows.Forms;

namespace telteZo.PridavexForms
{
    //基础界面，调用此界面，在pUp中加控件
    //此窗体将pTitle,pUp1,pDown排列了
    public partial class PridavexFormEditBase : Form
    {
        /// <summary>
        /// Backing fields for the properties below; each stays null until a caller assigns it.
        /// </summary>
        private string strCn;
        private string strUser;
        private string strUserID, strUserName, strUserCode;
        public PridavexFormEditBase()
        {
            // Title, pUp, pDown and the buttons are only created here, so this call must run
            // before any of them is touched.
            InitializeComponent();
        }
        /// <summary>
        /// 连接数据库用的字符串
        /// </summary>
        public string ConString
        {
            get { return strCn; }
            set { strCn = value; }
        }
        //岗位名称
        public string PostName
        {
            get { return strUser; }
            set { strUser = value; }
        }
        //岗位编号
        public string PostID
        {
            get { return strUserID; }
            set { strUserID = value; }
        }
        //员工名称
        public string EmpName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }
        //员工编号
        public string EmpCode
        {
            get { return strUserCode; }
            set { strUserCode = value; }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {

        }
        private void PridavexFormEditBase_Load(object sender, EventArgs e)
        {

        }
    }
}
