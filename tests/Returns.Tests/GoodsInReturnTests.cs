/*
 * Exercises the goods-in return screen. Open loads a goods-in bill by searching its code; tests
 * then edit return quantities in dgdISD, save through btnBuild or void through the dgdP grid. They
 * check the message log and the rows written to Store_OSB, Store_OSD and the *DEL archives.
 * Message boxes are answered in order from Ui.Answers, so answers are queued before the click that
 * raises them. Stock is read through ReturnsData.StoreStock.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TISB_info.UI;
using Xunit;

/// <summary>退货管理 › 入库退货 (023 TISB_info.UI.Pridavex_FormTISBInfo).</summary>
public class GoodsInReturnTests
{
    /// <summary>Opens the screen as the main window does and searches the goods-in bill code; the first bill found is loaded.</summary>
    static Pridavex_FormTISBInfo Open(string code)
    {
        var f = new Pridavex_FormTISBInfo();
        f.Show();
        Ui.Pump();
        Find.In<TextBox>(f, "txtStorecode").Text = code;
        Find.In<Button>(f, "btnSearch").PerformClick();
        return f;
    }

    [Fact]
    public void AReturnOfPartOfAGoodsInBillIsSavedAndLeavesTheStore()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 2.5m);
            string paper = d.AddProduct("退货纸", 20m);
            // The bill holds 10 pens at 2.5 and 3 paper at 20: 13 items totalling 25 + 60 = 85,
            // which are the count and sum the screen should show.
            string rk = d.GoodsIn(pen, 10, 2.5m, paper, 3, 20m);
            string trk = null, source = null, supplier = null, total = null, count = null;
            Ui.Run(() =>
            {
                var f = Open(rk);
                var lines = Find.In<DataGridView>(f, "dgdISD");
                source = Find.In<Label>(f, "txtCode").Text;
                supplier = Find.In<RichCombox.RichCombox>(f, "rcbCustomer").Text;
                count = Find.In<Label>(f, "lblAllNum").Text;
                total = Find.In<Label>(f, "sumprice").Text;
                // Column 7 is the return quantity. The first line returns 4 pens and the paper
                // line keeps its default, so only one line is saved.
                lines.Rows[0].Cells[7].Value = "4";
                // The return code is read before saving, and the saved bill is looked up under it
                // afterwards.
                trk = Find.In<Label>(f, "lblStorecode").Text;
                Ui.Answers.Enqueue(DialogResult.OK);    // 入库退货确认成功
                Ui.Answers.Enqueue(DialogResult.Yes);   // 是否要打印?
                Find.In<Button>(f, "btnBuild").PerformClick();
            });

            Assert.Equal(rk, source);
            Assert.Equal(d.SupplierName, supplier);
            Assert.Equal("13", count);
            Assert.Equal(85m, decimal.Parse(total));
            Assert.StartsWith("TRK", trk);
            Assert.Contains("[" + trk + "]入库退货确认成功!", Ui.Messages);
            Assert.Contains("Can't find printer", Ui.Messages);     // the slip was rendered and sent to the printer
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            var bill = Db.Query("select customerid, storeid, isIsbtui, isbcodetui, osbstate from Store_OSB where osbcode = @p0", trk).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(d.SupplierId, Convert.ToInt32(bill["customerid"]));
            Assert.Equal(d.StoreId, Convert.ToInt32(bill["storeid"]));
            // A return bill is marked with isIsbtui 2 and points back to the goods-in bill through
            // isbcodetui.
            Assert.Equal(2, Convert.ToInt32(bill["isIsbtui"]));
            Assert.Equal(rk, bill["isbcodetui"]);
            Assert.Equal(1, Convert.ToInt32(bill["osbstate"]));
            var line = Db.Query("select productnum, outnum, price from Store_OSD where osbcode = @p0", trk).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(pen, line["productnum"]);
            Assert.Equal(4, Convert.ToInt32(line["outnum"]));
            Assert.Equal(2.5m, Convert.ToDecimal(line["price"]));
            // 10 received less 4 returned leaves 6 pens, while the paper stays at 3.
            Assert.Equal(6, d.StoreStock(pen));
            Assert.Equal(3, d.StoreStock(paper));
        }
    }

    [Fact]
    public void APreReceiptFoundFirstIsNotLoaded()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 2.5m);
            string rk = d.GoodsIn(pen, 10, 2.5m);
            // State 1 makes the search still find the bill, but the screen doesn't load it.
            Db.Exec("update Store_ISB set isbstate = 1 where isbcode = @p0", rk);
            int lines = -1;
            string code = null;
            Ui.Run(() =>
            {
                var f = Open(rk);
                lines = Find.In<DataGridView>(f, "dgdISD").Rows.Count;
                code = Find.In<Label>(f, "lblStorecode").Text;
            });

            Assert.Equal(0, lines);
            // With no bill loaded, the code label holds only the prefix.
            Assert.Equal("TRK", code);
        }
    }

    [Fact]
    public void VoidingAGoodsInBillArchivesItWhole()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 2.5m);
            string rk = d.GoodsIn(pen, 5, 2.5m);
            string trk = null;
            Ui.Run(() =>
            {
                var f = Open(rk);
                var bills = Find.In<DataGridView>(f, "dgdP");
                trk = Find.In<Label>(f, "lblStorecode").Text;
                // The last column of the bill grid is the void link.
                Assert.Equal("报 废", bills.Rows[0].Cells[bills.Columns.Count - 1].FormattedValue);
                Find.Click(bills, bills.Columns.Count - 1, 0);    // 报 废, then Yes to 是否报废此入库单
            });

            // The archive row carries the return's code and keeps the goods-in code in osbcodetui,
            // so it is found through rk.
            string voided = (string)Db.Scalar("select isbcode from Store_ISBDEL where osbcodetui = @p0", rk);
            Assert.Contains("[" + voided + "]入库退货单报废成功!", Ui.Messages);
            Assert.StartsWith("TRK", voided);
            // The goods-in bill is gone from Store_ISB and its 5 pens sit in Store_ISDDEL under
            // the archive code, leaving the pen's store stock at 0.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_ISB where isbcode = @p0", rk)));
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("select innum from Store_ISDDEL where isbcode = @p0 and productnum = @p1", voided, pen)));
            Assert.Equal(0, d.StoreStock(pen));
        }
    }

    [Fact]
    public void NoMoreCanBeReturnedThanWasReceivedLessEarlierReturnsOrThanIsInStock()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 2.5m);
            string rk = d.GoodsIn(pen, 10, 2.5m);
            d.GoodsInReturn(rk, pen, 2, 2.5m);                  // 8 left of the bill ...
            d.GoodsOut(0m, 0, pen, 5, 3m);                      // ... but only 3 in the store
            string returnable = null, before = null, after = null;
            Ui.Run(() =>
            {
                var f = Open(rk);
                var lines = Find.In<DataGridView>(f, "dgdISD");
                // The bill has 10 − 2 = 8 left to return but the store holds only 3, and 3 is what
                // the screen offers.
                returnable = lines.Rows[0].Cells["可退数量"].FormattedValue.ToString();
                before = lines.Rows[0].Cells["已退数量"].FormattedValue.ToString();
                // 4 is above the 3 allowed, so a message is shown and the cell is reset to 0.
                lines.Rows[0].Cells[7].Value = "4";
                after = lines.Rows[0].Cells[7].Value.ToString();
            });

            Assert.Equal("3", returnable);
            Assert.Equal("2", before);
            Assert.Contains("-[退货数量]不能大于[可退数量]，请重试!", Ui.Messages);
            Assert.Equal("0", after);
        }
    }
}
