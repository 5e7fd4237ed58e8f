/*
 * Shows a print preview of one stock-in bill in a ReportViewer. The constructor only stores the
 * bill code, customer id and an array of print texts. The Load handler calls GetDSPrint to run a
 * stored procedure, numbers the detail rows, fills report parameters from the first customer row,
 * the first company row and the array, then binds the detail table and renders. Exceptions in Load
 * end in a warning box, while a failed GetDSPrint just leaves the viewer empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;
using welviRa;
using welviRa.DA;
using Microsoft.Reporting.WinForms;

namespace ISB_list.UI
{
    /// <summary>
    /// 入库单打印预览：按入库单号取单据的客户、明细和本公司信息，显示在报表 ISB_list.UI.rptCommonISB.rdlc 中。
    /// </summary>
    public partial class Refo_FormCommonISBPrint : Form
    {
        private string strCode = "";
        private Int32 iCustomerid = 0;
        /// <summary>
        /// Load reads indexes 0 to 7; a null array or one with fewer than eight items throws there
        /// and is shown as a warning.
        /// </summary>
        private string[] myArr = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strCode">入库单号</param>
        /// <param name="iCustomerid">客户ID</param>
        /// <param name="strArr">打印信息：公司名称、标题、打印时间、岗位、录入人员、备注、单据状态、仓库</param>
        public Refo_FormCommonISBPrint(string strCode, Int32 iCustomerid, string[] strArr)
        {
            InitializeComponent();
            this.strCode = strCode;
            this.iCustomerid = iCustomerid;
            this.myArr = strArr;
        }

        private void Refo_FormCommonISBPrint_Load(object sender, EventArgs e)
        {
            try
            {
                // A blank code skips the query and leaves the viewer empty without a message; a
                // null code throws and goes to the catch.
                if (strCode.Trim().Length <= 0)
                { return; }
                DataSet ds = GetDSPrint(strCode, iCustomerid);
                if (ds == null)
                { return; }
                // The result is taken by position as customer, detail and company; fewer than
                // three tables throws at the index before the null check is reached.
                DataTable dtCustomer = ds.Tables[0];
                DataTable dtDetail = ds.Tables[1];
                DataTable dtCompany = ds.Tables[2];
                if (dtCustomer == null || dtDetail == null || dtCompany == null)
                { return; }
                // Overwrites 序号 with 1-based numbers in query order, e.g. three rows get "1", "2",
                // "3".
                for (int i = 0; i < dtDetail.Rows.Count; i++)
                {
                    dtDetail.Rows[i]["序号"] = (i + 1).ToString();
                }
                // Only the first customer row is used, so an empty customer table throws here and
                // is reported as a warning.
                string linkman = dtCustomer.Rows[0]["联系人"].ToString();
                string linkphone = dtCustomer.Rows[0]["联系电话"].ToString();

                // Reset drops any earlier report definition and data sources before a new one is
                // set.
                this.reportViewer1.Reset();
                // The parameter names below and the data source name must match those declared in
                // this embedded report.
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "ISB_list.UI.rptCommonISB.rdlc";
                this.reportViewer1.LocalReport.SetParameters(new ReportParameter[]
                {
                    new ReportParameter("customername", dtCustomer.Rows[0]["客户名称"].ToString()),
                    new ReportParameter("linkman", linkman),
                    new ReportParameter("customeraddress", dtCustomer.Rows[0]["联系地址"].ToString()),
                    new ReportParameter("linkphone", linkphone),
                    new ReportParameter("RefoName", myArr[0]),
                    new ReportParameter("ISBTitle", myArr[1]),
                    new ReportParameter("printT", myArr[2]),
                    new ReportParameter("isbcode", strCode),
                    new ReportParameter("PostName", myArr[3]),
                    new ReportParameter("inputemp", myArr[4]),
                    new ReportParameter("remark", myArr[5]),
                    new ReportParameter("isbstate", myArr[6]),
                    new ReportParameter("storename", myArr[7]),
                    new ReportParameter("CompanyMsgAdr", dtCompany.Rows[0]["联系地址"].ToString()),
                    new ReportParameter("CompanyMsgTel", dtCompany.Rows[0]["联系电话"].ToString()),
                    new ReportParameter("CompanyMsgFax", dtCompany.Rows[0]["传真"].ToString()),
                    new ReportParameter("CompanyMsgMobile", dtCompany.Rows[0]["手机"].ToString()),
                    new ReportParameter("CompanyMsgUrl", dtCompany.Rows[0]["网址"].ToString())
                });
                // The name must match the dataset declared in the rdlc, and dtDetail's columns
                // must match its fields.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("dsCommonISD_tblISD", dtDetail));
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // The message names this handler and the exception text; the form stays open with
                // whatever the viewer shows.
                MessageBox.Show("错误位置：Refo_FormCommonISBPrint_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 打印数据：客户、明细、本公司信息三张表；出错时为 null
        /// </summary>
        private DataSet GetDSPrint(string strCode, Int32 iCustomerid)
        {
            try
            {
                Store_ISB_Par_Expand para = new Store_ISB_Par_Expand();
                para.isbcode.Value = strCode;
                para.customerid.Value = iCustomerid;
                // The stored procedure runs on the shared GeneralMethod.conn; any exception,
                // including a connection failure, becomes a null return.
                return Store_ISB_Par.query("up_Store_ISD_print_Query", para.up_Store_ISD_print_Query_Para, GeneralMethod.conn);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
