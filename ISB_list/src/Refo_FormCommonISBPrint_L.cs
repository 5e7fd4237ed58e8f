/*
 * Previews one stock-in bill like the plain print form, but cuts the detail into fixed-size groups
 * so that each page holds the same number of rows. Load fetches the customer, detail and company
 * tables through GetDSPrint. It tags each detail row with a sequence number and a group number
 * based on printrows from App.ini, and appends empty rows to fill the last group. It then builds
 * contact texts with JoinNotEmpty, sets the parameters, binds the table and renders. Exceptions in
 * Load show a warning box; a failed GetDSPrint leaves the viewer empty.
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
    /// 入库单打印预览（分组，每页固定行数）：按入库单号取单据的客户、明细和本公司信息，显示在报表 ISB_list.UI.rptCommonISB_L.rdlc 中。
    /// </summary>
    public partial class Refo_FormCommonISBPrint_L : Form
    {
        private string strCode = "";
        private Int32 iCustomerid = 0;
        private string[] myArr = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strCode">入库单号</param>
        /// <param name="iCustomerid">客户ID</param>
        /// <param name="strArr">打印信息：公司名称、标题、打印时间、岗位、录入人员、备注、单据状态、仓库</param>
        public Refo_FormCommonISBPrint_L(string strCode, Int32 iCustomerid, string[] strArr)
        {
            InitializeComponent();
            this.strCode = strCode;
            this.iCustomerid = iCustomerid;
            this.myArr = strArr;
        }

        private void Refo_FormCommonISBPrint_L_Load(object sender, EventArgs e)
        {
            try
            {
                // A blank code skips everything without a message.
                if (strCode.Trim().Length <= 0)
                { return; }
                DataSet ds = GetDSPrint(strCode, iCustomerid);
                if (ds == null)
                { return; }
                // Tables are taken by position as customer, detail and company; fewer than three
                // throws at the index.
                DataTable dtCustomer = ds.Tables[0];
                DataTable dtDetail = ds.Tables[1];
                DataTable dtCompany = ds.Tables[2];
                if (dtCustomer == null || dtDetail == null || dtCompany == null)
                { return; }
                //序号、组号：每 printrows 行一组，末组以空行补齐
                int printrows = int.Parse(Common.IniReadValue("System", "printrows", Application.StartupPath + "\\App.ini"));
                // Groups start at 0. A printrows value that is not a number fails the parse above;
                // a zero value throws at the modulo below. Both go to the catch.
                int group = 0;
                for (int i = 0; i < dtDetail.Rows.Count; i++)
                {
                    // A new group starts at every multiple of printrows except 0: with printrows
                    // 5, rows 0–4 are group 0 and rows 5–9 are group 1.
                    if (i != 0 && i % printrows == 0)
                    {
                        group++;
                    }
                    dtDetail.Rows[i]["序号"] = (i + 1).ToString();
                    dtDetail.Rows[i]["组号"] = group.ToString();
                }
                // Counts the rows needed to fill the last group: 12 rows with printrows 5 gives 12
                // % 5 = 2, so 3 blanks; a full last group or an empty table gives 0.
                int blank = dtDetail.Rows.Count % printrows == 0 ? 0 : printrows - dtDetail.Rows.Count % printrows;
                for (int i = 0; i < blank; i++)
                {
                    DataRow dr = dtDetail.NewRow();
                    // Rows.Count grows with each Add but stays inside the last group until it is
                    // full: with 12 rows and printrows 5, the blanks get 12/5, 13/5 and 14/5, all
                    // 2, like rows 10 and 11.
                    dr["组号"] = dtDetail.Rows.Count / printrows;
                    dtDetail.Rows.Add(dr);
                }
                //联系人、联系电话：两项都有时以逗号连接
                string mobile = dtCustomer.Rows[0]["联系人手机"].ToString().Trim().Length > 0 ? Common.NumberMD5_D(dtCustomer.Rows[0]["联系人手机"].ToString()) : "";
                // The mobile number goes through Common.NumberMD5_D only when it is not blank, and
                // the result is joined after the contact name.
                string linkman = JoinNotEmpty(dtCustomer.Rows[0]["联系人"].ToString(), mobile);
                // Joins the customer phone and the contact phone, e.g. "A" and "B" give "A,B",
                // while "A" and "" give "A".
                string linkphone = JoinNotEmpty(dtCustomer.Rows[0]["联系电话"].ToString(), dtCustomer.Rows[0]["联系人电话"].ToString());

                this.reportViewer1.Reset();
                // Uses the paged report, whose dataset name differs from the plain form's.
                this.reportViewer1.LocalReport.ReportEmbeddedResource = "ISB_list.UI.rptCommonISB_L.rdlc";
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
                // The bound table includes the padding rows, so the last group shows them as empty
                // lines.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("dsCommonISD_L_tblISD_L", dtDetail));
                this.reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormCommonISBPrint_L_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 两项都不为空时以逗号连接，否则取不为空的一项
        /// </summary>
        private static string JoinNotEmpty(string a, string b)
        {
            // Blankness is tested on trimmed text, but the untrimmed originals are returned: " Tom
            // " and "" give " Tom ".
            if (a.Trim().Length > 0 && b.Trim().Length > 0)
            {
                return a + "," + b;
            }
            // When both inputs are blank, the result is an empty string rather than the
            // whitespace.
            return a.Trim().Length > 0 ? a : (b.Trim().Length > 0 ? b : "");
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
                // Runs the same stored procedure as the plain print form; any exception becomes a
                // null return.
                return Store_ISB_Par.query("up_Store_ISD_print_Query", para.up_Store_ISD_print_Query_Para, GeneralMethod.conn);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
