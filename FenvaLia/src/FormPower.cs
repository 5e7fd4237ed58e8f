/*
 * Runs a license activation flow. On load it asks for a CD key through a dialog, queries the web
 * service client for the key's allowed count and its registered clients, and collects customer
 * details when none are stored. It then reads database settings from DA.xml, test-opens a SQL
 * Server connection, and shows the total, used and remaining counts. The key is kept in the hidden
 * lblCdkey label, which btnReg_Click later reads to register this machine's host name and CPU ID.
 * Most failures show a message and exit the application.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FenvaLia.com.renrerio.www;
using System.Data.SqlClient;
using telteZo;

namespace FenvaLia
{
    public partial class FormPower : Form
    {
        /// <summary>
        /// Built in FormPower_Load from the first row of DA.xml.
        /// </summary>
        string strCon = "";
        /// <summary>
        /// Filled at the end of FormPower_Load; btnReg_Click queries host name and CPU ID again
        /// instead of reading these fields.
        /// </summary>
        string strHostName = "";
        string strMac = "";
        public FormPower()
        {
            InitializeComponent();
        }

        private void FormPower_Load(object sender, EventArgs e)
        {
            string allCount="0";
            string userdCount="0";
            string cdKey = "";
            try
            {
                aRegClient = new FenvaLia.com.renrerio.www.RegClient();

                string info;
                FormCDkey fcd = new FormCDkey();
                if (fcd.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    return;
                }
                cdKey = fcd.CDkey;
                 string ss = aRegClient.getClientPowerNum(cdKey,out info);
                // The service returns "-1" for an unknown key; any other value is treated as a
                // hash of the allowed count.
                if (ss == "-1")
                {
                    MessageBox.Show("对不起，您提供的CDKey不存在，不能再使用，请重试!", "瑞锋提示", MessageBoxButtons.OK);
                    Application.Exit();
                    return;
                }
                // The raw hash is saved to App.ini under System/Defcount before it is matched.
                telteZo.Common.IniWriteValue("System", "Defcount", ss, Application.StartupPath.ToString() + "\\App.ini");
                
                // Finds the count by hashing candidates 0 to 99 until one equals ss; for example,
                // an ss equal to the MD5 of "sunb_5_wj" gives allCount "5". With no match,
                // allCount stays "0".
                for (int i = 0; i < 100; i++)
                {
                    if (telteZo.Common.MD5("sunb_" + i.ToString() + "_wj").ToString() == ss)
                    {
                        allCount = i.ToString();
                        break;
                    }
                }

             DataTable dt= aRegClient.getAnClientInfo(cdKey,out info);
                // Customer details count as missing when the table is null or empty, or when the
                // first row's cname is empty; after they are saved, the used count starts at "0".
                if (dt == null || dt.Rows.Count <= 0 || dt.Rows[0]["cname"].ToString() == "")
                {
                    FormInfo finfo = new FormInfo(fcd.CDkey);
                    if (finfo.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }
                    bool flag = aRegClient.setClientInfo(finfo.Cdkey, finfo.Cname, finfo.Ctel, finfo.Clinkname, out info);
                    if (!flag)
                    {
                        MessageBox.Show("错误:" + info, "瑞锋提示", MessageBoxButtons.OK);
                        Application.Exit();
                        return;
                    }
                    userdCount = "0";
                }
                else
                {
                  // The used count is the number of client rows the service returns for this key.
                  DataTable dtt= aRegClient.getAnClientAllInfos(cdKey, out info);
                  if (dtt != null)
                      userdCount = dtt.Rows.Count.ToString();
                  else
                      userdCount = "0";
                }
            }
            catch (Exception ef)
            {
                // Unlike the other failures, this one returns without exiting, so the form stays
                // open with its designer defaults.
                MessageBox.Show("错误:" + ef.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK);
                return;
            }
            DataSet ds = new DataSet();
            try
            {
                // DA.xml's first table must have a first row with server, database, uid and pwd
                // columns, or the lines below throw.
                ds.ReadXml(Application.StartupPath.ToString() + "\\DA.xml");
            }
            catch(Exception ee)
            {
                MessageBox.Show("配置文件丢失，请与瑞锋联系!", "瑞锋提示");
                Application.Exit();
                return;
            }

            #region 设置连接服务字符串

            strCon = "server=" + ds.Tables[0].Rows[0]["server"].ToString() + ";";
            strCon += "database=" + ds.Tables[0].Rows[0]["database"].ToString() + ";";
            strCon += "uid=" + ds.Tables[0].Rows[0]["uid"].ToString() + ";";
            strCon += "pwd=" + ds.Tables[0].Rows[0]["pwd"].ToString() + ";";
            #endregion
            #region test connect
            // Opens and closes at once, only to check that the server is reachable before showing
            // counts.
            try
            {
                SqlConnection sqlServerConnection = new SqlConnection();
                sqlServerConnection.ConnectionString = strCon;
                sqlServerConnection.Open();
                sqlServerConnection.Close();
            }
            catch
            {
                MessageBox.Show("连接服务器失败，请重试!", "瑞锋提示");
                Application.Exit();
                return;
            }
            #endregion
            lblAllCount.Text = allCount;
            lbRegCount.Text = userdCount;
            strMac = telteZo.Common.getCpuID();
            strHostName = telteZo.Common.getHostName();
            // Remaining equals allowed minus used; for example, 10 allowed and 3 registered shows
            // 7. The result can be negative.
            int s = int.Parse(lblAllCount.Text) - int.Parse(lbRegCount.Text);
            lblCanCount.Text = s.ToString();
            lblCdkey.Text = cdKey;
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            try
            {
                //增加客户端信息
                string info="";
                string info2 = "";
                // On failure, info carries the service's message; on success, the application
                // exits.
                bool flag = aRegClient.regClient(lblCdkey.Text,telteZo.Common.getHostName(),telteZo.Common.getCpuID(),out info,out info2);

                if (!flag)
                {
                    MessageBox.Show(info+"\r\n请重试!", "瑞锋提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("恭喜您成为我公司的合法用户!", "瑞锋提示");
                Application.Exit();
            }
            catch (Exception ee)
            {
                MessageBox.Show("错误:" + ee.Message.ToString() + "\r\n请重试!", "瑞锋提示");
                Application.Exit();
            }
        }
        /// <summary>
        /// Drops the first character and the last two, appends a fixed suffix, and hashes the
        /// result; "ABCDEF" becomes "BCD" plus the suffix. Inputs shorter than three characters
        /// throw, which shows an error, exits and returns "".
        /// </summary>
        private string setMac(string str)
        {
            try
            {
                str = str.Substring(1);
                str = str.Substring(0, str.Length - 2);
                str += "sunbwj" ;
                return (telteZo.Common.MD5(str).ToString());
            }
            catch (Exception eee)
            {
                MessageBox.Show("错误:" + eee.Message.ToString() + "\r\n请重试!", "瑞锋提示");
                Application.Exit();
                return "";
            }
        }
    }
}
