/*
 * Each test creates employees through TestEmployees, fills the add form's fields by control name
 * with the Find helpers, presses its buttons and checks the exact Ui.Messages texts, the grid
 * columns and the stored rows. The first tab adds an employee. Tabs 1 to 3 add family, resume and
 * award rows for an employee picked from a query grid. The refusal tests confirm that nothing was
 * written.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Emp_list.UI;
using Xunit;

/// <summary>
/// The add form the list's 添加 opens (Pridavex_FormEmp_info): a new employee on its first tab, and
/// family, resume and award rows for a listed employee on the other three; the checks it makes first.
/// </summary>
public class EmployeeInfoTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose afterwards, so every name taken
    /// through NewName is deleted after its own test.
    /// </summary>
    readonly TestEmployees emps = new TestEmployees();

    public EmployeeInfoTests()
    {
        // Date and other formatting in the forms follows zh-CN, as in SalesData.
        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("zh-CN");
    }

    public void Dispose()
    {
        emps.Dispose();
    }

    static Pridavex_FormEmp_info ShowInfo()
    {
        var info = new Pridavex_FormEmp_info();
        info.Show();
        Ui.Pump();
        return info;
    }

    /// <summary>The first tab filled with every required field (出生日期 only when birthday is given).</summary>
    static void FillEmployee(Form info, string name, string pid, string birthday = "1991-02-03")
    {
        // Gender 2, duty 3, department 1 and state 2 are dictionary codes.
        // AddedEmployeeGetsTheNextCode expects exactly these values in the stored row.
        Find.Text(info, "empname", name);
        Find.Code(info, "empgender", "2");
        // Passing null leaves 出生日期 unset, which AnEmployeeWithoutBirthdayIsRefused depends on.
        if (birthday != null)
            Find.Date(info, "empbirthday", birthday);
        Find.Text(info, "emppid", pid);
        Find.Text(info, "emptel", "13900139000");
        Find.Code(info, "empduty", "3");
        Find.Code(info, "empdpt", "1");
        Find.Code(info, "empstate", "2");
        Find.Date(info, "empin", "2021-01-04");
    }

    /// <summary>Opens tab (1 family, 2 resume, 3 credit) and, every row showing 新增, clicks the link column of the employee's row.</summary>
    static void PickEmployee(Pridavex_FormEmp_info info, int tab, string grid, string link, string name)
    {
        // Switching tab and pumping comes before the grid lookup. Every row's link must read 新增,
        // and Find.Select returns the index of the row that Find.Click then uses.
        Find.In<TabControl>(info, "tab_page").SelectedIndex = tab;
        Ui.Pump();
        var g = Find.In<DataGridView>(info, grid);
        Assert.All(Find.Column(g, link), text => Assert.Equal("新增", text));
        Find.Click(g, link, Find.Select(g, "姓名", name));
        Ui.Pump();
    }

    static int Count(string sql, params object[] values)
    {
        return Convert.ToInt32(Db.Scalar(sql, values));
    }

    [Fact]
    public void AddedEmployeeGetsTheNextCode()
    {
        string name = emps.NewName(), pid = TestEmployees.NewPid();
        // Only codes made entirely of digits count, taken as numbers. For example, a maximum of
        // "0012" gives 13 and the expected code "0013". With no such code the result is DBNull,
        // which gives 1 and "0001".
        object last = Db.Scalar("select max(cast(empcode as unsigned)) from Store_Emp where empcode regexp '^[0-9]+$'");
        int next = (last is DBNull ? 0 : Convert.ToInt32(last)) + 1;
        Ui.Run(() =>
        {
            var info = ShowInfo();
            FillEmployee(info, name, pid);
            Find.Date(info, "empbargainbegin", "2021-01-04");     // a contract with no end date
            Find.In<Button>(info, "btnAdd").PerformClick();

            // The list holds exactly one message, so any extra prompt fails the test. A successful
            // add also clears the name box.
            Assert.Equal(new[] { "系统提示:\r\n添加员工成功!" }, Ui.Messages);
            Assert.Equal("", Find.In<TextBox>(info, "empname").Text);
        });
        DataRow row = Db.Query("select * from Store_Emp where empname = @p0", name).Rows[0];
        Assert.Equal(next.ToString("0000"), row["empcode"]);
        // The birthday is FillEmployee's default of 1991-02-03. empout was never set and is stored
        // as 1900-01-01, and isaction 0 marks a live row.
        Assert.Equal(new object[] { 2, new DateTime(1991, 2, 3), pid, 3, 1, 2, new DateTime(2021, 1, 4), new DateTime(1900, 1, 1), new DateTime(2021, 1, 4), 0 },
                     new[] { row["empgender"], row["empbirthday"], row["emppid"], row["empduty"], row["empdpt"], row["empstate"], row["empin"], row["empout"], row["empbargainbegin"], row["isaction"] });
    }

    [Fact]
    public void AddedFamilyMemberIsListedForTheEmployee()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        Ui.Run(() =>
        {
            var info = ShowInfo();
            PickEmployee(info, 1, "dgdEmpFamilyQuery", "newAdd", name);
            // Picking the employee copies the name into the family tab's name box.
            Assert.Equal(name, Find.In<TextBox>(info, "empname_family").Text);
            Find.Text(info, "familyname", "张三");
            // Relation code 3 is displayed in the grid as 配偶.
            Find.Code(info, "familyconnection", "3");
            Find.Text(info, "familyunits", "第一中学");
            Find.In<Button>(info, "btnAdd_family").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "系统提示:\r\n执行插入成功!" }, Ui.Messages);
            var grid = Find.In<DataGridView>(info, "dgdEmpFamilyInfo");
            Assert.Equal(new[] { "张三" }, Find.Column(grid, "成员姓名"));
            Assert.Equal(new[] { "配偶" }, Find.Column(grid, "关系"));
            Assert.Equal("", Find.In<TextBox>(info, "familyname").Text);
            Find.In<Button>(info, "btnfamily_Query").PerformClick();
            // After a fresh query every link still reads 新增, so adding a member does not change
            // it.
            Assert.All(Find.Column(Find.In<DataGridView>(info, "dgdEmpFamilyQuery"), "newAdd"), text => Assert.Equal("新增", text));
        });
        Assert.Equal(1, Count("select count(*) from Store_Empfamily where empid = @p0 and familyname = '张三' and familyconnection = 3 and familyunits = '第一中学'", id));
    }

    [Fact]
    public void AddedResumeIsListedForTheEmployee()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        Ui.Run(() =>
        {
            var info = ShowInfo();
            PickEmployee(info, 2, "dgdEmpresume_Query", "dgdEmpresumeAdd", name);
            Find.Date(info, "empstarttime", "2010-09-01");
            Find.Date(info, "empfinishedtime", "2015-06-30");
            Find.Text(info, "empargueman", "李四");
            Find.Text(info, "unitsaddress", "某某公司");
            // Duty code 3 is displayed in the grid as 主管.
            Find.Code(info, "oldduty", "3");
            Find.In<Button>(info, "btnAddremuse").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "瑞锋提示:\r\n添加成功!" }, Ui.Messages);
            var grid = Find.In<DataGridView>(info, "dgdEmpresume_info");
            Assert.Equal(new[] { "主管" }, Find.Column(grid, "职务"));
            // The end-time cell holds a DateTime value, not text.
            Assert.Equal(new DateTime(2015, 6, 30), grid.Rows[0].Cells["结束时间"].Value);
        });
        Assert.Equal(1, Count("select count(*) from Store_Empresume where empid = @p0 and empstarttime = '2010-09-01' and oldduty = 3 and empargueman = '李四'", id));
    }

    [Fact]
    public void AddedAwardIsListedForTheEmployee()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        Ui.Run(() =>
        {
            var info = ShowInfo();
            PickEmployee(info, 3, "dgdEmpcredit_Query", "dgdEmpcredit", name);
            Find.Date(info, "empgettime", "2019-12-01");
            Find.Text(info, "empgettitle", "优秀员工");
            Find.Text(info, "awardunits", "总公司");
            Find.In<Button>(info, "btnAddcredit").PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "瑞锋提示:\r\n执行插入成功!" }, Ui.Messages);
            Assert.Equal(new[] { "优秀员工" }, Find.Column(Find.In<DataGridView>(info, "dgdEmpcredit_info"), "所获称号"));
        });
        Assert.Equal(1, Count("select count(*) from Store_Empcredit where empid = @p0 and empgettime = '2019-12-01' and awardunits = '总公司'", id));
    }

    [Fact]
    public void AnIdCardNumberOnFileIsRefused()
    {
        string pid = TestEmployees.NewPid();
        emps.Add(emps.NewName(), pid);
        string name = emps.NewName();
        Ui.Run(() =>
        {
            var info = ShowInfo();
            // The stored number ends in X, and the lowered copy ending in x is still refused as a
            // duplicate.
            FillEmployee(info, name, pid.ToLower());
            Find.In<Button>(info, "btnAdd").PerformClick();

            Assert.Equal(new[] { "瑞锋提示:\r\n-此[身份证]已经存在,请您重新生成新的身份证!\r\n" }, Ui.Messages);
        });
        Assert.Equal(0, Count("select count(*) from Store_Emp where empname = @p0", name));
    }

    [Fact]
    public void AFamilyMemberOfTheSameNameAndRelationIsRefused()
    {
        string name = emps.NewName();
        int id = emps.Add(name);
        // The existing member 王五 with relation 1 is seeded directly, taking empcode from the
        // employee row.
        Db.Exec("insert into Store_Empfamily (inputempid, modifyempid, isaction, empid, empcode, familyname, familyconnection, familyunits) " +
                "select 1, 1, 0, id, empcode, '王五', 1, '工厂' from Store_Emp where id = @p0", id);
        Ui.Run(() =>
        {
            var info = ShowInfo();
            PickEmployee(info, 1, "dgdEmpFamilyQuery", "newAdd", name);
            Find.Text(info, "familyname", "王五");
            Find.Code(info, "familyconnection", "1");
            // Only the work unit differs. The same name and relation alone are enough for the
            // refusal.
            Find.Text(info, "familyunits", "别的单位");
            Find.In<Button>(info, "btnAdd_family").PerformClick();

            Assert.Equal(new[] { "瑞锋提示:\r\n-用户具有相同的亲属关系和亲属关系的姓名,请重新填写!\r\n" }, Ui.Messages);
        });
        // Only the seeded row exists, so the refused add wrote nothing.
        Assert.Equal(1, Count("select count(*) from Store_Empfamily where empid = @p0", id));
    }

    [Fact]
    public void AnEmployeeWithoutBirthdayIsRefused()
    {
        string name = emps.NewName();
        Ui.Run(() =>
        {
            var info = ShowInfo();
            FillEmployee(info, name, TestEmployees.NewPid(), birthday: null);
            Find.In<Button>(info, "btnAdd").PerformClick();

            Assert.Equal(new[] { "瑞锋提示:\r\n-请填写[出生日期]!\r\n" }, Ui.Messages);
        });
        Assert.Equal(0, Count("select count(*) from Store_Emp where empname = @p0", name));
    }

    [Fact]
    public void ClearingThePhotoDropsItsPath()
    {
        Ui.Run(() =>
        {
            var info = ShowInfo();
            Find.Text(info, "emppic", "\\emppic\\photo.jpg");     // as 添加照片 leaves it
            Find.In<Button>(info, "btnDeletePhoto").PerformClick();

            Assert.Equal("", Find.In<TextBox>(info, "emppic").Text);
            // Clearing the photo empties both the path box and the picture box image.
            Assert.Null(Find.In<PictureBox>(info, "picShow").Image);
        });
    }
}
