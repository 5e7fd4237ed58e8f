using System.Data;
using System.Linq;
using System.Windows.Forms;

/// <summary>What a print preview's ReportViewer shows: its message (the report's title), parameters and rows.</summary>
public sealed class Viewer
{
    public string Message;
    public DataTable Parameters;
    public DataTable Rows;

    public static Viewer Read(Form preview)
    {
        var viewer = preview.Controls.OfType<Microsoft.Reporting.WinForms.ReportViewer>().Single();
        var grids = viewer.Controls.OfType<DataGridView>().ToList();
        var strip = viewer.Controls.OfType<ToolStrip>().Single();
        return new Viewer
        {
            Message = strip.Items[1].Text,
            Rows = grids.Single(g => g.Dock == DockStyle.Fill).DataSource as DataTable,
            Parameters = grids.Single(g => g.Dock == DockStyle.Top).DataSource as DataTable,
        };
    }

    /// <summary>The value shown for the parameter whose prompt is prompt.</summary>
    public string Parameter(string prompt)
    {
        return Parameters.Rows.Cast<DataRow>().Single(r => (string)r[0] == prompt)[1].ToString();
    }
}
