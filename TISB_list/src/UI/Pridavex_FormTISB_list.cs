/*
 * Query screen for inbound-return slips, built on FormList. A filtered, date-ranged list sits in
 * dgdP, and the selected slip's header and lines appear beside it. Load runs Init, which builds an
 * empty detail grid, fills the store and state combo boxes, sets a seven-day date range and calls
 * srchTIsb. srchTIsb sends code, dates and store to up_Store_ISBForTuiConfirm_query, narrows the
 * result in memory with getWhere's row filter, and shows the first slip through srchSingleTISB.
 * Clicking a row shows that slip instead. srchSingleTISB also puts the customer id in a hidden
 * label, which btnPrint_Click needs before it opens one of the two print forms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TISB_list.Properties;

using welviRa.BaseUI;
using welviRa;
using welviRa.DA;
namespace TISB_list.UI
{
   /// <summary>
   /// 说明:  入库退货单查询(FormList类)
   /// 入库退货单由入库退货界面写成 isIsbtui=2 的出库单(Store_OSB/Store_OSD)，退货单号以"TRK"开头，不涉及金额。
   /// </summary>
   public class Pridavex_FormTISB_list : FormList
   {

      //结构变量
      private DataTable dtISD  ;//产品明细列表

      /// <summary>
      /// 初始化本类的实例
      /// </summary>
      public Pridavex_FormTISB_list()
      {
         InitializeComponent();

         this.Title.Text = "入库退货单查询";//页面标题
         this.pTitleImg.Image = Resources.isbadd_1;//页面Title图片
         Title.Font = new Font(this.Font,FontStyle.Bold);//页面标题字体
         this.pnlFixedSingle.BorderStyle = BorderStyle.FixedSingle;
         this.pnlFixedSingle.AutoScroll = true;
      }

      #region 页面处理

      /// <summary>
      /// 页面载入执行入口
      /// </summary>
      private void Pridavex_FormTISB_list_Load(object sender, EventArgs e)
      {
         try
         {
            // Any exception escaping Init stops the remaining steps and is shown once here.
            Init();
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：Pridavex_FormTISB_list_Load() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }
      /// <summary>
      /// 页面初始化
      /// </summary>
      private void Init()
      {
         //初始化信息产品明细表datagrid
         InitdgdISD();
         // Both combo boxes must be bound before the srchTIsb call at the end of Init. srchTIsb
         // parses cboStores.SelectedValue and getWhere reads cboState.SelectedValue, so an unbound
         // combo would fail there.
         initStores();
         initTIsbstate();
         //初始化日期
         startT.Value = DateTime.Now.AddDays(-7);
         // Together with startT set to now minus seven days, the first search covers the past week
         // up to this moment.
         endT.Value = DateTime.Now;
         //入库退货单绑定
         srchTIsb();
      }

      /// <summary>
      /// 默认查找绑定仓库
      /// </summary>
      private void initStores()
      {
         try
         {
               // id 为 0 的"任意"行表示不按仓库查询
               DataSet ds = telteZo.Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
               // The "任意" row is inserted at index 0, so it is the default selection once bound,
               // and srchTIsb then sends storeid 0.
               DataRow dr = ds.Tables[0].NewRow();
               dr["仓库名称"] = "任意";
               dr["id"] = 0;
               ds.Tables[0].Rows.InsertAt(dr, 0);

               // DisplayMember and ValueMember are set before DataSource, so the combo binds to
               // the right columns immediately.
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

      private void initTIsbstate()
      {
         // 值为"0"的"任意"项表示不按退货类型查询
         GeneralMethod gm = new GeneralMethod();
         gm.BindComboBox("任意", "0", "退货单状态", cboState);
      }
      /// <summary>
      /// 绑定信息产品列表
      /// </summary>
      private void InitdgdISD()
      {
         try
         {
            // A new empty table with the detail columns is bound each time. This is how FormTclear
            // empties the detail grid.
            this.dtISD = new DataTable();

            this.dtISD.Columns.Add("序号", typeof(System.String));
            this.dtISD.Columns.Add("产品编号", typeof(System.String));
            this.dtISD.Columns.Add("产品名称", typeof(System.String));
            this.dtISD.Columns.Add("产品规格", typeof(System.String));
            this.dtISD.Columns.Add("价格", typeof(System.String));
            this.dtISD.Columns.Add("数量", typeof(System.String));
            this.dtISD.Columns.Add("单位", typeof(System.String));

            this.dgdISD.DataSource = this.dtISD;

            this.dgdISD.Columns["序号"].Width = 60;
            this.dgdISD.Columns["序号"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgdISD.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgdISD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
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
      private void srchTIsb()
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

            // 单号、日期与仓库由存储过程查询；单号框只有前缀"TRK"时不按单号查询
            Store_ISB_Par_Expand isbp = new Store_ISB_Par_Expand();
            // The code is sent only when something besides "TRK" remains. The designer default
            // "TRK" alone gives an empty string. "TRK0012" leaves "0012" after Replace, so the
            // whole trimmed text "TRK0012" is sent, prefix included.
            isbp.isbcode.Value = telteZo.Common.safeFilter(txtStorecode.Text).Replace("TRK", "").Trim().Length > 0 ? telteZo.Common.safeFilter(txtStorecode.Text).Trim() : "";
            isbp.startdate.Value = startT.Value;
            isbp.enddate.Value = endT.Value;
            // SelectedValue is the id column bound in initStores, so the "任意" entry gives 0.
            isbp.storeid.Value = int.Parse(cboStores.SelectedValue.ToString());
            DataSet ds = Store_ISB_Par.query("up_Store_ISBForTuiConfirm_query", isbp.up_Store_ISBForTuiConfirm_query_Para, GeneralMethod.conn);
            // The filter and sort are set on DefaultView, which is what the grid shows when bound
            // to the table. Rows failing getWhere stay in the table but are not displayed.
            ds.Tables[0].DefaultView.RowFilter = getWhere();
            // Newest slips come first, so the automatic selection below shows the most recent one.
            ds.Tables[0].DefaultView.Sort = " 退货时间 DESC";

            this.dgdP.DataSource = ds.Tables[0];

            // 这些列供 getWhere 筛选，只是不显示
            dgdP.Columns["guid"].Visible = false;
            // These columns are hidden but remain in the table, because the row filter from
            // getWhere refers to isaction, 入库退货单状态 and isIsbtui.
            dgdP.Columns["isaction"].Visible = false;
            dgdP.Columns["仓库id"].Visible = false;
            dgdP.Columns["客户id"].Visible = false;
            dgdP.Columns["入库退货单状态"].Visible = false;
            dgdP.Columns["isIsbtui"].Visible = false;

            // Column sorting is disabled so the 序号 numbers written below keep matching the
            // displayed row order.
            foreach (DataGridViewColumn c in dgdP.Columns)
            {
               c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgdP.Columns["序号"].Width = 60;
            dgdP.Columns["序号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgdP.Columns["序号"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgdP.Columns["退货单号"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgdP.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Numbering runs over the grid's displayed rows after filter and sort, starting at 1.
            // With no rows the detail panel is left as it was, and btnSearch_Click has already
            // cleared it.
            if (dgdP.Rows.Count > 0)
            {
               for (int i = 0; i < dgdP.Rows.Count; i++)
               {
                  int rows = i + 1;
                  dgdP.Rows[i].Cells["序号"].Value = rows.ToString();
               }
               // 查询后右侧显示第一张退货单
               srchSingleTISB(dgdP.Rows[0].Cells["退货单号"].FormattedValue.ToString());
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：srchTIsb() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }

      #endregion

      #region 查询

      /// <summary>
      /// 查询单据
      /// </summary>
      private void btnSearch_Click(object sender, EventArgs e)
      {
         // The two values are compared as strings through TCompare. A positive result is taken to
         // mean start is after end, and the search is refused.
         if (GeneralMethod.TCompare(startT.Value.ToString(), endT.Value.ToString()) > 0)
         {
            MessageBox.Show("-[起始日期]不能大于[结束日期]!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
         else
         {
            // The detail side is cleared first, so nothing from the previous slip remains if the
            // new list is empty.
            FormTclear();
            srchTIsb();
         }
      }

      /// <summary>
      /// 清空右侧单据信息与明细
      /// </summary>
      private void FormTclear()
      {
         // "TRK" is the same text the designer gives this label.
         lblStorecode.Text = "TRK";
         InitdgdISD();
         lblAllNum.Text = "0";
         sumprice.Text = "0";
         remark.Text = "";
         Storestate.Text = "";
         Stores.Text = "";
         customer.Text = "";
         inputemp.Text = "";
         txtInputTime.Text = "";
         // Emptying the hidden customer id makes btnPrint_Click refuse to print until a slip is
         // selected again.
         customerid.Text = "";
      }

      /// <summary>
      /// 组查询条件（客户与退货类型在列表上筛选）
      /// </summary>
      private string getWhere()
      {
         string strWhere = "";
         if (telteZo.Common.safeFilter(txtCustomer.Text).Trim().Length > 0)
         {
            // Single quotes are doubled, as DataView filter syntax requires, and the customer text
            // may occur anywhere in 客户.
            strWhere += " and 客户 like '%" + telteZo.Common.safeFilter(txtCustomer.Text).Replace("'", "''") + "%' ";
         }
         // "0" 是"任意"项
         if (cboState.SelectedValue.ToString().Equals("0") == false)
         {
            strWhere += " and 入库退货单状态 = " + telteZo.Common.safeFilter(cboState.SelectedValue.ToString()) + "";
         }
         // The fixed conditions come first, and each optional part starts with " and ". For
         // example, choosing state 1 gives " isaction = 0 AND isIsbtui=2  and 入库退货单状态 = 1".
         strWhere = " isaction = 0 AND isIsbtui=2 " + strWhere;
         return strWhere;
      }
      #endregion

      /// <summary>
      /// 查询单张入库退货单明细
      /// </summary>
      private void dgdP_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            // A RowIndex of -1 is the column header row, so header clicks are ignored.
            if ((dgdP.Rows.Count > 0) && e.RowIndex != -1)
            {
               srchSingleTISB(dgdP.Rows[e.RowIndex].Cells["退货单号"].FormattedValue.ToString());
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：dgdP_CellClick() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }

      /// <summary>
      /// 查询单张入库退货单明细
      /// </summary>
      private void srchSingleTISB(string strTIsbCode)
      {
         try
         {
            Store_ISB_Par_Expand isbp = new Store_ISB_Par_Expand();
            isbp.isbcode.Value = strTIsbCode;
            // storeid 0 is the same value the "任意" store entry sends, so this lookup does not use
            // the store chosen in cboStores.
            isbp.storeid.Value = 0;
            DataSet ds = Store_ISB_Par.query("up_Store_ISBForTuiConfirm_CHECK_query", isbp.up_Store_ISBForTuiConfirm_CHECK_query_Para, GeneralMethod.conn);
            // 单子已不存在（被删除或不在所查仓库）时清空右侧
            if (ds.Tables[0].Rows.Count <= 0)
            {
               FormTclear();
               return;
            }
            // Only the first row of Tables[0] supplies the header fields.
            customer.Text = ds.Tables[0].Rows[0]["客户名称"].ToString();
            inputemp.Text = ds.Tables[0].Rows[0]["录入人员"].ToString();
            Stores.Text = ds.Tables[0].Rows[0]["仓库"].ToString();
            Storestate.Text = ds.Tables[0].Rows[0]["退货单状态"].ToString();
            remark.Text = ds.Tables[0].Rows[0]["备注"].ToString();
            lblStorecode.Text = strTIsbCode;
            txtInputTime.Text = ds.Tables[0].Rows[0]["录入时间"].ToString();
            customerid.Text = ds.Tables[0].Rows[0]["客户id"].ToString();

            // The old columns are cleared before Tables[1] is bound, so the grid takes its columns
            // from the returned detail table.
            dgdISD.Columns.Clear();
            dgdISD.DataSource = ds.Tables[1];
            foreach (DataGridViewColumn c in dgdISD.Columns)
            {
               c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // 明细表的第一列不显示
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

            //列表加序号，合计数量与金额（价格×数量）
            int allNum = 0;
            decimal totalPrice = 0;
            // Quantity and price are parsed from the cell text. Lines of 2 × 10.5 and 3 × 4 give a
            // total quantity of 5 and a total value of 33.0. A blank or non-numeric cell throws,
            // the catch reports it, and the totals labels keep their earlier values.
            for (int i = 0; i < dgdISD.Rows.Count; i++)
            {
               dgdISD.Rows[i].Cells["序号"].Value = (i + 1).ToString();
               int num = int.Parse(dgdISD.Rows[i].Cells["数量"].Value.ToString());
               allNum += num;
               totalPrice += decimal.Parse(dgdISD.Rows[i].Cells["价格"].Value.ToString()) * num;
            }
            lblAllNum.Text = allNum.ToString();
            sumprice.Text = totalPrice.ToString();
         }
         catch (Exception ex)
         {
            MessageBox.Show("错误位置：srchSingleTISB() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }

      #region    打印
      /// <summary>
      /// 打印预览按钮
      /// </summary>
      private void btnPrint_Click(object sender, System.EventArgs e)
      {
         try
         {
            // 没有明细时不打印，刷新页面
            if (dgdISD == null || dgdISD.Rows.Count <= 0 || customerid.Text.Trim().Length <= 0)
            {
               MessageBox.Show("数据错误，无法打印!", "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               FormTclear();
               srchTIsb();
               return;
            }

            // IsloadEnd is called on both the success path and the error path, so the loading
            // state started here is ended either way.
            this.IsloadStart();
            string strCompanyName = telteZo.Common.IniReadValue("System", "CompanyName", Application.StartupPath + "\\App.ini");
            string strTISBTitle = telteZo.Common.IniReadValue("System", "TISBTitle", Application.StartupPath + "\\App.ini");
            string strprintT = telteZo.Common.IniReadValue("System", "printT", Application.StartupPath + "\\App.ini"); //纸张型号1234

            // The order must match the myArr indexes 0 to 7 that both print forms read.
            string[] Parames =
              {strCompanyName,strTISBTitle ,strprintT, telteZo.Common.PostName,inputemp.Text, remark.Text,Storestate.Text,Stores.Text} ;

            // App.ini 中 IsPrintG 为 Yes 时用分组打印
            Form f;
            // The comparison is exact after trimming, so only "Yes" selects the grouped form. Any
            // other value, including "yes", gives the plain one.
            if (telteZo.Common.IniReadValue("System", "IsPrintG", Application.StartupPath + "\\App.ini").Trim().Equals("Yes"))
            {
               f = new Pridavex_FormCommonTISBPrint_L(lblStorecode.Text, int.Parse(customerid.Text), Parames);
            }
            else
            {
               f = new Pridavex_FormCommonTISBPrint(lblStorecode.Text, int.Parse(customerid.Text), Parames);
            }
            this.IsloadEnd();
            // The print form is shown modally. Its Load handler runs the print query and fills the
            // report.
            f.ShowDialog();
         }
         catch (Exception ex)
         {
            this.IsloadEnd();
            MessageBox.Show("错误位置：btnPrint_Click() \r\n" + "错误内容：" + ex.Message.ToString(), "星河科技", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
      protected override void Dispose(bool disposing)
      {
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
         this.customerid = new System.Windows.Forms.Label();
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
         // txtStorecode
         //
         this.txtStorecode.Text = "TRK";
         //
         // label6
         //
         this.label6.Text = "退货单号:";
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
         this.groupBox1.Text = "入库退货单";
         this.groupBox1.Controls.SetChildIndex(this.dgdP, 0);
         this.groupBox1.Controls.SetChildIndex(this.pnlIsload, 0);
         //
         // panel16
         //
         this.panel16.Controls.Add(this.customerid);
         this.panel16.Controls.SetChildIndex(this.customerid, 0);
         //
         // btnPrint
         //
         this.btnPrint.Text = "打印预览";
         this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
         //
         // label16
         //
         this.label16.Text = "退货类型:";
         //
         // label15
         //
         this.label15.Text = "供货商:";
         this.label15.Location = new System.Drawing.Point(16, 118);
         //
         // lblStorecode
         //
         this.lblStorecode.Text = "TRK";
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
         this.dgdP.Size = new System.Drawing.Size(833, 195);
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
         this.dgdISD.Size = new System.Drawing.Size(557, 301);
         this.dgdISD.TabIndex = 9;
         this.dgdISD.TabStop = false;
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
         // Pridavex_FormTISB_list
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(881, 659);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Pridavex_FormTISB_list";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "入库退货单明细";
         this.Load += new System.EventHandler(this.Pridavex_FormTISB_list_Load);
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

      private System.Windows.Forms.DataGridView dgdP;
      private System.Windows.Forms.DataGridView dgdISD;
      /// <summary>
      /// Hidden label that holds the customer id of the displayed slip. srchSingleTISB fills it,
      /// FormTclear empties it, and btnPrint_Click checks and parses it.
      /// </summary>
      private System.Windows.Forms.Label customerid;
      #endregion
   }
}
