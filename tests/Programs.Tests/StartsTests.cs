/*
 * Starts small programs by invoking their Main through reflection and checks that their first
 * screen opens with data loaded. A WinForms timer polls the open forms until the named screen is
 * visible, runs the given check on it and closes it. Any exception from the check is kept and
 * rethrown once Main has returned.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>The small programs' starts, run as Main runs them: the screen opens with its data.</summary>
public class StartsTests
{
    /// <summary>Runs the program's Main; when its screen shows, hands it to check and closes it.</summary>
    static void RunStart(Type program, string screen, Action<Form> check)
    {
        Ui.Run(() =>
        {
            Exception failed = null;
            bool seen = false;
            // This is the Windows Forms timer, so Tick runs on the UI thread every 200 ms while
            // Main's loop runs.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == screen && x.Visible);
                if (f == null) return;
                // The timer is stopped first, so the check runs only once even if the screen takes
                // a while to close.
                timer.Stop();
                seen = true;
                // An exception thrown inside Tick would surface in the message loop, so it is
                // stored and rethrown after Main returns.
                try { check(f); } catch (Exception ex) { failed = ex; }
                f.Close();
            };
            timer.Start();
            // Invoke blocks until Main returns, and only then are seen and failed read.
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null);
            Assert.True(seen, screen + " was not shown");
            if (failed != null) throw failed;
        });
    }

    static void StoresListed(Form f)
    {
        // Start-up must have signed in as 管理员 and filled the store combo.
        Assert.Equal("管理员", telteZo.Common.EmpName);
        Assert.True(((ComboBox)f.Controls.Find("cboStores", true).Single()).Items.Count > 0);
    }

    [Fact]
    public void AnnualRankingProgramOpensItsScreenWithTheStores()
    {
        // The Program class is found by name in the screen's assembly.
        RunStart(typeof(AnnualSalesCharts_list.UI.Pridavex_FormAnnualSalesCharts_list).Assembly.GetType("AnnualSalesCharts_list.Program"),
            "Pridavex_FormAnnualSalesCharts_list", StoresListed);
    }

    [Fact]
    public void DailyRankingProgramOpensItsScreenWithTheStores()
    {
        RunStart(typeof(DaySalesRankings_list.UI.Pridavex_FormDaySalesRankings_list).Assembly.GetType("DaySalesRankings_list.Program"),
            "Pridavex_FormDaySalesRankings_list", StoresListed);
    }

    [Fact]
    public void DictionaryProgramOpensItsScreenWithTheDictionaryTree()
    {
        RunStart(typeof(Category_list.UI.Pridavex_FormCategory_list).Assembly.GetType("Category_list.Program"),
            "Pridavex_FormCategory_list", f =>
            {
                Assert.False(string.IsNullOrEmpty(telteZo.Common.PostID));
                // GetNodeCount(true) counts nodes at every level, so any loaded dictionary entry
                // passes.
                Assert.True(((TreeView)f.Controls.Find("treeView", true).Single()).GetNodeCount(true) > 0);
            });
    }
}
