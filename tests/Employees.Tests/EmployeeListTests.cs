/*
 * Runs the employee list form Pridavex_FormEmp_list against employees created through
 * TestEmployees, whose Dispose removes them after each test. Each test searches for or selects a
 * row by name and acts through a toolbar button. It then checks the grid, Ui.Messages and the
 * Store_Emp row. The detail and edit dialogs are handled through Find.OnNextDialog, whose callback
 * reads the dialog and closes it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Emp_list.UI;
using Xunit;

/// <summary>
/// The employee list (010, started by Emp_list.exe): search, show, edit and logical delete through its
/// toolbar. The tests run in the culture the program ran in (zh-CN).
/// </summary>
public class EmployeeListTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own TestEmployees and
    /// Dispose clears only that test's names.
    /// </summary>
    readonly TestEmployees emps = new TestEmployees();

    public EmployeeListTests()
    {
        // DefaultThreadCurrentCulture applies to threads that have not set their own culture, so
        // the forms format text as zh-CN.
        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("zh-CN");
    }

    public void Dispose()
    {
        emps.Dispose();
    }

    static Pridavex_FormEmp_list ShowList()
    {
        var list = new Pridavex_FormEmp_list();
        list.Show();
        Ui.Pump();
        return list;
    }

    /// <summary>Types a name into the 姓名 filter (the list searches as it changes).</summary>
    static void SearchName(Pridavex_FormEmp_list list, string name)
    {
        Find.Text(list, "empname", name);
        Ui.Pump();
    }

    [Fact]
    public void SearchByNameAndTypeListsTheMatchingEmployees()
    {
        // NewName returns a unique prefix; 甲 and 乙 extend it, and the like-prefix delete in
        // Dispose removes both.
        string prefix = emps.NewName("搜");
        emps.Add(prefix + "甲", state: 1);
        emps.Add(prefix + "乙", state: 2);
        Ui.Run(() =>
        {
            var list = ShowList();
            SearchName(list, prefix);
            Assert.Equal(new[] { prefix + "乙", prefix + "甲" }, Find.Column(list.dgdInfo, "姓名").OrderBy(n => n));

            // Code 2 of empstate shows as 合同工, the state given to 乙.
            Find.Code(list, "empstate", "2");
            Find.In<Button>(list, "btnSearch").PerformClick();
            Ui.Pump();
            Assert.Equal(new[] { prefix + "乙" }, Find.Column(list.dgdInfo, "姓名"));
            Assert.Equal("合同工", list.dgdInfo.Rows[0].Cells["职工类型"].Value);
            // The birthday cell holds text formatted as 1990-05-01, not a DateTime.
            Assert.Equal("1990-05-01", list.dgdInfo.Rows[0].Cells["出生日期"].Value);
            Assert.Empty(Ui.Messages);
        });
    }

    [Fact]
    public void DetailShowsTheSelectedEmployee()
    {
        string name = emps.NewName();
        emps.Add(name);
        Ui.Run(() =>
        {
            var list = ShowList();
            SearchName(list, name);
            Find.Select(list.dgdInfo, "姓名", name);
            string[] shown = null;
            Find.OnNextDialog<Pridavex_FormEmp_show>(show =>
            {
                Ui.Pump();
                // empout is expected to be empty because Add stores it as 1900-01-01, the unset
                // date.
                shown = new[] { "empname", "empgender", "empbirthday", "empdpt", "empduty", "empstate", "empdiploma", "empgovernment", "empin", "empout" }
                    .Select(n => Find.In<TextBox>(show, n).Text).ToArray();
                show.btnCancel.PerformClick();
            });
            list.btnDetial.PerformClick();

            Assert.Equal(new[] { name, "男", "1990-05-01", "销售部", "职员", "正式工", "本科", "中共党员", "2020-03-01", "" }, shown);
            Assert.Empty(Ui.Messages);
        });
    }

    [Fact]
    public void EditedEmployeeIsSavedAndListed()
    {
        string name = emps.NewName();
        // full: false leaves the optional dictionary fields at code 0, and the final check shows
        // the save keeps empgovernment at 0.
        int id = emps.Add(name, full: false);
        Ui.Run(() =>
        {
            var list = ShowList();
            SearchName(list, name);
            Find.Select(list.dgdInfo, "姓名", name);
            string[] loaded = null;
            Find.OnNextDialog<Pridavex_FormEmp_update>(update =>
            {
                Ui.Pump();
                loaded = new[] { Find.In<Label>(update, "empcode").Text, Find.In<TextBox>(update, "empname").Text,
                                 Find.In<ComboBox>(update, "empstate").Text, Find.In<TextBox>(update, "emptel").Text };
                Find.Text(update, "emptel", "13912345678");
                Find.Code(update, "empstate", "3");
                Find.Date(update, "empbargainbegin", "2020-03-01");     // a contract with no end date
                Find.In<Button>(update, "btnSave").PerformClick();
                update.Close();
            });
            list.btnEdit.PerformClick();
            Ui.Pump();

            // empcode is skipped because Add gives each employee a random code.
            Assert.Equal(new[] { name, "正式工", "13800138000" }, loaded.Skip(1));
            Assert.Equal(new[] { "修改员工成功!" }, Ui.Messages);
            SearchName(list, name);
            // After the edit, code 3 of empstate shows as 临时工 once the list is searched again.
            Assert.Equal("临时工", list.dgdInfo.Rows[0].Cells["职工类型"].Value);
        });
        var row = Db.Query("select emptel, empstate, empbirthday, empgovernment from Store_Emp where id = @p0", id).Rows[0];
        Assert.Equal("13912345678", row["emptel"]);
        Assert.Equal(3, row["empstate"]);
        Assert.Equal(new DateTime(1990, 5, 1), row["empbirthday"]);
        Assert.Equal(0, row["empgovernment"]);
    }

    [Fact]
    public void DeletedEmployeeIsGoneFromTheList()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        Ui.Run(() =>
        {
            var list = ShowList();
            Find.Select(list.dgdInfo, "姓名", name);     // the newest, on the first page
            list.btnDelete.PerformClick();
            Ui.Pump();

            // The delete confirmation is the only message recorded; no separate success message is
            // shown.
            Assert.Equal(new[] { "星河提示:\r\n真的要删除吗?" }, Ui.Messages);
            Assert.DoesNotContain(name, Find.Column(list.dgdInfo, "姓名"));
        });
        // isaction 1 marks the row deleted; the row stays in Store_Emp until Dispose removes it.
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("select isaction from Store_Emp where id = @p0", id)));
    }
}
