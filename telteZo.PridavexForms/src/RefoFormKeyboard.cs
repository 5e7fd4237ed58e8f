/*
 * Builds an on-screen keyboard whose buttons add characters to the TextBox given to the
 * constructor. Each character button stores its lower and upper character pair in Tag.
 * btnShift_Click only flips isShift and relabels the buttons, while btnKey_Click picks the
 * matching entry. btnOK closes the form with DialogResult.OK, and both Enter and Esc trigger it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace telteZo.RefoForms
{
    //软键盘：用鼠标点按键，把字符输入到打开它的文本框（登录窗口的密码框）
    //上档键切换大小写和符号，退格删最后一个字符，清空删全部，确定关闭
    public class RefoFormKeyboard : Form
    {
        //每行按键：下档字符和上档字符一一对应
        private static readonly string[] KeysLower = { "`1234567890-=", "qwertyuiop[]\\", "asdfghjkl;'", "zxcvbnm,./" };
        /// <summary>
        /// Each row must be as long as the matching KeysLower row, because the layout loop reads
        /// both with the same column index.
        /// </summary>
        private static readonly string[] KeysUpper = { "~!@#$%^&*()_+", "QWERTYUIOP{}|", "ASDFGHJKL:\"", "ZXCVBNM<>?" };

        private TextBox txtTarget;
        private bool isShift = false;
        private List<Button> charButtons = new List<Button>();
        private Button btnBack;
        private Button btnShift;
        private Button btnClear;
        private Button btnOK;

        /// <summary>
        /// target 是接收输入的文本框，按键把字符加在它的末尾。
        /// </summary>
        public RefoFormKeyboard(TextBox target)
        {
            this.txtTarget = target;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            int top = 8;
            for (int row = 0; row < KeysLower.Length; row++)
            {
                int left = 8 + row * 12;
                for (int col = 0; col < KeysLower[row].Length; col++)
                {
                    Button btn = new Button();
                    btn.Name = "btnKey" + row + "_" + col;
                    btn.Location = new Point(left + col * 30, top);
                    btn.Size = new Size(28, 26);
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.BackColor = Color.White;
                    btn.TabStop = false;
                    btn.UseMnemonic = false;
                    btn.Text = KeysLower[row][col].ToString();
                    btn.Tag = new string[] { KeysLower[row][col].ToString(), KeysUpper[row][col].ToString() };
                    btn.Click += new EventHandler(this.btnKey_Click);
                    this.charButtons.Add(btn);
                    this.Controls.Add(btn);
                }
                top += 30;
            }
            // 
            // btnBack
            // 
            this.btnBack = new Button();
            this.btnBack.Name = "btnBack";
            this.btnBack.Location = new Point(8 + 13 * 30, 8);
            this.btnBack.Size = new Size(56, 26);
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "退格";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnShift
            // 
            this.btnShift = new Button();
            this.btnShift.Name = "btnShift";
            this.btnShift.Location = new Point(8 + 36 + 10 * 30, 8 + 3 * 30);
            this.btnShift.Size = new Size(56, 26);
            this.btnShift.FlatStyle = FlatStyle.Flat;
            this.btnShift.TabStop = false;
            this.btnShift.Text = "上档";
            this.btnShift.Click += new EventHandler(this.btnShift_Click);
            // 
            // btnClear
            // 
            this.btnClear = new Button();
            this.btnClear.Name = "btnClear";
            this.btnClear.Location = new Point(8 + 24 + 11 * 30, 8 + 2 * 30);
            this.btnClear.Size = new Size(56, 26);
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnOK
            // 
            this.btnOK = new Button();
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new Point(8 + 36 + 10 * 30 + 60, 8 + 3 * 30);
            this.btnOK.Size = new Size(56, 26);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            // 
            // RefoFormKeyboard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(8 + 13 * 30 + 64, 8 + 4 * 30 + 6);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnShift);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefoFormKeyboard";
            this.ShowInTaskbar = false;
            this.Text = "软键盘";
            this.ResumeLayout(false);
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            string[] keys = (string[])((Button)sender).Tag;
            // Always appends at the end of the text, whatever the caret position or selection.
            this.txtTarget.Text += this.isShift ? keys[1] : keys[0];
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.txtTarget.Text.Length > 0)
            {
                // Drops the last character, not the one before the caret. Empty text is left
                // unchanged.
                this.txtTarget.Text = this.txtTarget.Text.Substring(0, this.txtTarget.Text.Length - 1);
            }
        }

        private void btnShift_Click(object sender, EventArgs e)
        {
            this.isShift = !this.isShift;
            this.btnShift.BackColor = this.isShift ? Color.Orange : SystemColors.Control;
            foreach (Button btn in this.charButtons)
            {
                btn.Text = ((string[])btn.Tag)[this.isShift ? 1 : 0];
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtTarget.Text = "";
        }
    }
}
