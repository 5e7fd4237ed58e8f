/*
 * Shows a printable outbound-return document for one document code and customer in a docked report
 * viewer. The constructor only stores its arguments. The Load handler calls GetDSPrint to run a
 * stored procedure that returns three tables: header, detail lines and company details. It numbers
 * the detail rows, passes header, caption and company fields to the embedded report as parameters,
 * and binds the detail table as the report's data source. Any exception in Load is shown in a
 * message box and leaves the viewer empty.
 */
using System;
using System.Windows.Forms;
using telteZo;
using welviRa;
using Microsoft.Reporting.WinForms;
using welviRa.DA;
using System.Data;


namespace TOSB_list.UI
{
    public partial class Pridavex_FormCommonTOSBPrint : Form
    {
        /// <summary>
        /// 出库单号
        /// </summary>
        public string Tosbcode
        {
            get
            { return _Tosbcode; }
            set
            { _Tosbcode = value; }
        }
        /// <summary>
        /// 客户ID
        /// </summary>
        public Int32 Customerid
        {
            get
            { return _customerid; }
            set
            { _customerid = value; }
        }
        /// <summary>
        /// Caption strings from the caller, read by index 0 to 7 in Load; an array with fewer than
        /// eight entries makes Load throw into its message box.
        /// </summary>
        private string[] myArr = null;
        /// <summary>
        /// Load returns without building a report while the code is still blank or the customer ID
        /// is still zero.
        /// </summary>
        private string _Tosbcode = "";
        private Int32 _customerid = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strTOsbcode">出库单号</param>
        /// <param name="iCustomerid">客户ID</param>
        /// <param name="strArr">打印信息</param>
        public Pridavex_FormCommonTOSBPrint(string strTOsbcode, Int32 iCustomerid, string[] strArr)
        {
            // Must run first so reportViewer1 exists and the Load handler is attached; the values
            // stored below are read only when Load fires on first show.
            InitializeComponent();
            try
            {
                Tosbcode = strTOsbcode;
                Customerid = iCustomerid;
                myArr = strArr;
            }
            catch (Exception e)
            { MessageBox.Show(e.Message.ToString(), "星河软件"); }
        }
        private void Pridavex_FormCommonTOSBPrint_Load(object sender, EventArgs e)
        {
            try
            {
                // A null code throws in Trim and ends in the catch below rather than this return.
                if (Tosbcode.Trim().Length <= 0 || Customerid==0)
                { return; }
                // GetDSPrint turns every query failure into null, so a failed query returns here
                // with no message.
                DataSet ds = GetDSPrint(Tosbcode, Customerid);
                if (ds == null)
                { return; }
                // The stored procedure fixes the table order: 0 header, 1 detail lines, 2 company
                // details. A result with fewer tables throws here.
                DataTable dsCommonTOSB = ds.Tables[0];
                DataTable dsCommonOSBDetail = ds.Tables[1];
                DataTable printMsg = ds.Tables[2];
                if (dsCommonTOSB == null || dsCommonOSBDetail == null || printMsg==null)
                { return; }
                Int32 mycounter = 0;
                // Writes a 1-based line number into each detail row's 序号 column, so three lines
                // get 1, 2 and 3.
                for (Int32 i = 0; i < dsCommonOSBDetail.Rows.Count; i++)
                {
                    mycounter = i + 1;
                    dsCommonOSBDetail.Rows[i]["序号"] = mycounter.ToString();
                }
                // Clears any earlier report definition before the embedded report is chosen, so
                // the parameters and data source below apply to a fresh report.
                this.reportViewer1.Reset();
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "TOSB_list.UI.rptTOSBCommon.rdlc";
                // Every header field comes from the first row; an empty header table throws here
                // and is shown by the catch.
                ReportParameter _CustomerName = new ReportParameter("customername", dsCommonTOSB.Rows[0]["客户名称"].ToString());
                ReportParameter _Linkman = new ReportParameter("linkman", dsCommonTOSB.Rows[0]["联系人"].ToString());
                ReportParameter _CustomerAddress = new ReportParameter("customeraddress", dsCommonTOSB.Rows[0]["联系地址"].ToString());
                ReportParameter _LinkPhone = new ReportParameter("linkphone", dsCommonTOSB.Rows[0]["联系电话"].ToString());
                ReportParameter rptPridavexName = new ReportParameter("PridavexName", myArr[0]);
                ReportParameter rptTOSBTitle = new ReportParameter("TOSBTitle", myArr[1]);
                ReportParameter rptprintT = new ReportParameter("printT", myArr[2]);
                ReportParameter rptCodename = new ReportParameter("Tosbcode", Tosbcode);
                ReportParameter rptPostName = new ReportParameter("PostName", myArr[3]);
                ReportParameter rptInputTemp = new ReportParameter("inputemp", myArr[4]);
                ReportParameter rptRemark = new ReportParameter("remark", myArr[5]);
                ReportParameter rptTosbState = new ReportParameter("Tosbstate", myArr[6]);
                ReportParameter rptStore = new ReportParameter("storename", myArr[7]);
                //公司基本信息
                ReportParameter rptCompanyAdr = new ReportParameter("CompanyMsgAdr", printMsg.Rows[0]["联系地址"].ToString());
                ReportParameter rptCompanyTel = new ReportParameter("CompanyMsgTel", printMsg.Rows[0]["联系电话"].ToString());
                ReportParameter rptCompanyFax = new ReportParameter("CompanyMsgFax", printMsg.Rows[0]["传真"].ToString());
                ReportParameter rptCompanyMobile = new ReportParameter("CompanyMsgMobile", printMsg.Rows[0]["手机"].ToString());
                ReportParameter rptCompanyUrl = new ReportParameter("CompanyMsgUrl", printMsg.Rows[0]["网址"].ToString());
                // Parameter names must match those declared in the rdlc, which is why the report
                // resource is set before this call.
                this.reportViewer1.LocalReport.SetParameters(
                    new ReportParameter[] 
                    {
                        _CustomerName,
                        _Linkman,
                        _CustomerAddress,
                        _LinkPhone,
                        rptPridavexName,
                        rptTOSBTitle,
                        rptprintT,
                        rptCodename,
                        rptPostName,
                        rptInputTemp,
                        rptRemark,
                        rptTosbState,
                        rptStore,
                        rptCompanyAdr,
                        rptCompanyTel,
                        rptCompanyFax,
                        rptCompanyMobile,
                        rptCompanyUrl
                    }
                );
                ReportDataSource reportDataSource1 = new ReportDataSource();
                // Must equal the dataset name that the rdlc binds its detail table to.
                reportDataSource1.Name = "dsCommonTOSB_tblTISD";
                reportDataSource1.Value = dsCommonOSBDetail;
                this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message.ToString(), "星河提示"); }
        }
        /// <summary>
        /// 取得DS
        /// </summary>
        private DataSet GetDSPrint(string Tosbcode, Int32 customerid)
        {
            try
            {
                // Puts the code and customer ID into the parameter set that is passed to
                // up_Store_TOSD_print_Query on GeneralMethod.conn; any exception comes back as
                // null.
                Store_OSB_Par_Expand myOSBPara = new Store_OSB_Par_Expand();
                myOSBPara.Tosbcode.Value = Tosbcode;
                myOSBPara.customerid.Value = customerid;
                DataSet ds = Store_OSB_Par.query("up_Store_TOSD_print_Query", myOSBPara.up_Store_TOSD_print_Query_Para, GeneralMethod.conn);
                if (ds != null)
                { return ds; }
                return null;
            }
            catch (Exception)
            { return null; }
        }

    }
}
