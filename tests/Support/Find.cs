using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>The screens' private controls by name, and the clicks and dialogs a user's action raises.</summary>
public static partial class Find
{
    /// <summary>The control called name anywhere under root (the screens keep theirs private).</summary>
    public static T In<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    /// <summary>Whether control lies wholly inside what each of its parents shows (nothing of it cut off).</summary>
    public static bool Shown(Control control)
    {
        var bounds = control.RectangleToScreen(control.ClientRectangle);
        for (var parent = control.Parent; parent != null; parent = parent.Parent)
            if (!parent.RectangleToScreen(parent.ClientRectangle).Contains(bounds))
                return false;
        return true;
    }

    /// <summary>Makes row the current and only selected row, as a click on it does.</summary>
    public static void Select(DataGridView grid, DataGridViewRow row)
    {
        grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        grid.ClearSelection();
        row.Selected = true;
    }

    /// <summary>The row whose column shows value, or null.</summary>
    public static DataGridViewRow Row(DataGridView grid, string column, string value)
    {
        return grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => r.Cells[column].FormattedValue.ToString() == value);
    }

    /// <summary>The texts of a grid column, row by row.</summary>
    public static string[] Column(DataGridView grid, string column)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].FormattedValue.ToString()).ToArray();
    }

    /// <summary>A click on a grid cell, as the grid raises it (CellClick handlers run).</summary>
    public static void Click(DataGridView grid, int column, int row)
    {
        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
    }

    public static void Click(DataGridView grid, string column, int row)
    {
        Click(grid, grid.Columns[column].Index, row);
    }

    /// <summary>
    /// Handles the next modal dialog of type D once (read it, fill it, click, ...), right after the tick
    /// that finds it, so that the timer can answer the message boxes the handler raises.
    /// </summary>
    public static void OnNextDialog<D>(Action<D> handle) where D : Form
    {
        bool done = false;
        Ui.OnDialog = f =>
        {
            if (done || !(f is D))
                return false;
            done = true;
            f.BeginInvoke((Action)(() => handle((D)f)));
            return true;
        };
    }
}
