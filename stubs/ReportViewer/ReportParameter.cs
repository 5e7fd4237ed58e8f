// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine:
// only the members the program calls. A report parameter: a name and its value.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection();
            Values.Add(value);
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }
    }
}
