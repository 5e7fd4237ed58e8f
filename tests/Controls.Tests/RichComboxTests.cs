/*
 * Drives a RichCombox customer picker over a three-row in-memory table. Typing into its inner
 * TextBox filters rows through the 搜索条件 column and shows a DataGridView on the form. Enter on a
 * grid row selects that row, and setting SelectedValue looks a row up by id. Picker builds the
 * same setup for both tests; the table, RowFilter and VisibleCols are assigned after the control
 * is shown.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The customer picker as the goods-in/out screens set it up (dataTable, RowFilter "搜索条件", VisibleCols, SetTextShowCol 3).</summary>
public class RichComboxTests
{
    /// <summary>
    /// Column order matters: 公司名称 is at index 3, the column SetTextShowCol = 3 refers to, and the
    /// tests expect the picker's Text to be that company name.
    /// </summary>
    static DataTable Customers()
    {
        var dt = new DataTable();
        dt.Columns.Add("id", typeof(int));
        dt.Columns.Add("客户类型id", typeof(int));
        dt.Columns.Add("搜索条件");
        dt.Columns.Add("公司名称");
        dt.Columns.Add("联系人");
        dt.Rows.Add(11, 2, "hxgs华星公司", "华星公司", "张三");
        dt.Rows.Add(12, 2, "yhsy远航商业", "远航商业", "李四");
        dt.Rows.Add(13, 2, "hysd恒远商店", "恒远商店", "王五");
        return dt;
    }

    static RichCombox.RichCombox Picker(Form f)
    {
        var rcb = new RichCombox.RichCombox { SetTextShowCol = 3, VisibleCols = new ArrayList() };
        f.Controls.Add(rcb);
        f.Show();
        rcb.dataTable = Customers();
        rcb.RowFilter = "搜索条件";
        rcb.VisibleCols.Add("id");
        rcb.VisibleCols.Add("客户类型id");
        rcb.VisibleCols.Add("搜索条件");
        return rcb;
    }

    /// <summary>
    /// The picker's text entry is its single child TextBox; Single throws if there is none or more
    /// than one.
    /// </summary>
    static TextBox Box(Control c) { return c.Controls.OfType<TextBox>().Single(); }

    [Fact]
    public void TypingFiltersTheListAndEnterPicksTheRow()
    {
        Ui.Run(() =>
        {
            var f = new Form();
            var rcb = Picker(f);
            int changed = 0;
            string valueSeen = null;
            rcb.TxtChanged += (s, e) => { changed++; valueSeen = rcb.SelectedValue.ToString(); };

            var box = Box(rcb);
            box.Focus();
            // The text 商 occurs in the 搜索条件 of rows 12 and 13 but not 11, so the list must hold
            // exactly those two, in table order.
            box.Text = "商";
            Ui.Pump(100);
            var list = f.Controls.OfType<DataGridView>().Single();
            Assert.True(list.Visible);
            Assert.Equal(new[] { "远航商业", "恒远商店" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["公司名称"].Value.ToString()).ToArray());
            // The assertions show that columns named in VisibleCols are hidden in the list: 搜索条件
            // is hidden, while 联系人, which is not named, stays visible.
            Assert.False(list.Columns["搜索条件"].Visible);
            Assert.True(list.Columns["联系人"].Visible);
            Assert.Equal("", rcb.SelectedValue);

            list.CurrentCell = list.Rows[1].Cells["公司名称"];
            list.Focus();
            // OnKeyDown is protected, so reflection calls it to deliver Enter straight to the grid
            // as a key press would.
            list.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { new KeyEventArgs(Keys.Enter) });

            Assert.Equal("13", rcb.SelectedValue);
            Assert.Equal("恒远商店", rcb.Text);
            Assert.Equal("13", valueSeen);
            Assert.False(list.Visible);
            // Typing and the pick each raised TxtChanged, so at least two events are counted;
            // valueSeen shows the handler already saw the new SelectedValue.
            Assert.True(changed >= 2);
        });
    }

    [Fact]
    public void SettingSelectedValueShowsThatCustomerAndClearEmptiesIt()
    {
        Ui.Run(() =>
        {
            var f = new Form();
            var rcb = Picker(f);

            rcb.SelectedValue = "12";
            Assert.Equal("远航商业", rcb.Text);
            Assert.Equal("12", rcb.SelectedValue.ToString());

            rcb.Clear();
            Assert.Equal("", rcb.SelectedValue.ToString());
            Assert.Equal("", rcb.Text);

            rcb.SelectedValue = "99";          // no such customer
            Assert.Equal("", rcb.SelectedValue.ToString());
        });
    }
}
