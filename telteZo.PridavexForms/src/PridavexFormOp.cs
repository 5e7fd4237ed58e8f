/*
 * Builds a frame with the same title bar, margins and scrolling body, where pUp holds the content
 * and a hidden pProcessBar inside it shows a wait message. Calling loading before long work on the
 * UI thread shows that box, and loadend hides it; without loadend it stays visible.
 */
using System;
using System.Windows.Forms;

namespace telteZo.PridavexForms
{
    public partial class PridavexFormOp : Form
    {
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




        public PridavexFormOp()
        {
            InitializeComponent();
        }

        private void PridavexFormOp_Load(object sender, EventArgs e)
        {


        }

        public void loading()
        {
            // DoEvents handles pending window messages so the box paints before the caller's
            // blocking work starts; it also runs other queued input, so handlers may fire during
            // this call.
            pProcessBar.Visible = true;
            Application.DoEvents();
        }

        public void loadend()
        {
            pProcessBar.Visible = false;
            Application.DoEvents();
        }


   

        
    }
}
