/*
 * Exercises the annual, monthly and daily ranking screens on bills written by SalesData. Each test
 * picks its own store through Search and reads dgdInfo. For printing, a test sets a Ui.OnDialog
 * handler that captures the matching print form with Viewer.Read and closes it. The report's
 * title, parameters and rows are then checked after Ui.Run returns. Sale times sit just inside and
 * just outside each period to pin its edges. The last two tests cover sort direction, sort mode,
 * the top-N cut, and the state, store and product-type filters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AnnualSalesCharts_list.UI;
using DaySalesRankings_list.UI;
using MonthlySalesRankings_list.UI;
using Xunit;

/// <summary>
/// 库存统计 › 年度销售排行 (001), 月销售排行 (016), 日销售排行 (009): the products sold from a store in
/// the chosen year, month or day, ranked, and printed.
/// </summary>
public class SalesRankingTests
{
    /// <summary>Opens a ranking screen as the main window does.</summary>
    static Form Open(Form f)
    {
        f.Show();
        Ui.Pump();
        return f;
    }

    /// <summary>Chooses the test's store and presses 查询; returns the ranking grid.</summary>
    static DataGridView Search(Form f, SalesData d)
    {
        // Choosing the test's own store keeps other data in the database out of the ranking.
        Find.In<ComboBox>(f, "cboStores").SelectedValue = d.StoreId;
        Find.In<Button>(f, "btnSearch").PerformClick();
        return Find.In<DataGridView>(f, "dgdInfo");
    }

    [Fact]
    public void AnnualRankingListsTheYearsSalesOfTheStoreAndPrintsThem()
    {
        // At the year edges, b's 9 at midnight on 1 January counts, but its 7 late on 31 December
        // of last year does not. By quantity, the order is b 9, a 5, c 2, and c's total is 2 × 30
        // = 60.
        using (var d = new SalesData())
        {
            int y = DateTime.Today.Year;
            string a = d.AddProduct("甲"), b = d.AddProduct("乙"), c = d.AddProduct("丙");
            d.Sale(a, 5, 2m, 10m, new DateTime(y, 3, 1, 10, 0, 0));
            d.Sale(b, 9, 1m, 9m, new DateTime(y, 1, 1, 0, 0, 0));
            d.Sale(b, 7, 1m, 7m, new DateTime(y - 1, 12, 31, 23, 0, 0));   // last year
            d.Sale(c, 2, 30m, 60m, new DateTime(y, 12, 31, 12, 0, 0));
            Viewer print = null;
            Ui.Run(() =>
            {
                var f = Open(new Pridavex_FormAnnualSalesCharts_list());
                var grid = Search(f, d);
                Assert.Equal(new[] { b, a, c }, Find.Values(grid, "产品编号"));
                Assert.Equal(new[] { "1", "2", "3" }, Find.Values(grid, "序号"));
                Assert.Equal(new[] { "9", "5", "2" }, Find.Values(grid, "出库数量"));
                Assert.Equal(60m, Convert.ToDecimal(grid.Rows[2].Cells["出库总额"].Value));

                // The handler returns false for other dialogs. It returns true once it has read
                // and closed the print form. print stays null if that form never opens, so the
                // asserts after Ui.Run would fail.
                Ui.OnDialog = dlg =>
                {
                    if (!(dlg is Refo_FormAnnualSalesCharts_Print)) return false;
                    print = Viewer.Read(dlg);
                    dlg.Close();
                    return true;
                };
                Find.In<Button>(f, "btnPrint").PerformClick();
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            Assert.Equal("产品年度销售排行", print.Message);
            Assert.Equal(d.StoreName, print.Parameter("仓库"));
            Assert.Equal("管理员", print.Parameter("制表人"));
            // The report's rows keep the same order as the screen's grid.
            Assert.Equal(new[] { b, a, c }, print.Rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["产品编号"]).ToArray());
        }
    }

    [Fact]
    public void MonthlyRankingListsThisMonthsSalesAndPrintsThem()
    {
        // The month runs from first. a at 00:30 and b at the last minute both count. b's 8 one
        // minute before first and a's 9 a year earlier do not, giving b 4 then a 3.
        using (var d = new SalesData())
        {
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            string a = d.AddProduct("甲"), b = d.AddProduct("乙");
            d.Sale(a, 3, 5m, 15m, first.AddMinutes(30));
            d.Sale(b, 4, 1m, 4m, first.AddMonths(1).AddMinutes(-1));
            d.Sale(b, 8, 1m, 8m, first.AddMinutes(-1));                     // the month before
            d.Sale(a, 9, 1m, 9m, first.AddYears(-1).AddDays(3));              // this month last year
            Viewer print = null;
            Ui.Run(() =>
            {
                var f = Open(new Pridavex_FormMonthlySalesRankings_list());
                // The month box starts on the current month, so no month needs to be chosen.
                Assert.Equal(DateTime.Today.Month.ToString(), Find.In<ComboBox>(f, "cboMonth").Text);
                var grid = Search(f, d);
                Assert.Equal(new[] { b, a }, Find.Values(grid, "产品编号"));
                Assert.Equal(new[] { "4", "3" }, Find.Values(grid, "出库数量"));

                Ui.OnDialog = dlg =>
                {
                    if (!(dlg is Pridavex_FormMonthlySalesRankings_print)) return false;
                    print = Viewer.Read(dlg);
                    dlg.Close();
                    return true;
                };
                Find.In<Button>(f, "btnPrint").PerformClick();
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            Assert.Equal("产品月度销售排行", print.Message);
            Assert.Equal(d.StoreName, print.Parameter("仓库"));
            Assert.Equal(2, print.Rows.Rows.Count);
        }
    }

    [Fact]
    public void DailyRankingListsTheChosenDaysSalesAndPrintsThem()
    {
        // a is sold a minute after midnight today and b a minute before it. The default day lists
        // a alone, and the entry at index 2 lists b with its 6.
        using (var d = new SalesData())
        {
            string a = d.AddProduct("甲"), b = d.AddProduct("乙");
            d.Sale(a, 2, 5m, 10m, DateTime.Today.AddMinutes(1));
            d.Sale(b, 6, 1m, 6m, DateTime.Today.AddMinutes(-1));             // yesterday
            Viewer print = null;
            Ui.Run(() =>
            {
                var f = Open(new Pridavex_FormDaySalesRankings_list());
                var grid = Search(f, d);
                Assert.Equal(new[] { a }, Find.Values(grid, "产品编号"));

                var day = Find.In<ComboBox>(f, "cboDay");
                day.SelectedIndex = 2;                                        // 第前一天
                Assert.Equal("第前一天", day.Text);
                Find.In<Button>(f, "btnSearch").PerformClick();
                Assert.Equal(new[] { b }, Find.Values(grid, "产品编号"));
                Assert.Equal(new[] { "6" }, Find.Values(grid, "出库数量"));

                Ui.OnDialog = dlg =>
                {
                    if (!(dlg is Refo_FormDaySalesRankings_print)) return false;
                    print = Viewer.Read(dlg);
                    dlg.Close();
                    return true;
                };
                Find.In<Button>(f, "btnPrint").PerformClick();
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            Assert.Equal("产品当天销售排行", print.Message);
            Assert.Equal(new[] { b }, print.Rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["产品编号"]).ToArray());
        }
    }

    /// <summary>从低到高 按出库总额 lists the smallest amounts first; 排名等级 10 keeps ten of twelve.</summary>
    [Fact]
    public void RankingFollowsDirectionAndModeAndKeepsTheTopN()
    {
        // Product i sells 20 − i units at 2^i each, for a total of (20 − i) × 2^i: 20, 38, 72 … up
        // to 9 × 2048 = 18432. Low to high by total therefore keeps codes 0 to 9.
        using (var d = new SalesData())
        {
            string[] codes = new string[12];
            for (int i = 0; i < 12; i++)
            {
                codes[i] = d.AddProduct("品" + i);
                // quantities fall as amounts rise, so the two modes give opposite orders
                d.Sale(codes[i], 20 - i, 1 << i, 0m, DateTime.Today.AddHours(1));
            }
            Ui.Run(() =>
            {
                var f = Open(new Pridavex_FormAnnualSalesCharts_list());
                Find.In<ComboBox>(f, "cboAzimuth").SelectedValue = "2";    // 从低到高
                Find.In<ComboBox>(f, "cboMode").SelectedValue = "2";       // 按出库总额
                // The top-N box defaults to 10, so two of the twelve products fall off the list.
                Assert.Equal("10", Find.In<ComboBox>(f, "cboTop").Text);
                var grid = Search(f, d);
                Assert.Equal(codes.Take(10).ToArray(), Find.Values(grid, "产品编号"));
                decimal[] amounts = Find.Values(grid, "出库总额").Select(decimal.Parse).ToArray();
                Assert.Equal(amounts.OrderBy(x => x).ToArray(), amounts);

                // There is no 查询 press after this change, so the grid is expected to refresh from
                // the mode box itself. The smallest quantity, 9, belongs to code 11, giving codes
                // 11 down to 2.
                Find.In<ComboBox>(f, "cboMode").SelectedValue = "1";       // 按出库数量, still low to high
                Assert.Equal(Enumerable.Reverse(codes).Take(10).ToArray(), Find.Values(grid, "产品编号"));
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
        }
    }

    /// <summary>Only goods that left the chosen store count: not 预出库 bills, not other stores; and the type filter.</summary>
    [Fact]
    public void RankingCountsOnlyGoodsOutOfTheChosenStoreAndType()
    {
        // A second fixture supplies another store. The 50 reserved at state 1 and the 40 from the
        // other store are both left out, leaving b 3 above a 1.
        using (var d = new SalesData())
        using (var other = new SalesData())
        {
            string a = d.AddProduct("甲", 1), b = d.AddProduct("乙", 2);
            d.Sale(a, 1, 1m, 1m, DateTime.Today.AddHours(1));
            d.Sale(a, 50, 1m, 0m, DateTime.Today.AddHours(1), state: 1);     // 预出库: reserved, not out
            d.Sale(b, 3, 1m, 3m, DateTime.Today.AddHours(1));
            d.Sale(b, 40, 1m, 0m, DateTime.Today.AddHours(1), storeId: other.StoreId);
            Ui.Run(() =>
            {
                var f = Open(new Pridavex_FormDaySalesRankings_list());
                var grid = Search(f, d);
                Assert.Equal(new[] { b, a }, Find.Values(grid, "产品编号"));
                Assert.Equal(new[] { "3", "1" }, Find.Values(grid, "出库数量"));

                // Type 2 holds only b, which was added with producttype 2. The grid again
                // refreshes without 查询.
                Find.In<ComboBox>(f, "producttype").SelectedValue = "2";
                Assert.Equal(new[] { b }, Find.Values(grid, "产品编号"));
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
        }
    }
}
