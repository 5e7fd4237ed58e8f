// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine.
// The pages of a report in the plainest layout: the report's title (Description) or name, its parameters two to a line, then for each
// data set a table with one column per declared field, continued with its header on the next pages. Units are
// hundredths of an inch (the unit of a printer's Graphics); what draws them is an IPageCanvas (Emf.cs).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportPages
    {
        enum Kind { Title, Parameters, Header, Row }

        sealed class Line
        {
            public Kind Kind;
            public int Index;          // Parameters: first parameter; Header/Row: data set
            public int Row;
            public float Height;
        }

        const float LineHeight = 20f;
        const float TitleHeight = 34f;

        readonly string title;
        readonly List<KeyValuePair<string, string>> parameters;
        readonly List<DataTable> tables = new List<DataTable>();

        public ReportPages(LocalReport report)
        {
            title = report.Definition.Title;
            parameters = report.ParameterList();
            foreach (string ds in report.Definition.DataSetOrder)
                tables.Add(report.DataSetTable(ds));
        }

        static Font NewFont(float size, FontStyle style)
        {
            // One fixed typeface is used for every piece of text, whereas ReportViewer takes fonts
            // from the report's own text box styles.
            return new Font("宋体", size, style);
        }

        /// <summary>
        /// The body and text boxes of the .rdlc play no part here. Every report comes out as its
        /// title, its parameters two to a line and one plain table per data set, whereas
        /// ReportViewer lays out pages as the definition describes them.
        /// </summary>
        List<Line> Lines()
        {
            List<Line> lines = new List<Line>();
            lines.Add(new Line { Kind = Kind.Title, Height = TitleHeight });
            for (int i = 0; i < parameters.Count; i += 2)
                lines.Add(new Line { Kind = Kind.Parameters, Index = i, Height = LineHeight });
            for (int t = 0; t < tables.Count; t++)
            {
                lines.Add(new Line { Kind = Kind.Header, Index = t, Height = LineHeight + 6 });
                for (int r = 0; r < tables[t].Rows.Count; r++)
                    lines.Add(new Line { Kind = Kind.Row, Index = t, Row = r, Height = LineHeight });
            }
            return lines;
        }

        /// <summary>Splits the lines into pages; a table continued on a new page repeats its header.</summary>
        List<List<Line>> Paginate(float contentHeight)
        {
            List<List<Line>> pages = new List<List<Line>>();
            List<Line> page = new List<Line>();
            float used = 0;
            foreach (Line line in Lines())
            {
                if (used + line.Height > contentHeight && page.Count > 0)
                {
                    pages.Add(page);
                    page = new List<Line>();
                    used = 0;
                    if (line.Kind == Kind.Row)
                    {
                        Line header = new Line { Kind = Kind.Header, Index = line.Index, Height = LineHeight + 6 };
                        page.Add(header);
                        used += header.Height;
                    }
                }
                page.Add(line);
                used += line.Height;
            }
            pages.Add(page);
            return pages;
        }

        static RectangleF Content(SizeF pageInches, float[] marginInches)
        {
            return new RectangleF(marginInches[1] * 100, marginInches[0] * 100,
                (pageInches.Width - marginInches[1] - marginInches[2]) * 100,
                (pageInches.Height - marginInches[0] - marginInches[3]) * 100);
        }

        public int Count(SizeF pageInches, float[] marginInches)
        {
            return Paginate(Content(pageInches, marginInches).Height).Count;
        }

        /// <summary>Draws page 'page' (0-based) in hundredths of an inch inside 'content'.</summary>
        public void Draw(IPageCanvas g, int page, RectangleF content)
        {
            List<List<Line>> pages = Paginate(content.Height);
            if (page < 0 || page >= pages.Count) return;
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.LineAlignment = StringAlignment.Center;
            using (Font font = NewFont(9f, FontStyle.Regular))
            using (Font bold = NewFont(9f, FontStyle.Bold))
            using (Font big = NewFont(14f, FontStyle.Bold))
            {
                float y = content.Top;
                foreach (Line line in pages[page])
                {
                    switch (line.Kind)
                    {
                        case Kind.Title:
                            StringFormat center = new StringFormat(sf);
                            center.Alignment = StringAlignment.Center;
                            g.Text(title, big, new RectangleF(content.Left, y, content.Width, line.Height), center);
                            break;
                        case Kind.Parameters:
                            for (int k = 0; k < 2 && line.Index + k < parameters.Count; k++)
                            {
                                KeyValuePair<string, string> p = parameters[line.Index + k];
                                float x = content.Left + k * content.Width / 2;
                                g.Text(p.Key + "：" + p.Value, font, new RectangleF(x, y, content.Width / 2, line.Height), sf);
                            }
                            break;
                        case Kind.Header:
                        case Kind.Row:
                            DataTable t = tables[line.Index];
                            if (t.Columns.Count == 0) break;
                            float w = content.Width / t.Columns.Count;
                            float top = line.Kind == Kind.Header ? y + 6 : y;
                            float h = line.Kind == Kind.Header ? line.Height - 6 : line.Height;
                            for (int c = 0; c < t.Columns.Count; c++)
                            {
                                RectangleF cell = new RectangleF(content.Left + c * w, top, w, h);
                                g.Box(cell);
                                RectangleF text = new RectangleF(cell.X + 2, cell.Y, cell.Width - 4, cell.Height);
                                if (line.Kind == Kind.Header)
                                    g.Text(t.Columns[c].ColumnName, bold, text, sf);
                                else
                                    g.Text(Convert.ToString(t.Rows[line.Row][c]), font, text, sf);
                            }
                            break;
                    }
                    y += line.Height;
                }
            }
        }

        /// <summary>Writes page 'page' to the stream as the device info asks: a metafile (EMF) or a PNG image.</summary>
        public void Write(Stream stream, int page, DeviceInfo info)
        {
            RectangleF content = Content(info.PageSize, info.Margins);
            if (info.Extension == "EMF")
            {
                EmfCanvas emf = new EmfCanvas();
                Draw(emf, page, content);
                emf.Write(stream, info.PageSize);
                return;
            }
            // Any OutputFormat other than EMF is written as a 96-dpi PNG, even though Extension
            // and MimeType name the format asked for. ReportViewer's image renderer writes the
            // format that OutputFormat names.
            const float dpi = 96f;
            using (Bitmap bmp = new Bitmap((int)Math.Ceiling(info.PageSize.Width * dpi), (int)Math.Ceiling(info.PageSize.Height * dpi), PixelFormat.Format32bppArgb))
            {
                bmp.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(dpi / 100f, dpi / 100f);
                    Draw(new GraphicsCanvas(g), page, content);
                }
                bmp.Save(stream, ImageFormat.Png);
            }
        }
    }
}
