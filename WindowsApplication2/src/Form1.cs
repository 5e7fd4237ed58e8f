/*
 * Loads the company name and five slip print titles into text boxes when the form opens, and
 * writes all six back on 保存. 修改 reloads them and drops any unsaved edits. Each handler builds the
 * App.ini path from the startup folder and uses the "System" section with the same six keys. Reads
 * go through Common.IniReadValue and writes through Common.IniWriteValue, so a key renamed in one
 * handler must be renamed in all three.
 */
using telteZo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication2
{
	/// <summary>
	/// Settings window for the company name and slip print titles stored in App.ini.
	/// </summary>
	public class Form1 : Form
	{
		private Label label1;

		private TextBox isbtitle;

		private Label label2;

		private TextBox osbtitle;

		private Label label3;

		private TextBox tisbtitle;

		private TextBox tosbtitle;

		private Label label4;

		private TextBox ptintt;

		private Label label5;

		private Label label6;

		private TextBox Companyname;

		private Button btnD;

		private Button b;

		/// <summary>
		/// No code assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private IContainer components = null;

		public Form1()
		{
			// Creates and places the controls and hooks up Form1_Load, which fills them from the
			// file when the form is first shown.
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The null check is needed because InitializeComponent never creates a container.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			isbtitle = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			osbtitle = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			tisbtitle = new System.Windows.Forms.TextBox();
			tosbtitle = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			ptintt = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			Companyname = new System.Windows.Forms.TextBox();
			btnD = new System.Windows.Forms.Button();
			b = new System.Windows.Forms.Button();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(33, 62);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(95, 12);
			label1.TabIndex = 0;
			label1.Text = "入库单打印标题:";
			isbtitle.Location = new System.Drawing.Point(140, 62);
			isbtitle.Name = "isbtitle";
			isbtitle.Size = new System.Drawing.Size(297, 21);
			isbtitle.TabIndex = 1;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(33, 97);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(95, 12);
			label2.TabIndex = 2;
			label2.Text = "出库单打印标题:";
			osbtitle.Location = new System.Drawing.Point(140, 97);
			osbtitle.Name = "osbtitle";
			osbtitle.Size = new System.Drawing.Size(297, 21);
			osbtitle.TabIndex = 3;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(21, 136);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(107, 12);
			label3.TabIndex = 4;
			label3.Text = "入库退货打印标题:";
			tisbtitle.Location = new System.Drawing.Point(140, 136);
			tisbtitle.Name = "tisbtitle";
			tisbtitle.Size = new System.Drawing.Size(297, 21);
			tisbtitle.TabIndex = 5;
			tosbtitle.Location = new System.Drawing.Point(140, 176);
			tosbtitle.Name = "tosbtitle";
			tosbtitle.Size = new System.Drawing.Size(297, 21);
			tosbtitle.TabIndex = 7;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(21, 176);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(107, 12);
			label4.TabIndex = 6;
			label4.Text = "出库退货打印标题:";
			ptintt.Location = new System.Drawing.Point(140, 223);
			ptintt.Name = "ptintt";
			ptintt.Size = new System.Drawing.Size(297, 21);
			ptintt.TabIndex = 9;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(45, 223);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(83, 12);
			label5.TabIndex = 8;
			label5.Text = "打印单子标题:";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(69, 28);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(59, 12);
			label6.TabIndex = 10;
			label6.Text = "公司名称:";
			Companyname.Location = new System.Drawing.Point(140, 28);
			Companyname.Name = "Companyname";
			Companyname.Size = new System.Drawing.Size(297, 21);
			Companyname.TabIndex = 11;
			btnD.Location = new System.Drawing.Point(266, 273);
			btnD.Name = "btnD";
			btnD.Size = new System.Drawing.Size(75, 23);
			btnD.TabIndex = 12;
			btnD.Text = "保存";
			btnD.UseVisualStyleBackColor = true;
			btnD.Click += new System.EventHandler(btnD_Click);
			b.Location = new System.Drawing.Point(362, 273);
			b.Name = "b";
			b.Size = new System.Drawing.Size(75, 23);
			b.TabIndex = 13;
			b.Text = "修改";
			b.UseVisualStyleBackColor = true;
			b.Click += new System.EventHandler(b_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(466, 318);
			base.Controls.Add(b);
			base.Controls.Add(btnD);
			base.Controls.Add(Companyname);
			base.Controls.Add(label6);
			base.Controls.Add(ptintt);
			base.Controls.Add(label5);
			base.Controls.Add(tosbtitle);
			base.Controls.Add(label4);
			base.Controls.Add(tisbtitle);
			base.Controls.Add(label3);
			base.Controls.Add(osbtitle);
			base.Controls.Add(label2);
			base.Controls.Add(isbtitle);
			base.Controls.Add(label1);
			base.Name = "Form1";
			Text = "打印标题";
			base.Load += new System.EventHandler(Form1_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Reads the same six keys from App.ini into the boxes when the form opens.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			// The path is built from Application.StartupPath on each call, so App.ini is looked up
			// next to the executable, not in the current directory.
			Companyname.Text = Common.IniReadValue("System", "CompanyName", Application.StartupPath.ToString() + "\\App.ini");
			isbtitle.Text = Common.IniReadValue("System", "isbtitle", Application.StartupPath.ToString() + "\\App.ini");
			osbtitle.Text = Common.IniReadValue("System", "osbtitle", Application.StartupPath.ToString() + "\\App.ini");
			tisbtitle.Text = Common.IniReadValue("System", "tisbtitle", Application.StartupPath.ToString() + "\\App.ini");
			tosbtitle.Text = Common.IniReadValue("System", "tosbtitle", Application.StartupPath.ToString() + "\\App.ini");
			// The key is spelled "printt" to match the key that btnD_Click writes.
			ptintt.Text = Common.IniReadValue("System", "printt", Application.StartupPath.ToString() + "\\App.ini");
		}

		/// <summary>
		/// Writes all six fields under the "System" section of App.ini in the program's startup
		/// folder. Key names must match the ones read in Form1_Load and b_Click, or the values will
		/// not be found later.
		/// </summary>
		private void btnD_Click(object sender, EventArgs e)
		{
			// Writing happens only here: text typed into the boxes is not saved until 保存 is
			// clicked.
			Common.IniWriteValue("System", "CompanyName", Companyname.Text, Application.StartupPath.ToString() + "\\App.ini");
			Common.IniWriteValue("System", "isbtitle", isbtitle.Text, Application.StartupPath.ToString() + "\\App.ini");
			Common.IniWriteValue("System", "osbtitle", osbtitle.Text, Application.StartupPath.ToString() + "\\App.ini");
			Common.IniWriteValue("System", "tisbtitle", tisbtitle.Text, Application.StartupPath.ToString() + "\\App.ini");
			Common.IniWriteValue("System", "tosbtitle", tosbtitle.Text, Application.StartupPath.ToString() + "\\App.ini");
			// The key is "printt" while the text box is named ptintt; keep the key spelling so
			// existing INI files still line up.
			Common.IniWriteValue("System", "printt", ptintt.Text, Application.StartupPath.ToString() + "\\App.ini");
		}

		/// <summary>
		/// Handler for the "修改" button; it reads the same keys and file as Form1_Load.
		/// </summary>
		private void b_Click(object sender, EventArgs e)
		{
			// Any edits not yet saved are overwritten by the values in the file.
			Companyname.Text = Common.IniReadValue("System", "CompanyName", Application.StartupPath.ToString() + "\\App.ini");
			isbtitle.Text = Common.IniReadValue("System", "isbtitle", Application.StartupPath.ToString() + "\\App.ini");
			osbtitle.Text = Common.IniReadValue("System", "osbtitle", Application.StartupPath.ToString() + "\\App.ini");
			tisbtitle.Text = Common.IniReadValue("System", "tisbtitle", Application.StartupPath.ToString() + "\\App.ini");
			tosbtitle.Text = Common.IniReadValue("System", "tosbtitle", Application.StartupPath.ToString() + "\\App.ini");
			ptintt.Text = Common.IniReadValue("System", "printt", Application.StartupPath.ToString() + "\\App.ini");
		}
	}
}
