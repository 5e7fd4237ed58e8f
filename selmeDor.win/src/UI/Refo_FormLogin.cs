/*
 * Shows a borderless login window that fades in and then checks a typed account and password
 * against the user table loaded from the database. A timer raises the form's opacity from 0.6 in
 * steps of 0.02. Only once opacity reaches 1.0 does it reveal the hidden login panel and focus the
 * account box. The account box is a drop-down seeded with the last user saved in App.ini, and the
 * password can also be typed through an on-screen keyboard form. On a match, checkUser fills the
 * static Common identity fields, the login details are written back to the LoginMark section of
 * App.ini, and the dialog closes with DialogResult.OK.
 */
namespace selmeDor.win.UI
{
    using telteZo;
    using telteZo.RefoForms;
    using welviRa;
    using selmeDor.win.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Refo_FormLogin : Form
    {
        private Button btnEsc;
        private PictureBox btnGetPwd;
        private Button btnOK;
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel pLogin;
        private Panel pTop;
        private TextBox password;
        /// <summary>
        /// Enabled from construction and disposed with components; it turns itself off once the
        /// fade-in completes.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Only this drop-down's Text is read at login, whether it was typed or picked from the
        /// list.
        /// </summary>
        private ComboBox username;

        public Refo_FormLogin()
        {
            this.InitializeComponent();
        }

        private void btnEsc_Click(object sender, EventArgs e)
        {
            // Quits the whole program, not just this dialog, despite btnEsc also carrying
            // DialogResult.Cancel.
            Application.Exit();
        }
        private void btnGetPwd_Click(object sender, EventArgs e)
        {
            // The password box itself is handed to RefoFormKeyboard, which is shown modally and
            // centred on this form; nothing is read back from the keyboard form here.
            RefoFormKeyboard keyboard = new RefoFormKeyboard(this.password)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            keyboard.ShowDialog();
        }
        private void btnGetPwd_MouseHover(object sender, EventArgs e)
        {
            // Hover and leave toggle a border as the only visual cue that this picture box is
            // clickable.
            this.btnGetPwd.BorderStyle = BorderStyle.FixedSingle;
        }
        private void btnGetPwd_MouseLeave(object sender, EventArgs e)
        {
            this.btnGetPwd.BorderStyle = BorderStyle.None;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.checkUser())
                {
                    Common.IniWriteValue("LoginMark", "LastUser", this.username.Text.Trim().ToString(), Application.StartupPath + @"\App.ini");
                    Common.IniWriteValue("LoginMark", "Ip", Common.getIP(), Application.StartupPath + @"\App.ini");
                    Common.IniWriteValue("LoginMark", "Mac", Common.GetMacAddress(), Application.StartupPath + @"\App.ini");
                    Common.IniWriteValue("LoginMark", "Time", DateTime.Now.ToString(), Application.StartupPath + @"\App.ini");
                    // Set only after the INI writes; if one of them throws, the catch leaves the
                    // dialog open even though the Common fields are already filled.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString(), "示例公司");
            }
        }
        private bool checkUser()
        {
            try
            {
                // Empty or whitespace-only input in either box is refused before the database is
                // queried.
                if (((Common.safeFilter(this.username.Text).Trim().Length <= 0) || (Common.safeFilter(this.password.Text).Trim().Length <= 0)))
                {
                    GeneralMethod.WinShowPrompt("-对不起，用户名或者密码有误，请您重新输入!", 1);
                    this.username.Focus();
                    return false;
                }
                System.Data.DataSet dataSet = Store_CommonUsers_Par.query("up_Store_CommonUsers_query", GeneralMethod.conn);
                // The contains match on 用户帐号 narrows the rows, with single quotes doubled for the
                // filter syntax; the exact account comparison is made in the loop below.
                dataSet.Tables[0].DefaultView.RowFilter = " 是否启用 = 0 and 用户帐号 like '%" + Common.safeFilter(this.username.Text).Trim().Replace("'", "''") + "%'";
                System.Data.DataView view = dataSet.Tables[0].DefaultView;
                string account = null;
                string passwordHash = null;
                if ((view.Count <= 0))
                {
                    GeneralMethod.WinShowPrompt("-对不起，不是合法用户，请您重新输入!", 1);
                    this.username.Focus();
                    return false;
                }
                int num = 0;
                while (num < view.Count)
                {
                    account = view[num]["用户帐号"].ToString();
                    passwordHash = view[num]["用户密码"].ToString();
                    // Requires exact equality on the trimmed account and on Common.MD5 of the
                    // trimmed password; the first matching row ends the search.
                    if (((account == this.username.Text.Trim()) && (passwordHash == Common.MD5(this.password.Text.Trim()))))
                    {
                        // The identity is kept in static Common fields for use after this form
                        // closes.
                        Common.PostID = view[num]["id"].ToString();
                        Common.PostName = account;
                        Common.EmpCode = view[num]["工号"].ToString();
                        Common.EmpName = view[num]["用户姓名"].ToString();
                        return true;
                    }
                    num++;
                }
                GeneralMethod.WinShowPrompt("-对不起，不是合法用户，请您重新输入!", 1);
                this.username.Focus();
                return false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString(), "示例公司");
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Refo_FormLogin));
            this.timer1 = new Timer(this.components);
            this.panel1 = new Panel();
            this.pLogin = new Panel();
            this.groupBox1 = new GroupBox();
            this.btnOK = new Button();
            this.panel3 = new Panel();
            this.password = new TextBox();
            this.btnGetPwd = new PictureBox();
            this.panel2 = new Panel();
            this.username = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnEsc = new Button();
            this.pTop = new Panel();
            this.panel1.SuspendLayout();
            this.pLogin.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize) this.btnGetPwd).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.panel1.BackgroundImage = Resources.loginbg;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pLogin);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1c3, 0x114);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.pLogin.BackColor = Color.White;
            this.pLogin.Controls.Add(this.groupBox1);
            this.pLogin.Controls.Add(this.pTop);
            this.pLogin.Location = new Point(0x77, 0x49);
            this.pLogin.Name = "pLogin";
            this.pLogin.Size = new Size(0x147, 180);
            this.pLogin.TabIndex = 0;
            this.pLogin.Visible = false;
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnEsc);
            this.groupBox1.ForeColor = Color.DarkOrange;
            this.groupBox1.Location = new Point(0x1f, 0x35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x113, 0x72);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用户登录";
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.Location = new Point(0x62, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x3a, 0x17);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确 定[&Y]";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.password);
            this.panel3.Controls.Add(this.btnGetPwd);
            this.panel3.Location = new Point(0x62, 0x35);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x81, 0x13);
            this.panel3.TabIndex = 7;
            this.password.BorderStyle = BorderStyle.None;
            this.password.Dock = DockStyle.Fill;
            this.password.Location = new Point(0, 0);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new Size(0x6c, 14);
            this.password.TabIndex = 0;
            this.password.KeyDown += new KeyEventHandler(this.password_KeyDown);
            this.btnGetPwd.Dock = DockStyle.Right;
            this.btnGetPwd.Image = Resources.密码1;
            this.btnGetPwd.Location = new Point(0x6c, 0);
            this.btnGetPwd.Name = "btnGetPwd";
            this.btnGetPwd.Size = new Size(0x13, 0x11);
            this.btnGetPwd.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnGetPwd.TabIndex = 1;
            this.btnGetPwd.TabStop = false;
            this.btnGetPwd.MouseLeave += new EventHandler(this.btnGetPwd_MouseLeave);
            this.btnGetPwd.Click += new EventHandler(this.btnGetPwd_Click);
            this.btnGetPwd.MouseHover += new EventHandler(this.btnGetPwd_MouseHover);
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.username);
            this.panel2.Location = new Point(0x62, 0x19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x81, 0x13);
            this.panel2.TabIndex = 6;
            this.username.BackColor = Color.White;
            this.username.Dock = DockStyle.Fill;
            this.username.FlatStyle = FlatStyle.Flat;
            this.username.FormattingEnabled = true;
            this.username.Location = new Point(0, 0);
            this.username.Name = "username";
            this.username.Size = new Size(0x7f, 20);
            this.username.TabIndex = 4;
            this.username.KeyDown += new KeyEventHandler(this.username_KeyDown);
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x3a, 0x3a);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x29, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "密 码:";
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(0, 0, 0x40);
            this.label1.Location = new Point(0x3a, 0x1d);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "账 号:";
            this.btnEsc.DialogResult = DialogResult.Cancel;
            this.btnEsc.FlatStyle = FlatStyle.Flat;
            this.btnEsc.ForeColor = Color.Black;
            this.btnEsc.Location = new Point(0xa9, 80);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new Size(0x3a, 0x17);
            this.btnEsc.TabIndex = 2;
            this.btnEsc.Text = "退 出[&E]";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new EventHandler(this.btnEsc_Click);
            this.pTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.pTop.Location = new Point(3, 3);
            this.pTop.Name = "pTop";
            this.pTop.Size = new Size(0x12f, 0x26);
            this.pTop.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1c3, 0x114);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "Refo_FormLogin";
            this.Opacity = 0.6;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "示例公司";
            base.Load += new EventHandler(this.Refo_FormLogin_Load);
            this.panel1.ResumeLayout(false);
            this.pLogin.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize) this.btnGetPwd).EndInit();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void initUser()
        {
            try
            {
                // The saved last user is added as a list item, and Text is cleared right after, so
                // the box starts empty and the name is offered only through the drop-down list.
                this.username.Items.Add(Common.IniReadValue("LoginMark", "LastUser", Application.StartupPath + @"\App.ini"));
                this.username.Text = "";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString(), "示例公司");
            }
        }
        private void password_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                try
                {
                    // Mirrors btnOK_Click step for step, so both handlers have to change together.
                    if (this.checkUser())
                    {
                        Common.IniWriteValue("LoginMark", "LastUser", this.username.Text.Trim().ToString(), Application.StartupPath + @"\App.ini");
                        Common.IniWriteValue("LoginMark", "Ip", Common.getIP(), Application.StartupPath + @"\App.ini");
                        Common.IniWriteValue("LoginMark", "Mac", Common.GetMacAddress(), Application.StartupPath + @"\App.ini");
                        Common.IniWriteValue("LoginMark", "Time", DateTime.Now.ToString(), Application.StartupPath + @"\App.ini");
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message.ToString(), "示例公司");
                }
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }
        private void Refo_FormLogin_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or unreadable banner file named by LoginTop is ignored, leaving pTop
                // blank.
                this.pTop.BackgroundImage = Image.FromFile(Application.StartupPath + @"\" + Common.IniReadValue("System", "LoginTop", Application.StartupPath + @"\App.ini"));
            }
            catch (Exception)
            {
            }
            // Runs whether or not the banner loaded, because the catch above is empty.
            this.initUser();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if ((base.Opacity < 1.0))
            {
                // Starting at 0.6, about 20 ticks reach full opacity; the timer keeps its default
                // 100 ms interval, so the fade takes roughly two seconds.
                base.Opacity += 0.02;
            }
            else
            {
                this.timer1.Enabled = false;
                // The login controls stay hidden until the fade ends, so nothing can be typed or
                // clicked before then.
                this.pLogin.Visible = true;
                this.username.Focus();
            }
        }
        private void username_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                // Enter in the account box only moves focus to the password box; submission
                // happens from the password box or the OK button.
                this.password.Focus();
            }
        }
    }
}
