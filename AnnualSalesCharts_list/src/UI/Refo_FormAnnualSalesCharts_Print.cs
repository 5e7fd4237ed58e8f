/*
 * Shows a ranking table in a local report embedded in the program. The constructor only stores the
 * table and a string array. The Load handler runs when the form is first shown; it passes the
 * array entries to the viewer as report parameters and the table as its data source, then
 * refreshes the viewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace AnnualSalesCharts_list.UI
{
    /// <summary>
    /// 产品年度销售排行打印：排行结果与仓库、制表人显示在报表 AnnualSalesCharts_list.UI.rptAnnualSalesCharts.rdlc 中。
    /// </summary>
    public partial class Refo_FormAnnualSalesCharts_Print : Form
    {
        private DataTable dtRankings = null;
        /// <summary>
        /// Index 0 fills the storename parameter and index 1 fills PostName, so the array needs at
        /// least two entries.
        /// </summary>
        private string[] myArr = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dt">排行结果（序号、产品编号、产品名称、产品拼音码、出库数量、出库总额）</param>
        /// <param name="strArr">打印信息：仓库、制表人</param>
        public Refo_FormAnnualSalesCharts_Print(DataTable dt, string[] strArr)
        {
            InitializeComponent();
            this.dtRankings = dt;
            this.myArr = strArr;
        }

        private void Refo_FormAnnualSalesCharts_Print_Load(object sender, EventArgs e)
        {
            try
            {
                // With no table the viewer stays empty. An error from a short array or from
                // loading the report is caught below and shown in a message box.
                if (dtRankings == null)
                { return; }
                // Reset discards any earlier report definition and data sources, so the parameters
                // and the source set below go to a fresh report.
                this.reportViewer1.Reset();
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "AnnualSalesCharts_list.UI.rptAnnualSalesCharts.rdlc";
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[]
                {
                    new ReportParameter("storename", myArr[0]),
                    new ReportParameter("PostName", myArr[1])
                });
                // This name must match the dataset name in the report definition, or the report
                // has no rows to show.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("dsSalesRankings_tblSalesRankings", dtRankings));
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message.ToString(), "瑞锋提示"); }
        }
    }
}
