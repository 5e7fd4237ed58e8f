/*
 * Shows a print preview of one inbound-return slip in a ReportViewer. The constructor stores the
 * slip code, the customer id and an array of header texts. The Load handler then calls GetDSPrint,
 * which runs up_Store_TISBInfo_print_Query and returns a DataSet whose first three tables hold the
 * slip header, the detail lines and the company print information. Load numbers the detail rows
 * and builds eighteen report parameters from the first header row, the array and the first company
 * row. It then binds the detail table to the embedded rptISBCommon.rdlc and refreshes the viewer.
 */
using System;
using System.Windows.Forms;
using telteZo;
using welviRa;
using Microsoft.Reporting.WinForms;
using welviRa.DA;
using System.Data;


namespace TISB_list.UI
{
    public partial class Pridavex_FormCommonTISBPrint : Form
    {
        /// <summary>
        /// 入库退货单号
        /// </summary>
        public string Tisbcode
        {
            get
            { return _Tisbcode; }
            set
            { _Tisbcode = value; }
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
        /// Load reads positions 0 to 7. Pridavex_FormTISB_list fills them, in order, with company
        /// name, title, paper setting, post name, input employee, remark, state and store name. A
        /// shorter array throws IndexOutOfRangeException in Load, which its catch reports.
        /// </summary>
        private string[] myArr = null;
        private string _Tisbcode = "";
        private Int32 _customerid = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strTIsbcode">入库退货单号</param>
        /// <param name="iCustomerid">客户ID</param>
        /// <param name="strArr">打印信息</param>
        public Pridavex_FormCommonTISBPrint(string strTIsbcode, Int32 iCustomerid, string[] strArr)
        {
            InitializeComponent();
            try
            {
                Tisbcode = strTIsbcode;
                Customerid = iCustomerid;
                myArr = strArr;
            }
            catch (Exception e)
            { MessageBox.Show(e.Message.ToString(), "星河软件"); }
        }
        private void Pridavex_FormCommonTISBPrint_Load(object sender, EventArgs e)
        {
            try
            {
                // A blank slip code or a customer id of 0 leaves the viewer empty and shows no
                // message.
                if (Tisbcode.Trim().Length <= 0 || Customerid==0)
                { return; }
                DataSet ds = GetDSPrint(Tisbcode, Customerid);
                // GetDSPrint turns any exception into null, so a failed query ends here silently.
                if (ds == null)
                { return; }
                DataTable dsCommonTISB = ds.Tables[0];
                DataTable dsCommonTISBDetail = ds.Tables[1];
                DataTable printMsg = ds.Tables[2];
                // If the DataSet holds fewer than three tables, the Tables indexer above throws
                // instead of yielding null, and the catch shows the message.
                if (dsCommonTISB == null || dsCommonTISBDetail == null || printMsg==null)
                { return; }
                Int32 mycounter = 0;
                // 序号 is overwritten with 1-based positions, so detail rows 0, 1, 2 print as 1, 2,
                // 3. The query's detail table must contain a 序号 column for this to work.
                for (Int32 i = 0; i < dsCommonTISBDetail.Rows.Count; i++)
                {
                    mycounter = i + 1;
                    dsCommonTISBDetail.Rows[i]["序号"] = mycounter.ToString();
                }
                // Reset discards any earlier report definition and data sources before the
                // embedded rdlc is assigned.
                this.reportViewer1.Reset();
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "TISB_list.UI.rptISBCommon.rdlc";
                // Only the first header row is read. An empty header table throws here, and the
                // catch reports it.
                ReportParameter _CustomerName = new ReportParameter("customername", dsCommonTISB.Rows[0]["客户名称"].ToString());
                ReportParameter _Linkman = new ReportParameter("linkman", dsCommonTISB.Rows[0]["联系人"].ToString());
                ReportParameter _CustomerAddress = new ReportParameter("customeraddress", dsCommonTISB.Rows[0]["联系地址"].ToString());
                ReportParameter _LinkPhone = new ReportParameter("linkphone", dsCommonTISB.Rows[0]["联系电话"].ToString());
                ReportParameter rptPridavexName = new ReportParameter("PridavexName", myArr[0]);
                ReportParameter rptTISBTitle = new ReportParameter("TISBTitle", myArr[1]);
                ReportParameter rptprintT = new ReportParameter("printT", myArr[2]);
                ReportParameter rptCodename = new ReportParameter("Tisbcode", Tisbcode);
                ReportParameter rptPostName = new ReportParameter("PostName", myArr[3]);
                ReportParameter rptInputTemp = new ReportParameter("inputemp", myArr[4]);
                ReportParameter rptRemark = new ReportParameter("remark", myArr[5]);
                ReportParameter rptTisbState = new ReportParameter("isbstate", myArr[6]);
                ReportParameter rptStore = new ReportParameter("storename", myArr[7]);
                //公司基本信息
                ReportParameter rptCompanyAdr = new ReportParameter("CompanyMsgAdr", printMsg.Rows[0]["联系地址"].ToString());
                // Company details come from row 0 of the third table, independent of the slip or
                // customer.
                ReportParameter rptCompanyTel = new ReportParameter("CompanyMsgTel", printMsg.Rows[0]["联系电话"].ToString());
                ReportParameter rptCompanyFax = new ReportParameter("CompanyMsgFax", printMsg.Rows[0]["传真"].ToString());
                ReportParameter rptCompanyMobile = new ReportParameter("CompanyMsgMobile", printMsg.Rows[0]["手机"].ToString());
                ReportParameter rptCompanyUrl = new ReportParameter("CompanyMsgUrl", printMsg.Rows[0]["网址"].ToString());
                // Every name here must be a parameter declared in rptISBCommon.rdlc.
                this.reportViewer1.LocalReport.SetParameters(
                    new ReportParameter[] 
                    {
                        _CustomerName,
                        _Linkman,
                        _CustomerAddress,
                        _LinkPhone,
                        rptPridavexName,
                        rptTISBTitle,
                        rptprintT,
                        rptCodename,
                        rptPostName,
                        rptInputTemp,
                        rptRemark,
                        rptTisbState,
                        rptStore,
                        rptCompanyAdr,
                        rptCompanyTel,
                        rptCompanyFax,
                        rptCompanyMobile,
                        rptCompanyUrl
                    }
                );
                // The detail table is the report's only data source. Its name must match the
                // dataset name in rptISBCommon.rdlc, or the report has no rows to show.
                ReportDataSource reportDataSource1 = new ReportDataSource();
                reportDataSource1.Name = "dsCommonISD_tblISD";
                reportDataSource1.Value = dsCommonTISBDetail;
                this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message.ToString(), "星河提示"); }
        }
        /// <summary>
        /// 取得DS
        /// </summary>
        private DataSet GetDSPrint(string Tisbcode, Int32 customerid)
        {
            // Any exception is swallowed and null is returned, which Load treats as nothing to
            // print.
            try
            {
                Store_ISB_Par_Expand myISBPara = new Store_ISB_Par_Expand();
                myISBPara.Tisbcode.Value = Tisbcode;
                myISBPara.customerid.Value = customerid;
                DataSet ds = Store_ISB_Par.query("up_Store_TISBInfo_print_Query", myISBPara.up_Store_TISBInfo_print_Query_Para, GeneralMethod.conn);
                if (ds != null)
                { return ds; }
                return null;
            }
            catch (Exception)
            { return null; }
        }

    }
}
