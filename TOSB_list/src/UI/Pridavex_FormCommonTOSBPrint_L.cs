/*
 * Shows a printable outbound-return document in a docked report viewer, laying the detail lines
 * out in fixed-size groups. The constructor stores the code, customer ID and eight caption
 * strings. The Load handler calls GetDSPrint for three tables: header, detail lines and company
 * details. It numbers the detail rows and assigns group numbers, using a page size read from
 * App.ini. It pads the last group with blank rows, merges contact names and phones into single
 * strings, sets the report parameters and binds the detail table. Any exception in Load is shown
 * in a message box.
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
    public partial class Pridavex_FormCommonTOSBPrint_L : Form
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
        /// Caption strings read by index 0 to 7 in Load; fewer than eight entries throw there.
        /// </summary>
        private string[] myArr = null;
        /// <summary>
        /// Load does nothing while the code is blank or the customer ID is zero.
        /// </summary>
        private string _Tosbcode = "";
        private Int32 _customerid = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strTOsbcode">出库单号</param>
        /// <param name="iCustomerid">客户ID</param>
        /// <param name="strArr">打印信息</param>
        public Pridavex_FormCommonTOSBPrint_L(string strTOsbcode, Int32 iCustomerid, string[] strArr)
        {
            // Creates reportViewer1 and attaches the Load handler; the stored values are read only
            // once Load fires.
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
        private void Pridavex_FormCommonTOSBPrint_L_Load(object sender, EventArgs e)
        {
            try
            {
                // A null code throws in Trim and lands in the catch below.
                if (Tosbcode.Trim().Length <= 0 || Customerid==0)
                { return; }
                // GetDSPrint returns null on any failure, so a failed query exits here without a
                // message.
                DataSet ds = GetDSPrint(Tosbcode, Customerid);
                if (ds == null)
                { return; }
                // Table order comes from the stored procedure: header, detail lines, company
                // details.
                DataTable dsCommonTOSB = ds.Tables[0];
                DataTable dsCommonTOSBDetail = ds.Tables[1];
                DataTable printMsg = ds.Tables[2];
                if (dsCommonTOSB == null || dsCommonTOSBDetail == null || printMsg==null)
                { return; }
                // Rows per group, read from key printrows in section System of App.ini beside the
                // executable; a missing or non-numeric value throws in Parse, and zero throws a
                // division by zero below, each ending in the catch.
                Int32 printrows = Int32.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));
                //序号、组号
                Int32 mycounter = 0;
                Int32 mycounter1 = 0;
                for (Int32 i = 0; i < dsCommonTOSBDetail.Rows.Count; i++)
                {
                    // Starts a new group at every index that is a positive multiple of printrows:
                    // with printrows 5, rows 0–4 get 组号 0, rows 5–9 get 1 and row 10 gets 2, while
                    // 序号 runs 1, 2, 3 and so on.
                    if (!(i == 0 || i % printrows != 0))
                    {
                        mycounter++;
                    }
                    mycounter1 = i + 1;
                    dsCommonTOSBDetail.Rows[i]["序号"] = mycounter1.ToString();
                    dsCommonTOSBDetail.Rows[i]["组号"] = mycounter.ToString();
                }
                Int32 ibasecountnull = 0;
                // Pads the last group to a full printrows rows. For example, 12 rows with
                // printrows 5 leave remainder 2, so 3 blank rows are added. A count that is an
                // exact multiple, including zero, adds none.
                if(!(dsCommonTOSBDetail.Rows.Count%printrows==0))
                {
                    ibasecountnull=printrows-dsCommonTOSBDetail.Rows.Count%printrows;
                }
                for (Int32 i = 0; i < ibasecountnull; i++)
                {
                    DataRow dr = dsCommonTOSBDetail.NewRow();
                    // Uses the count before each add, so the 12/5, 13/5 and 14/5 in the example
                    // all give 2, the last group's number. The blank rows get no 序号.
                    dr["组号"] = dsCommonTOSBDetail.Rows.Count / printrows;
                    dsCommonTOSBDetail.Rows.Add(dr);
                }
                //联系人及联系电话判断
                string mylinkphone = "";
                string mylinkman = "";
                // The contact mobile is passed through Common.NumberMD5_D only when it is not
                // blank, otherwise it stays empty.
                string tellinkman = dsCommonTOSB.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(dsCommonTOSB.Rows[0]["联系人手机"].ToString()) : "";
                // Joins name and mobile as "name,mobile" when both are present, uses whichever one
                // is present otherwise, and leaves an empty string when neither is.
                if (dsCommonTOSB.Rows[0]["联系人"].ToString().Trim().Length > 0 && tellinkman.Trim().Length > 0)
                {
                    mylinkman = dsCommonTOSB.Rows[0]["联系人"].ToString() + "," + tellinkman;
                }
                else if (dsCommonTOSB.Rows[0]["联系人"].ToString().Trim().Length > 0)
                {
                    mylinkman = dsCommonTOSB.Rows[0]["联系人"].ToString();
                }
                else if (tellinkman.Trim().Length > 0)
                {
                    mylinkman = tellinkman;
                }
                // Builds the phone line the same way: both numbers joined with a comma, else the
                // one present, else empty.
                if (dsCommonTOSB.Rows[0]["联系电话"].ToString().Trim().Length > 0 && dsCommonTOSB.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                {
                    mylinkphone = dsCommonTOSB.Rows[0]["联系电话"].ToString() + "," + dsCommonTOSB.Rows[0]["联系人电话"].ToString();
                }
                else if (dsCommonTOSB.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                {
                    mylinkphone = dsCommonTOSB.Rows[0]["联系电话"].ToString();
                }
                else if (dsCommonTOSB.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                {
                    mylinkphone = dsCommonTOSB.Rows[0]["联系人电话"].ToString();
                }
                this.reportViewer1.Reset();
                // Reset above clears any earlier definition, so this resource and the parameters
                // and data source that follow apply to a fresh report.
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "TOSB_list.UI.rptTOSBCommon_L.rdlc";
                // Header fields come from the first row; an empty header table throws here into
                // the catch.
                ReportParameter _CustomerName = new ReportParameter("customername", dsCommonTOSB.Rows[0]["客户名称"].ToString());
                ReportParameter _Linkman = new ReportParameter("linkman", mylinkman);
                ReportParameter _CustomerAddress = new ReportParameter("customeraddress", dsCommonTOSB.Rows[0]["联系地址"].ToString());
                ReportParameter _LinkPhone = new ReportParameter("linkphone", mylinkphone);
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
                // Every name must match a parameter declared in rptTOSBCommon_L.rdlc.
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
                // Must equal the dataset name that rptTOSBCommon_L.rdlc binds its detail table to;
                // the bound table includes the padding rows.
                reportDataSource1.Name = "dsCommonTOSB_L_tblTISD_L";
                reportDataSource1.Value = dsCommonTOSBDetail;
                this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message.ToString(), "星河提示"); }
        }
        /// <summary>
        /// 取得DS
        /// </summary>
        private DataSet GetDSPrint(string Tosbcode,Int32 customerid)
        {
            try
            {
                Store_OSB_Par_Expand myOSBPara = new Store_OSB_Par_Expand();
                // Fills the two inputs of the parameter set sent to up_Store_TOSD_print_Query on
                // GeneralMethod.conn. Any exception becomes null, which Load treats as nothing to
                // print.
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
