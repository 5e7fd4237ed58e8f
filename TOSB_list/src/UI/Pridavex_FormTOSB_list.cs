/*
 * Shows a searchable list of outbound return slips, the line items of the selected slip, and ways
 * to print that slip. On load it builds the empty detail grid and the store and state dropdowns,
 * then runs the first search. A search fetches every slip and filters and sorts it in memory from
 * the search controls. Clicking a row fills the detail panel, and clicking the trailing link
 * column opens a refund dialog and then reloads the list. Printing either opens a preview form or
 * renders an embedded report to EMF page streams in m_streams, which the PrintPage handler then
 * prints one page at a time.
 */
using System; 
using CommonDialogs;
using System.Collections.Generic;  
using System.ComponentModel;  
using System.ComponentModel.Design;
using System.Data;  
using System.Drawing;  
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using TOSB_list.Properties;
using System.Text;  
using System.Windows.Forms;  

using Microsoft.Reporting.WinForms;

using welviRa.BaseUI; 
using welviRa;
using welviRa.DA; 
namespace TOSB_list.UI
{
   /// <summary> 
   /// 说明:  出库退货单查询(FormList类)
   /// </summary>
   public class Pridavex_FormTOSB_list : FormList
   {

      //结构变量
      private DataTable dtISD  ;//产品明细列表
      /// <summary>
      /// Filled by CreateStream while a report renders, one stream per page, and read in order by
      /// PrintPage. btnPrint1_Click replaces it with a new list on each click.
      /// </summary>
      private List<Stream> m_streams;//用于存放已创建的Matafiles的Stream
      /// <summary>
      /// Index into m_streams of the next page to print. Print resets it to zero and PrintPage
      /// advances it.
      /// </summary>
      private int m_currentPageIndex; 

       
      /// <summary>
      /// 初始化本类的实例
      /// </summary>
      public Pridavex_FormTOSB_list()
      {
         // Must run first, because the lines below set properties on controls that only exist once
         // InitializeComponent has run.
         InitializeComponent();
         
         /* ========================================================== 
          请在下面做各种自定义页面初始化过程
         */
         
         this.Title.Text = "出库退货单查询";//页面标题 
         // The title image comes from the project resources. pTitleImg and pnlFixedSingle are not
         // declared in this class, so they come from the FormList base.
         this.pTitleImg.Image = Resources.isbadd_1;//页面Title图片
         Title.Font = new Font(this.Font,FontStyle.Bold);//页面标题字体
         this.pnlFixedSingle.BorderStyle = BorderStyle.FixedSingle;
         this.pnlFixedSingle.AutoScroll = true;
         
         //===========================================================  

      }
 
      #region 页面处理
       
      /// <summary>
      /// 页面载入执行入口
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Pridavex_FormTOSB_list_Load(object sender, EventArgs e)
      {
         // Any exception from Init, including ones from the first search, is caught here and shown
         // in a message box instead of stopping the form from opening.
         try
         {
         /* ========================================================== 
          页面载入需要执行方法过程，请加入Init()方法内
         */
            Init();
         //===========================================================
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：Pridavex_FormTOSB_list_Load() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }
      /// <summary>
      /// 页面初始化
      /// </summary>
      private void Init()
      {
         //初始化信息产品明细表datagrid
         InitdgdISD(); 
         // The dropdowns and dates must be set up before srchTOsb, because getWhere reads
         // cboStores.SelectedValue, cboState.SelectedValue and both date pickers. A null
         // SelectedValue would throw there.
         initStores(); 

         // The default range runs from seven days before now to now. getWhere drops the time of
         // day from the start and moves the end forward one day, so both end days are included in
         // full.
         initTOsbstate();
         //初始化日期
            startT.Value = DateTime.Now.AddDays(-7);
            // The first search runs with the defaults, so the list starts with the last week of
            // slips and, if any exist, with the newest slip's details shown.
            endT.Value = DateTime.Now;
         /* ========================================================== 
          页面载入需要执行方法过程，请加入该间
         */   

         //ini出库单绑定
         srchTOsb();          

         //===========================================================
      } 

      /// <summary>
      /// 默认查找绑定仓库
      /// </summary>
      private void initStores()
      {
         // A failure here is only reported. cboStores is then left without a source, and getWhere
         // will later fail when it reads SelectedValue.
         try
         {
               // Row 0 of the store table is a synthetic "任意" entry with id 0, added before
               // binding. getWhere treats the value "0" as "no store filter", so that entry means
               // any store.
               DataSet ds = telteZo.Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
               DataRow dr = ds.Tables[0].NewRow();
               dr["仓库名称"] = "任意";
               dr["id"] = 0;
               ds.Tables[0].Rows.InsertAt(dr, 0);

               // DisplayMember and ValueMember are set before DataSource, so the combo binds to
               // the right columns in a single pass.
               cboStores.DisplayMember = "仓库名称";
               cboStores.ValueMember = "id";
               cboStores.DataSource = ds.Tables[0];
               cboStores.DropDownStyle = ComboBoxStyle.DropDownList;
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：initStores() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }

      /// <summary>
      /// The arguments pass "任意" with value "0", the same value that getWhere skips when it builds
      /// the state filter.
      /// </summary>
      private void initTOsbstate()
      {
         GeneralMethod gm = new GeneralMethod();
         gm.BindComboBox("任意", "0", "退货单状态", cboState);
      }
      /// <summary>
      /// 绑定信息产品列表
      /// </summary>
      private void InitdgdISD()
      {
         //订货单定义
         try
         {
            // A new empty table with the detail column headings is bound each time. This shows the
            // headings before any slip is chosen, and it also clears the detail grid when search
            // or print resets the panel.
            this.dtISD = new DataTable();

            this.dtISD.Columns.Add("序号", typeof(System.String));
            this.dtISD.Columns.Add("产品编号", typeof(System.String));
            this.dtISD.Columns.Add("产品名称", typeof(System.String));
            this.dtISD.Columns.Add("产品规格", typeof(System.String));
            this.dtISD.Columns.Add("价格", typeof(System.String));
            this.dtISD.Columns.Add("数量", typeof(System.String));
            this.dtISD.Columns.Add("单位", typeof(System.String)); 

            // srchSingleTOSB later replaces this table with the query result. The styling below
            // applies only to this empty placeholder.
            this.dgdISD.DataSource = this.dtISD;

            this.dgdISD.Columns["序号"].Width = 60;
            this.dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgdISD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The grid is view-only: no new row, no editing, and one full row selected at a time.
            this.dgdISD.AllowUserToAddRows = false;
            this.dgdISD.RowHeadersVisible = false;
            this.dgdISD.ReadOnly = true;
            this.dgdISD.AllowUserToResizeColumns = false;
            this.dgdISD.AllowUserToResizeRows = false;
            this.dgdISD.MultiSelect = false;

            this.dgdISD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：InitdgdISD() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }

      }



      /// <summary>
      /// 查询单据列表
      /// </summary>
      private void srchTOsb()
      {
         try
         {
            //清除表格中原有的数据
            this.dgdP.Columns.Clear();

            //初始化dgdP
            this.dgdP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdP.AllowUserToAddRows = false;
            this.dgdP.ReadOnly = true;
            this.dgdP.AllowUserToResizeColumns = true;
            this.dgdP.AllowUserToResizeRows = false;
            this.dgdP.MultiSelect = false;

            // Every slip is fetched with no parameters, and filtering then happens in memory.
            // Because the grid binds to the table, it shows the table's DefaultView, so the
            // RowFilter and the newest-first Sort both apply to what is displayed.
            DataSet ds = Store_OSB_Par.query("up_Store_TOSBCode_list_query", GeneralMethod.conn); 
            ds.Tables[0].DefaultView.RowFilter = getWhere();
            ds.Tables[0].DefaultView.Sort = " 退货时间 DESC";

            // Columns are cleared before each rebind. Without that, the link column added next
            // would pile up once per search.
            this.dgdP.DataSource = ds.Tables[0];
            // The refund link column is added after the data columns, so it is always the last
            // column. dgdP_CellClick relies on this to tell a refund click from a row click.
            this.dgdP.Columns.Add(this.tuihuan); 
            tuihuan.Text = "退 款"; // set once the column is in a grid: Mono throws when it is not
            tuihuan.UseColumnTextForLinkValue = false; // Mono gives the flag to the new cells only when it changes
            tuihuan.UseColumnTextForLinkValue = true;
            tuihuan.LinkBehavior = LinkBehavior.HoverUnderline;
            tuihuan.Width = 50;
            tuihuan.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // These columns stay in the grid though hidden, so that dgdP_CellClick can still read
            // 客户id from them.
            dgdP.Columns["guid"].Visible = false;
            dgdP.Columns["isaction"].Visible = false; 
            dgdP.Columns["仓库id"].Visible = false;
            dgdP.Columns["客户id"].Visible = false;
            dgdP.Columns["出库退货单状态"].Visible = false;
            dgdP.Columns["isOsbtui"].Visible = false;


            dgdP.Columns["序号"].Width = 60; 
            dgdP.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The slip number column takes up the remaining width, and the 序号 column sizes itself
            // to its header.
            dgdP.Columns["退货单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The 序号 cells are renumbered 1..n in display order, after filtering and sorting. Row
            // 0 of the grid is the newest matching slip, and its details are then loaded into the
            // side panel.
            if (dgdP.Rows.Count > 0)
            {
               for (int i = 0; i < dgdP.Rows.Count; i++)
               {
                  int rows = i + 1;
                  dgdP.Rows[i].Cells["序号"].Value = rows.ToString();
               }
              srchSingleTOSB(dgdP.Rows[0].Cells["退货单号"].FormattedValue.ToString());
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：srchTOsb() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }

      #endregion

      #region 查询 

      /// <summary>
      /// 查询单据
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnSearch_Click(object sender, EventArgs e)
      {
         if (GeneralMethod.TCompare(startT.Value.ToString(), endT.Value.ToString()) > 0)
         {
            MessageBox.Show("-[起始日期]不能大于[结束日期]!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
         else
         {
            lblStorecode.Text = "TCK";
            InitdgdISD();
            lblAllNum.Text = "0";
            sumprice.Text = "0";
            remark.Text = "";
            Storestate.Text = "";
            Stores.Text = "";
            customer.Text = "";
            inputemp.Text = "";
            txtInputTime.Text = "";

            srchTOsb();
         }
      }
       
      /// <summary>
      /// 组查询条件
      /// </summary>
      /// <returns></returns>
      private string getWhere()
      {
         string strWhere = "";
         // The default text "TCK" is removed before the length test, so the bare prefix adds no
         // filter. For example, "TCK0012" leaves "0012" and adds the condition 退货单号 like
         // '%TCK0012%', using the full text.
         if (telteZo.Common.safeFilter(txtStorecode.Text).Replace("TCK","").Trim().Length > 0)
         {
             strWhere += " and 退货单号 like '%" + telteZo.Common.safeFilter(txtStorecode.Text) + "%' ";
         }
         if (telteZo.Common.safeFilter(txtCustomer.Text).Trim().Length > 0)
         {
            strWhere += " and 客户 like '%" + telteZo.Common.safeFilter(txtCustomer.Text) + "%' ";
         }
         // "0" is the value of the "任意" entry in either dropdown and adds no condition. Any other
         // value is compared as a number against the hidden id or state column.
         if (cboStores.SelectedValue.ToString().Equals("0") == false)
         {
            strWhere += " and 仓库id = " + telteZo.Common.safeFilter(cboStores.SelectedValue.ToString()) + "";
         }
         if (cboState.SelectedValue.ToString().Equals("0") == false)
         {
            strWhere += " and 出库退货单状态 = " + telteZo.Common.safeFilter(cboState.SelectedValue.ToString()) + "";
         }
         if (telteZo.Common.safeFilter(startT.Value.ToString()).Trim().Length > 0)
         {
            // ToShortDateString drops the time, so the lower bound is midnight of the start day.
            // The upper bound adds one day and uses a strict "<", so a slip at any time on the end
            // day D passes because it is earlier than midnight of D+1.
            strWhere += " and 退货时间 >= '" + DateTime.Parse(telteZo.Common.safeFilter(startT.Value.ToString())).ToShortDateString() + "'";
         }
         if (telteZo.Common.safeFilter(endT.Value.ToString()).Trim().Length > 0)
         {
            strWhere += " and 退货时间 < '" + DateTime.Parse(telteZo.Common.safeFilter(endT.Value.ToString())).AddDays(1).ToShortDateString() + "'";
         }
         // Every optional condition begins with " and ", so it can be appended directly after
         // these two fixed conditions. The result is a DataView RowFilter expression, not SQL.
         strWhere = " isaction = 0 AND isOsbtui=2 " + strWhere;
         return strWhere;
      }
      #endregion
      /// <summary>
      /// 查询单张出库单明细
      /// </summary>
      private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
             // A RowIndex of -1 means the header row was clicked, which is ignored.
             if ((dgdP.Rows.Count > 0) && e.RowIndex != -1)
            {
              // The last column is the refund link column. The cell just to its left, which is the
              // last column returned by the query, is parsed as a decimal. A value equal to zero
              // blocks the refund with a prompt.
              if (e.ColumnIndex == dgdP.Columns.Count - 1)
              {
                  //如果当前客户的未退金额为零：
                  if (decimal.Parse(dgdP[e.ColumnIndex - 1, e.RowIndex].Value.ToString()).CompareTo(0) == 0)
                  {
                     GeneralMethod.WinShowPrompt("当前客户的[未退金额]为零，无须退款。请您重新选择!", 1);
                     return;
                  }
                  else
                  {
                     CommonDialogs.UI.Pridavex_ReturnValue_Form f;
                     // The customer id comes from the hidden 客户id column. The dialog gets that id
                     // and the slip number, and it runs modally, so the list is reloaded only
                     // after it closes.
                     f = new CommonDialogs.UI.Pridavex_ReturnValue_Form(int.Parse(dgdP.Rows[e.RowIndex].Cells["客户id"].FormattedValue.ToString()), dgdP.Rows[e.RowIndex].Cells["退货单号"].FormattedValue.ToString());
                     f.ShowDialog();
                     // The reload puts the dialog's changes into the list and moves the detail
                     // panel back to the first row.
                     srchTOsb(); 
                  }
              }
              else
              	srchSingleTOSB(dgdP.Rows[e.RowIndex].Cells["退货单号"].FormattedValue.ToString());
             }
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：dgdP_CellClick() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }


      /// <summary>
      /// 查询单张出库单明细
      /// </summary>
      private void srchSingleTOSB(string strTOsbCode)
      {
         try
         {
            // One query returns two tables. Table 0 holds the slip header in its first row, and
            // table 1 holds the line items.
            Store_ISB_Par_Expand isbp = new Store_ISB_Par_Expand();
            isbp.isbcode.Value = strTOsbCode;
            DataSet ds = Store_ISB_Par.query("up_Store_ISBAndISD_qurey", isbp.Store_ISBAndISD_qurey_Para, GeneralMethod.conn);
            // If table 0 has no rows this throws. The empty catch below then leaves the panel
            // showing the previous slip's values.
            customer.Text = ds.Tables[0].Rows[0]["客户名称"].ToString();
            inputemp.Text = ds.Tables[0].Rows[0]["录入人员"].ToString();
            Stores.Text = ds.Tables[0].Rows[0]["仓库"].ToString();
            Storestate.Text = ds.Tables[0].Rows[0]["退货单状态"].ToString();
            remark.Text = ds.Tables[0].Rows[0]["备注"].ToString();
            lblStorecode.Text = strTOsbCode;
            txtInputTime.Text = ds.Tables[0].Rows[0]["录入时间"].ToString();
            // This hidden label holds the customer id that both print buttons parse with
            // int.Parse.
            customerid.Text = ds.Tables[0].Rows[0]["客户id"].ToString();
            if (ds.Tables[1] != null)
            {
               // Clearing the columns before rebinding removes the placeholder columns from
               // InitdgdISD, so the grid regenerates them from the result table.
               dgdISD.Columns.Clear();
               dgdISD.DataSource = ds.Tables[1];

               foreach (DataGridViewColumn c in dgdISD.Columns)
               {
                  // Header sorting is turned off so rows stay in the returned order and match the
                  // 序号 numbers written below.
                  c.SortMode = DataGridViewColumnSortMode.NotSortable;
               }
               // The first result column is hidden. The named columns that follow must exist in
               // table 1, or the lookup throws and the rest of the panel update is skipped.
               this.dgdISD.Columns[0].Visible = false;
               this.dgdISD.Columns["产品编号"].Width = 70;
               this.dgdISD.Columns["产品规格"].Width = 70;
               this.dgdISD.Columns["序号"].Width = 60;
               this.dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


               this.dgdISD.Columns["价格"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
               this.dgdISD.Columns["数量"].Width = 60;
               this.dgdISD.Columns["数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
               this.dgdISD.Columns["单位"].Width = 60;
               this.dgdISD.Columns["单位"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               dgdISD.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

               //列表加序号
               if (dgdISD.Rows.Count > 0)
               {
                  // Quantities are summed and each quantity is multiplied by its price. For
                  // example, rows of (2.50 × 4) and (10 × 1) give allNum 5 and totalPrice 20.00.
                  int sxh = 0, allNum = 0;
                  decimal totalPrice = 0;
                  for (int i = 0; i < dgdISD.Rows.Count; i++)
                  {
                     sxh = i + 1;
                     dgdISD.Rows[i].Cells["序号"].Value = sxh.ToString();

                      string strNum = dgdISD.Rows[i].Cells["数量"].Value.ToString();
                      string price= dgdISD.Rows[i].Cells["价格"].Value.ToString();

                      // A quantity that is not an integer, or a price that is not a decimal,
                      // throws here. The totals labels then keep their earlier values.
                      int num = int.Parse(strNum.ToString());
                      allNum += num;
                      decimal relPrice = decimal.Parse(price.ToString());
                      totalPrice = decimal.Add(totalPrice, (relPrice * num));  
                  }
                  lblAllNum.Text = allNum.ToString();
                  this.lblRelPrice.Text = totalPrice.ToString();
                  // The visible total is the header's 应退金额 field. The computed line total goes
                  // only to the hidden lblRelPrice.
                  sumprice.Text = ds.Tables[0].Rows[0]["应退金额"].ToString();
               }
            };
         }
         catch (Exception ex)
         {

         }
      }

      #region    打印
      /// <summary>
      /// 图形打印按钮
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnPrint_Click(object sender, System.EventArgs e)
      {
         try
         {  
            // With no detail rows there is no slip to print. The list is reloaded and the panel is
            // reset to its empty state, the same as after a search.
            if (dgdISD == null || dgdISD.Rows.Count <= 0)
            {
               MessageBox.Show("数据错误，无法打印!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              srchTOsb(); 
              lblStorecode.Text = "TCK";
               InitdgdISD();
               lblAllNum.Text = "0";
               sumprice.Text = "0";
               remark.Text = "";
               Storestate.Text = "";
               Stores.Text = "";
               customer.Text = "";
               inputemp.Text = "";
               txtInputTime.Text = "";
               return;
            }
            
            // The App.ini key IsPrintG picks which preview form opens: the value "Yes" opens the
            // _L form, and any other value opens the standard one. Both get the same eight strings
            // in Parames, which the receiving form reads by position.
            if (telteZo.Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
            {
               this.IsloadStart();
               string strCompanyName = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
               string strTOSBTitle = telteZo.Common.IniReadValue("System", "   TOSBTitle", Application.StartupPath + "\\App.ini");
               string strprintT = telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"); //纸张型号1234

               string[] Parames = 
                 {strCompanyName,strTOSBTitle ,strprintT, telteZo.Common.PostName,inputemp.Text, remark.Text,Storestate.Text,Stores.Text} ;
               
               // customerid.Text is empty until srchSingleTOSB has filled it. In that case
               // int.Parse throws and the catch reports the error.
               Pridavex_FormCommonTOSBPrint_L f = new Pridavex_FormCommonTOSBPrint_L(lblStorecode.Text,int.Parse(customerid.Text), Parames);
               this.IsloadEnd();
               f.ShowDialog();
            }
            else
            {
               this.IsloadStart();
               string strCompanyName = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
               string strTOSBTitle = telteZo.Common.IniReadValue("System", "   TOSBTitle", Application.StartupPath + "\\App.ini");
               string strprintT = telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"); //纸张型号1234

               string[] Parames = 
                 {strCompanyName,strTOSBTitle ,strprintT, telteZo.Common.PostName,inputemp.Text, remark.Text,Storestate.Text,Stores.Text} ;
               
               // This branch is the same as the one above, apart from the form type that receives
               // the slip number, customer id and parameters.
               Pridavex_FormCommonTOSBPrint f = new Pridavex_FormCommonTOSBPrint(lblStorecode.Text,int.Parse(customerid.Text), Parames);
               this.IsloadEnd();
               f.ShowDialog();
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：btnPrint_Click() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }
      private void btnPrint1_Click(object sender, EventArgs e)
      {
         try
         {
            // Each click starts a new list, so pages from an earlier print are never printed
            // again.
            m_streams = new List<Stream>();
            if (dgdISD == null || dgdISD.Rows.Count <= 0)
            {
               MessageBox.Show("数据错误，无法打印!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               lblStorecode.Text = "TCK";
               InitdgdISD();
               return;
            }
            // Nothing is rendered or printed unless the user answers Yes.
            if (MessageBox.Show("星河提示:\r\n是否要打印?", "星河科技", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
            this.IsloadStart();
            string strCompanyName = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
            string strTOSBTitle = telteZo.Common.IniReadValue("System", "   TOSBTitle", Application.StartupPath + "\\App.ini");
            string strprintT = telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"); //纸张型号1234

            string[] Parames = 
                 {strCompanyName,strTOSBTitle ,strprintT, telteZo.Common.PostName,inputemp.Text, remark.Text,Storestate.Text,Stores.Text} ;

            if (telteZo.Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
            {
               this.IsloadEnd();
               LocalReport rpt = new LocalReport();
               // Each branch loads a different embedded report definition. The resource name must
               // match the project's default namespace and the .rdlc file's folder path.
               rpt.ReportEmbeddedResource = "TOSB_list.UI.rptTOSBCommon_L.rdlc";
               rpt.DataSources.Clear();

               // The print query runs only when there is a slip number and a nonzero customer id.
               // Otherwise the method returns quietly.
               if (!(lblStorecode.Text.Trim().Length > 0 && int.Parse(customerid.Text) != 0))
                  return;
               DataSet dsPrint = GetDSPrint(lblStorecode.Text.Trim(), int.Parse(customerid.Text));
               if (dsPrint == null)
                  return;
               // Table 0 supplies the customer fields, table 1 the line rows bound to the report,
               // and table 2 the company contact fields. Each is read from row 0.
               DataTable A = dsPrint.Tables[0];
               DataTable B = dsPrint.Tables[1];
               DataTable C = dsPrint.Tables[2];
               if (A == null || B == null || C == null)
                  return;

               // printrows sets how many line rows appear per group. It must parse to an integer,
               // and a non-numeric value throws into the catch.
               int prnRows = int.Parse(telteZo.Common.IniReadValue("System", "printrows", Application.StartupPath.ToString() + "\\App.ini"));
               //分组
               int g = 0;
               int xh = 0;
               // Rows are numbered 1..n, and a new group number starts every prnRows rows. With
               // prnRows 10 and 23 rows, rows 0–9 get group 0, rows 10–19 get group 1, and rows
               // 20–22 get group 2.
               for (int i = 0; i < B.Rows.Count; i++)
               {
                  if (i != 0 && i % prnRows == 0)
                     g++;
                  xh = i + 1;//序号
                  B.Rows[i]["序号"] = xh.ToString();
                  B.Rows[i]["组号"] = g.ToString();
               }

               //最后一个空
               int xjft = 0;
               // The last group is padded with blank rows to a full prnRows. With 23 rows and
               // prnRows 10, 23 % 10 = 3, so 7 blank rows are added. Each gets B.Rows.Count /
               // prnRows, which stays 2 while the count grows from 23 to 29.
               if (B.Rows.Count % prnRows != 0)
               {
                  xjft = prnRows - (B.Rows.Count % prnRows);
               }
               for (int i = 0; i < xjft; i++)
               {
                  DataRow dr = B.NewRow();
                  dr["组号"] = B.Rows.Count / prnRows;
                  B.Rows.Add(dr);
               }

               ReportParameter customername, linkman, customeraddress, linkphone, PridavexName, TOSBTitle, printT, Tosbcode, PostName, inputemp,remark,Tosbstate,storename,
                   CompanyMsgAdr, CompanyMsgTel, CompanyMsgFax, CompanyMsgMobile, CompanyMsgUrl;
               // linkman joins the contact name and the value derived from the contact mobile with
               // a comma, or uses whichever one is non-blank. linkphone joins the two phone fields
               // in the same way. If both parts are blank, each stays an empty string.
               string strPhone = "", strMan="";
               string checkPhone = (A.Rows[0]["联系人手机"].ToString().Trim().Length > 0) ? telteZo.Common.NumberMD5_D(A.Rows[0]["联系人手机"].ToString()) : "";
               if (A.Rows[0]["联系人"].ToString().Trim().Length > 0 && checkPhone.Trim().Length > 0)
               {
                  strMan = A.Rows[0]["联系人"].ToString() + "," + checkPhone;
               }
               else if (A.Rows[0]["联系人"].ToString().Trim().Length > 0)
               {
                  strMan = A.Rows[0]["联系人"].ToString();
               }
               else if (checkPhone.Trim().Length > 0)
               {
                  strMan = checkPhone;
               }
               if (A.Rows[0]["联系电话"].ToString().Trim().Length > 0 && A.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
               {
                  strPhone =A.Rows[0]["联系电话"].ToString() + "," + A.Rows[0]["联系人电话"].ToString();
               }
               else if (A.Rows[0]["联系电话"].ToString().Trim().Length > 0)
               {
                  strPhone = A.Rows[0]["联系电话"].ToString();
               }
               else if (A.Rows[0]["联系人电话"].ToString().Trim().Length > 0)
               {
                  strPhone = A.Rows[0]["联系人电话"].ToString();
               }


               // The 18 parameter names must match the parameters declared in the .rdlc.
               // Parames[0..7] supply the configured company name, title, paper setting, PostName
               // and the four panel fields.
               customername = new ReportParameter("customername", A.Rows[0]["客户名称"].ToString());
               linkman = new ReportParameter("linkman", strMan);
               customeraddress = new ReportParameter("customeraddress", A.Rows[0]["联系地址"].ToString());
               linkphone = new ReportParameter("linkphone", strPhone);

               PridavexName = new ReportParameter("PridavexName", Parames[0]);
               TOSBTitle = new ReportParameter("TOSBTitle", Parames[1]);
               printT = new ReportParameter("printT", Parames[2]);
               Tosbcode = new ReportParameter("Tosbcode", lblStorecode.Text);
               PostName = new ReportParameter("PostName", Parames[3]);
               inputemp = new ReportParameter("inputemp", Parames[4]);
               remark = new ReportParameter("remark", Parames[5]);
               Tosbstate=new ReportParameter("Tosbstate", Parames[6]);
               storename=new ReportParameter("storename", Parames[7]);

               // Company contact details come from the first row of table 2.
               CompanyMsgAdr = new ReportParameter("CompanyMsgAdr", C.Rows[0]["联系地址"].ToString());
               CompanyMsgTel = new ReportParameter("CompanyMsgTel", C.Rows[0]["联系电话"].ToString());
               CompanyMsgFax = new ReportParameter("CompanyMsgFax", C.Rows[0]["传真"].ToString());
               CompanyMsgMobile = new ReportParameter("CompanyMsgMobile", C.Rows[0]["手机"].ToString());
               CompanyMsgUrl = new ReportParameter("CompanyMsgUrl", C.Rows[0]["网址"].ToString());

               rpt.SetParameters(new ReportParameter[] { customername, linkman, customeraddress, linkphone, PridavexName, TOSBTitle, printT, Tosbcode, PostName, inputemp,remark,Tosbstate,storename,
                    CompanyMsgAdr,CompanyMsgTel,CompanyMsgFax,CompanyMsgMobile,CompanyMsgUrl});
               // The ReportDataSource name must equal the dataset name declared in the report
               // definition, or the report finds no rows.
               B.TableName = "dsCommonTOSB_L_tblTISD_L";
               ReportDataSource rds = new ReportDataSource(B.TableName, B);
               rpt.DataSources.Add(rds);

               // The report is rendered as EMF pages at 8.5 × 11 inches with zero margins.
               rpt.Refresh();

               // Export the document as an image.
               string deviceInfo = "" +
                  "<DeviceInfo>" +
                  "  <OutputFormat>EMF</OutputFormat>" +
                  "  <PageWidth>8.5in</PageWidth>" +
                  "  <PageHeight>11in</PageHeight>" +
                  "  <MarginTop>0in</MarginTop>" +
                  "  <MarginLeft>0in</MarginLeft>" +
                  "  <MarginRight>0in</MarginRight>" +
                  "  <MarginBottom>0in</MarginBottom>" +
                  "</DeviceInfo>";
               Warning[] warnings;
               // Render calls CreateStream once for each page it produces, which fills m_streams.
               // Print then sends those pages to the default printer.
               rpt.Render("Image", deviceInfo, new CreateStreamCallback(CreateStream), out warnings);
               Print();
            }
            else
            {
               this.IsloadEnd();
               LocalReport rpt = new LocalReport();
               // This branch uses the other report. It adds only 序号 numbering, with no grouping or
               // blank padding rows.
               rpt.ReportEmbeddedResource = "TOSB_list.UI.rptTOSBCommon.rdlc";
               rpt.DataSources.Clear();
               if (!(lblStorecode.Text.Trim().Length > 0 && int.Parse(customerid.Text) != 0))
                  return;
               DataSet dsPrint = GetDSPrint(lblStorecode.Text.Trim(), int.Parse(customerid.Text));
               if (dsPrint == null)
                  return;
               DataTable A = dsPrint.Tables[0];
               DataTable B = dsPrint.Tables[1];
               DataTable C = dsPrint.Tables[2];
               if (A == null || B == null || C == null)
                  return;

               int xh = 0;
               for (int i = 0; i < B.Rows.Count; i++)
               {
                  xh = i + 1;//序号
                  B.Rows[i]["序号"] = xh.ToString();
               }
               ReportParameter customername, linkman, customeraddress, linkphone, PridavexName, TOSBTitle, printT, Tosbcode, PostName, inputemp,remark,Tosbstate,storename,
                   CompanyMsgAdr, CompanyMsgTel, CompanyMsgFax, CompanyMsgMobile, CompanyMsgUrl;
               customername = new ReportParameter("customername", A.Rows[0]["客户名称"].ToString());
               // Here linkman and linkphone are taken straight from 联系人 and 联系电话, without the
               // merging done in the other branch.
               linkman = new ReportParameter("linkman", A.Rows[0]["联系人"].ToString());
               customeraddress = new ReportParameter("customeraddress", A.Rows[0]["联系地址"].ToString());
               linkphone = new ReportParameter("linkphone", A.Rows[0]["联系电话"].ToString());

               PridavexName = new ReportParameter("PridavexName", Parames[0]);
               TOSBTitle = new ReportParameter("TOSBTitle", Parames[1]);
               printT = new ReportParameter("printT", Parames[2]);
               Tosbcode = new ReportParameter("Tosbcode", lblStorecode.Text);
               PostName = new ReportParameter("PostName", Parames[3]);
               inputemp = new ReportParameter("inputemp", Parames[4]);
               remark = new ReportParameter("remark", Parames[5]);
               Tosbstate = new ReportParameter("Tosbstate", Parames[6]);
               storename = new ReportParameter("storename", Parames[7]);

               CompanyMsgAdr = new ReportParameter("CompanyMsgAdr", C.Rows[0]["联系地址"].ToString());
               CompanyMsgTel = new ReportParameter("CompanyMsgTel", C.Rows[0]["联系电话"].ToString());
               CompanyMsgFax = new ReportParameter("CompanyMsgFax", C.Rows[0]["传真"].ToString());
               CompanyMsgMobile = new ReportParameter("CompanyMsgMobile", C.Rows[0]["手机"].ToString());
               CompanyMsgUrl = new ReportParameter("CompanyMsgUrl", C.Rows[0]["网址"].ToString());

               rpt.SetParameters(new ReportParameter[] { customername, linkman, customeraddress, linkphone, PridavexName, TOSBTitle, printT, Tosbcode, PostName, inputemp,remark,Tosbstate,storename,
                    CompanyMsgAdr,CompanyMsgTel,CompanyMsgFax,CompanyMsgMobile,CompanyMsgUrl});
               // This dataset name belongs to the standard report and differs from the one used in
               // the _L branch.
               B.TableName = "dsCommonTOSB_tblTISD";
               ReportDataSource rds = new ReportDataSource(B.TableName, B);
               rpt.DataSources.Add(rds);

               rpt.Refresh();

               // Export the document as an image.
               string deviceInfo = "" +
                  "<DeviceInfo>" +
                  "  <OutputFormat>EMF</OutputFormat>" +
                  "  <PageWidth>8.5in</PageWidth>" +
                  "  <PageHeight>11in</PageHeight>" +
                  "  <MarginTop>0in</MarginTop>" +
                  "  <MarginLeft>0in</MarginLeft>" +
                  "  <MarginRight>0in</MarginRight>" +
                  "  <MarginBottom>0in</MarginBottom>" +
                  "</DeviceInfo>";
               Warning[] warnings;
               rpt.Render("Image", deviceInfo, new CreateStreamCallback(CreateStream), out warnings);
               Print();
            }
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：btnPrint1_Click() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      } 
      /// <summary>
      /// 载入打印模式流
      /// </summary>
      /// <param name="name"></param>
      /// <param name="fileNameExtension"></param>
      /// <param name="encoding"></param>
      /// <param name="mimeType"></param>
      /// <param name="willSeek"></param>
      /// <returns></returns>
      private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
      {
         try
         {
            // Each page stream stays open in m_streams until PrintPage has drawn it and closed it.
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：CreateStream() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return null;
         }

      }
      /// <summary>
      /// 打印
      /// </summary>
      private void Print()
      {
         try
      {
         // The page index is reset before printing, so PrintPage starts from the first stream.
         // With no rendered pages nothing is printed.
         m_currentPageIndex = 0;
         if (m_streams == null || m_streams.Count == 0)
            return;
         PrintDocument pd = new PrintDocument();
         // The PrintDocument targets the default printer. If its settings are not valid, a message
         // is shown and nothing prints.
         if (!pd.PrinterSettings.IsValid)
         {
            MessageBox.Show("Can't find printer");
            return;
         }
         // pd.Print raises PrintPage once per page for as long as the handler sets HasMorePages to
         // true.
         pd.PrintPage += new PrintPageEventHandler(PrintPage);
         pd.Print();
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：Print() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }
      /// <summary>
      /// 打印事件
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="ev"></param>
      private void PrintPage(object sender, PrintPageEventArgs ev)
      {
         try
      {
         // The stream is rewound before the Metafile reads it. The render leaves it positioned
         // after the data it wrote.
         m_streams[m_currentPageIndex].Position = 0;
         Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
         ev.PageSettings.Landscape = false;

         // The page is drawn at its native size, clipped to the page bounds. Its stream is then
         // closed, because each page is printed only once.
         ev.Graphics.DrawImageUnscaledAndClipped(pageImage, ev.PageBounds);
         m_streams[m_currentPageIndex].Close();
         m_currentPageIndex++;
         // With three streams, the flag stays true after pages 1 and 2 and becomes false after
         // page 3, when the index reaches 3.
         ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：PrintPage() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      } 

      #endregion

      #region 打印

      /// <summary>
      /// This runs the print query for one slip number and customer id. It returns null on any
      /// exception, and btnPrint1_Click treats null as a reason to stop without a message.
      /// </summary>
      private DataSet GetDSPrint(string Tosbcode, int customerid)
      {
         try
         {
            Store_OSB_Par_Expand sisbp = new Store_OSB_Par_Expand();
            sisbp.Tosbcode.Value = Tosbcode;
            sisbp.customerid.Value = customerid;
            // The returned set must hold at least three tables, because the caller reads indexes
            // 0, 1 and 2.
            DataSet dsRet = Store_OSB_Par.query("up_Store_TOSD_print_Query", sisbp.up_Store_TOSD_print_Query_Para, GeneralMethod.conn);
            if (dsRet != null)
            {
               return dsRet;
            }
            else
               return null;
         }
         catch (Exception ex)
         {
            return null;
         }
      }
      #endregion














      #region Component Designer generated code

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // The designer's components container is disposed only during an explicit Dispose, never
         // during finalization.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.dgdP = new System.Windows.Forms.DataGridView();
         this.dgdISD = new System.Windows.Forms.DataGridView();
         this.tuihuan = new System.Windows.Forms.DataGridViewLinkColumn();
         this.customerid = new System.Windows.Forms.Label();
         this.lblRelPrice = new System.Windows.Forms.Label();
         this.btnPrint1 = new System.Windows.Forms.Button();
         this.pnlFixedSingle.SuspendLayout();
         this.panel3.SuspendLayout();
         this.panel4.SuspendLayout();
         this.pnlYuR.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.pnlMx.SuspendLayout();
         this.panel16.SuspendLayout();
         this.panel6.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.pnlIsload.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picload)).BeginInit();
         this.pUp.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgdP)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).BeginInit();
         this.SuspendLayout();
         //
         // pnlFixedSingle
         //
         this.pnlFixedSingle.Size = new System.Drawing.Size(859, 596);
         //
         // panel1
         //
         this.panel1.Size = new System.Drawing.Size(10, 596);
         //
         // panel2
         //
         this.panel2.Size = new System.Drawing.Size(10, 596);
         //
         // txtStorecode
         //
         this.txtStorecode.Text = "TCK";
         //
         // label6
         //
         this.label6.Text = "退货单号:";
         //
         // label3
         //
         this.label3.Size = new System.Drawing.Size(59, 12);
         this.label3.Text = "默认为7天";
         //
         // btnSearch
         //
         this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
         //
         // label4
         //
         this.label4.Text = "退货类型:";
         //
         // groupBox1
         //
         this.groupBox1.Controls.Add(this.dgdP);
         this.groupBox1.Text = "出库退货单";
         this.groupBox1.Controls.SetChildIndex(this.dgdP, 0);
         this.groupBox1.Controls.SetChildIndex(this.pnlIsload, 0);
         //
         // panel16
         //
         this.panel16.Controls.Add(this.btnPrint1);
         this.panel16.Controls.Add(this.customerid);
         this.panel16.Controls.Add(this.lblRelPrice);
         this.panel16.Controls.SetChildIndex(this.lblRelPrice, 0);
         this.panel16.Controls.SetChildIndex(this.customerid, 0);
         this.panel16.Controls.SetChildIndex(this.label10, 0);
         this.panel16.Controls.SetChildIndex(this.lblStorecode, 0);
         this.panel16.Controls.SetChildIndex(this.label12, 0);
         this.panel16.Controls.SetChildIndex(this.lblAllNum, 0);
         this.panel16.Controls.SetChildIndex(this.label13, 0);
         this.panel16.Controls.SetChildIndex(this.sumprice, 0);
         this.panel16.Controls.SetChildIndex(this.panel17, 0);
         this.panel16.Controls.SetChildIndex(this.panel18, 0);
         this.panel16.Controls.SetChildIndex(this.label14, 0);
         this.panel16.Controls.SetChildIndex(this.label15, 0);
         this.panel16.Controls.SetChildIndex(this.label16, 0);
         this.panel16.Controls.SetChildIndex(this.label17, 0);
         this.panel16.Controls.SetChildIndex(this.remark, 0);
         this.panel16.Controls.SetChildIndex(this.panel19, 0);
         this.panel16.Controls.SetChildIndex(this.btnPrint, 0);
         this.panel16.Controls.SetChildIndex(this.inputemp, 0);
         this.panel16.Controls.SetChildIndex(this.label5, 0);
         this.panel16.Controls.SetChildIndex(this.Storestate, 0);
         this.panel16.Controls.SetChildIndex(this.Stores, 0);
         this.panel16.Controls.SetChildIndex(this.customer, 0);
         this.panel16.Controls.SetChildIndex(this.label7, 0);
         this.panel16.Controls.SetChildIndex(this.txtInputTime, 0);
         this.panel16.Controls.SetChildIndex(this.btnPrint1, 0);
         //
         // btnPrint
         //
         this.btnPrint.Location = new System.Drawing.Point(89, 285);
         this.btnPrint.Text = "打印预览";
         this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
         //
         // label16
         //
         this.label16.Text = "退货类型:";
         //
         // label15
         //
         this.label15.Location = new System.Drawing.Point(28, 118);
         this.label15.Size = new System.Drawing.Size(35, 12);
         this.label15.Text = "客户:";
         //
         // lblStorecode
         //
         this.lblStorecode.Size = new System.Drawing.Size(23, 12);
         this.lblStorecode.Text = "TCK";
         //
         // label10
         //
         this.label10.Text = "退货单号:";
         //
         // groupBox2
         //
         this.groupBox2.Controls.Add(this.dgdISD);
         //
         // label7
         //
         this.label7.Text = "退货时间:";
         //
         // pUp
         //
         this.pUp.Size = new System.Drawing.Size(859, 596);
         //
         // dgdP
         //
         this.dgdP.BackgroundColor = System.Drawing.Color.White;
         this.dgdP.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.dgdP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgdP.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dgdP.Location = new System.Drawing.Point(3, 17);
         this.dgdP.Name = "dgdP";
         this.dgdP.RowHeadersVisible = false;
         this.dgdP.RowTemplate.Height = 23;
         this.dgdP.Size = new System.Drawing.Size(806, 188);
         this.dgdP.TabIndex = 7;
         this.dgdP.TabStop = false;
         this.dgdP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdP_CellClick);
         //
         // dgdISD
         //
         this.dgdISD.BackgroundColor = System.Drawing.Color.White;
         this.dgdISD.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.dgdISD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgdISD.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dgdISD.Location = new System.Drawing.Point(3, 17);
         this.dgdISD.Name = "dgdISD";
         this.dgdISD.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
         this.dgdISD.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
         this.dgdISD.RowTemplate.Height = 23;
         this.dgdISD.Size = new System.Drawing.Size(557, 295);
         this.dgdISD.TabIndex = 9;
         this.dgdISD.TabStop = false;
         //
         // tuihuan
         //
         this.tuihuan.HeaderText = "";
         this.tuihuan.Name = "tuihuan";
         this.tuihuan.ToolTipText = "退 款";
         //
         // customerid
         //
         this.customerid.AutoSize = true;
         this.customerid.Location = new System.Drawing.Point(9, 155);
         this.customerid.Name = "customerid";
         this.customerid.Size = new System.Drawing.Size(0, 12);
         this.customerid.TabIndex = 25;
         this.customerid.Visible = false;
         //
         // lblRelPrice
         //
         this.lblRelPrice.AutoSize = true;
         this.lblRelPrice.Location = new System.Drawing.Point(9, 182);
         this.lblRelPrice.Name = "lblRelPrice";
         this.lblRelPrice.Size = new System.Drawing.Size(11, 12);
         this.lblRelPrice.TabIndex = 26;
         this.lblRelPrice.Text = "0";
         this.lblRelPrice.Visible = false;
         //
         // btnPrint1
         //
         this.btnPrint1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnPrint1.ForeColor = System.Drawing.Color.Blue;
         this.btnPrint1.Location = new System.Drawing.Point(6, 285);
         this.btnPrint1.Name = "btnPrint1";
         this.btnPrint1.Size = new System.Drawing.Size(75, 23);
         this.btnPrint1.TabIndex = 30;
         this.btnPrint1.Text = "保 存[&P]";
         this.btnPrint1.UseVisualStyleBackColor = true;
         this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
         //
         // Pridavex_FormTOSB_list
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(881, 659);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Pridavex_FormTOSB_list";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "出库退货单明细";
         this.Load += new System.EventHandler(this.Pridavex_FormTOSB_list_Load);
         this.pnlFixedSingle.ResumeLayout(false);
         this.panel3.ResumeLayout(false);
         this.panel3.PerformLayout();
         this.panel4.ResumeLayout(false);
         this.panel4.PerformLayout();
         this.pnlYuR.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.pnlMx.ResumeLayout(false);
         this.panel16.ResumeLayout(false);
         this.panel16.PerformLayout();
         this.panel6.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.pnlIsload.ResumeLayout(false);
         this.pnlIsload.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picload)).EndInit();
         this.pUp.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgdP)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgdISD)).EndInit();
         this.ResumeLayout(false);

      }

      /// <summary>
      /// The slip list grid. Its columns are rebuilt from the query result on every search.
      /// </summary>
      private System.Windows.Forms.DataGridView dgdP;
      /// <summary>
      /// The detail grid. It is bound to either the placeholder table from InitdgdISD or table 1 of
      /// the detail query.
      /// </summary>
      private System.Windows.Forms.DataGridView dgdISD;
      /// <summary>
      /// The refund link column is not added to any grid here. srchTOsb adds it after each rebind,
      /// so it is the last column of dgdP.
      /// </summary>
      private System.Windows.Forms.DataGridViewLinkColumn tuihuan;
      /// <summary>
      /// A hidden label that holds the selected slip's customer id as text, for the print methods.
      /// </summary>
      private System.Windows.Forms.Label customerid;
      /// <summary>
      /// A hidden label that holds the total of quantity × price computed in srchSingleTOSB.
      /// </summary>
      private System.Windows.Forms.Label lblRelPrice;
      /// <summary>
      /// Runs btnPrint1_Click, which renders the report and sends it directly to the printer.
      /// </summary>
      private System.Windows.Forms.Button btnPrint1;
      #endregion








      
   }
}
