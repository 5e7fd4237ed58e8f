/*
 * Wraps a DateTimePicker that has a check box, so a date can be left empty. An unchecked box is
 * the empty state, and both getters then return the 1900-01-01 value. IsOnlyDate sets the picker's
 * display format and decides whether reads and writes drop the time part.
 */
using System;
using System.Windows.Forms;

namespace telteZo.RefoCtrls
{
    /// <summary>
    /// 日期输入框：可不填的日期。未填时 DateString 为 "1900-01-01"，Datetime 为 1900-1-1。
    /// 勾选框未选中即为未填；IsOnlyDate 为 true 时只有日期部分。
    /// </summary>
    public partial class refoDate : UserControl
    {
        /// <summary>未填日期的取值</summary>
        private const string NullDate = "1900-01-01";

        private bool isOnlyDate;

        public refoDate()
        {
            InitializeComponent();
            // Runs the property setter so the picker starts with the custom date-and-time format.
            IsOnlyDate = false;
        }

        /// <summary>
        /// 日期文本：未填为 "1900-01-01"；IsOnlyDate 时为 yyyy-MM-dd，否则为 yyyy-MM-dd HH:mm:ss。
        /// 赋 ""、null、"1900-01-01"（或其它 1900-1-1 的写法）或不能识别的文本即为未填。
        /// </summary>
        public string DateString
        {
            get
            {
                if (!dtpDate.Checked)
                    return NullDate;
                // The Value is formatted with the same pattern that IsOnlyDate gave the picker's
                // display.
                return dtpDate.Value.ToString(isOnlyDate ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
            }
            set
            {
                DateTime dt;
                // Any parsed value whose date part is 1900-01-01 counts as empty, whatever its
                // time. Parsing follows the current culture.
                if (value == null || !DateTime.TryParse(value.Trim(), out dt) || dt.Date == new DateTime(1900, 1, 1))
                {
                    // Moving Value to now means a user who ticks the box starts from today, not
                    // from the last date.
                    dtpDate.Value = DateTime.Now;
                    dtpDate.Checked = false;
                }
                else
                {
                    // With IsOnlyDate the time part is dropped before it is stored.
                    dtpDate.Value = isOnlyDate ? dt.Date : dt;
                    dtpDate.Checked = true;
                }
            }
        }

        /// <summary>日期值：未填为 1900-1-1</summary>
        public DateTime Datetime
        {
            get
            {
                if (!dtpDate.Checked)
                    return new DateTime(1900, 1, 1);
                // The time is also stripped on read, in case the user typed one.
                return isOnlyDate ? dtpDate.Value.Date : dtpDate.Value;
            }
        }

        /// <summary>只取日期（不含时间）</summary>
        public bool IsOnlyDate
        {
            get { return isOnlyDate; }
            set
            {
                isOnlyDate = value;
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = value ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss";
            }
        }

        /// <summary>只读：不能修改日期</summary>
        public bool IsReadOnly
        {
            get { return !dtpDate.Enabled; }
            set { dtpDate.Enabled = !value; }
        }
    }
}
