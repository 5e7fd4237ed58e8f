/*
 * MainWindow is the shared driver for the main window. Show copies the admin row into Common's
 * current-user fields, as a login would, and opens the window. Click reaches a quick button by its
 * name or a menu entry by its path of texts, then waits up to 15 seconds for the progress dialog
 * to close. Open finds open forms by their class name. MainWindowTests uses these to check that
 * every screen opens once and is brought back from minimized by each of its entries, that exit
 * asks before closing, and that the side strip toggles the quick panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using selmeDor.win.UI;
using telteZo;
using Xunit;

/// <summary>
/// The main window as Program.Main runs it after the login: its menu entries, quick buttons, exit and quick panel.
/// </summary>
public static class MainWindow
{
    /// <summary>Sets the current user as the login does for the first user (admin), then shows the main window.</summary>
    public static LandaNix_FormMain Show()
    {
        // Rows[0] throws if no admin row exists.
        DataRow admin = Db.Query("SELECT id, empcode, postname, empname FROM Store_CommonUsers WHERE postname = 'admin'").Rows[0];
        Common.PostID = admin["id"].ToString();
        Common.PostName = admin["postname"].ToString();
        Common.EmpCode = admin["empcode"].ToString();
        Common.EmpName = admin["empname"].ToString();
        var main = new LandaNix_FormMain();
        main.Show();
        Ui.Pump();
        return main;
    }

    /// <summary>
    /// Clicks a menu entry ("出库管理(&amp;O)/产品出库": texts from the menu bar down) or a quick button (its name),
    /// then lets the handler's progress dialog close.
    /// </summary>
    public static void Click(LandaNix_FormMain main, string entry)
    {
        // Only names starting with "button" or "btn" are treated as buttons. Anything else, such
        // as "调拨单核销(&H)", is a menu path, which may have a single level.
        if (entry.StartsWith("button") || entry.StartsWith("btn"))
        {
            ((Button)main.Controls.Find(entry, true).Single()).PerformClick();
        }
        else
        {
            // Each '/'-separated text is looked up among the current level's items, and the search
            // then moves down into that item's drop-down.
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in entry.Split('/'))
            {
                // Single throws when a text is missing or appears twice at that level, so a wrong
                // path fails here.
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }
        // The progress dialog is polled for up to 15 seconds, pumping between checks, because the
        // handler closes it through the message loop.
        DateTime until = DateTime.Now.AddSeconds(15);
        while (Open("Pridavex_MyProgressBar").Length > 0 && DateTime.Now < until)
            Ui.Pump(20);
        Assert.True(Open("Pridavex_MyProgressBar").Length == 0, entry + ": the progress dialog stayed open");
    }

    public static Form[] Open(string name)
    {
        // Matches the short type name, so a form is found whatever namespace it is in.
        return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == name).ToArray();
    }
}

/// <summary>
/// The Screens table lists each screen's class name followed by its entries. The first entry is
/// always a menu path, and any others are quick buttons or further menu entries.
/// </summary>
public class MainWindowTests
{
    /// <summary>Every screen, by the class name the main window matches it by, with the entries that open it.</summary>
    static readonly string[][] Screens =
    {
        new[] { "Pridavex_FormOSB_info", "出库管理(&O)/产品出库", "button2" },
        new[] { "Pridavex_FormOSB_list", "出库管理(&O)/出库明细" },
        new[] { "Pridavex_FormDBOSB_Confirm", "出库管理(&O)/调拨单核销", "调拨单核销(&H)" },
        new[] { "Pridavex_FormISBInfo", "入库管理(&I)/产品入库", "button1" },
        new[] { "Pridavex_FormISB_list", "入库管理(&I)/入库查询" },
        new[] { "Pridavex_FormCommonProduct_stat", "库存统计(&S)/库存统计", "button5" },
        new[] { "Pridavex_FormAnnualSalesCharts_list", "库存统计(&S)/年度销售排行", "button6" },
        new[] { "Pridavex_FormMonthlySalesRankings_list", "库存统计(&S)/月销售排行", "button8" },
        new[] { "Pridavex_FormDaySalesRankings_list", "库存统计(&S)/日销售排行", "button7" },
        new[] { "Pridavex_FormTOSBInfo", "退货管理(&T)/出库退货", "button4" },
        new[] { "Pridavex_FormTISBInfo", "退货管理(&T)/入库退货", "button3" },
        new[] { "Pridavex_FormTOSB_list", "退货管理(&T)/出库退货明细" },
        new[] { "Pridavex_FormTISB_list", "退货管理(&T)/入库退货明细" },
        new[] { "Pridavex_FormCustomer_info", "客户管理(&K)/添加新客户", "btnTJKF" },
        new[] { "Pridavex_FormCustomerList_list", "客户管理(&K)/查询客户" },
        new[] { "Pridavex_FormCustomerT_list", "客户管理(&K)/客户参数设置" },
        new[] { "Pridavex_NFormCustomerSell_list", "客户管理(&K)/客户账户明细" },
        new[] { "Pridavex_FormCommonProduct_list", "产品管理(&P)/产品管理", "btnTJCP" },
        new[] { "Pridavex_FormproTset_list", "产品管理(&P)/产品参数设置" },
        new[] { "Pridavex_FormCategory_list", "基础信息管理(&B)/字典管理" },
        new[] { "Pridavex_FormStoresList_list", "基础信息管理(&B)/仓库管理" },
        new[] { "CommonCompanyMsg", "基础信息管理(&B)/公司信息" },
        new[] { "Pridavex_FormCommonUsers_info", "系统用户管理(&U)/添加新用户", "button10" },
        new[] { "Pridavex_FormCommonUsers_list", "系统用户管理(&U)/查询用户" },
        new[] { "Pridavex_FormCommonUsersPwd_update", "系统用户管理(&U)/修改密码", "button9" },
    };

    [Fact]
    public void EveryEntryOpensItsScreenOnceAndBringsItBack()
    {
        Ui.Run(() =>
        {
            LandaNix_FormMain main = MainWindow.Show();
            var failed = new List<string>();
            foreach (string[] screen in Screens)
            {
                string name = screen[0];
                // The count is taken before the first click, so only messages raised by this
                // screen's entries are reported.
                int messages = Ui.Messages.Count;
                MainWindow.Click(main, screen[1]);
                Form[] opened = MainWindow.Open(name);
                // Failures are collected instead of asserted, so one run reports every broken
                // screen.
                if (opened.Length != 1 || !opened[0].Visible)
                {
                    failed.Add(name + ": " + opened.Length + " open after " + screen[1]);
                    continue;
                }
                // Each entry, the first one again too, brings the open screen back from the task bar.
                foreach (string entry in screen.Skip(1))
                {
                    // Minimized before each click, so the entry has to restore the same instance
                    // to Normal for the check below to pass.
                    opened[0].WindowState = FormWindowState.Minimized;
                    MainWindow.Click(main, entry);
                    Form[] again = MainWindow.Open(name);
                    if (again.Length != 1 || again[0] != opened[0] || again[0].WindowState != FormWindowState.Normal)
                        failed.Add(name + ": " + again.Length + " open after " + entry + " again, state " + opened[0].WindowState);
                }
                // Any message while opening or restoring a screen counts as a failure.
                if (Ui.Messages.Count > messages)
                    failed.Add(name + ": " + string.Join(" | ", Ui.Messages.Skip(messages)));
                // Closed and pumped, so the next screen's check starts with this form gone.
                opened[0].Close();
                Ui.Pump(50);
            }
            Assert.Empty(failed);
            Assert.Empty(MainWindow.Open("Pridavex_MyProgressBar"));
        });
    }

    [Fact]
    public void ExitAsksAndOnlyYesEndsTheProgram()
    {
        Ui.Run(() =>
        {
            LandaNix_FormMain main = MainWindow.Show();
            var reasons = new List<CloseReason>();
            main.FormClosing += (s, e) => reasons.Add(e.CloseReason);
            Button exit = (Button)main.Controls.Find("button12", true).Single();

            // Only the first question gets a queued No. The second click has no queued answer, and
            // the test expects it to end the program.
            Ui.Answers.Enqueue(DialogResult.No);
            exit.PerformClick();
            Ui.Pump();
            Assert.Equal(new[] { "确定退出系统?" }, Ui.Messages);
            Assert.Empty(reasons);
            Assert.True(main.Visible);

            exit.PerformClick();
            Ui.Pump();
            Assert.Equal(new[] { "确定退出系统?", "确定退出系统?" }, Ui.Messages);
            // Exactly one closing event, raised by Application.Exit, and only after the second
            // question.
            Assert.Equal(CloseReason.ApplicationExitCall, Assert.Single(reasons));
            Assert.True(main.IsDisposed);
        });
    }

    [Fact]
    public void DoubleClickOnTheStripCollapsesAndExpandsTheQuickPanel()
    {
        Ui.Run(() =>
        {
            LandaNix_FormMain main = MainWindow.Show();
            Panel quick = (Panel)main.Controls.Find("panel1", true).Single();
            Panel strip = (Panel)main.Controls.Find("panel14", true).Single();
            // toolTip1 is private, so it is read by reflection to check the strip's hint text.
            var tip = (ToolTip)typeof(LandaNix_FormMain).GetField("toolTip1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            // OnDoubleClick is protected, so it is invoked by reflection to raise the strip's
            // DoubleClick as a real double-click would.
            MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);

            doubleClick.Invoke(strip, new object[] { EventArgs.Empty });
            // Collapsed: the quick panel shrinks to the strip's width, and the hint changes to
            // offer opening.
            Assert.Equal(strip.Width, quick.Width);
            Assert.Equal("双击打开", tip.GetToolTip(strip));

            doubleClick.Invoke(strip, new object[] { EventArgs.Empty });
            // Expanded again: the panel returns to 359 pixels wide, and the hint offers closing.
            Assert.Equal(359, quick.Width);
            Assert.Equal("双击关闭", tip.GetToolTip(strip));
        });
    }
}
