/*
 * Registers the current machine as a licensed client in a SQL Server table. The constructor reads
 * server, database and login values from DA.xml beside the executable, builds a connection string
 * and tests it. It then builds the form and fills three counters: the allowed total recovered from
 * an INI hash, the registered total from a row count, and their difference. btnReg_Click checks
 * the remaining count and refuses a machine whose hashed CPU ID is already stored. Otherwise it
 * inserts the hash with the host name through a stored procedure. Most failures show a message and
 * then call Application.Exit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace FenvaLia
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Built once in the constructor and reused by every database call in the class.
        /// </summary>
        string strCon="";
        string strHostName = "";
        /// <summary>
        /// Holds the raw CPU ID. Only the setMac form of it is ever sent to the database.
        /// </summary>
        string strMac = "";
        public Form1()
        {
            DataSet ds = new DataSet();
            #region 读取设置文件
            try
            {
                // ReadXml turns the file's element groups into tables, and only the first row of
                // the first table is read below.
                ds.ReadXml(Application.StartupPath.ToString() + "\\DA.xml");
            }
            catch(Exception ee)
            {
                MessageBox.Show("配置文件丢失，请与瑞锋联系!", "瑞锋提示");
                Application.Exit();
                // The return stops the constructor here, so it never goes on to index into the
                // empty DataSet.
                return;
            }
 #endregion

            #region 设置连接服务字符串
            // The server, database, uid and pwd values all come from that same first row and are
            // joined as keyword=value pairs.
            strCon = "server=" + ds.Tables[0].Rows[0]["server"].ToString() + ";";
            strCon += "database=" + ds.Tables[0].Rows[0]["database"].ToString() + ";";
            strCon += "uid=" + ds.Tables[0].Rows[0]["uid"].ToString() + ";";
            strCon += "pwd=" + ds.Tables[0].Rows[0]["pwd"].ToString() + ";";
            #endregion
            #region test connect
            // Opens and closes a connection only to confirm the settings work before the form is
            // built.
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


            
            // Runs after the connection test because the labels filled next exist only once this
            // has run.
            InitializeComponent();
            
            strMac = telteZo.Common.getCpuID();
            strHostName = telteZo.Common.getHostName();
            getAllCount();
            getUsedCount();
            // Remaining = allowed minus registered. For example, an allowed count of 10 with 7
            // stored rows gives 3.
            int s=int.Parse(lblAllCount.Text)-int.Parse(lbRegCount.Text);
            lblCanCount.Text = s.ToString();
        }

        /// <summary>
        /// Shows the MD5 of textBox1's text, using the same hash helper that getAllCount and setMac
        /// use.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            textBox2.Text = telteZo.Common.MD5(textBox1.Text);
        }

        /// <summary>
        /// Recovers the allowed count without storing it directly. For each i from 0 to 99 it
        /// hashes a fixed pattern that contains i and compares the result with the Defcount value
        /// in App.ini. The first match becomes the count. If nothing matches, the label stays unset
        /// and the app exits.
        /// </summary>
        private void getAllCount()
        {
            try
            {
                string str = telteZo.Common.IniReadValue("System", "Defcount", Application.StartupPath.ToString() + "\\App.ini");
                for (int i = 0; i < 100; i++)
                {
                    if (telteZo.Common.MD5("sunb_" + i.ToString() + "_wj").ToString() == str)
                    {
                        lblAllCount.Text = i.ToString();
                        return;
                    }
                }
                MessageBox.Show("授权数已经被非法修改,请联系瑞锋软件!", "瑞锋提示");
                Application.Exit();
                
            }
            catch (Exception eee)
            {
                MessageBox.Show("错误:" + eee.Message.ToString() + "\r\n请重试!", "瑞锋提示");
                Application.Exit();
            }
        }
        /// <summary>
        /// Counts every row in Store_CanUse_Info, one row per registered machine. If the reader
        /// returns no rows, the label is left unchanged.
        /// </summary>
        private void getUsedCount()
        {
            try
            {
                SqlConnection sqlServerConnection = new SqlConnection();
                sqlServerConnection.ConnectionString = strCon;
                sqlServerConnection.Open();
                SqlCommand sqlServerCommand = sqlServerConnection.CreateCommand(); ;
                sqlServerCommand.CommandText = "select count(*) from Store_CanUse_Info";
                sqlServerCommand.CommandType = CommandType.Text;
                SqlDataReader sqlServerDataReader = sqlServerCommand.ExecuteReader();
                if (sqlServerDataReader.HasRows)
                {
                    sqlServerDataReader.Read();
                    lbRegCount.Text = sqlServerDataReader[0].ToString();
                }
                sqlServerConnection.Close();
            }
            catch (Exception eee)
            {
                MessageBox.Show("错误:" + eee.Message.ToString() + "\r\n请重试!", "瑞锋提示");
                Application.Exit();
            }
        }

        /// <summary>
        /// The remaining-count label is read twice, once before and once after the duplicate
        /// lookup. Nothing updates it in between, so both checks see the same value.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            try
            {
                #region 服务器认证
                //检查此软件已经授权数是否超限
                if (int.Parse(lblCanCount.Text) <= 0)
                {
                    MessageBox.Show("授权以满，不能再进行认证了，如要增加客户端请与瑞锋软件联系！", "瑞锋提示");
                    return;
                }

                SqlConnection sqlServerConnection = new SqlConnection();
                sqlServerConnection.ConnectionString = strCon;
                sqlServerConnection.Open();
                SqlCommand sqlServerCommand = sqlServerConnection.CreateCommand();


                //检查是否存在此注册点
                sqlServerCommand.CommandText = "select count(*) from Store_CanUse_Info where field1=@field1";
                sqlServerCommand.CommandType = CommandType.Text;
                // The lookup hashes the ID with the same setMac transform as the insert, so a
                // machine matches its own earlier registration.
                sqlServerCommand.Parameters.AddWithValue("@field1", setMac(strMac));
                SqlDataReader sqlServerDataReader = sqlServerCommand.ExecuteReader();
                if (sqlServerDataReader.HasRows)
                {
                    sqlServerDataReader.Read();
                    if (int.Parse(sqlServerDataReader[0].ToString()) > 0)
                    {
                        MessageBox.Show("此点已经认证过了！", "瑞锋提示");
                        sqlServerConnection.Close();
                        Application.Exit();
                        return;
                    }
                }
                sqlServerConnection.Close();


                if (int.Parse(lblCanCount.Text) <= 0)
                {
                    MessageBox.Show("此版授权已经满了,如要增加客户端请联系瑞锋软件!", "瑞锋提示");
                    Application.Exit();
                    return;
                }
                #endregion
                //增加客户端信息
                SqlConnection sqlServerConnection1 = new SqlConnection();
                sqlServerConnection1.ConnectionString = strCon;
                sqlServerConnection1.Open();
                SqlCommand sqlServerCommand1 = sqlServerConnection1.CreateCommand();
                // The stored procedure receives the hashed CPU ID as @field1 and the host name as
                // @field2.
                sqlServerCommand1.CommandText = "up_Store_CanUse_Info_insert";
                sqlServerCommand1.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlServerParam1;

                sqlServerParam1 = new SqlParameter();
                sqlServerParam1.ParameterName = "@field1";
                sqlServerParam1.DbType = DbType.String;
                sqlServerParam1.Value = setMac(strMac);
                sqlServerCommand1.Parameters.Add(sqlServerParam1);

                sqlServerParam1 = new SqlParameter();
                sqlServerParam1.ParameterName = "@field2";
                sqlServerParam1.DbType = DbType.String;
                sqlServerParam1.Value = strHostName;
                sqlServerCommand1.Parameters.Add(sqlServerParam1);

                 int i = sqlServerCommand1.ExecuteNonQuery();
                 sqlServerConnection1.Close();
                 // ExecuteNonQuery returns the number of affected rows. Only 0 counts as failure,
                 // and in that case the form stays open so the user can retry.
                 if (i == 0)
                 {
                     MessageBox.Show("对不起授权失败,请重试!", "瑞锋提示");
                     return;
                 }
                MessageBox.Show("恭喜您成为我公司的合法用户!", "瑞锋提示");
                Application.Exit();
            }
            catch (Exception ee)
            {
                 MessageBox.Show("错误:" + ee.Message.ToString()+"\r\n请重试!", "瑞锋提示");
                 Application.Exit();
            }
        }
        /// <summary>
        /// Drops the first character and the last two characters of the ID, appends a fixed suffix
        /// and returns the MD5 of the result. A 10-character ID keeps 7 characters. IDs shorter
        /// than 3 characters make Substring throw, so the method returns an empty string after
        /// calling Application.Exit.
        /// </summary>
        private string setMac(string str)
        {
            try
            {
                str = str.Substring(1);
                str = str.Substring(0, str.Length - 2);
                str += "sunbwj";
                
                return (telteZo.Common.MD5(str).ToString());
            }
            catch (Exception eee)
            {
                MessageBox.Show("错误:" + eee.Message.ToString() + "\r\n请重试!", "瑞锋提示");
                Application.Exit();
                return "";
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        
    }
}
