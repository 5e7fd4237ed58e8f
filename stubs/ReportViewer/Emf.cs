// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine.
// The real renderer writes each page as an EMF metafile, which the program reads back with new Metafile(stream)
// to print it. libgdiplus cannot record metafiles, so the page is drawn on a bitmap and written as a one-record
// EMF: a header, one EMR_STRETCHDIBITS with the page as a 24-bit DIB, and EMR_EOF.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Reporting.WinForms
{
    internal static class Emf
    {
        const int HeaderSize = 88;
        const int StretchSize = 80;
        const int InfoSize = 40;
        const int EofSize = 20;

        public static void Write(Stream stream, Bitmap bmp, SizeF pageInches)
        {
            int w = bmp.Width, h = bmp.Height;
            int stride = (w * 3 + 3) & ~3;
            int bitsSize = stride * h;
            int stretchRecord = StretchSize + InfoSize + bitsSize;
            int total = HeaderSize + stretchRecord + EofSize;
            int mmW = (int)Math.Round(pageInches.Width * 25.4), mmH = (int)Math.Round(pageInches.Height * 25.4);

            BinaryWriter o = new BinaryWriter(stream);
            // EMR_HEADER
            o.Write(1); o.Write(HeaderSize);
            o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);                       // rclBounds (pixels)
            o.Write(0); o.Write(0); o.Write(mmW * 100 - 1); o.Write(mmH * 100 - 1);       // rclFrame (0.01 mm)
            o.Write(0x464D4520); o.Write(0x10000); o.Write(total); o.Write(3);            // signature, version, bytes, records
            o.Write((short)1); o.Write((short)0);                                           // handles, reserved
            o.Write(0); o.Write(0); o.Write(0);                                             // description, palette
            o.Write(w); o.Write(h);                                                         // szlDevice (pixels)
            o.Write(mmW); o.Write(mmH);                                                     // szlMillimeters
            // EMR_STRETCHDIBITS
            o.Write(81); o.Write(stretchRecord);
            o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);                       // rclBounds
            o.Write(0); o.Write(0);                                                         // xDest, yDest
            o.Write(0); o.Write(0); o.Write(w); o.Write(h);                                 // xSrc, ySrc, cxSrc, cySrc
            o.Write(StretchSize); o.Write(InfoSize); o.Write(StretchSize + InfoSize); o.Write(bitsSize);
            o.Write(0); o.Write(0x00CC0020);                                                // DIB_RGB_COLORS, SRCCOPY
            o.Write(w); o.Write(h);                                                         // cxDest, cyDest
            // BITMAPINFOHEADER, bottom-up 24-bit
            o.Write(InfoSize); o.Write(w); o.Write(h); o.Write((short)1); o.Write((short)24);
            o.Write(0); o.Write(bitsSize); o.Write(3780); o.Write(3780); o.Write(0); o.Write(0);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[stride];
                for (int y = h - 1; y >= 0; y--)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, w * 3);
                    o.Write(row);
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            // EMR_EOF
            o.Write(14); o.Write(EofSize); o.Write(0); o.Write(16); o.Write(EofSize);
            o.Flush();
        }
    }
}
