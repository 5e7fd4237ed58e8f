/*
 * Checks the goods-out entry screen against its stock and field rules. The screen is opened and
 * driven through GoodsOutTests.Open, AddLine and ChooseBill. Each test seeds stock with GoodsData,
 * reads refusals from Ui.Messages and confirms them by querying the tables. The last test fails
 * the settlement insert with FailingInsert. It then expects no bill, no lines and no settlement
 * type, with the balance and stock unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OSB_info.UI;
using Xunit;

/// <summary>The rules the goods-out entry rests on: stock checks, totals, required fields, one transaction.</summary>
public class GoodsOutRulesTests
{
    [Fact]
    public void MoreThanTheStoreCanGiveIsRefusedUnlessTheRestIsTransferred()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            d.GoodsIn(pen, 3, 2m);
            d.GoodsOut(pen, 1, 2.5m, 2.5m, 1);     // 预出库: reserved, so 2 can go out
            int rows = -1;
            Ui.Run(() =>
            {
                var f = GoodsOutTests.Open(d);
                Ui.Answers.Enqueue(DialogResult.No);   // 确定要调拨出库吗? No
                // Quantity 3 exceeds the 2 that can go out, so a transfer is offered. The queued
                // No turns that into the refusal, and no line is added.
                GoodsOutTests.AddLine(f, "测试笔" + d.Tag, "3", "3");
                rows = Find.In<DataGridView>(f, "dgdOSD").Rows.Count;
            });
            Assert.Equal(0, rows);
            Assert.Contains(Ui.Messages, m => m.Contains("[出库数量]大于[可出库存],确定要调拨出库吗?"));
            Assert.Contains(Ui.Messages, m => m.Contains("-[出库数量]不能大于[可出库存]，请您重新输入!"));
        }
    }

    [Fact]
    public void ABillIsRefusedWhenTheStockWasTakenBeforeItIsSaved()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            d.GoodsIn(pen, 5, 2m);
            string code = null;
            Ui.Run(() =>
            {
                var f = GoodsOutTests.Open(d);
                GoodsOutTests.AddLine(f, "测试笔" + d.Tag, "3", "5");
                GoodsOutTests.ChooseBill(f, d, "15");
                code = Find.In<Label>(f, "lblStorecode").Text;
                d.GoodsOut(pen, 2, 3m, 6m);          // another outlet sells 2 meanwhile
                // The sale above left 5 − 2 = 3 in the store, below the 5 on the form, so the
                // save's stock check refuses the bill.
                Find.In<Button>(f, "btnBuild").PerformClick();
            });
            Assert.Contains(Ui.Messages, m => m.Contains("某些产品的当前仓库库存可能不足，无法出库"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_OSB where osbcode = @p0", code)));
            // 3 is the stock after the seeded sale alone, so the refused bill took nothing.
            Assert.Equal(3, d.StoreStock(pen));
        }
    }

    [Fact]
    public void DeletingATransferLineTakesItsTransferOutOfTheTotals()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            d.AddProduct("测试纸", 25m);
            d.GoodsIn(pen, 10, 2m);
            Ui.Run(() =>
            {
                var f = GoodsOutTests.Open(d);
                // Paper has no stock, so its line can only be entered as a transfer, and the
                // handler answers that dialog.
                Ui.OnDialog = GoodsOutTests.AcceptTransfer;
                GoodsOutTests.AddLine(f, "测试笔" + d.Tag, "3", "4");
                GoodsOutTests.AddLine(f, "测试纸" + d.Tag, "30", "2");
                // Removing the paper line leaves the pen's 4 pieces worth 4 × 3 = 12, and the
                // paper's transferred 2 no longer count.
                Find.Click(Find.In<DataGridView>(f, "dgdOSD"), "del", 1);
                Assert.Equal(1, Find.In<DataGridView>(f, "dgdOSD").Rows.Count);
                Assert.Equal("4", Find.In<Label>(f, "lblAllNum").Text);
                Assert.Equal(12m, decimal.Parse(Find.In<TextBox>(f, "sumprice").Text));
            });
        }
    }

    [Fact]
    public void ABillWithoutACustomerIsRefused()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            d.GoodsIn(pen, 5, 2m);
            string code = null;
            Ui.Run(() =>
            {
                var f = GoodsOutTests.Open(d);
                GoodsOutTests.AddLine(f, "测试笔" + d.Tag, "3", "1");
                GoodsOutTests.ChooseBill(f, d, "3");
                // Clears the customer that ChooseBill just set, so it is the only missing field.
                Find.In<RichCombox.RichCombox>(f, "rcbCustomer").Clear();
                code = Find.In<Label>(f, "lblStorecode").Text;
                Find.In<Button>(f, "btnBuild").PerformClick();
            });
            Assert.Contains(Ui.Messages, m => m.Contains("-请选择[销售商]!"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_OSB where osbcode = @p0", code)));
        }
    }

    [Fact]
    public void WhenThePaymentCannotBeWrittenTheBillAndTheBalanceAreRolledBack()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string paper = d.AddProduct("测试纸", 25m);
            d.GoodsIn(pen, 10, 2m);
            d.GoodsIn(paper, 10, 20m);
            // A balance of 100 makes any change by the failed save show in the check below.
            Db.Exec("update Store_Balance set balance = 100 where customerid = @p0", d.CustomerId.ToString());
            string code = null;
            Ui.Run(() =>
            {
                var f = GoodsOutTests.Open(d);
                GoodsOutTests.AddLine(f, "测试笔" + d.Tag, "3", "4");
                GoodsOutTests.AddLine(f, "测试纸" + d.Tag, "30", "1");
                GoodsOutTests.ChooseBill(f, d, "10");
                code = Find.In<Label>(f, "lblStorecode").Text;
                // The last write of the save (the bill's settlement, after the lines and the balance) fails.
                using (new FailingInsert("Store_SettleAccounts", "osbcode", code))
                    Find.In<Button>(f, "btnBuild").PerformClick();
            });
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误位置：outstore()") && m.Contains("test failure"));
            Assert.DoesNotContain("出库成功!", Ui.Messages);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_OSB where osbcode = @p0", code)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_OSD where osbcode = @p0", code)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_SettleAccountsTypes where customerid = @p0", d.CustomerId)));
            Assert.Equal(100m, Db.Scalar("select balance from Store_Balance where customerid = @p0", d.CustomerId.ToString()));
            // Stock is still 10, so the pen line was undone along with the bill.
            Assert.Equal(10, d.StoreStock(pen));
        }
    }
}
