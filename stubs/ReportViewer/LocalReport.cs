// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine:
// only the members the program calls. LocalReport reads the report definition the program names (an embedded
// .rdlc), refuses a parameter or a data source the report does not declare, and renders pages that show the
// report's parameters and the rows of its data sets (ReportPages).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public sealed class LocalReport
    {
        private string embeddedResource;
        private Assembly resourceAssembly;
        private ReportDefinition definition;
        private readonly Dictionary<string, string> parameterValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        /// <summary>The manifest resource name of the .rdlc, looked up in the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return embeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                embeddedResource = value;
                resourceAssembly = Assembly.GetCallingAssembly();
                definition = null;
                parameterValues.Clear();
            }
        }

        public ReportDataSourceCollection DataSources { get; private set; }

        /// <summary>Sets parameter values; a name the report does not declare is refused.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            ReportDefinition def = Definition;
            foreach (ReportParameter p in parameters)
            {
                if (def.FindParameter(p.Name) == null)
                    throw new ArgumentException("An attempt was made to set a report parameter '" + p.Name + "' that is not defined in this report.");
            }
            foreach (ReportParameter p in parameters)
            {
                parameterValues[p.Name] = p.Values.Count > 0 ? p.Values[0] : null;
            }
        }

        /// <summary>Checks the report against what has been supplied.</summary>
        public void Refresh()
        {
            Validate();
        }

        /// <summary>
        /// Renders the report page by page, asking createStream for each page's stream. deviceInfo gives
        /// OutputFormat (EMF or an image format), PageWidth/PageHeight and margins in inches.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            Validate();
            DeviceInfo info = DeviceInfo.Parse(deviceInfo);
            ReportPages pages = new ReportPages(this);
            int count = pages.Count(info.PageSize, info.Margins);
            for (int i = 0; i < count; i++)
            {
                Stream s = createStream(definition.Name + "_" + (i + 1), info.Extension, null, info.MimeType, true);
                pages.Write(s, i, info);
            }
            warnings = new Warning[0];
        }

        #region Used by ReportViewer and ReportPages
        internal ReportDefinition Definition
        {
            get
            {
                if (definition == null)
                {
                    if (string.IsNullOrEmpty(embeddedResource))
                        throw new InvalidOperationException("The report definition for report 'Report' has not been specified");
                    definition = ReportDefinition.Load(embeddedResource, resourceAssembly);
                }
                return definition;
            }
        }

        /// <summary>Declared parameters with the values set (the default, when the report has one, shows as "").</summary>
        internal List<KeyValuePair<string, string>> ParameterList()
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (ReportDefinition.Parameter p in Definition.Parameters)
            {
                string v;
                parameterValues.TryGetValue(p.Name, out v);
                list.Add(new KeyValuePair<string, string>(p.Prompt, v ?? ""));
            }
            return list;
        }

        /// <summary>The rows of a declared data set as the report sees them: one column per declared field.</summary>
        internal DataTable DataSetTable(string dataSet)
        {
            DataTable result = new DataTable(dataSet);
            List<ReportDefinition.Field> fields = Definition.DataSets[dataSet];
            foreach (ReportDefinition.Field f in fields)
                result.Columns.Add(f.Name, typeof(string));
            DataTable source = null;
            foreach (ReportDataSource ds in DataSources)
                if (ds.Name == dataSet) source = ds.Value as DataTable;
            if (source == null)
                return result;
            foreach (DataRow row in source.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                DataRow r = result.NewRow();
                for (int i = 0; i < fields.Count; i++)
                    r[i] = source.Columns.Contains(fields[i].DataField) ? Convert.ToString(row[fields[i].DataField]) : "";
                result.Rows.Add(r);
            }
            return result;
        }

        internal void Clear()
        {
            embeddedResource = null;
            resourceAssembly = null;
            definition = null;
            parameterValues.Clear();
            DataSources.Clear();
        }

        /// <summary>
        /// Refuses a data source the report does not declare, a declared data set with no data source and a
        /// declared parameter with no value and no default.
        /// </summary>
        internal void Validate()
        {
            ReportDefinition def = Definition;
            foreach (ReportDataSource ds in DataSources)
            {
                if (ds.Name == null || !def.DataSets.ContainsKey(ds.Name))
                    throw new InvalidOperationException("The report does not declare a data set '" + ds.Name + "'.");
                if (!(ds.Value is DataTable))
                    throw new InvalidOperationException("The data source '" + ds.Name + "' is not a DataTable.");
            }
            foreach (string name in def.DataSetOrder)
            {
                bool found = false;
                foreach (ReportDataSource ds in DataSources)
                    if (ds.Name == name) found = true;
                if (!found)
                    throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + name + "'.");
            }
            foreach (ReportDefinition.Parameter p in def.Parameters)
            {
                if (!parameterValues.ContainsKey(p.Name) && !p.HasDefault && !p.Nullable)
                    throw new InvalidOperationException("The '" + p.Name + "' parameter is missing a value");
            }
        }
        #endregion
    }

    /// <summary>The parts of deviceInfo the stand-in uses.</summary>
    internal sealed class DeviceInfo
    {
        public string OutputFormat = "EMF";
        public System.Drawing.SizeF PageSize = new System.Drawing.SizeF(8.5f, 11f);          // inches
        public float[] Margins = new float[] { 0.25f, 0.25f, 0.25f, 0.25f };                // top, left, right, bottom

        public string Extension { get { return OutputFormat.ToLowerInvariant() == "emf" ? "EMF" : OutputFormat.ToLowerInvariant(); } }
        public string MimeType { get { return OutputFormat.ToLowerInvariant() == "emf" ? "image/emf" : "image/" + OutputFormat.ToLowerInvariant(); } }

        public static DeviceInfo Parse(string xml)
        {
            DeviceInfo info = new DeviceInfo();
            if (string.IsNullOrEmpty(xml)) return info;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                string v = n.InnerText.Trim();
                switch (n.LocalName)
                {
                    case "OutputFormat": info.OutputFormat = v; break;
                    case "PageWidth": info.PageSize.Width = Inches(v); break;
                    case "PageHeight": info.PageSize.Height = Inches(v); break;
                    case "MarginTop": info.Margins[0] = Inches(v); break;
                    case "MarginLeft": info.Margins[1] = Inches(v); break;
                    case "MarginRight": info.Margins[2] = Inches(v); break;
                    case "MarginBottom": info.Margins[3] = Inches(v); break;
                }
            }
            return info;
        }

        static float Inches(string v)
        {
            v = v.ToLowerInvariant();
            float f;
            if (v.EndsWith("in")) return float.Parse(v.Substring(0, v.Length - 2), System.Globalization.CultureInfo.InvariantCulture);
            if (v.EndsWith("cm")) return float.Parse(v.Substring(0, v.Length - 2), System.Globalization.CultureInfo.InvariantCulture) / 2.54f;
            if (v.EndsWith("mm")) return float.Parse(v.Substring(0, v.Length - 2), System.Globalization.CultureInfo.InvariantCulture) / 25.4f;
            return float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : 0f;
        }
    }
}
