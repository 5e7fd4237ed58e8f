/*
 * Helpers shared by the screens: a lazily read connection string, combo-box binding from
 * dictionary categories or string arrays, grid selection and copying, soft deletion, prompts, date
 * comparison and pinyin initials. Dictionary lookups set the instance chinaname parameter and run
 * up_CategoryByCategoryvalue_query, so BindComboBox and GetItemvalue query the database again on
 * each call. The direct SQL helpers open their own connection from conn on each call and dispose
 * it when done.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using telteZo;

namespace welviRa
{
    /// <summary>
    /// 下拉框的一项：Name 为显示文本，Value 为值
    /// </summary>
    public class ValueObject
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// 各界面共用的方法：连接字符串、下拉框绑定、字典取值、表格选择、提示框和日期比较。
    /// </summary>
    public class GeneralMethod
    {
        private static string strConn;

        /// <summary>
        /// 连接字符串（Common.ConString，读取一次）；DA.xml 缺失时为 ""。
        /// </summary>
        public static string conn
        {
            get
            {
                // A failed read returns "" without caching it, so the next access tries
                // Common.ConString again; a successful read is kept for all later calls.
                if (strConn == null)
                {
                    try
                    {
                        strConn = Common.ConString;
                    }
                    catch (Exception)
                    {
                        return "";
                    }
                }
                return strConn;
            }
        }

        #region 字典
        /// <summary>字典类别名，up_CategoryByCategoryvalue_query 的参数</summary>
        public SqlParameter chinaname = new SqlParameter("@chinaname", SqlDbType.VarChar);

        public SqlParameter[] up_CategoryByCategoryvalue_query_Para
        {
            get { return new SqlParameter[] { chinaname }; }
        }

        /// <summary>取字典类别的全部项（列 serialnumber 为编码，itemvalue 为文本）</summary>
        private DataTable GetCategoryvalues(string category)
        {
            chinaname.Value = category;
            return Common.query("up_CategoryByCategoryvalue_query", up_CategoryByCategoryvalue_query_Para, CommandType.StoredProcedure).Tables[0];
        }

        /// <summary>
        /// 用字典类别的项绑定下拉框；firstText 不为空时先加一项 firstText/firstValue。
        /// </summary>
        public void BindComboBox(string firstText, string firstValue, string chinaname, ComboBox cbo)
        {
            ArrayList list = new ArrayList();
            // An empty firstText adds no leading item, so the list holds only the category's rows.
            if (firstText.Length > 0)
                list.Add(new ValueObject { Name = firstText, Value = firstValue });
            // Here chinaname is the string argument, which hides the field of the same name and is
            // passed on as the category.
            foreach (DataRow row in GetCategoryvalues(chinaname).Rows)
                list.Add(new ValueObject { Name = row["itemvalue"].ToString(), Value = row["serialnumber"].ToString() });
            Bind(cbo, list);
        }

        /// <summary>
        /// 用字符串数组绑定下拉框：显示各项文本，值为其下标。
        /// </summary>
        public void BindComboBox(ComboBox cbo, string[] items)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < items.Length; i++)
                list.Add(new ValueObject { Name = items[i], Value = i.ToString() });
            Bind(cbo, list);
        }

        /// <summary>
        /// 绑定 ValueObject 列表。先设 DisplayMember/ValueMember 再设 DataSource：绑定时触发的
        /// SelectedIndexChanged 中读到的 SelectedValue 便是值而不是整项（Mono 下界面 Load 时的 CanFocus
        /// 判断已为真，拦不住这些事件）。
        /// </summary>
        private static void Bind(ComboBox cbo, ArrayList list)
        {
            cbo.DisplayMember = "Name";
            cbo.ValueMember = "Value";
            cbo.DataSource = list;
        }

        /// <summary>字典类别 chinaname 中编码为 code 的项的文本，没有时为 ""</summary>
        public string GetItemvalue(string code, string chinaname)
        {
            foreach (DataRow row in GetCategoryvalues(chinaname).Rows)
                if (row["serialnumber"].ToString().Trim() == code.Trim())
                    return row["itemvalue"].ToString();
            return "";
        }

        /// <summary>下拉框中显示文本或值为 text 的项的值（项为 ValueObject 或绑定表的行），没有时为 null</summary>
        public object GetBindCboItem(ComboBox cbo, string text)
        {
            foreach (object item in cbo.Items)
            {
                ValueObject vo = item as ValueObject;
                // Each item is tried as a ValueObject and then as a row of a bound table; the
                // first item whose text or value equals text decides the result.
                if (vo != null && (vo.Name == text || vo.Value == text))
                    return vo.Value;
                DataRowView drv = item as DataRowView;
                if (drv != null && (drv[cbo.DisplayMember].ToString() == text || drv[cbo.ValueMember].ToString() == text))
                    return drv[cbo.ValueMember];
            }
            return null;
        }
        #endregion

        #region 表格
        /// <summary>表格选中行的 id（第一列），多项以逗号分隔，未选时为 ""</summary>
        public string DgvSelectedId(DataGridView dgv)
        {
            StringBuilder ids = new StringBuilder();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Rows are visited in grid order, not selection order, so ids come out from top to
                // bottom.
                if (!row.Selected)
                    continue;
                if (ids.Length > 0)
                    ids.Append(",");
                // FormattedValue is the displayed text of the first cell: selected rows showing 7
                // and 9 give "7,9".
                ids.Append(row.Cells[0].FormattedValue.ToString());
            }
            return ids.ToString();
        }

        /// <summary>要删除的项：表格选中行的 id，多项以逗号分隔，未选时为 ""</summary>
        public string BtnDelete(DataGridView dgv, bool isSelected)
        {
            return DgvSelectedId(dgv);
        }

        /// <summary>全选；已全选时取消全选</summary>
        public void BtnSelectAll(DataGridView dgv, ToolStripButton btn)
        {
            // The Rows.Count check keeps an empty grid from counting as fully selected (0 == 0),
            // so that case goes to SelectAll.
            if (dgv.Rows.Count > 0 && dgv.SelectedRows.Count == dgv.Rows.Count)
                dgv.ClearSelection();
            else
                dgv.SelectAll();
        }

        /// <summary>逻辑删除：把表 table 中 id 在 ids（逗号分隔）内的行置 isaction=1，返回影响行数</summary>
        public int LogicDel(string ids, string table)
        {
            // An empty ids gives one empty piece, and int.Parse then throws a FormatException
            // before any SQL runs.
            string[] idList = ids.Split(',');
            using (SqlConnection cn = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand())
            {
                string[] names = new string[idList.Length];
                for (int i = 0; i < idList.Length; i++)
                {
                    names[i] = "@id" + i;
                    cmd.Parameters.AddWithValue(names[i], int.Parse(idList[i].Trim()));
                }
                // Each id gets its own named parameter: ids "3, 5" give @id0=3, @id1=5 and the
                // clause "id in (@id0,@id1)".
                cmd.CommandText = "update " + table + " set isaction=1 where id in (" + string.Join(",", names) + ")";
                cmd.Connection = cn;
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>按表格当前显示的行和列复制出一张表（列名为列的 Name）</summary>
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn col in dgv.Columns)
                dt.Columns.Add(col.Name, col.ValueType ?? typeof(string));
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.IsNewRow)
                    continue;
                DataRow dr = dt.NewRow();
                foreach (DataGridViewColumn col in dgv.Columns)
                    dr[col.Name] = row.Cells[col.Index].Value ?? DBNull.Value;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

        #region 提示与忙碌状态
        /// <summary>type 1：信息提示框；type 2：是/否询问框</summary>
        public static DialogResult WinShowPrompt(string msg, int type)
        {
            // Any type other than 2 shows the OK information box.
            if (type == 2)
                return MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ProgressBarStart()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void ProgressBarEnd()
        {
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 日期、开发者模式与拼音
        /// <summary>比较两个日期：t1 晚于 t2 时大于 0</summary>
        public static int TCompare(string t1, string t2)
        {
            // Both strings are parsed with the current culture, and one that cannot be parsed
            // throws; equal moments give 0 and an earlier t1 gives a negative value.
            return DateTime.Compare(DateTime.Parse(t1), DateTime.Parse(t2));
        }

        /// <summary>数据库服务器的当前时间</summary>
        public static DateTime ServerNowTime()
        {
            using (SqlConnection cn = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand("select getdate()", cn))
            {
                cn.Open();
                // getdate() runs on the database server, so the result follows the server clock,
                // not the client's.
                return Convert.ToDateTime(cmd.ExecuteScalar());
            }
        }

        /// <summary>开发者模式：App.ini 中 System/IsDeveloper 为 Yes</summary>
        public static bool GetIsDeveloper()
        {
            // Case is ignored, so "yes" also counts; any other value means false.
            return Common.IniReadValue("System", "IsDeveloper", Application.StartupPath + "\\App.ini").Equals("Yes", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>GB2312 一级汉字区位码中各拼音首字母的起始位置</summary>
        private static readonly int[] PYStart = { 1601, 1637, 1833, 2078, 2274, 2302, 2433, 2594, 2787, 3106, 3212, 3472, 3635, 3722, 3730, 3858, 4027, 4086, 4390, 4558, 4684, 4925, 5249, 5590 };
        /// <summary>
        /// The 23 letters skip I, U and V; PYStart has one more entry than there are letters, so
        /// PYStart[i + 1] is the upper bound for letter i and 5590 closes Z.
        /// </summary>
        private const string PYLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>汉字串的拼音首字母（大写），其他字符原样保留</summary>
        public static string getStringToPY(string str)
        {
            Encoding gb = Encoding.GetEncoding("GB2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                byte[] b = gb.GetBytes(c.ToString());
                // Single-byte results, such as ASCII letters and digits, keep the original
                // character, upper-cased.
                if (b.Length < 2)
                {
                    sb.Append(char.ToUpper(c));
                    continue;
                }
                // Subtracting 160 from each byte gives zone and position: bytes 176 and 161 make
                // 16 * 100 + 1 = 1601, which lies in [1601, 1637) and gives A.
                int code = (b[0] - 160) * 100 + (b[1] - 160);
                for (int i = 0; i < PYLetters.Length; i++)
                {
                    // A code outside 1601 to 5589, such as a full-width symbol or a second-level
                    // character, matches no range, and that character is left out of the result.
                    if (code >= PYStart[i] && code < PYStart[i + 1])
                    {
                        sb.Append(PYLetters[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
