// Stand-in for Microsoft.Reporting.WinForms (Microsoft ReportViewer), which is not served for this machine:
// only the members the program calls. The viewer shows the report's parameters and the rows of its data sets,
// and prints them (the same pages LocalReport.Render writes) on the default printer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly ToolStrip toolBar;
        private readonly ToolStripButton btnPrint;
        private readonly ToolStripLabel lblMessage;
        private readonly DataGridView dgvParameters;
        private readonly DataGridView dgvRows;
        private readonly LocalReport localReport = new LocalReport();
        private ReportPages printPages;
        private int printPage;

        public ReportViewer()
        {
            toolBar = new ToolStrip();
            btnPrint = new ToolStripButton("打印");
            lblMessage = new ToolStripLabel("");
            dgvParameters = NewGrid();
            dgvRows = NewGrid();
            toolBar.GripStyle = ToolStripGripStyle.Hidden;
            toolBar.Items.Add(btnPrint);
            toolBar.Items.Add(lblMessage);
            btnPrint.Enabled = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            dgvParameters.Dock = DockStyle.Top;
            dgvParameters.Height = 120;
            dgvRows.Dock = DockStyle.Fill;
            this.Controls.Add(dgvRows);
            this.Controls.Add(dgvParameters);
            this.Controls.Add(toolBar);
            this.Size = new Size(400, 250);
        }

        static DataGridView NewGrid()
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.BackgroundColor = Color.White;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            return g;
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>Forgets the report definition, its parameters and data sources, and empties the view.</summary>
        public void Reset()
        {
            localReport.Clear();
            dgvParameters.DataSource = null;
            dgvRows.DataSource = null;
            lblMessage.Text = "";
            btnPrint.Enabled = false;
        }

        /// <summary>Shows the report: its parameters and the rows of its first data set. Errors show in the toolbar.</summary>
        public void RefreshReport()
        {
            try
            {
                localReport.Validate();
                DataTable p = new DataTable();
                p.Columns.Add("参数");
                p.Columns.Add("值");
                foreach (KeyValuePair<string, string> kv in localReport.ParameterList())
                    p.Rows.Add(kv.Key, kv.Value);
                dgvParameters.DataSource = p;
                List<string> sets = localReport.Definition.DataSetOrder;
                // Only the first declared data set is shown, as a plain grid of its rows, whereas
                // ReportViewer shows the rendered report pages.
                dgvRows.DataSource = sets.Count > 0 ? localReport.DataSetTable(sets[0]) : null;
                lblMessage.Text = localReport.Definition.Title;
                btnPrint.Enabled = true;
            }
            catch (Exception ex)
            {
                dgvParameters.DataSource = null;
                dgvRows.DataSource = null;
                lblMessage.Text = "处理报表时出错：" + ex.Message;
                btnPrint.Enabled = false;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument doc = new PrintDocument();
                if (!doc.PrinterSettings.IsValid)
                {
                    MessageBox.Show("找不到打印机", "打印");
                    return;
                }
                printPages = new ReportPages(localReport);
                printPage = 0;
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                // Printing goes straight to the default printer with no print dialog, unlike the
                // Print button in ReportViewer's toolbar, which asks for the printer and the pages
                // first.
                doc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印时出错：" + ex.Message, "打印");
            }
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF content = e.MarginBounds;
            printPages.Draw(new GraphicsCanvas(e.Graphics), printPage, content);
            printPage++;
            SizeF page = new SizeF(e.PageBounds.Width / 100f, e.PageBounds.Height / 100f);
            float[] margins = { e.MarginBounds.Top / 100f, e.MarginBounds.Left / 100f,
                (e.PageBounds.Width - e.MarginBounds.Right) / 100f, (e.PageBounds.Height - e.MarginBounds.Bottom) / 100f };
            e.HasMorePages = printPage < printPages.Count(page, margins);
        }
    }
}
