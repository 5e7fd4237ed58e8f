using System.Reflection;
using System.Windows.Forms;

public static class Grid
{
    /// <summary>A click on a cell, as the grid raises it (CellClick handlers run).</summary>
    public static void Click(DataGridView grid, string column, int row)
    {
        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
    }
}

/// <summary>Makes inserts into a table fail for the rows whose column holds value (a trigger), until disposed.</summary>
public sealed class FailingInsert : System.IDisposable
{
    readonly string name;

    public FailingInsert(string table, string column, string value)
    {
        name = "goods_test_fail_" + System.Guid.NewGuid().ToString("N");
        Db.Exec("CREATE TRIGGER " + name + " BEFORE INSERT ON " + table + " FOR EACH ROW BEGIN " +
                "IF NEW." + column + " = '" + value + "' THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'test failure'; END IF; END");
    }

    public void Dispose()
    {
        Db.Exec("DROP TRIGGER IF EXISTS " + name);
    }
}
