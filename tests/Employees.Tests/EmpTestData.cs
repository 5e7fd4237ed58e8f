using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using telteZo.RefoCtrls;

/// <summary>
/// Employees of the test's own (unique names), stored as the add form stores them (dictionary codes,
/// unset dates as 1900-01-01), and removed again with their family, resume and credit rows.
/// </summary>
public sealed class TestEmployees : IDisposable
{
    static readonly Random random = new Random();
    readonly List<string> names = new List<string>();

    /// <summary>The state the start leaves (Program.Main takes the first user: admin, id 1).</summary>
    public TestEmployees()
    {
        telteZo.Common.PostID = "1";
        telteZo.Common.PostName = "admin";
        telteZo.Common.EmpCode = "0001";
        telteZo.Common.EmpName = "管理员";
    }

    /// <summary>A unique name: prefix + 8 hex digits; the test's employees (this name, or names starting with it) are removed by it.</summary>
    public string NewName(string prefix = "员工")
    {
        string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        names.Add(name);
        return name;
    }

    /// <summary>A unique ID-card number (17 digits and X).</summary>
    public static string NewPid()
    {
        lock (random)
            return "1" + random.Next(10000000, 99999999) + random.Next(10000000, 99999999) + "X";
    }

    /// <summary>
    /// An active employee (男, born 1990-05-01, 职员 of 销售部, 正式工 unless given, 本科, 中共党员, ...);
    /// with full false the optional lists are left at "任意..." (code 0), as the add form leaves them.
    /// Returns its id.
    /// </summary>
    public int Add(string name, string pid = null, int state = 1, int duty = 4, bool full = true)
    {
        int o = full ? 1 : 0;
        Db.Exec("insert into Store_Emp (guid, inputempid, modifyempid, isaction, empcode, empname, empgender, empbirthday, emppid, " +
                "empdiploma, empschool, empspeciality, empdpt, empduty, emptel, empemail, empadr, emppic, empstate, empin, empout, " +
                "empbirthplace, empcoding, emphealth, empmarriage, empnation, empgovernment, empdutyname, empunits, emporigin, empygxs, " +
                "empbargainbegin, empbargainover, empremark) " +
                "values (newid(), 1, 1, 0, @p0, @p1, 1, '1990-05-01', @p2, '5', '', '', 3, @p3, '13800138000', '', '', '', @p4, " +
                "'2020-03-01', '1900-01-01', '北京', '', @p5, @p5, @p5, @p6, @p5, '', @p5, @p5, '1900-01-01', '1900-01-01', '')",
                "T" + Guid.NewGuid().ToString("N").Substring(0, 6), name, pid ?? NewPid(), duty, state, o, 3 * o);
        return Convert.ToInt32(Db.Scalar("select max(id) from Store_Emp where empname = @p0", name));
    }

    public void Dispose()
    {
        foreach (string name in names)
        {
            foreach (string table in new[] { "Store_Empfamily", "Store_Empresume", "Store_Empcredit" })
                Db.Exec("delete from " + table + " where empid in (select id from Store_Emp where empname like concat(@p0, '%'))", name);
            Db.Exec("delete from Store_Emp where empname like concat(@p0, '%')", name);
        }
    }
}

public static partial class Find
{
    public static void Text(Control root, string name, string text)
    {
        In<Control>(root, name).Text = text;
    }

    /// <summary>Chooses the item with this code in a combo box bound to a dictionary.</summary>
    public static void Code(Control root, string name, string code)
    {
        In<ComboBox>(root, name).SelectedValue = code;
    }

    public static void Date(Control root, string name, string date)
    {
        In<refoDate>(root, name).DateString = date;
    }

    /// <summary>The row whose column shows value, made the current and only selected row, as a click on it does.</summary>
    public static int Select(DataGridView grid, string column, string value)
    {
        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[column].FormattedValue.ToString() == value);
        grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        grid.ClearSelection();
        row.Selected = true;
        return row.Index;
    }

}
