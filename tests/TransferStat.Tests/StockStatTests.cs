/*
 * Drives the stock statistics screen end to end. Each test builds its own stores, products and
 * bills through TransferStatData, then opens the screen inside Ui.Run, sets filters, searches and
 * copies the grids out as "column=value" texts. The assertions run after Ui.Run has returned, so
 * they work on those copies. A failure inside Ui.Run would only come back as Ui.Run's wrapped
 * exception with the recorded messages. Disposing the data removes every row the test added.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Product_Stat.UI;
using Xunit;

/// <summary>库存统计 › 库存统计 (030 Product_Stat.UI.Pridavex_FormCommonProduct_stat).</summary>
public class StockStatTests
{
    /// <summary>Opens the screen as the main window does (it loads in Load), sets the filters given and searches.</summary>
    static Pridavex_FormCommonProduct_stat Open(string productnum, int store = 0, DateTime? from = null)
    {
        // Must run inside Ui.Run, where the form is created on the STA thread. Pump lets the Load
        // handler fill the screen before any filter is touched. The filters are then written into
        // the loaded controls and the search button is clicked, the order a user follows.
        var f = new Pridavex_FormCommonProduct_stat();
        f.Show();
        Ui.Pump();
        Find.In<TextBox>(f, "productnum").Text = productnum;
        // With store 0 the per-store test lists every store (two rows); a real store id narrows
        // both grids to that store.
        Find.In<ComboBox>(f, "cboStores").SelectedValue = store;
        // The date goes in as a yyyy-MM-dd string; when from is null the date control keeps
        // whatever Load put there.
        if (from != null)
            Find.In<telteZo.RefoCtrls.refoDate>(f, "inputtime").DateString = from.Value.ToString("yyyy-MM-dd");
        Find.In<Button>(f, "btnSearch").PerformClick();
        return f;
    }

    /// <summary>
    /// Names are grid column names, so a misspelt column makes the cell lookup in Screen.Rows throw
    /// instead of yielding an empty value.
    /// </summary>
    static string[] Grid(Form f, string name, params string[] columns)
    {
        return Screen.Rows(Find.In<DataGridView>(f, name), columns);
    }

    [Fact]
    public void StockOnHandAfterAGoodsInAndAGoodsOut()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("统计笔", 2m);
            // 10 in and 3 out at price 2 with nothing transferred, so every view should show stock
            // 10 − 3 = 7.
            d.GoodsIn(pen, 10);
            d.GoodsOut(pen, 3, 0, 2m);
            string[] byStore = null, byProduct = null, byMonth = null;
            bool pinyinShown = true;
            Ui.Run(() =>
            {
                var f = Open(pen);
                byStore = Grid(f, "dgdStore", "序号", "仓库", "产品编号", "产品名称", "单位", "入库数量", "出库数量", "当前库存");
                // 按产品统计, shown for the first time, keeps its settings.
                Find.In<TabControl>(f, "tabStat").SelectedIndex = 1;
                // Pump lets the tab's first showing run before the column's Visible flag and the
                // grid are read.
                Ui.Pump();
                pinyinShown = Find.In<DataGridView>(f, "dgdProduct").Columns["产品拼音码"].Visible;
                byProduct = Grid(f, "dgdProduct", "产品编号", "入库数量", "出库数量", "当前库存");
                // The month grid is read without selecting its tab; all bills were entered today,
                // so the expected month is the current one.
                byMonth = Grid(f, "dgdMonth", "月份", "产品编号", "入库数量", "出库数量");
            });

            // The store row combines the test's store name, the tagged product name and unit 个,
            // which AddProduct writes through unit id 1.
            Assert.Equal(new[] { "序号=1 仓库=" + d.StoreName + " 产品编号=" + pen + " 产品名称=统计笔" + d.Tag + " 单位=个 入库数量=10 出库数量=3 当前库存=7" }, byStore);
            Assert.Equal(new[] { "产品编号=" + pen + " 入库数量=10 出库数量=3 当前库存=7" }, byProduct);
            Assert.False(pinyinShown);
            Assert.Equal(new[] { "月份=" + DateTime.Now.Month + " 产品编号=" + pen + " 入库数量=10 出库数量=3" }, byMonth);
        }
    }

    [Fact]
    public void BeforeTheStartDateLinesCountOnlyInTheStockOnHand()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("统计笔", 2m);
            // The search starts five days back (see Open below). The 10 in and 4 out before it
            // count only in the stock, while the 5 in and 2 out fall inside it. So in = 5, out = 2
            // and stock = 10 − 4 + 5 − 2 = 9.
            d.GoodsIn(pen, 10, daysAgo: 10);
            d.GoodsOut(pen, 4, 0, 2m, daysAgo: 9);
            d.GoodsIn(pen, 5, daysAgo: 1);
            d.GoodsOut(pen, 2, 0, 2m);
            string[] byStore = null;
            Ui.Run(() =>
            {
                var f = Open(pen, from: DateTime.Today.AddDays(-5));
                byStore = Grid(f, "dgdStore", "入库数量", "出库数量", "当前库存");
            });

            Assert.Equal(new[] { "入库数量=5 出库数量=2 当前库存=9" }, byStore);
        }
    }

    [Fact]
    public void PreBillsAndTransferredQuantitiesDoNotCount()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("统计笔", 2m);
            d.GoodsIn(pen, 10);
            d.GoodsIn(pen, 7, state: 1);             // 预入库: not arrived yet
            d.GoodsOut(pen, 1, 0, 2m, state: 1);     // 预出库: not gone yet
            d.GoodsOut(pen, 2, 5, 2m);               // 5 of them came from another store
            string[] byStore = null;
            Ui.Run(() =>
            {
                var f = Open(pen);
                byStore = Grid(f, "dgdStore", "入库数量", "出库数量", "当前库存");
            });

            // Both state 1 bills are left out, and the 5 transferred units are not counted as out.
            // Only 10 in and 2 out remain, giving stock 8.
            Assert.Equal(new[] { "入库数量=10 出库数量=2 当前库存=8" }, byStore);
        }
    }

    [Fact]
    public void EachStoreHasItsRowAndTheProductTotalAddsTheInitialStock()
    {
        using (var d = new TransferStatData())
        {
            int other = d.AddStore("统计二库" + d.Tag);
            string pen = d.AddProduct("统计笔", 2m, initnum: 100);
            d.GoodsIn(pen, 10);
            d.GoodsIn(pen, 6, store: other);
            d.GoodsOut(pen, 1, 0, 2m, store: other);
            string[] allStores = null, allProduct = null, oneStore = null, oneProduct = null;
            Ui.Run(() =>
            {
                var f = Open(pen);
                allStores = Grid(f, "dgdStore", "仓库", "当前库存");
                allProduct = Grid(f, "dgdProduct", "当前库存");
                // A second screen is opened for the store filter; the first stays open until
                // Ui.Run disposes every open form.
                f = Open(pen, store: other);
                oneStore = Grid(f, "dgdStore", "仓库", "当前库存");
                oneProduct = Grid(f, "dgdProduct", "入库数量", "出库数量", "当前库存");
            });

            Assert.Equal(new[] { "仓库=" + d.StoreName + " 当前库存=10", "仓库=统计二库" + d.Tag + " 当前库存=5" }, allStores);
            // The initial stock shows only in the unfiltered product total: 100 + 10 + (6 − 1) =
            // 115. The per-store rows give 10 and 5. Filtered to the other store, the product row
            // drops the 100 and shows 6 in, 1 out and 5.
            Assert.Equal(new[] { "当前库存=115" }, allProduct);
            Assert.Equal(new[] { "仓库=统计二库" + d.Tag + " 当前库存=5" }, oneStore);
            Assert.Equal(new[] { "入库数量=6 出库数量=1 当前库存=5" }, oneProduct);
        }
    }

    [Fact]
    public void TheMonthStatCountsTheMonthsOfTheChosenYear()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("统计笔", 2m);
            // Days back to 15 March of last year, so both older bills fall in month 3 of that
            // year; today's 4 in belongs to the current year and must not appear.
            int lastYearDays = (DateTime.Today - new DateTime(DateTime.Today.Year - 1, 3, 15)).Days;
            d.GoodsIn(pen, 8, daysAgo: lastYearDays);
            d.GoodsOut(pen, 3, 0, 2m, daysAgo: lastYearDays);
            d.GoodsIn(pen, 4);
            string[] byMonth = null;
            Ui.Run(() =>
            {
                // Opened by hand rather than through Open, so only the code and the year box are
                // set and the store and date filters keep their loaded values.
                var f = new Pridavex_FormCommonProduct_stat();
                f.Show();
                Ui.Pump();
                Find.In<TextBox>(f, "productnum").Text = pen;
                Find.In<ComboBox>(f, "cboYear").Text = (DateTime.Today.Year - 1).ToString();
                Find.In<Button>(f, "btnSearch").PerformClick();
                byMonth = Grid(f, "dgdMonth", "月份", "入库数量", "出库数量");
            });

            Assert.Equal(new[] { "月份=3 入库数量=8 出库数量=3" }, byMonth);
        }
    }

    [Fact]
    public void TheProductFiltersChooseTheProducts()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("统计笔", 2m);
            string phone = d.AddProduct("统计电话", 80m, producttype: 2);
            d.GoodsIn(pen, 1);
            d.GoodsIn(phone, 1);
            string[] byName = null, byType = null;
            Ui.Run(() =>
            {
                // Both product codes start with the tag (Tag-1, Tag-2), so this code filter
                // matches both, and the name and type filters below choose between them.
                var f = Open(d.Tag);
                Find.In<TextBox>(f, "productname").Text = "电话";
                Find.In<Button>(f, "btnSearch").PerformClick();
                byName = Grid(f, "dgdProduct", "产品编号");
                Find.In<TextBox>(f, "productname").Text = "";
                // The name box is cleared first so it no longer narrows the search; the type box
                // takes its value as a string here, where Open's store box takes an int.
                Find.In<ComboBox>(f, "producttype").SelectedValue = "1";
                Find.In<Button>(f, "btnSearch").PerformClick();
                byType = Grid(f, "dgdStore", "产品编号", "产品类型");
            });

            Assert.Equal(new[] { "产品编号=" + phone }, byName);
            Assert.Equal(new[] { "产品编号=" + pen + " 产品类型=办公用品" }, byType);
        }
    }
}
