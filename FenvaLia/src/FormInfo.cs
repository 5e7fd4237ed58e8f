/*
 * Builds a customer-details dialog in code: three labelled text boxes stacked by AddRow, plus
 * OK/Cancel buttons that close it through their DialogResult. The key given to the constructor is
 * only stored, shown in the title and returned unchanged by Cdkey. The other three properties
 * return the trimmed box text and are meant to be read after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace FenvaLia
{
    /// <summary>
    /// 登记客户信息的对话框：公司名称、电话、联系人
    /// </summary>
    public class FormInfo : Form
    {
        private TextBox txtCname;
        private TextBox txtCtel;
        private TextBox txtClinkname;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Kept only to echo back through Cdkey and the title; nothing in this form edits it.
        /// </summary>
        private string cdkey;

        public FormInfo(string cdkey)
        {
            this.cdkey = cdkey;
            txtCname = AddRow("公司名称:", 20);
            txtCtel = AddRow("联系电话:", 55);
            txtClinkname = AddRow("联系人:", 90);
            btnOK = new Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(174, 130), DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(255, 130), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(350, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "客户信息 " + cdkey;
        }

        /// <summary>
        /// Adds a caption label and a 220-wide text box at height y, with the label 4 pixels lower
        /// so its text lines up with the box; the calls at 20, 55 and 90 give rows 35 pixels apart.
        /// </summary>
        private TextBox AddRow(string caption, int y)
        {
            Controls.Add(new Label { Text = caption, AutoSize = true, Location = new System.Drawing.Point(20, y + 4) });
            TextBox box = new TextBox { Location = new System.Drawing.Point(110, y), Width = 220 };
            Controls.Add(box);
            return box;
        }

        public string Cdkey { get { return cdkey; } }
        /// <summary>
        /// Each of these reads the box at call time and trims it, so blank input comes back empty.
        /// </summary>
        public string Cname { get { return txtCname.Text.Trim(); } }
        public string Ctel { get { return txtCtel.Text.Trim(); } }
        public string Clinkname { get { return txtClinkname.Text.Trim(); } }
    }
}
