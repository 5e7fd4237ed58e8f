/*
 * Previews a list of outbound documents. The caller's table goes straight into the embedded report
 * as its data source, and the company name, title and print-time text are read from the System
 * section of App.ini in the startup folder. A null table leaves the viewer empty, and any error is
 * shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using Microsoft.Reporting.WinForms;

namespace OSB_list.UI
{
    /// <summary>
    /// 出库单列表打印：把查询界面列出的出库单（表格复制出的表）显示在报表 OSB_list.UI.rptCommonOSB_Bill.rdlc 中。
    /// </summary>
    public partial class Pridavex_FormCommonOSBPrint_Bill : Form
    {
        private DataTable dtBill = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dt">列出的出库单，列名与查询表格的列相同</param>
        public Pridavex_FormCommonOSBPrint_Bill(DataTable dt)
        {
            InitializeComponent();
            dtBill = dt;
        }

        private void Pridavex_FormCommonOSBPrint_Bill_Load(object sender, EventArgs e)
        {
            try
            {
                // A null table returns before Reset, leaving the viewer blank with no message.
                if (dtBill == null)
                { return; }
                this.reportViewer1.Reset();
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "OSB_list.UI.rptCommonOSB_Bill.rdlc";
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[]
                {
                    new ReportParameter("PridavexName", Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini")),
                    new ReportParameter("OSBTitle", Common.IniReadValue("System", "OSBTitle", Application.StartupPath + "\\App.ini")),
                    new ReportParameter("printT", Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"))
                });
                // The table is bound as given, so its column names must match the fields of the
                // report's dsCommonOSB_Bill_tblOSB dataset.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("dsCommonOSB_Bill_tblOSB", dtBill));
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormCommonOSBPrint_Bill_Load() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
