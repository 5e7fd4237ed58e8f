/*
 * Previews a list of stock-in bills that the caller passes in as a DataTable. Load sets three
 * report parameters read from the System section of App.ini in the startup folder, binds the table
 * unchanged and renders it. Errors are shown in a warning box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using Microsoft.Reporting.WinForms;

namespace ISB_list.UI
{
    /// <summary>
    /// 入库单列表打印：把查询界面列出的入库单（表格复制出的表）显示在报表 ISB_list.UI.rptCommonISB_Bill.rdlc 中。
    /// </summary>
    public partial class Refo_FormCommonISBPrint_Bill : Form
    {
        private DataTable dtBill = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dt">列出的入库单，列名与查询表格的列相同</param>
        public Refo_FormCommonISBPrint_Bill(DataTable dt)
        {
            InitializeComponent();
            dtBill = dt;
        }

        private void Refo_FormCommonISBPrint_Bill_Load(object sender, EventArgs e)
        {
            try
            {
                // A null table leaves the viewer blank without any message.
                if (dtBill == null)
                { return; }
                this.reportViewer1.Reset();
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "ISB_list.UI.rptCommonISB_Bill.rdlc";
                // The ini file is read once per key; what a missing key yields depends on
                // Common.IniReadValue.
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[]
                {
                    new ReportParameter("RefoName", Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini")),
                    new ReportParameter("ISBTitle", Common.IniReadValue("System", "ISBTitle", Application.StartupPath + "\\App.ini")),
                    new ReportParameter("printT", Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"))
                });
                // Rows are bound as given, so the table's column names must match the fields of
                // the report's dataset.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("dsCommonISB_Bill_tblISB", dtBill));
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormCommonISBPrint_Bill_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
