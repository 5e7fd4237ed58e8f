using System;
using System.Windows.Forms;

namespace telteZo
{
    /// <summary>
    /// Under Mono a Label that is not AutoSize and is lower than its font's line (the designers' 12 px for
    /// 9pt 宋体, whose stand-in CJK font is taller) draws no text at all. While the program is idle this
    /// gives such labels of every open window the height of their text. Nothing is done on .NET Framework.
    /// </summary>
    public static class MonoLabels
    {
        public static void Install()
        {
            if (Type.GetType("Mono.Runtime") != null)
                Application.Idle += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        Fit(form);
                };
        }

        private static void Fit(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                Label label = c as Label;
                if (label != null && !label.AutoSize && label.Text.Length > 0 && label.Height < label.Font.Height)
                    label.Height = label.Font.Height;
                if (c.HasChildren)
                    Fit(c);
            }
        }
    }
}
