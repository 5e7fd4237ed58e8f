// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine.
// Where the pages are drawn: on a Graphics (the viewer's printing, image output) or into an EMF metafile, which
// the program reads back with new Metafile(stream) to print. libgdiplus can neither record metafiles nor replay
// bitmap records, so the EMF is written here by hand as filled polygons: text as its glyph outlines, lines as thin
// rectangles (EMR_HEADER, a black brush, EMR_POLYPOLYGON16 per drawing, EMR_EOF), which both GDI and libgdiplus play.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>The two things a report page draws, in hundredths of an inch.</summary>
    internal interface IPageCanvas
    {
        void Text(string text, Font font, RectangleF rect, StringFormat format);
        void Box(RectangleF rect);
    }

    internal sealed class GraphicsCanvas : IPageCanvas
    {
        private readonly Graphics g;

        public GraphicsCanvas(Graphics g) { this.g = g; }

        public void Text(string text, Font font, RectangleF rect, StringFormat format)
        {
            g.DrawString(text, font, Brushes.Black, rect, format);
        }

        public void Box(RectangleF rect)
        {
            g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
        }
    }

    internal sealed class EmfCanvas : IPageCanvas
    {
        const float Dpi = 96f;
        private readonly MemoryStream records = new MemoryStream();
        private readonly BinaryWriter r;
        private int count;

        public EmfCanvas()
        {
            r = new BinaryWriter(records);
            // EMR_CREATEBRUSHINDIRECT black solid as object 1, EMR_SELECTOBJECT it and the stock NULL_PEN,
            // EMR_SETPOLYFILLMODE ALTERNATE (holes in glyphs stay open).
            r.Write(39); r.Write(24); r.Write(1); r.Write(0); r.Write(0); r.Write(0);
            r.Write(37); r.Write(12); r.Write(1);
            r.Write(37); r.Write(12); r.Write(unchecked((int)0x80000008));
            r.Write(19); r.Write(12); r.Write(1);
            count = 4;
        }

        public void Text(string text, Font font, RectangleF rect, StringFormat format)
        {
            if (string.IsNullOrEmpty(text)) return;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(text, font.FontFamily, (int)font.Style, font.SizeInPoints * 100f / 72f, rect, format);
                Fill(path);
            }
        }

        public void Box(RectangleF rect)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                const float t = 1f;
                path.AddRectangle(new RectangleF(rect.Left, rect.Top, rect.Width, t));
                path.AddRectangle(new RectangleF(rect.Left, rect.Bottom - t, rect.Width, t));
                path.AddRectangle(new RectangleF(rect.Left, rect.Top, t, rect.Height));
                path.AddRectangle(new RectangleF(rect.Right - t, rect.Top, t, rect.Height));
                Fill(path);
            }
        }

        /// <summary>One EMR_POLYPOLYGON16 with every figure of the path, in device pixels.</summary>
        void Fill(GraphicsPath path)
        {
            path.Flatten(new Matrix(Dpi / 100f, 0, 0, Dpi / 100f, 0, 0), 0.25f);
            if (path.PointCount == 0) return;
            PointF[] pts = path.PathPoints;
            byte[] types = path.PathTypes;
            List<int> counts = new List<int>();
            for (int i = 0; i < pts.Length; i++)
            {
                if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start || counts.Count == 0)
                    counts.Add(0);
                counts[counts.Count - 1]++;
            }
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (PointF p in pts)
            {
                minX = Math.Min(minX, p.X); minY = Math.Min(minY, p.Y); maxX = Math.Max(maxX, p.X); maxY = Math.Max(maxY, p.Y);
            }
            r.Write(91);
            r.Write(8 + 16 + 8 + counts.Count * 4 + pts.Length * 4);
            r.Write((int)Math.Floor(minX)); r.Write((int)Math.Floor(minY)); r.Write((int)Math.Ceiling(maxX)); r.Write((int)Math.Ceiling(maxY));
            r.Write(counts.Count); r.Write(pts.Length);
            foreach (int c in counts) r.Write(c);
            foreach (PointF p in pts) { r.Write((short)Math.Round(p.X)); r.Write((short)Math.Round(p.Y)); }
            count++;
        }

        /// <summary>Writes the metafile of a page of the given size (inches).</summary>
        public void Write(Stream stream, SizeF pageInches)
        {
            r.Flush();
            int w = (int)Math.Ceiling(pageInches.Width * Dpi), h = (int)Math.Ceiling(pageInches.Height * Dpi);
            int mmW = (int)Math.Round(pageInches.Width * 25.4), mmH = (int)Math.Round(pageInches.Height * 25.4);
            const int headerSize = 88, eofSize = 20;
            BinaryWriter o = new BinaryWriter(stream);
            o.Write(1); o.Write(headerSize);
            o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);                                 // rclBounds (pixels)
            o.Write(0); o.Write(0); o.Write(mmW * 100 - 1); o.Write(mmH * 100 - 1);                 // rclFrame (0.01 mm)
            o.Write(0x464D4520); o.Write(0x10000); o.Write(headerSize + (int)records.Length + eofSize); o.Write(count + 2);
            o.Write((short)2); o.Write((short)0);                                                     // handles, reserved
            o.Write(0); o.Write(0); o.Write(0);                                                       // description, palette
            o.Write(w); o.Write(h);                                                                   // szlDevice: the page at 96 dpi
            o.Write(mmW); o.Write(mmH);                                                               // szlMillimeters
            o.Write(records.ToArray());
            o.Write(14); o.Write(eofSize); o.Write(0); o.Write(16); o.Write(eofSize);
            o.Flush();
        }
    }
}
