/*
 * Builds a fixed-size dialog entirely in code, with one text box and OK/Cancel buttons that close
 * it through their DialogResult values. After ShowDialog returns, the caller reads the typed key
 * through CDkey.
 */
using System;
using System.Windows.Forms;

namespace FenvaLia
{
    /// <summary>
    /// 输入 CDKey 的对话框
    /// </summary>
    public class FormCDkey : Form
    {
        private Label label1;
        private TextBox txtCDkey;
        private Button btnOK;
        private Button btnCancel;

        public FormCDkey()
        {
            label1 = new Label { Text = "请输入CDKey:", AutoSize = true, Location = new System.Drawing.Point(20, 24) };
            txtCDkey = new TextBox { Name = "txtCDkey", Location = new System.Drawing.Point(110, 20), Width = 220 };
            // Setting DialogResult here and making the button AcceptButton lets Enter or a click
            // close the dialog with OK without any click handler.
            btnOK = new Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(174, 60), DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(255, 60), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label1, txtCDkey, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(350, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "瑞锋授权";
        }

        /// <summary>输入的 CDKey</summary>
        public string CDkey
        {
            // Trimmed on every read, so a key of only spaces comes back as an empty string.
            get { return txtCDkey.Text.Trim(); }
        }
    }
}
