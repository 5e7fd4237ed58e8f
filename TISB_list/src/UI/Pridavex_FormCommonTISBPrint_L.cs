/*
 * Grouped variant of the return-slip print preview. It uses the same constructor arguments, query
 * and eighteen report parameters as Pridavex_FormCommonTISBPrint, but lays the detail lines out in
 * groups of printrows lines, with printrows read from App.ini. Each detail row gets a running 序号
 * and a 组号 group number. Blank rows are then appended so the last group is full. Linkman and phone
 * parameters are each composed from two header columns. The table is bound to rptCommonTISB_L.rdlc
 * under its own dataset name.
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
    public partial class Pridavex_FormCommonTISBPrint_L : Form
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
        /// Same layout as in the plain print form: positions 0 to 7 are read in Load, and a shorter
        /// array throws there.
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
        public Pridavex_FormCommonTISBPrint_L(string strTIsbcode, Int32 iCustomerid, string[] strArr)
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
        private void Pridavex_FormCommonTISBPrint_L_Load(object sender, EventArgs e)
        {
            try
            {
                // A blank slip code or a customer id of 0 leaves the viewer empty without any
                // message.
                if (Tisbcode.Trim().Length <= 0 || Customerid==0)
                { return; }
                DataSet ds = GetDSPrint(Tisbcode, Customerid);
                if (ds == null)
                { return; }
                DataTable dsCommonTISB = ds.Tables[0];
                DataTable dsCommonTISBDetail = ds.Tables[1];
                DataTable printMsg = ds.Tables[2];
                // Fewer than three tables makes the Tables indexer above throw, and the catch
                // shows the message.
                if (dsCommonTISB == null || dsCommonTISBDetail == null || printMsg==null)
                { return; }
                // printrows comes from the System section of App.ini in the startup folder. A
                // non-numeric value makes Int32.Parse throw. A value of 0 makes the % operations
                // below throw DivideByZeroException. Both end in the catch.
                Int32 printrows = Int32.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));
                //序号、组号
                Int32 mycounter = 0;
                Int32 mycounter1 = 0;
                for (Int32 i = 0; i < dsCommonTISBDetail.Rows.Count; i++)
                {
                    // The condition holds only when i is a positive multiple of printrows, so the
                    // group number rises at the first row of each new group. With printrows 3,
                    // rows 0 to 5 get 组号 0,0,0,1,1,1 and 序号 1 to 6.
                    if (!(i == 0 || i % printrows != 0))
                    {
                        mycounter++;
                    }
                    mycounter1 = i + 1;
                    dsCommonTISBDetail.Rows[i]["序号"] = mycounter1.ToString();
                    dsCommonTISBDetail.Rows[i]["组号"] = mycounter.ToString();
                }
                Int32 ibasecountnull = 0;
                // This computes how many blank rows complete the last group. With 7 rows and
                // printrows 3, 7 % 3 = 1, so 3 - 1 = 2 blank rows are added. An exact multiple
                // adds none.
                if(!(dsCommonTISBDetail.Rows.Count%printrows==0))
                {
                    ibasecountnull=printrows-dsCommonTISBDetail.Rows.Count%printrows;
                }
                for (Int32 i = 0; i < ibasecountnull; i++)
                {
                    DataRow dr = dsCommonTISBDetail.NewRow();
                    // Rows.Count / printrows is evaluated before each Add. Because padding never
                    // reaches the next multiple, the result stays equal to the last group's
                    // number. With 7 real rows and printrows 3, both 7/3 and 8/3 give 2, the 组号 of
                    // row 7. Blank rows leave 序号 empty.
                    dr["组号"] = dsCommonTISBDetail.Rows.Count / printrows;
                    dsCommonTISBDetail.Rows.Add(dr);
                }
                //联系人及联系电话判断
                string mylinkphone = "";
                string mylinkman = "";
                // The contact's mobile is passed through Common.NumberMD5_D only when it is
                // non-blank. A blank value gives an empty string without calling it.
                string tellinkman = dsCommonTISB.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(dsCommonTISB.Rows[0]["联系人手机"].ToString()) : "";
                // linkman becomes "name,mobile" when both are non-blank. Otherwise it is whichever
                // one is present, and it stays empty if neither is.
                if (dsCommonTISB.Rows[0]["联系人"].ToString().Trim().Length > 0 && tellinkman.Trim().Length > 0)
                {
                    mylinkman = dsCommonTISB.Rows[0]["联系人"].ToString() + "," + tellinkman;
                }
                else if (dsCommonTISB.Rows[0]["联系人"].ToString().Trim().Length > 0)
                {
                    mylinkman = dsCommonTISB.Rows[0]["联系人"].ToString();
                }
                else if (tellinkman.Trim().Length > 0)
                {
                    mylinkman = tellinkman;
                }
                // The phone uses the same pattern: 联系电话 and 联系人电话 joined by a comma when both are
                // non-blank, otherwise the one present, otherwise empty.
                if (dsCommonTISB.Rows[0]["联系电话"].ToString().Trim().Length > 0 && dsCommonTISB.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                {
                    mylinkphone = dsCommonTISB.Rows[0]["联系电话"].ToString() + "," + dsCommonTISB.Rows[0]["联系人电话"].ToString();
                }
                else if (dsCommonTISB.Rows[0]["联系电话"].ToString().Trim().Length > 0)
                {
                    mylinkphone = dsCommonTISB.Rows[0]["联系电话"].ToString();
                }
                else if (dsCommonTISB.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
                {
                    mylinkphone = dsCommonTISB.Rows[0]["联系人电话"].ToString();
                }
                // Reset clears any earlier report and data sources before the grouped rdlc is
                // assigned.
                this.reportViewer1.Reset();
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "TISB_list.UI.rptCommonTISB_L.rdlc";
                // Only row 0 of the header table is read. An empty header table throws here.
                ReportParameter _CustomerName = new ReportParameter("customername", dsCommonTISB.Rows[0]["客户名称"].ToString());
                ReportParameter _Linkman = new ReportParameter("linkman", mylinkman);
                ReportParameter _CustomerAddress = new ReportParameter("customeraddress", dsCommonTISB.Rows[0]["联系地址"].ToString());
                ReportParameter _LinkPhone = new ReportParameter("linkphone", mylinkphone);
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
                ReportParameter rptCompanyTel = new ReportParameter("CompanyMsgTel", printMsg.Rows[0]["联系电话"].ToString());
                ReportParameter rptCompanyFax = new ReportParameter("CompanyMsgFax", printMsg.Rows[0]["传真"].ToString());
                ReportParameter rptCompanyMobile = new ReportParameter("CompanyMsgMobile", printMsg.Rows[0]["手机"].ToString());
                ReportParameter rptCompanyUrl = new ReportParameter("CompanyMsgUrl", printMsg.Rows[0]["网址"].ToString());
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
                // The padded, numbered detail table, including its 组号 column, is the report's only
                // data source.
                ReportDataSource reportDataSource1 = new ReportDataSource();
                // This must match the dataset name in rptCommonTISB_L.rdlc, which differs from the
                // plain form's.
                reportDataSource1.Name = "dsCommonISD_L_tblTISD_L";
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
        private DataSet GetDSPrint(string Tisbcode,Int32 customerid)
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
