/*
 * Shared static helpers: the signed-in user's details in settable static properties, INI reading
 * and writing, regex input checks and character stripping, an MD5 digest, a reversible XOR hex
 * encoding for numbers, local IP, MAC, CPU and host lookups, and SQL Server query and update
 * calls. Each database call opens its own connection from ConString, which rereads DA.xml every
 * time, so edits to that file take effect on the next call. The INI helpers read the whole file on
 * every call and match section and key names without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace telteZo
{
    /// <summary>
    /// 公共方法：登录信息、App.ini 读写、输入过滤与校验、加密、本机信息和数据库访问。
    /// </summary>
    public static class Common
    {
        #region 登录信息
        /// <summary>登录用户的 id（Store_CommonUsers.id）</summary>
        public static string PostID { get; set; }
        /// <summary>登录用户的帐号</summary>
        public static string PostName { get; set; }
        /// <summary>登录用户的姓名</summary>
        public static string EmpName { get; set; }
        /// <summary>登录用户的工号</summary>
        public static string EmpCode { get; set; }
        #endregion

        #region App.ini 读写
        /// <summary>
        /// 读 INI 文件的一个键，节名和键名不分大小写；文件、节或键不存在时返回 ""。
        /// </summary>
        public static string IniReadValue(string section, string key, string path)
        {
            if (!File.Exists(path))
                return "";
            // current stays null until the first section header, so keys written above any header
            // never match.
            string current = null;
            section = section.Trim();
            key = key.Trim();
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                // Skips lines with no '=' or with '=' as the first character, as well as ';'
                // comment lines. Because the split is at the first '=', "conn=a=b" under the right
                // section yields "a=b".
                if (eq <= 0 || line.StartsWith(";") || !string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    continue;
                // The first matching key in the section wins, so later duplicates are never read.
                if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// 写 INI 文件的一个键：已有的键（不分大小写）就地替换，否则加到节末尾，节不存在时新建。
        /// </summary>
        public static void IniWriteValue(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();
            string current = null;
            section = section.Trim();
            key = key.Trim();
            // Ends up as the index just after the last non-blank line of the section, so a new key
            // goes before trailing blank lines. It stays -1 if no header matched. If the header
            // appears twice, the later copy receives the new key.
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                        sectionEnd = i + 1;
                    continue;
                }
                if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    continue;
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The rewritten line loses its original spacing and key casing. The caller's
                    // trimmed key and untrimmed value are used.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines, Encoding.UTF8);
                    return;
                }
                if (line.Length > 0)
                    sectionEnd = i + 1;
            }
            if (sectionEnd < 0)
            {
                // For a missing section the header is appended at the end of the file, with the
                // key right after it. For example, a missing file with section Db and key Port
                // becomes "[Db]" then "Port=value".
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }
        #endregion

        #region 过滤与校验
        /// <summary>
        /// 去掉输入中可拼入 SQL 的危险字符（单双引号、分号、注释符、尖括号），null 当作 ""。
        /// </summary>
        public static string safeFilter(string str)
        {
            if (str == null)
                return "";
            // "--" is removed before the single characters. For example, "a'--b;" becomes "a'b;"
            // and then "ab", while a lone '-' is kept.
            return Regex.Replace(str.Replace("--", ""), "['\";<>]", "");
        }

        /// <summary>非负整数</summary>
        public static bool IsValidNumberValue(string str)
        {
            // The empty string fails because + needs at least one digit. In .NET, \d also matches
            // non-ASCII Unicode digits.
            return str != null && Regex.IsMatch(str, @"^\d+$");
        }

        /// <summary>非负数，小数最多保留3位</summary>
        public static bool IsValidPrice3bit(string str)
        {
            // For example, "12", "12.5" and "12.125" pass, while "12.", ".5" and "12.1234" fail.
            return str != null && Regex.IsMatch(str, @"^\d+(\.\d{1,3})?$");
        }

        /// <summary>只含数字</summary>
        public static bool IsValidNumberChar(string str)
        {
            return str != null && Regex.IsMatch(str, @"^\d+$");
        }

        /// <summary>手机号：1 开头的 11 位数字</summary>
        public static bool IsValidMob(string str)
        {
            // The second digit must be 3 to 9, so an 11-digit number starting with 12 fails.
            return str != null && Regex.IsMatch(str, @"^1[3-9]\d{9}$");
        }

        /// <summary>电子邮件</summary>
        public static bool IsValidEmail(string str)
        {
            return str != null && Regex.IsMatch(str, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>邮政编码：6 位数字</summary>
        public static bool IsValidPostCode(string str)
        {
            return str != null && Regex.IsMatch(str, @"^\d{6}$");
        }

        /// <summary>身份证号：15 位数字，或 17 位数字加一位数字或 X</summary>
        public static bool IsValidPID(string str)
        {
            return str != null && Regex.IsMatch(str, @"^(\d{15}|\d{17}[\dXx])$");
        }
        #endregion

        #region 加密
        /// <summary>MD5 摘要：UTF-8 字节，32 位大写十六进制。用户密码以此格式保存。</summary>
        public static string MD5(string str)
        {
            // null is hashed as the empty string instead of throwing.
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? "")));
        }

        /// <summary>
        /// Shared by NumberMD5_A and NumberMD5_D. Changing these bytes makes stored values decode
        /// to different text.
        /// </summary>
        private static readonly byte[] NumberKey = Encoding.ASCII.GetBytes("telteZoNumber");

        /// <summary>电话号码保存前的可逆编码（十六进制）</summary>
        public static string NumberMD5_A(string str)
        {
            byte[] b = Encoding.UTF8.GetBytes(str ?? "");
            for (int i = 0; i < b.Length; i++)
                b[i] ^= NumberKey[i % NumberKey.Length];
            return ToHex(b);
        }

        /// <summary>NumberMD5_A 的解码，用于显示和打印</summary>
        public static string NumberMD5_D(string str)
        {
            str = (str ?? "").Trim();
            // Odd-length or non-hex input is returned trimmed but otherwise unchanged, so values
            // that were never encoded pass straight through.
            if (str.Length % 2 != 0 || !Regex.IsMatch(str, "^[0-9A-Fa-f]*$"))
                return str;
            byte[] b = new byte[str.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = (byte)(Convert.ToByte(str.Substring(i * 2, 2), 16) ^ NumberKey[i % NumberKey.Length]);
            return Encoding.UTF8.GetString(b);
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
        #endregion

        #region 本机信息
        /// <summary>本机第一个非回环的 IPv4 地址</summary>
        public static string getIP()
        {
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
                    return ip.ToString();
            return IPAddress.Loopback.ToString();
        }

        /// <summary>本机第一块非回环网卡的 MAC 地址，形如 00-11-22-33-44-55</summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Adapters are taken in the order GetAllNetworkInterfaces lists them. Loopback
                // adapters and adapters with an empty physical address are passed over.
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length > 0)
                    return string.Join("-", mac.Select(b => b.ToString("X2")));
            }
            return "00-00-00-00-00-00";
        }

        /// <summary>CPU 标识：处理器型号信息的摘要</summary>
        public static string getCpuID()
        {
            // Without /proc/cpuinfo the digest depends only on the processor count. Otherwise it
            // joins, with '|', the vendor_id, cpu family, model (which also matches "model name")
            // and stepping lines of the first processor block, which ends at the first blank line.
            // The first 16 hex characters are returned.
            string info = Environment.ProcessorCount.ToString();
            if (File.Exists("/proc/cpuinfo"))
                info = string.Join("|", File.ReadAllLines("/proc/cpuinfo")
                    .TakeWhile(l => l.Trim().Length > 0)
                    .Where(l => l.StartsWith("vendor_id") || l.StartsWith("cpu family") || l.StartsWith("model") || l.StartsWith("stepping")));
            return MD5(info).Substring(0, 16);
        }

        /// <summary>本机名</summary>
        public static string getHostName()
        {
            return Dns.GetHostName();
        }
        #endregion

        #region 数据库
        /// <summary>由程序目录下 DA.xml（server, database, uid, pwd）生成的连接字符串，每次读取文件</summary>
        public static string ConString
        {
            get
            {
                DataSet ds = new DataSet();
                // A missing file makes ReadXml throw. A missing "server", "database", "uid" or
                // "pwd" column throws when the row is indexed. Only the first row of the first
                // table is used.
                ds.ReadXml(Application.StartupPath + "\\DA.xml");
                DataRow r = ds.Tables[0].Rows[0];
                return "server=" + r["server"] + ";database=" + r["database"] + ";uid=" + r["uid"] + ";pwd=" + r["pwd"] + ";";
            }
        }

        /// <summary>执行查询，返回结果集</summary>
        public static DataSet query(string sql, CommandType type)
        {
            return query(sql, null, type);
        }

        /// <summary>带参数执行查询，返回结果集</summary>
        public static DataSet query(string sql, SqlParameter[] par, CommandType type)
        {
            // Each call builds a new connection. SqlDataAdapter.Fill opens and closes a closed
            // connection itself, so no Open call is needed here.
            using (SqlConnection cn = new SqlConnection(ConString))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.CommandType = type;
                if (par != null)
                    cmd.Parameters.AddRange(par);
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                // Detaching the parameters lets the caller reuse the same SqlParameter array with
                // another command, since a parameter can belong to only one collection at a time.
                cmd.Parameters.Clear();
                return ds;
            }
        }

        /// <summary>带参数执行更新，返回影响的行数</summary>
        public static int update(string sql, SqlParameter[] par, CommandType type)
        {
            using (SqlConnection cn = new SqlConnection(ConString))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cmd.CommandType = type;
                if (par != null)
                    cmd.Parameters.AddRange(par);
                // ExecuteNonQuery needs an open connection. The using blocks close it on return or
                // on an exception.
                cn.Open();
                // With SET NOCOUNT ON in a batch or stored procedure, this returns -1 instead of a
                // row count.
                int n = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return n;
            }
        }
        #endregion
    }
}
