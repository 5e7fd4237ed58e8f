// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine.
// The report definition (.rdlc) in its plainest form: the parameters it declares and its data sets with their
// fields. Any RDL schema version: elements are matched by local name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportDefinition
    {
        internal sealed class Parameter
        {
            public string Name;
            public string Prompt;
            public bool HasDefault;
            public bool Nullable;
        }

        internal sealed class Field
        {
            public string Name;
            public string DataField;
        }

        public string Name;
        public string Title;          // the report's Description, else its name
        public readonly List<Parameter> Parameters = new List<Parameter>();
        public readonly Dictionary<string, List<Field>> DataSets = new Dictionary<string, List<Field>>(StringComparer.Ordinal);
        public readonly List<string> DataSetOrder = new List<string>();

        /// <summary>Reads the embedded resource: first from the assembly that named it, then from any loaded assembly.</summary>
        public static ReportDefinition Load(string resource, Assembly first)
        {
            List<Assembly> assemblies = new List<Assembly>();
            if (first != null) assemblies.Add(first);
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
            foreach (Assembly asm in assemblies)
            {
                if (asm.IsDynamic) continue;
                Stream s = asm.GetManifestResourceStream(resource);
                if (s == null) continue;
                using (s)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(s);
                    return Parse(doc, resource);
                }
            }
            throw new InvalidOperationException("The report definition for report '" + resource + "' has not been specified");
        }

        static ReportDefinition Parse(XmlDocument doc, string resource)
        {
            // Only the Description, the declared parameters and the data sets with their fields
            // are read; the layout, expressions and schema are never checked, whereas ReportViewer
            // reports an invalid definition as an error when it processes the report.
            ReportDefinition def = new ReportDefinition();
            string name = resource.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase) ? resource.Substring(0, resource.Length - 5) : resource;
            def.Name = name.Substring(name.LastIndexOf('.') + 1);
            XmlElement description = Child(doc.DocumentElement, "Description");
            def.Title = description != null && description.InnerText.Trim().Length > 0 ? description.InnerText.Trim() : def.Name;
            foreach (XmlElement p in Elements(doc.DocumentElement, "ReportParameters", "ReportParameter"))
            {
                def.Parameters.Add(new Parameter
                {
                    Name = p.GetAttribute("Name"),
                    Prompt = Child(p, "Prompt") != null ? Child(p, "Prompt").InnerText : p.GetAttribute("Name"),
                    HasDefault = Child(p, "DefaultValue") != null,
                    Nullable = Child(p, "Nullable") != null && Child(p, "Nullable").InnerText.Trim().ToLowerInvariant() == "true"
                });
            }
            foreach (XmlElement ds in Elements(doc.DocumentElement, "DataSets", "DataSet"))
            {
                List<Field> fields = new List<Field>();
                foreach (XmlElement f in Elements(ds, "Fields", "Field"))
                {
                    XmlElement dataField = Child(f, "DataField");
                    fields.Add(new Field { Name = f.GetAttribute("Name"), DataField = dataField != null ? dataField.InnerText : f.GetAttribute("Name") });
                }
                string dsName = ds.GetAttribute("Name");
                def.DataSets[dsName] = fields;
                def.DataSetOrder.Add(dsName);
            }
            return def;
        }

        public Parameter FindParameter(string name)
        {
            foreach (Parameter p in Parameters)
                if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p;
            return null;
        }

        static XmlElement Child(XmlElement e, string localName)
        {
            foreach (XmlNode n in e.ChildNodes)
                if (n is XmlElement && n.LocalName == localName) return (XmlElement)n;
            return null;
        }

        static IEnumerable<XmlElement> Elements(XmlElement root, string listName, string itemName)
        {
            XmlElement list = Child(root, listName);
            if (list == null) yield break;
            foreach (XmlNode n in list.ChildNodes)
                if (n is XmlElement && n.LocalName == itemName) yield return (XmlElement)n;
        }
    }
}
