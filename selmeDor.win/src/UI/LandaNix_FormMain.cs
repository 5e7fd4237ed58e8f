/*
 * Main window of the desktop stock program: it shows the signed-in user and the load time in the
 * bottom bar, and opens each function screen from either the menu bar or the quick-navigation
 * buttons, which are wired to the same handlers. Each screen handler follows the same steps. It
 * prunes disposed forms from arrFrm, then looks for a live form whose simple type name equals a
 * fixed string. If one is found, it brings that form forward and returns; otherwise it shows a
 * progress dialog through ProgressBarWait, creates and shows the new screen, records it in arrFrm,
 * and closes the dialog through its DialogResult, with DataOperate_Finished as the shared flag.
 * The backup handler wraps a stored-procedure call in the same dialog, and all work runs on this
 * window's thread, with Application.DoEvents letting labels and the dialog paint first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using selmeDor.win;


namespace selmeDor.win.UI
{
    public partial class LandaNix_FormMain : Form
    {
        /// <summary>
        /// Screens opened by the handlers below, and the only record used to keep one copy of each
        /// screen type. Entries are added only after a screen's Show call returns, and are removed
        /// only by checkIsExits once disposed, so between clicks the list can still hold screens
        /// the user has already closed.
        /// </summary>
        List<Form> arrFrm;

        /// <summary>
        /// Progress dialog of the handler that is running. ProgressBarWait replaces this instance on
        /// every run, so this first one only covers the time before the first run.
        /// </summary>
        Pridavex_MyProgressBar MyProgressBar = new Pridavex_MyProgressBar();
        /// <summary>
        /// Flag of the handlers: they set it to true after the screen is shown and reset it to false
        /// once they have closed the dialog.
        /// </summary>
        bool DataOperate_Finished = false;

        /// <summary>
        /// InitializeComponent builds every control and attaches all click handlers. arrFrm is
        /// created right after, which is still before any handler can run, because clicks are only
        /// processed once the message loop is running.
        /// </summary>
        public LandaNix_FormMain()
        {
            InitializeComponent();

            arrFrm = new List<Form>();
        }

        /// <summary>
        /// Runs once, when the form is first about to be displayed, and fills the two value labels
        /// in the bottom status bar.
        /// </summary>
        private void LandaNix_FormMain_Load(object sender, EventArgs e)
        {
            try
            {


                // telteZo.Common.EmpName must be set before this form loads. If it is null,
                // ToString throws and the catch below reports it.
                lblCurUser.Text = telteZo.Common.EmpName.ToString();
                // DateTime.Now.ToString() uses the current culture's short-date and long-time
                // patterns, so the shown format follows the machine's regional settings. It is set
                // once at load and never refreshed.
                lblOpenTime.Text = System.DateTime.Now.ToString();



            }
            catch (Exception ex)
            {
                // Because the user name is assigned first, a failure there also leaves the
                // load-time label with its designer text. The window still opens after the box is
                // dismissed.
                MessageBox.Show("错误位置：LandaNix_FormMain_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                
            }
        }



        #region < 出库管理 >
        /// <summary>
        /// Opens the goods-out entry screen (Pridavex_FormOSB_info), reached from the menu entry
        /// and from button2 on the quick-navigation panel. It is the model for the other screen
        /// handlers: prune, search by type name, either reuse the found copy or create one behind a
        /// progress dialog.
        /// </summary>
        private void 产品出库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Pruning first keeps a closed screen from being treated as still open, and stops
                // the list from growing by one dead entry per reopen.
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    // The match is on the simple type name only, compared ordinally and
                    // case-sensitively; the namespace is ignored. The string must equal the class
                    // name exactly, or the search never matches and every click creates another
                    // copy. The null and disposal checks repeat what checkIsExits just did, as a
                    // guard within this loop.
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormOSB_info"))
                    {
                        arrFrm[i].Activate();
                        // Activate brings the window to the front. Setting Normal afterwards also
                        // restores it if it was minimized, and un-maximizes it if it was
                        // maximized.
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        // Returning here skips the progress dialog entirely, so no progress dialog
                        // shows for an already-open screen.
                        return;
                    }
                }

                // The progress dialog shows before this thread gets busy building the new screen.
                ProgressBarWait();

                // The new screen's constructor runs here on this thread while the progress dialog
                // is up, so any loading that screen does in its constructor happens before the
                // next line.
                OSB_info.UI.Pridavex_FormOSB_info frm = new OSB_info.UI.Pridavex_FormOSB_info();
                // Show is non-modal and returns at once. No owner is passed, so the screen is a
                // separate top-level window rather than a child of this one.
                frm.Show();
                // The screen is recorded only after Show returns. If its constructor or Show
                // throws, nothing is added, and the catch below closes the dialog instead.
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                // The loop keeps going while the flag is false, for at most 201 passes of 50 ms
                // each, about 10 seconds. Since the flag was set to true on the line above, the
                // loop ends at its first check.
                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                // Setting DialogResult on the dialog closes it once this thread is free again.
                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                // The DialogResult path is skipped when an exception is thrown, so the dialog this
                // run showed is closed here, before the error box appears.
                MyProgressBar.Close();
                // The message names this handler so the user can report where it failed; the text
                // is the exception's Message only, without its stack.
                MessageBox.Show("错误位置：产品出库ToolStripMenuItem_Click \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the goods-out list screen. It follows the same single-copy steps as the goods-out
        /// entry handler, matching on Pridavex_FormOSB_list.
        /// </summary>
        private void 出库明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pruning as in the goods-out entry handler; the two screens are tracked
                // separately because their type names differ.
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormOSB_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormOSB_list is in arrFrm, so a second click
                // just focuses this copy.
                OSB_list.UI.Pridavex_FormOSB_list frm = new OSB_list.UI.Pridavex_FormOSB_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误位置：出库明细ToolStripMenuItem_Click \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Backs up the database, reached from the basic-information menu entry and from button11
        /// on the quick-navigation panel. The order is: show the dialog, read the database name
        /// from DA.xml, build the two parameters, run the procedure, then close the dialog and
        /// report. Nothing is added to arrFrm here.
        /// </summary>
        private void 备份数据库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                ProgressBarWait();

                // Both parameters are typed VarChar with no size set; their names must match the
                // ones declared by the stored procedure.
                System.Data.SqlClient.SqlParameter sqlname = new System.Data.SqlClient.SqlParameter();
                sqlname.SqlDbType = SqlDbType.VarChar;
                sqlname.ParameterName = "@dbname";
                DataSet ds = new DataSet();
                // DataSet.ReadXml loads DA.xml from the program's folder, turning repeated
                // elements into table rows. A missing or malformed file throws, and that goes to
                // the catch below.
                ds.ReadXml(Application.StartupPath + "\\DA.xml");
                // Takes the "database" column of the first row of the first table. An empty table
                // throws an index error, and a missing column throws an argument error; both are
                // reported by the catch.
                sqlname.Value = ds.Tables[0].Rows[0]["database"].ToString();

                System.Data.SqlClient.SqlParameter sqlpath = new System.Data.SqlClient.SqlParameter();
                sqlpath.SqlDbType = SqlDbType.VarChar;
                sqlpath.ParameterName = "@bkpath";
                // The verbatim string is the root of drive D, passed as @bkpath; any file name is
                // left to the stored procedure.
                sqlpath.Value = @"D:\";


                string cmdText = "up_BackupDB";
                // With CommandType.StoredProcedure, cmdText is taken as a procedure name rather
                // than SQL text. The call runs synchronously on this thread, so the window does
                // not respond until the procedure returns or throws.
                int result = telteZo.Common.update(cmdText, new System.Data.SqlClient.SqlParameter[] { sqlname, sqlpath }, CommandType.StoredProcedure);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
                // The success message is shown whenever no exception was thrown before this point,
                // including after the "错误信息" branch above. The path in the text is fixed and is
                // not built from the path passed to the procedure. The wait dialog is closed first:
                // it stays on top, and under Mono its timer does not close it while a box is open.
                MyProgressBar.Close();
                MessageBox.Show("备份数据库成功!\r\n[提示]文件所在路径"+@"D:\xxx.bak"+",请妥善保管本文件!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // If the procedure throws, the progress dialog is closed here too, before the
                // error is shown.
                MyProgressBar.DialogResult = DialogResult.No;
                MyProgressBar.Close();
                // The error box uses a shorter caption and text than the screen handlers, with
                // just the exception message.
                MessageBox.Show("错误:"+ex.Message.ToString(), "瑞锋提示");
            }
        }

        #endregion

        /// <summary>
        /// Removes every entry of arrFrm that is disposed or being disposed, in place, so the
        /// handlers' searches only see live screens. Closing a form shown with Show disposes it,
        /// which is how closed screens get dropped.
        /// </summary>
        private void checkIsExits()
        {
            try
            {
                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if (arrFrm[i].IsDisposed || arrFrm[i].Disposing)
                    {
                        // After RemoveAt the next entry moves down into slot i, and i-- makes the
                        // loop look at that slot again. For example, with [A disposed, B disposed,
                        // C], A is removed at i = 0, i becomes -1 and then 0, B is removed the
                        // same way, and C is kept.
                        arrFrm.RemoveAt(i);
                        i--;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here, such as a null entry, stops the pruning part-way and is only
                // reported; the calling handler continues with the list as it is.
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        #region < 入库管理 >
        /// <summary>
        /// Opens the transfer-slip check screen from the goods-out menu. It matches on
        /// Pridavex_FormDBOSB_Confirm, the same type as the top-level menu entry handled below, so
        /// both entries share one copy.
        /// </summary>
        private void 调拨单核销ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Both transfer-slip entries rely on this pruning so that either entry reuses a
                // copy opened from the other.
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormDBOSB_Confirm"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // This type sits directly in the DBOSB_Confirm namespace, with no UI
                // sub-namespace, but the match above uses only the type name, so the namespace
                // makes no difference to it.
                DBOSB_Confirm.Pridavex_FormDBOSB_Confirm frm = new DBOSB_Confirm.Pridavex_FormDBOSB_Confirm();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误位置：调拨单核销ToolStripMenuItem_Click \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the goods-in entry screen as a single copy, matched on Pridavex_FormISBInfo.
        /// </summary>
        private void 产品入库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached from the goods-in menu entry and from button1 on the quick-navigation
                // panel.
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormISBInfo"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Only created when no live Pridavex_FormISBInfo was found; note the type name has
                // no underscore between ISB and Info, and the match string must keep it that way.
                ISB_info.UI.Pridavex_FormISBInfo frm = new ISB_info.UI.Pridavex_FormISBInfo();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误位置：产品入库ToolStripMenuItem_Click \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the goods-in query screen as a single copy, matched on Pridavex_FormISB_list.
        /// </summary>
        private void 入库查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormISB_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when the search above finds no live Pridavex_FormISB_list; its Show
                // returns at once, so the flag and dialog steps follow immediately.
                ISB_list.UI.Pridavex_FormISB_list frm = new ISB_list.UI.Pridavex_FormISB_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误位置：入库查询ToolStripMenuItem_Click \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Top-level menu entry for transfer-slip checks. It shares the single copy with the
        /// handler in the goods-out menu because both match Pridavex_FormDBOSB_Confirm.
        /// </summary>
        private void 调拨单核销ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormDBOSB_Confirm"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Whichever of the two transfer-slip handlers runs first creates this screen. A
                // later click on either entry then finds it by type name and only activates it.
                DBOSB_Confirm.Pridavex_FormDBOSB_Confirm frm = new DBOSB_Confirm.Pridavex_FormDBOSB_Confirm();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误位置：调拨单核销ToolStripMenuItem1_Click \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region < 库存统计 >
        /// <summary>
        /// Opens the stock statistics screen (Pridavex_FormCommonProduct_stat), reached from the
        /// statistics menu and from button5. Unlike the other handlers, it also shows the red
        /// "处理中..." label in the top strip while it works.
        /// </summary>
        private void 库存统计ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            lblStoreProcess.Visible = true;
            // DoEvents lets the label paint now; without it the label would only appear after this
            // handler returned, because the thread stays busy until then.
            Application.DoEvents();

            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCommonProduct_stat"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;

                        // The label is hidden on the early-return path too, so reusing an open
                        // screen leaves the top strip clear.
                        lblStoreProcess.Visible = false;
                        Application.DoEvents();

                        return;
                    }
                }

                ProgressBarWait();

                Product_Stat.UI.Pridavex_FormCommonProduct_stat frm = new Product_Stat.UI.Pridavex_FormCommonProduct_stat();
                frm.Show();

                // Hidden as soon as the screen is shown and before it is recorded; the progress
                // dialog stays up until its DialogResult is set further down.
                lblStoreProcess.Visible = false;
                Application.DoEvents();

                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the annual sales ranking screen, reached from the statistics menu and from
        /// button6, with the same processing-label steps as the stock statistics handler.
        /// </summary>
        private void 年度销售排行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblStoreProcess.Visible = true;
            Application.DoEvents();

            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormAnnualSalesCharts_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;

                        lblStoreProcess.Visible = false;
                        Application.DoEvents();

                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormAnnualSalesCharts_list is found; its
                // constructor runs while both the label and the progress dialog are visible.
                AnnualSalesCharts_list.UI.Pridavex_FormAnnualSalesCharts_list frm = new AnnualSalesCharts_list.UI.Pridavex_FormAnnualSalesCharts_list();
                frm.Show();

                lblStoreProcess.Visible = false;
                Application.DoEvents();

                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the monthly sales ranking screen, reached from the statistics menu and from
        /// button8, with the same label and dialog steps as the other statistics handlers.
        /// </summary>
        private void 月销售排行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblStoreProcess.Visible = true;
            Application.DoEvents();

            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormMonthlySalesRankings_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;

                        lblStoreProcess.Visible = false;
                        Application.DoEvents();

                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormMonthlySalesRankings_list is found in
                // arrFrm.
                MonthlySalesRankings_list.UI.Pridavex_FormMonthlySalesRankings_list frm = new MonthlySalesRankings_list.UI.Pridavex_FormMonthlySalesRankings_list();
                frm.Show();

                lblStoreProcess.Visible = false;
                Application.DoEvents();

                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the daily sales ranking screen, reached from the statistics menu and from button7,
        /// with the same label and dialog steps as the other statistics handlers.
        /// </summary>
        private void 日销售排行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblStoreProcess.Visible = true;
            Application.DoEvents();

            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormDaySalesRankings_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;

                        lblStoreProcess.Visible = false;
                        Application.DoEvents();

                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormDaySalesRankings_list is found in arrFrm.
                DaySalesRankings_list.UI.Pridavex_FormDaySalesRankings_list frm = new DaySalesRankings_list.UI.Pridavex_FormDaySalesRankings_list();
                frm.Show();

                lblStoreProcess.Visible = false;
                Application.DoEvents();

                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        #endregion

        #region < 退货管理 >
        /// <summary>
        /// Opens the goods-out return screen as a single copy, matched on Pridavex_FormTOSBInfo.
        /// </summary>
        private void 出库退货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached from the returns menu and from button4 on the quick-navigation panel.
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormTOSBInfo"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // The goods-out and goods-in return screens have different type names, so each can
                // be open once at the same time.
                TOSB_info.UI.Pridavex_FormTOSBInfo frm = new TOSB_info.UI.Pridavex_FormTOSBInfo();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the goods-in return screen as a single copy, matched on Pridavex_FormTISBInfo.
        /// </summary>
        private void 入库退货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reached from the returns menu and from button3 on the quick-navigation panel.
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormTISBInfo"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormTISBInfo is found; once shown, it is
                // recorded and then the dialog is closed through DialogResult.
                TISB_info.UI.Pridavex_FormTISBInfo frm = new TISB_info.UI.Pridavex_FormTISBInfo();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the goods-out return list as a single copy, matched on Pridavex_FormTOSB_list.
        /// </summary>
        private void 出库退货明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormTOSB_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // The list screens for returns are tracked apart from the return entry screens, so
                // an entry screen and its list can be open together.
                TOSB_list.UI.Pridavex_FormTOSB_list frm = new TOSB_list.UI.Pridavex_FormTOSB_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the goods-in return list as a single copy, matched on Pridavex_FormTISB_list.
        /// </summary>
        private void 入库退货明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormTISB_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormTISB_list is found in arrFrm.
                TISB_list.UI.Pridavex_FormTISB_list frm = new TISB_list.UI.Pridavex_FormTISB_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        #endregion

        #region < 客户管理 >
        /// <summary>
        /// Opens the customer entry screen (Pridavex_FormCustomer_info). It is reached from the
        /// customer menu and from the "添加客户" button btnTJKF, so both lead to the same single copy.
        /// </summary>
        private void 添加新客户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCustomer_info"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // The screen is shown without an owner, so closing this main window does not close
                // it directly; the exit button uses Application.Exit, which closes all of them.
                Customer_info.UI.Pridavex_FormCustomer_info frm = new Customer_info.UI.Pridavex_FormCustomer_info();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        /// <summary>
        /// Opens the customer query screen as a single copy, matched on
        /// Pridavex_FormCustomerList_list.
        /// </summary>
        private void 查询客户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCustomerList_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormCustomerList_list is found in arrFrm.
                Customer_list.UI.Pridavex_FormCustomerList_list frm = new Customer_list.UI.Pridavex_FormCustomerList_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the customer settings screen as a single copy. The menu text says "客户参数设置", but
        /// the match is on Pridavex_FormCustomerT_list.
        /// </summary>
        private void 客户类型ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCustomerT_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // The namespace is Customertype_list but the type is Pridavex_FormCustomerT_list;
                // only the type name is used by the search above.
                Customertype_list.UI.Pridavex_FormCustomerT_list frm = new Customertype_list.UI.Pridavex_FormCustomerT_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the customer account detail screen. The match string includes the N prefix of
        /// Pridavex_NFormCustomerSell_list and must keep it.
        /// </summary>
        private void 客户账户明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_NFormCustomerSell_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_NFormCustomerSell_list is found in arrFrm.
                CustomerSell_list.UI.Pridavex_NFormCustomerSell_list frm = new CustomerSell_list.UI.Pridavex_NFormCustomerSell_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        #endregion

        #region < 产品管理 >
        /// <summary>
        /// Opens the product list screen (Pridavex_FormCommonProduct_list). It is reached from the
        /// product menu and also from the "添加产品" button btnTJCP, which therefore opens this list
        /// screen too.
        /// </summary>
        private void 产品管理ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCommonProduct_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // The namespace is CommonProduct_info while the type is a list screen; the
                // single-copy search only looks at the type name.
                CommonProduct_info.UI.Pridavex_FormCommonProduct_list frm = new CommonProduct_info.UI.Pridavex_FormCommonProduct_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the product settings screen as a single copy, matched on
        /// Pridavex_FormproTset_list, whose lower-case "pro" must be kept.
        /// </summary>
        private void 产品参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormproTset_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormproTset_list is found in arrFrm; the
                // namespace proTypeset_list is not part of the match.
                proTypeset_list.UI.Pridavex_FormproTset_list frm = new proTypeset_list.UI.Pridavex_FormproTset_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        #endregion

        #region < 基础信息管理 >
        /// <summary>
        /// Opens the dictionary screen as a single copy, matched on Pridavex_FormCategory_list.
        /// </summary>
        private void 字典管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCategory_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormCategory_list is found in arrFrm.
                Category_list.UI.Pridavex_FormCategory_list frm = new Category_list.UI.Pridavex_FormCategory_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the warehouse screen as a single copy, matched on Pridavex_FormStoresList_list.
        /// </summary>
        private void 仓库管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormStoresList_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormStoresList_list is found; the namespace
                // Stores_list is not part of the match.
                Stores_list.UI.Pridavex_FormStoresList_list frm = new Stores_list.UI.Pridavex_FormStoresList_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the company information screen. Its type name has no Pridavex_ prefix, so the
        /// match string is just "CommonCompanyMsg".
        /// </summary>
        private void 公司信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "CommonCompanyMsg"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live CommonCompanyMsg is found in arrFrm.
                CommonCompanyMsg_list.UI.CommonCompanyMsg frm = new CommonCompanyMsg_list.UI.CommonCompanyMsg();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        #endregion

        #region < 系统用户管理 >
        /// <summary>
        /// Opens the user entry screen (Pridavex_FormCommonUsers_info), reached from the user menu
        /// and from button10 on the quick-navigation panel.
        /// </summary>
        private void 添加新用户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCommonUsers_info"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormCommonUsers_info is found; it is a
                // different type from the user query screen, so both can be open at once.
                CommonUsers_info.UI.Pridavex_FormCommonUsers_info frm = new CommonUsers_info.UI.Pridavex_FormCommonUsers_info();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the user query screen as a single copy, matched on Pridavex_FormCommonUsers_list.
        /// </summary>
        private void 查询用户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCommonUsers_list"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormCommonUsers_list is found in arrFrm.
                CommonUsers_list.UI.Pridavex_FormCommonUsers_list frm = new CommonUsers_list.UI.Pridavex_FormCommonUsers_list();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }

        /// <summary>
        /// Opens the password change screen (Pridavex_FormCommonUsersPwd_update), reached from the
        /// user menu and from button9 on the quick-navigation panel.
        /// </summary>
        private void 修改密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkIsExits();

                for (int i = 0; i < arrFrm.Count; i++)
                {
                    if ((arrFrm[i] != null) && !arrFrm[i].Disposing && !arrFrm[i].IsDisposed && (arrFrm[i].GetType().Name.ToString() == "Pridavex_FormCommonUsersPwd_update"))
                    {
                        arrFrm[i].Activate();
                        arrFrm[i].WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                ProgressBarWait();

                // Created only when no live Pridavex_FormCommonUsersPwd_update is found; the
                // screen is shown non-modally like the others.
                CommonUsersPwd_update.UI.Pridavex_FormCommonUsersPwd_update frm = new CommonUsersPwd_update.UI.Pridavex_FormCommonUsersPwd_update();
                frm.Show();
                arrFrm.Add(frm);

                DataOperate_Finished = true;

                for (int ii = 0; ii <= 200 && !DataOperate_Finished; ii++)
                {
                    Thread.Sleep(50);
                }

                if (DataOperate_Finished)
                {
                    MyProgressBar.DialogResult = DialogResult.OK;
                    DataOperate_Finished = false;
                }
                else
                {
                    MyProgressBar.DialogResult = DialogResult.No;
                    MessageBox.Show("错误信息");
                }
            }
            catch (Exception ex)
            {
                MyProgressBar.Close();
                MessageBox.Show("错误:" + ex.Message.ToString(), "瑞锋提示");
            }
        }
        #endregion

        /// <summary>
        /// Shows a fresh progress dialog before a handler builds its screen (or runs the backup).
        /// The handler sets the dialog's DialogResult when it is done, and the dialog closes itself
        /// once this thread is free again. It runs on this window's thread: under Mono a dialog
        /// looping on a second thread takes this thread's window events and shares the drawing
        /// library with it, so this thread could hang in the middle of building a screen.
        /// </summary>
        private void ProgressBarWait()
        {
            // The field is replaced on every run, so the handler that sets
            // MyProgressBar.DialogResult acts on the dialog this run shows.
            MyProgressBar = new Pridavex_MyProgressBar();
            // The dialog takes whatever MDI parent this form has; if this form has none, the
            // dialog is a top-level window.
            MyProgressBar.MdiParent = this.MdiParent;
            // Show is non-modal, so it returns at once and the handler can go on to build its
            // screen; ShowDialog would block here until the dialog closed.
            MyProgressBar.Show();
            // Lets it paint now: this thread stays busy until the screen is shown.
            Application.DoEvents();
        }

        /// <summary>
        /// Exit button on the quick-navigation panel. Only a Yes answer ends the program; No leaves
        /// everything open.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("确定退出系统?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Application.Exit closes every open form, including the screens in arrFrm, and
                // then ends the message loop.
                Application.Exit();
            }
        }

        /// <summary>
        /// Collapses or expands the quick-navigation panel on a double-click of its right-hand
        /// strip. panel14 is docked inside panel1, so shrinking panel1 to panel14's width leaves
        /// only the strip. For example, at 359 the widths differ, so panel1 becomes 11 wide; the
        /// next double-click finds 11 == 11 and restores 359.
        /// </summary>
        private void panel14_DoubleClick(object sender, EventArgs e)
        {
            if (panel1.Width == panel14.Width)
            {
                // 359 is the panel's designer width, so expanding returns it to its first layout.
                panel1.Width = 359;
                panel14.BackgroundImage = selmeDor.win.Properties.Resources.sl_btn1; ;
                // The tooltip is set only here and in the else branch, so the strip has no tooltip
                // until the first double-click.
                toolTip1.SetToolTip(panel14, "双击关闭");
            }
            else
            {
                panel1.Width = panel14.Width;
                // The second image marks the collapsed state; the first image is restored when the
                // panel is expanded.
                panel14.BackgroundImage = selmeDor.win.Properties.Resources.sl_btn2; ;
                toolTip1.SetToolTip(panel14, "双击打开");
            }
        }



    }
}
