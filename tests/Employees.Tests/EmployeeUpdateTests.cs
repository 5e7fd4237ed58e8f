/*
 * Drives the employee edit form Pridavex_FormEmp_update on its family, resume and award tabs. Each
 * test inserts one detail row straight into the database and opens the form with ShowTab. It
 * clicks that row in the tab's detail grid, so the tab's button reads 修改[&U], changes some inputs
 * and clicks the button. It then checks the single message, the refreshed detail grid and the
 * stored row, whose values one query joins with |.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Emp_list.UI;
using Xunit;

/// <summary>
/// The edit form the list's 修改 opens (Pridavex_FormEmp_update(id)): a click on a family, resume or
/// award row puts it into the inputs and the tab's button into 修改 mode; the button then saves it.
/// </summary>
public class EmployeeUpdateTests : IDisposable
{
    readonly TestEmployees emps = new TestEmployees();

    public EmployeeUpdateTests()
    {
        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("zh-CN");
    }

    public void Dispose()
    {
        emps.Dispose();
    }

    /// <summary>The edit form of the employee, on tab (1 family, 2 resume, 3 credit) with the employee picked by its 新增 link, which every row shows.</summary>
    static Pridavex_FormEmp_update ShowTab(int id, string name, int tab, string grid, string link)
    {
        var update = new Pridavex_FormEmp_update(id.ToString());
        update.Show();
        Ui.Pump();
        // The tab is chosen before its grid is looked up, and a pump follows so the page can
        // finish loading.
        Find.In<TabControl>(update, "tab_page").SelectedIndex = tab;
        Ui.Pump();
        var g = Find.In<DataGridView>(update, grid);
        Assert.All(Find.Column(g, link), text => Assert.Equal("新增", text));
        // Find.Select returns the index of the employee's row, and Find.Click clicks the link cell
        // in that row, picking the employee whose detail rows the tab then shows.
        Find.Click(g, link, Find.Select(g, "姓名", name));
        Ui.Pump();
        return update;
    }

    /// <summary>A click on the first row of a detail grid (on one of its data cells).</summary>
    static void ClickFirstRow(Form form, string grid, string column)
    {
        var g = Find.In<DataGridView>(form, grid);
        // CurrentCell is set to row 0 before the click, as a real click would set it.
        g.CurrentCell = g.Rows[0].Cells[column];
        Find.Click(g, column, 0);
    }

    static object Scalar(string sql, int id)
    {
        return Db.Scalar(sql, id);
    }

    [Fact]
    public void AFamilyRowIsEdited()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        // The family row copies id and empcode from the employee just added; familyconnection 4 is
        // the value the edit changes to 5.
        Db.Exec("insert into Store_Empfamily (inputempid, modifyempid, isaction, empid, empcode, familyname, familyconnection, familyunits) " +
                "select 1, 1, 0, id, empcode, '赵六', 4, '小学' from Store_Emp where id = @p0", id);
        Ui.Run(() =>
        {
            var update = ShowTab(id, name, 1, "dgdEmpFamilyQuery", "newAdd");
            ClickFirstRow(update, "dgdEmpFamilyInfo", "成员姓名");
            Assert.Equal("修改[&U]", Find.In<Button>(update, "btnAdd_family").Text);
            Assert.Equal("赵六", Find.In<TextBox>(update, "familyname").Text);
            Find.Code(update, "familyconnection", "5");
            Find.Text(update, "familyunits", "初中");
            Find.In<Button>(update, "btnAdd_family").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "执行更新成功" }, Ui.Messages);
            // Relationship code 5 shows as 其他 in the grid after saving.
            Assert.Equal(new[] { "其他" }, Find.Column(Find.In<DataGridView>(update, "dgdEmpFamilyInfo"), "关系"));
        });
        // Units and relationship are joined so one scalar checks both changed fields.
        Assert.Equal("初中|5", Scalar("select concat(familyunits, '|', familyconnection) from Store_Empfamily where empid = @p0", id));
    }

    [Fact]
    public void AResumeRowIsEdited()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        // The end date 2003-01-01 and duty code 4 are the two values the test changes.
        Db.Exec("insert into Store_Empresume (inputempid, modifyempid, isaction, empid, empcode, empstarttime, empfinishedtime, empargueman, unitsaddress, oldduty) " +
                "select 1, 1, '0', id, empcode, '2001-01-01', '2003-01-01', '钱七', '旧公司', 4 from Store_Emp where id = @p0", id);
        Ui.Run(() =>
        {
            var update = ShowTab(id, name, 2, "dgdEmpresume_Query", "dgdEmpresumeAdd");
            ClickFirstRow(update, "dgdEmpresume_info", "证明人");
            Assert.Equal("修改[&U]", Find.In<Button>(update, "btnAdd_resume").Text);
            Find.Date(update, "empfinishedtime", "2004-07-01");
            Find.Code(update, "oldduty", "2");
            Find.In<Button>(update, "btnAdd_resume").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "更新成功!" }, Ui.Messages);
            Assert.Equal(new[] { "部门经理" }, Find.Column(Find.In<DataGridView>(update, "dgdEmpresume_info"), "职务"));
        });
        // date() drops the time, so the end date compares as 2004-07-01; empargueman is included
        // to show that the untouched field keeps its value.
        Assert.Equal("2004-07-01|2|钱七", Scalar("select concat(date(empfinishedtime), '|', oldduty, '|', empargueman) from Store_Empresume where empid = @p0", id));
    }

    [Fact]
    public void AnAwardRowIsEdited()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        Db.Exec("insert into Store_Empcredit (inputempid, modifyempid, isaction, empid, empcode, empgettime, empgettitle, awardunits) " +
                "select 1, 1, 0, id, empcode, '2018-05-04', '先进个人', '分公司' from Store_Emp where id = @p0", id);
        Ui.Run(() =>
        {
            var update = ShowTab(id, name, 3, "dgdEmpcredit_Query", "dgdEmpcredit");
            // 所获称号 is both the column clicked and the one checked after saving.
            ClickFirstRow(update, "dgdEmpcredit_info", "所获称号");
            Assert.Equal("修改[&U]", Find.In<Button>(update, "btnAdd_credit").Text);
            Find.Text(update, "empgettitle", "劳动模范");
            Find.In<Button>(update, "btnAdd_credit").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "员工荣誉更新成功!" }, Ui.Messages);
            Assert.Equal(new[] { "劳动模范" }, Find.Column(Find.In<DataGridView>(update, "dgdEmpcredit_info"), "所获称号"));
        });
        // The award date is included to show it stays 2018-05-04 when only the title changes.
        Assert.Equal("劳动模范|2018-05-04", Scalar("select concat(empgettitle, '|', date(empgettime)) from Store_Empcredit where empid = @p0", id));
    }
}
