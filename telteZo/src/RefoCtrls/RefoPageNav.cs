/*
 * Pages the rows of a caller-given table source with two SQL queries on each bind. A count query
 * fixes the page total, then a row_number() window fetches only the current page's rows, which are
 * bound to Ctr. ConString, Table, Where, Order, PageSize, Ctr and CtrType must all be set before
 * initControl, because BindPage builds both query texts from them. Every navigation button goes
 * through GoPage, which clamps the target page and binds only when it differs from iCurPage.
 * iCurPage and iAllPages are the state that every path reads and that BindPage rewrites.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace telteZo.RefoCtrls
{
    /// <summary>
    /// 分页导航条：按调用方给的表（视图名或 "(select ...) as 别名"）、条件 Where 和排序 Order，
    /// 每页 PageSize 行，把当前页绑定到 Ctr。首页/上一页/下一页/末页/转到翻页。
    /// </summary>
    public partial class RefoPageNav : UserControl
    {
        /// <summary>绑定的控件类型</summary>
        public enum CtrTypLib
        {
            /// <summary>
            /// The lowercase name is an alias with the same value, so either spelling reaches the
            /// DataGridView case in BindPage's switch.
            /// </summary>
            DataGridView,
            datagridview = DataGridView
        }

        /// <summary>页内行号列的列名（查询中附加，绑定前去掉）</summary>
        private const string RowNoCol = "PageNav_RowNo";

        private int iCurPage = 1;      //当前页
        /// <summary>
        /// Never below 1, even when no rows match, so an empty result shows as page 1 of 1.
        /// </summary>
        private int iAllPages = 1;     //总页数
        /// <summary>
        /// Count of rows matching Where, refreshed on every bind.
        /// </summary>
        private int iAllRows = 0;      //总行数
        /// <summary>
        /// Colour of the one-pixel line that RefoPageNav_Paint draws along the top edge.
        /// </summary>
        private Color splitColor = Color.White;

        /// <summary>最近一次点击导航按钮是否换了页</summary>
        public bool isChang;

        public RefoPageNav()
        {
            InitializeComponent();
            // -1 turns off row numbering in BindPage until a caller sets a column index.
            iColXuHao = -1;
        }

        #region 属性
        /// <summary>数据库连接字符串</summary>
        public string ConString { get; set; }
        /// <summary>表名、视图名或 "(select ...) as 别名"</summary>
        public string Table { get; set; }
        /// <summary>查询条件（不含 where）</summary>
        public string Where { get; set; }
        /// <summary>排序（不含 order by）</summary>
        public string Order { get; set; }
        /// <summary>每页行数</summary>
        public int PageSize { get; set; }
        /// <summary>显示数据的控件</summary>
        public Control Ctr { get; set; }
        /// <summary>显示数据的控件类型</summary>
        public CtrTypLib CtrType { get; set; }
        /// <summary>序号列的列号，按行写入 1、2、3...（跨页连续）；-1 为不写</summary>
        public int iColXuHao { get; set; }

        /// <summary>背景图片</summary>
        public Image BackGround
        {
            get { return this.BackgroundImage; }
            set { this.BackgroundImage = value; }
        }

        /// <summary>背景颜色</summary>
        public Color BgColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        /// <summary>顶部分隔线颜色</summary>
        public Color SplitColor
        {
            get { return splitColor; }
            // The line is drawn only in the Paint handler, so without Invalidate the old colour
            // stays until something else repaints the control.
            set { splitColor = value; this.Invalidate(); }
        }

        /// <summary>文字颜色</summary>
        public Color TextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 按当前的 Table、Where、Order 从第一页开始查询并绑定
        /// </summary>
        public void initControl()
        {
            // Going back to page 1 keeps a changed Where or Order from reopening on the previous
            // page number. isChang is cleared because no button was pressed.
            iCurPage = 1;
            isChang = false;
            BindPage();
        }

        /// <summary>
        /// 重新查询并绑定当前页（行数减少时停在新的末页）
        /// </summary>
        public void reLoadCurPage()
        {
            // iCurPage is kept, and BindPage's clamp moves it down when the new count has fewer
            // pages. For example, page 3 of 7 rows at 3 per page, with one row gone, becomes page
            // 2 of 2.
            BindPage();
        }
        #endregion

        #region 查询与绑定
        /// <summary>
        /// 查询总行数和当前页的行，绑定到 Ctr，并刷新页码显示
        /// </summary>
        private void BindPage()
        {
            DataTable dt = new DataTable();
            using (SqlConnection cn = new SqlConnection(ConString))
            {
                // Both queries share this one connection, which the using block closes even when a
                // query throws.
                cn.Open();
                SqlCommand cmd = new SqlCommand("select count(*) from " + Table + " where " + Where, cn);
                iAllRows = Convert.ToInt32(cmd.ExecuteScalar());
                // Ceiling division: 7 rows at PageSize 3 gives (7+2)/3 = 3 pages. 0 rows gives 1
                // page rather than 0. A PageSize of 0 with matching rows throws
                // DivideByZeroException.
                iAllPages = iAllRows <= 0 ? 1 : (iAllRows + PageSize - 1) / PageSize;
                // Clamping comes after the count, so a page that no longer exists falls back to
                // the last page, and anything below 1 falls back to 1.
                if (iCurPage > iAllPages) iCurPage = iAllPages;
                if (iCurPage < 1) iCurPage = 1;

                // row_number() numbers the filtered rows in the caller's Order. The outer where
                // keeps one page's slice, and ordering by that number returns the rows in the
                // caller's order.
                cmd = new SqlCommand("select * from (select *, row_number() over (order by " + Order + ") as " + RowNoCol
                    + " from " + Table + " where " + Where + ") as PageNav_Tmp where " + RowNoCol
                    + " between @first and @last order by " + RowNoCol, cn);
                // Page 2 at PageSize 3 asks for row numbers 4 through 6.
                cmd.Parameters.Add("@first", SqlDbType.Int).Value = (iCurPage - 1) * PageSize + 1;
                cmd.Parameters.Add("@last", SqlDbType.Int).Value = iCurPage * PageSize;
                new SqlDataAdapter(cmd).Fill(dt);
            }
            // The numbering column is needed only by the query, so it is removed before the grid
            // ever sees it.
            dt.Columns.Remove(RowNoCol);
            // An index outside the table's columns skips numbering. Numbers run on across pages:
            // the first row of page 2 at 3 per page gets 4. They are written as text, so the
            // column must accept a string.
            if (iColXuHao >= 0 && iColXuHao < dt.Columns.Count)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][iColXuHao] = ((iCurPage - 1) * PageSize + i + 1).ToString();
                }
            }
            // Only the DataGridView case binds. Ctr must then be a DataGridView or the cast
            // throws.
            switch (CtrType)
            {
                case CtrTypLib.DataGridView:
                    BindDataGridView((DataGridView)Ctr, dt);
                    break;
            }
            // The labels and the go-to box are updated only after a successful bind, so a failed
            // query leaves the old page shown.
            lblCurPage.Text = iCurPage.ToString();
            lblAllPages.Text = iAllPages.ToString();
            txtGoPage.Text = iCurPage.ToString();
        }

        /// <summary>
        /// 列相同时换掉已绑定表的行，调用方对列的设置（隐藏、宽度）翻页后仍在；否则重新绑定
        /// （表格的列已被调用方清掉时也重新绑定，列才会重新生成）
        /// </summary>
        private void BindDataGridView(DataGridView dgv, DataTable dt)
        {
            DataTable old = dgv.DataSource as DataTable;
            // Columns count as the same only when a DataTable is already bound, the grid still has
            // columns, and each column matches by position in both name and type.
            bool same = old != null && dgv.Columns.Count > 0 && old.Columns.Count == dt.Columns.Count;
            for (int i = 0; same && i < dt.Columns.Count; i++)
            {
                same = old.Columns[i].ColumnName == dt.Columns[i].ColumnName && old.Columns[i].DataType == dt.Columns[i].DataType;
            }
            if (same)
            {
                // 换行时先关掉新行（Mono 的 DataGridView 在有新行时会少显示一行）
                bool addRows = dgv.AllowUserToAddRows;
                dgv.AllowUserToAddRows = false;
                // The bound table is refilled instead of DataSource being swapped, which keeps the
                // grid's own columns, so a hidden column or a set width survives paging.
                old.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    old.ImportRow(row);
                }
                // Marks the imported rows as unchanged, so the table holds no pending edits.
                old.AcceptChanges();
                // Puts back the caller's setting after the rows are replaced.
                dgv.AllowUserToAddRows = addRows;
            }
            else
            {
                // Any mismatch binds the new table directly, and the grid's columns then follow
                // it.
                dgv.DataSource = dt;
            }
        }

        /// <summary>
        /// 翻到第 page 页；页码未变时不查询。isChang 记下是否换了页
        /// </summary>
        private void GoPage(int page, string where)
        {
            try
            {
                // Clamping first turns Up on page 1, or Next on the last page, into the current
                // page, so it counts as no change.
                if (page < 1) page = 1;
                if (page > iAllPages) page = iAllPages;
                // iAllPages here comes from the last bind, not from a fresh count.
                isChang = page != iCurPage;
                if (isChang)
                {
                    iCurPage = page;
                    BindPage();
                }
                else
                {
                    // Puts the current page back into the box, which may have held a number that
                    // was clamped.
                    txtGoPage.Text = iCurPage.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box with the handler tag passed in, and is not
                // rethrown to the form.
                MessageBox.Show("错误位置：" + where + "\r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region 导航按钮
        private void btnFirst_Click(object sender, EventArgs e)
        {
            GoPage(1, "btnFirst_Click()");
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // On page 1 this clamps to page 1, so nothing is queried and isChang is false.
            GoPage(iCurPage - 1, "btnUp_Click()");
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GoPage(iCurPage + 1, "btnNext_Click()");
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Uses the page total from the last bind.
            GoPage(iAllPages, "btnLast_Click()");
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            int page;
            // Text that is not a number, such as "x", resets the box without querying and records
            // no change. A number out of range goes on to GoPage's clamp.
            if (!int.TryParse(txtGoPage.Text.Trim(), out page))
            {
                isChang = false;
                txtGoPage.Text = iCurPage.ToString();
                return;
            }
            GoPage(page, "btnGo_Click()");
        }

        private void txtGoPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marking Enter as handled stops the key going further, and it then takes the same
                // path as clicking Go.
                e.Handled = true;
                btnGo.PerformClick();
            }
        }

        private void RefoPageNav_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(splitColor))
            {
                // Drawn on every paint, at y 0 across the full width.
                e.Graphics.DrawLine(pen, 0, 0, this.Width, 0);
            }
        }
        #endregion
    }
}
