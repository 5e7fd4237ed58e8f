// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine:
// only the members the program calls. A data source: the name of a data set the report declares and its rows.
using System.Collections.ObjectModel;
using System.Data;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        /// <summary>A DataTable (the program passes nothing else).</summary>
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>A rendering warning; this stand-in reports none.</summary>
    public sealed class Warning
    {
        public string Message { get; set; }
    }

    /// <summary>Asked once per rendered page for the stream to write it to.</summary>
    public delegate System.IO.Stream CreateStreamCallback(string name, string extension, System.Text.Encoding encoding, string mimeType, bool willSeek);
}
