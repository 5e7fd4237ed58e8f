/*
 * A borderless, topmost wait window with a progress bar that keeps looping. Load resets the bar
 * and starts a 100 ms timer. On each tick the window closes once some other code has set its
 * DialogResult; otherwise the bar moves forward.
 */
namespace selmeDor.win.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 等待窗口：主窗口打开功能窗口或备份数据库之前先把它显示出来（在主窗口自己的线程上），
    /// 主窗口做完后设置它的 DialogResult，它就自己关掉。
    /// </summary>
    public class Pridavex_MyProgressBar : Form
    {
        private IContainer components = null;
        private Label lblMsg;
        private Panel panel1;
        private ProgressBar progressBar1;
        private Timer timer1;

        public Pridavex_MyProgressBar()
        {
            this.InitializeComponent();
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
            this.panel1 = new Panel();
            this.lblMsg = new Label();
            this.progressBar1 = new ProgressBar();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x140, 0x4b);
            this.panel1.TabIndex = 0;
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = Color.DarkOrange;
            this.lblMsg.Location = new Point(0x12, 0x10);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(0x95, 12);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "数据正在处理请等待...";
            this.progressBar1.Location = new Point(0x12, 0x2a);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x11a, 0x12);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 1;
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x140, 0x4b);
            base.ControlBox = false;
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Pridavex_MyProgressBar";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            this.Text = "请稍候";
            base.Load += new EventHandler(this.Pridavex_MyProgressBar_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void Pridavex_MyProgressBar_Load(object sender, EventArgs e)
        {
            this.progressBar1.Value = 0;
            this.timer1.Enabled = true;
        }

        // 进度条循环走动，表示仍在处理；主窗口设置了 DialogResult（做完了）就关掉
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.DialogResult != DialogResult.None)
            {
                this.Close();
                return;
            }
            // Maximum keeps its default of 100, so the bar steps 0, 5 … 100, and on the next tick
            // 105 > 100 wraps it to 0: one sweep takes 21 ticks, about 2.1 seconds.
            if (this.progressBar1.Value + 5 > this.progressBar1.Maximum)
            {
                this.progressBar1.Value = 0;
            }
            else
            {
                this.progressBar1.Value += 5;
            }
        }
    }
}
