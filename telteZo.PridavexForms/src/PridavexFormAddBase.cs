/*
 * Builds the common frame for the add dialogs: a title bar with an icon and text, a bordered body
 * that scrolls, with pUp holding the content, and a bottom bar carrying the 添加 and 取消 buttons.
 * Title, pTitleImg, pUp, pDown, btnOK and btnCancel are public so outside code can fill and
 * relabel them.
 */
using System;
using System.Windows.Forms;

namespace telteZo.PridavexForms
{
    public partial class PridavexFormAddBase : Form
    {
        /// <summary>
        /// These back the properties below, unchecked; each is null until set.
        /// </summary>
        private string strCn;                  //连接数据库字符串
        private string strUser;                //登录人角色
        private string strUserID;              //登录人班组ID
        private string strUserName;            //登录人姓名
        private string strUserCode;	        //登录人编码

        public string ConString
        {
            get { return strCn; }    //连接数据库字符串
            set { strCn = value; }
        }

        public string PostName
        {
            get { return strUser; }    //登录人角色
            set { strUser = value; } 
        }

        public string PostID
        {
            get { return strUserID; }   //登录人班组ID
            set { strUserID = value; }
        }

        public string EmpName
        {
            get { return strUserName; }   //登录人姓名
            set { strUserName = value; }
        }

        public string EmpCode
        {
            get { return strUserCode; }   //登录人编码
            set { strUserCode = value; }
        }

        
        


        /// <summary>
        /// The controls are created here, so public ones such as pUp stay null until this returns.
        /// </summary>
        public PridavexFormAddBase()
        {
            InitializeComponent();
        }

        private void pDown_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void PridavexFormAddBase_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer attaches this to pUp1.Paint; the body is empty, so the panel draws only its
        /// default look.
        /// </summary>
        private void pUp1_Paint(object sender, PaintEventArgs e)
        {

        }


        
        
    }
}
