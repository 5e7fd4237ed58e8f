/*
 * Exercises the customer list form and its edit dialog Pridavex_FormCustomerList_update. The cases
 * are search by name and by type, editing a selected customer, refusing a taken name, and logical
 * delete. Customers are inserted directly through TestCustomerType.AddCustomer, and the forms are
 * driven inside Ui.Run. Results are checked on the grid through Names and in the database after
 * Ui.Run returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Customer_list.UI;
using Xunit;

/// <summary>客户管理 › 查询客户 (006 Customer_list.UI.Pridavex_FormCustomerList_list and its edit dialog).</summary>
public class CustomerListTests
{
    static Pridavex_FormCustomerList_list OpenList()
    {
        var list = new Pridavex_FormCustomerList_list();
        list.Show();
        Ui.Pump();
        return list;
    }

    static string[] Names(DataGridView grid)
    {
        // Names are sorted so comparisons do not depend on the grid's row order.
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["公司名称"].FormattedValue.ToString()).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void TheListSearchesByNameAndByType()
    {
        using (var type = new TestCustomerType())
        {
            string a = "测试客户" + type.Tag + "甲", b = "测试客户" + type.Tag + "乙";
            type.AddCustomer(a);
            type.AddCustomer(b);
            string[] byName = null, byType = null;
            string typeShown = null;
            Ui.Run(() =>
            {
                var list = OpenList();
                // No search button is clicked; the short pump after setting the text is what lets
                // the grid refresh.
                Find.In<TextBox>(list, "companyname").Text = a;
                Ui.Pump(100);
                byName = Names(list.dgdInfo);
                typeShown = list.dgdInfo.Rows[0].Cells["客户类型"].FormattedValue.ToString();
                // The name filter is cleared first, so only the type filter narrows the list,
                // leaving both customers a and b.
                Find.In<TextBox>(list, "companyname").Text = "";
                Find.In<ComboBox>(list, "customertype").SelectedValue = type.Code;
                Ui.Pump(100);
                byType = Names(list.dgdInfo);
            });

            Assert.Equal(new[] { a }, byName);
            Assert.Equal(type.Name, typeShown);
            Assert.Equal(new[] { a, b }.OrderBy(n => n), byType);
        }
    }

    [Fact]
    public void EditingTheSelectedCustomerSavesItAndRefreshesTheList()
    {
        using (var type = new TestCustomerType())
        {
            string name = "测试客户" + type.Tag;
            // The xinfo 1,中国银行 seeds the bank field (code 1), which the edit grid must show in row
            // 0, column 3.
            int id = type.AddCustomer(name, "13800000000", "1,中国银行");
            string[] shown = null;
            string bankShown = null;
            Ui.Run(() =>
            {
                bool done = false;
                // Runs when btnEdit opens the edit dialog: it renames the customer, fills the 税号
                // row (code 3) and queues the OK click.
                Ui.OnDialog = f =>
                {
                    var edit = f as Pridavex_FormCustomerList_update;
                    if (done || edit == null)
                        return false;
                    done = true;
                    Find.In<TextBox>(edit, "tbCompanyName").Text = name + "改";
                    var grid = Find.In<DataGridView>(edit, "dgdinfo");
                    bankShown = grid.Rows[0].Cells[3].FormattedValue.ToString();
                    grid.Rows[1].Cells[3].Value = "TAX123";
                    // BeginInvoke defers the click until after the handler has returned, so the
                    // dialog is already running when OK is pressed.
                    edit.BeginInvoke((Action)(() => edit.btnOK.PerformClick()));
                    return true;
                };
                var list = OpenList();
                Find.In<TextBox>(list, "companyname").Text = name;
                Ui.Pump(100);
                Find.Select(list.dgdInfo, list.dgdInfo.Rows[0]);
                list.btnEdit.PerformClick();
                // Names is read right after PerformClick returns, so the list must already be
                // refreshed by the time the edit dialog has closed.
                shown = Names(list.dgdInfo);
            });

            Assert.Equal("中国银行", bankShown);
            Assert.Contains(Ui.Messages, m => m.Contains("修改客户信息成功"));
            Assert.Equal(new[] { name + "改" }, shown);
            Assert.Equal(name + "改", Db.Scalar("select companyname from Store_Customer where id = @p0", id));
            // Both code,value pairs are kept, joined with |.
            Assert.Equal("1,中国银行|3,TAX123", Db.Scalar("select xinfo from Store_CustomerX where customerid = @p0 and isaction = 0", id));
        }
    }

    [Fact]
    public void EditingToANameAnotherCustomerHasIsRefused()
    {
        using (var type = new TestCustomerType())
        {
            string name = "测试客户" + type.Tag, other = "测试客户" + type.Tag + "乙";
            int id = type.AddCustomer(name);
            type.AddCustomer(other);
            Ui.Run(() =>
            {
                var edit = new Pridavex_FormCustomerList_update(id.ToString());
                edit.Show();
                Ui.Pump();
                Find.In<TextBox>(edit, "tbCompanyName").Text = other;
                edit.btnOK.PerformClick();
                Ui.Pump();
            });

            Assert.Contains(Ui.Messages, m => m.Contains("此[客户企业名称]已经存在"));
            Assert.Equal(name, Db.Scalar("select companyname from Store_Customer where id = @p0", id));
        }
    }

    [Fact]
    public void DeletingMarksTheCustomerDeletedAndDropsItFromTheList()
    {
        using (var type = new TestCustomerType())
        {
            string name = "测试客户" + type.Tag;
            int id = type.AddCustomer(name);
            int rowsAfter = -1;
            Ui.Run(() =>
            {
                var list = OpenList();
                Find.In<TextBox>(list, "companyname").Text = name;
                Ui.Pump(100);
                Find.Select(list.dgdInfo, list.dgdInfo.Rows[0]);
                list.btnDelete.PerformClick();
                rowsAfter = list.dgdInfo.Rows.Count;
            });

            Assert.Contains(Ui.Messages, m => m.Contains("删除成功"));
            // Deletion only sets isaction to 1 and the row remains, which is why
            // TestCustomerType.Dispose can still find it by type and delete it.
            Assert.Equal(1, Db.Scalar("select isaction from Store_Customer where id = @p0", id));
            // rowsAfter is read right after the click, so the grid must already be requeried by
            // then.
            Assert.Equal(0, rowsAfter);
        }
    }
}
