/*
 * A composite picker made of a text box, a drop button and a DataGridView that is moved onto the
 * host form when shown. Typing in the box filters the bound table's DefaultView with a LIKE on the
 * RowFilter column and opens the grid under the control. Arrow keys move the grid's current row
 * while focus stays in the text box, and Enter, a click or the SelectedValue setter pick a row.
 * Picking stores the row's first column as the selected value, writes the chosen column into the
 * box and hides the grid. The isSetText flag separates programmatic text writes from typing, so
 * those writes do not refilter or clear the selection.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RichCombox
{
    /// <summary>
    /// 带下拉表格的选择框（客户选择）：输入文字按 RowFilter 列模糊筛选 dataTable，在下拉表格中选一行；
    /// 选中后 SelectedValue 为该行第一列（id），文本为第 SetTextShowCol 列。
    /// VisibleCols 中的列在下拉表格中不显示。
    /// </summary>
    public partial class RichCombox : UserControl
    {
        /// <summary>
        /// Table whose DefaultView feeds the grid; filtering and ShowList do nothing while it is
        /// null.
        /// </summary>
        private DataTable dt;                          //数据表
        private string strRowFilter = "";              //筛选用的列名
        /// <summary>
        /// Names compared against each grid column's DataPropertyName; a match hides that column.
        /// </summary>
        private ArrayList arrVisibleCols = new ArrayList();   //下拉表格中隐藏的列
        private int iTextShowCol = 0;                  //选中后显示的列
        /// <summary>
        /// Holds the first-column value as a string; typing or Clear resets it to empty.
        /// </summary>
        private string strSelectedValue = "";          //选中行的值
        /// <summary>
        /// Set by the Text setter around its write so txtValue_TextChanged returns early instead of
        /// filtering and dropping the selection.
        /// </summary>
        private bool isSetText = false;                //程序赋文本时不筛选

        /// <summary>文本改变（输入或选中一行）</summary>
        public event EventHandler TxtChanged;

        public RichCombox()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>下拉表格的数据源</summary>
        public object DataSource
        {
            get { return dgvList.DataSource; }
            // Binds the grid directly without setting dt, so FilterList and ShowList, which check
            // dt, only work with a table given through dataTable.
            set { dgvList.DataSource = value; }
        }

        /// <summary>数据表；第一列为值（id）</summary>
        public DataTable dataTable
        {
            get { return dt; }
            set
            {
                dt = value;
                // Binding the DefaultView lets FilterList narrow the grid by setting RowFilter on
                // that same view.
                dgvList.DataSource = value == null ? null : value.DefaultView;
            }
        }

        /// <summary>输入文字时模糊筛选的列名</summary>
        public string RowFilter
        {
            get { return strRowFilter; }
            set { strRowFilter = value; }
        }

        /// <summary>下拉表格中不显示的列名</summary>
        public ArrayList VisibleCols
        {
            get { return arrVisibleCols; }
            set { arrVisibleCols = value; }
        }

        /// <summary>选中后在框中显示的列号</summary>
        public int SetTextShowCol
        {
            get { return iTextShowCol; }
            set { iTextShowCol = value; }
        }

        /// <summary>选中行的值（第一列），未选中为 ""；赋值时选中该值所在的行，没有该行则清空</summary>
        public object SelectedValue
        {
            get { return strSelectedValue; }
            set
            {
                // Null is searched for as an empty string.
                string v = value == null ? "" : value.ToString();
                DataRow row = null;
                if (dt != null)
                {
                    // Linear scan comparing the first column as text; the first matching row wins,
                    // so duplicate ids select the earliest row.
                    foreach (DataRow r in dt.Rows)
                    {
                        if (r[0].ToString() == v)
                        {
                            row = r;
                            break;
                        }
                    }
                }
                if (row == null)
                {
                    // No match, or no table, clears the box and raises TxtChanged, just as a user
                    // clear would.
                    Clear();
                }
                else
                {
                    SelectRow(row);
                }
            }
        }

        /// <summary>框中的文本</summary>
        public override string Text
        {
            get { return txtValue.Text; }
            set
            {
                // The flag is true only for the TextChanged raised synchronously by this
                // assignment.
                isSetText = true;
                txtValue.Text = value;
                isSetText = false;
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 清空文本和选中值，收起下拉表格
        /// </summary>
        public void Clear()
        {
            strSelectedValue = "";
            HideList();
            // Goes through the Text setter, so clearing neither resets the filter nor reopens the
            // grid.
            this.Text = "";
            OnTxtChanged();
        }
        #endregion

        #region 选择
        /// <summary>
        /// 选中一行：值为第一列，文本为 SetTextShowCol 列
        /// </summary>
        private void SelectRow(DataRow row)
        {
            strSelectedValue = row[0].ToString();
            // A column number at or beyond the column count yields empty text instead of an
            // indexer error.
            this.Text = iTextShowCol < row.Table.Columns.Count ? row[iTextShowCol].ToString() : "";
            HideList();
            OnTxtChanged();
        }

        /// <summary>
        /// 选中下拉表格的当前行
        /// </summary>
        private void SelectCurrent()
        {
            if (dgvList.CurrentRow == null)
                return;
            // A row whose bound item is not a DataRowView is ignored.
            DataRowView drv = dgvList.CurrentRow.DataBoundItem as DataRowView;
            if (drv != null)
                SelectRow(drv.Row);
        }

        private void OnTxtChanged()
        {
            if (TxtChanged != null)
                TxtChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 按输入的文字筛选（RowFilter 列 like '%文字%'）
        /// </summary>
        private void FilterList(string text)
        {
            if (dt == null)
                return;
            // An empty search or no filter column removes the filter so every row shows.
            if (text.Length <= 0 || strRowFilter.Length <= 0)
            {
                dt.DefaultView.RowFilter = "";
                return;
            }
            StringBuilder s = new StringBuilder();
            // Escapes the text for a DataView LIKE: quotes are doubled and wildcard and bracket
            // characters are wrapped in brackets, so typing a%b with RowFilter Name gives [Name]
            // like '%a[%]b%'.
            foreach (char c in text)
            {
                if (c == '\'')
                    s.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                    s.Append('[').Append(c).Append(']');
                else
                    s.Append(c);
            }
            dt.DefaultView.RowFilter = "[" + strRowFilter + "] like '%" + s.ToString() + "%'";
        }
        #endregion

        #region 下拉表格
        /// <summary>
        /// 在所在窗体上、本控件下方显示下拉表格
        /// </summary>
        private void ShowList()
        {
            Form frm = this.FindForm();
            if (frm == null || dt == null)
                return;
            // The grid is moved onto the form so it can draw outside this control's own bounds; it
            // is added only once.
            if (dgvList.Parent != frm)
                frm.Controls.Add(dgvList);
            // Converts the control's bottom-left corner to form coordinates; a control placed
            // directly at form point (10, 40) with height 22 puts the grid at (10, 62).
            Point p = frm.PointToClient(this.PointToScreen(new Point(0, this.Height)));
            dgvList.Location = p;
            // Width is at least 360 pixels, wider only when the control is.
            dgvList.Width = Math.Max(this.Width, 360);
            dgvList.Visible = true;
            dgvList.BringToFront();
            // Columns are hidden again on each show as well as after binding.
            HideCols();
        }

        /// <summary>
        /// 隐藏 VisibleCols 中的列
        /// </summary>
        private void HideCols()
        {
            foreach (DataGridViewColumn col in dgvList.Columns)
            {
                col.Visible = !arrVisibleCols.Contains(col.DataPropertyName);
            }
        }

        private void dgvList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HideCols();
        }

        private void HideList()
        {
            dgvList.Visible = false;
        }

        private void btnDrop_Click(object sender, EventArgs e)
        {
            if (dgvList.Visible)
            {
                HideList();
                return;
            }
            // Opening from the button drops any filter so the full list shows.
            FilterList("");
            ShowList();
            // Focus returns to the text box so its KeyDown can drive the grid.
            txtValue.Focus();
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (isSetText)
                return;
            // Any typed change drops the previous selection because the text no longer comes from
            // a chosen row.
            strSelectedValue = "";
            FilterList(txtValue.Text.Trim());
            // Opens the list only while the user is in the box.
            if (txtValue.Focused)
                ShowList();
            OnTxtChanged();
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvList.Visible || dgvList.Rows.Count <= 0)
                return;
            // With no current row i is -1, so Down moves to row 0.
            int i = dgvList.CurrentRow == null ? -1 : dgvList.CurrentRow.Index;
            // Target cells use the first visible column because a cell in a hidden column cannot
            // become current.
            int first = dgvList.Columns.GetFirstColumn(DataGridViewElementStates.Visible) == null ? 0 : dgvList.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (i < dgvList.Rows.Count - 1)
                        dgvList.CurrentCell = dgvList.Rows[i + 1].Cells[first];
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (i > 0)
                        dgvList.CurrentCell = dgvList.Rows[i - 1].Cells[first];
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    SelectCurrent();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    HideList();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Leave fires before focus has settled, so the check is deferred with BeginInvoke; the
        /// list stays open if focus went into the grid or back to the box, and BeginInvoke needs a
        /// created handle.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            // 焦点移到下拉表格时不收起
            if (this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    if (!dgvList.ContainsFocus && !txtValue.Focused)
                        HideList();
                }));
        }

        private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is a column header click and selects nothing.
            if (e.RowIndex >= 0)
                SelectCurrent();
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectCurrent();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                HideList();
                e.Handled = true;
            }
        }

        private void dgvList_Leave(object sender, EventArgs e)
        {
            // Moving from the grid back to the text box keeps the list open for further typing.
            if (!txtValue.Focused)
                HideList();
        }
        #endregion
    }
}
