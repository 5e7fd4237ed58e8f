/*
 * Exercises the goods-out return screen. It loads a goods-out bill by code and records a return as
 * a Store_ISB/Store_ISD bill, with both the refund due and the refund paid. Return fills the
 * per-line quantities, the actual refund and the money type, then saves; tests queue the
 * message-box answers first, because each box takes the next one from Ui.Answers. Other tests
 * cover bills the screen won't load, voiding with its archive and balance effects, the refusal to
 * void while transfer lines are open, and the limits on quantity and on the refund paid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TOSB_info.UI;
using Xunit;

/// <summary>退货管理 › 出库退货 (024 TOSB_info.UI.Pridavex_FormTOSBInfo).</summary>
public class GoodsOutReturnTests
{
    /// <summary>Opens the screen as the main window does and searches the goods-out bill code; the first bill found is loaded.</summary>
    static Pridavex_FormTOSBInfo Open(string code)
    {
        var f = new Pridavex_FormTOSBInfo();
        f.Show();
        Ui.Pump();
        Find.In<TextBox>(f, "txtStorecode").Text = code;
        Find.In<Button>(f, "btnSearch").PerformClick();
        return f;
    }

    /// <summary>Enters the return quantities line by line, the refund and the money type, then saves (message boxes answered from Ui.Answers).</summary>
    static void Return(Pridavex_FormTOSBInfo f, string actual, params string[] quantities)
    {
        var lines = Find.In<DataGridView>(f, "dgdOSD");
        // Row i gets quantities[i]; column 7 is the return quantity.
        for (int i = 0; i < quantities.Length; i++)
            lines.Rows[i].Cells[7].Value = quantities[i];
        Find.In<TextBox>(f, "actualrefund").Text = actual;
        // Money type "1" is the same value ReturnsData writes on its bills.
        Find.In<ComboBox>(f, "moneytype").SelectedValue = "1";
        Find.In<Button>(f, "btnBuild").PerformClick();
    }

    [Fact]
    public void AReturnIsSavedWithTheRefundDueAndTheRefundPaid()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string paper = d.AddProduct("退货纸", 4.5m);
            // 2 × 10 + 4 × 4.5 = 38, all of it paid, so the whole 38 shows as returnable money.
            string ck = d.GoodsOut(38m, 0, pen, 2, 10m, paper, 4, 4.5m);
            string tck = null, due = null, returnable = null, customer = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                customer = Find.In<Label>(f, "customer").Text;
                returnable = Find.In<TextBox>(f, "retreatmoney").Text;
                var lines = Find.In<DataGridView>(f, "dgdOSD");
                // Quantities are entered here so the refund due, 1 × 10 + 2 × 4.5 = 19, can be
                // read before saving; Return enters them again before it saves.
                lines.Rows[0].Cells[7].Value = "1";
                lines.Rows[1].Cells[7].Value = "2";
                due = Find.In<TextBox>(f, "shallrefund").Text;
                tck = Find.In<Label>(f, "lblStorecode").Text;
                Ui.Answers.Enqueue(DialogResult.OK);    // 出库退货确认成功
                Ui.Answers.Enqueue(DialogResult.Yes);   // 是否要打印?
                Return(f, "15", "1", "2");
            });

            Assert.Equal(d.CustomerName, customer);
            Assert.Equal(38m, decimal.Parse(returnable));
            Assert.Equal(19m, decimal.Parse(due));
            Assert.StartsWith("TCK", tck);
            Assert.Contains("[" + tck + "]出库退货确认成功!", Ui.Messages);
            Assert.Contains("Can't find printer", Ui.Messages);     // the slip was rendered and sent to the printer
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            var bill = Db.Query("select customerid, storeid, isOsbtui, osbcodetui, shallrefund, actualrefund, moneytype from Store_ISB where isbcode = @p0", tck).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(d.CustomerId, Convert.ToInt32(bill["customerid"]));
            Assert.Equal(2, Convert.ToInt32(bill["isOsbtui"]));
            Assert.Equal(ck, bill["osbcodetui"]);
            // Refund due 19 and refund paid 15 are stored on the return bill, and its payment row
            // holds −15.
            Assert.Equal(19m, Convert.ToDecimal(bill["shallrefund"]));
            Assert.Equal(15m, Convert.ToDecimal(bill["actualrefund"]));
            Assert.Equal(new[] { pen + ":1", paper + ":2" },
                Db.Query("select productnum, innum from Store_ISD where isbcode = @p0 order by productnum", tck).Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1]));
            Assert.Equal(-15m, Convert.ToDecimal(Db.Scalar("select sum(amountpaid) from Store_SettleAccounts where osbcode = @p0", tck)));
            Assert.Equal(-1, d.StoreStock(pen));      // 2 out, 1 back
            // 4 went out and 2 came back with no goods-in at all, so stock is −2.
            Assert.Equal(-2, d.StoreStock(paper));
        }
    }

    [Fact]
    public void APreOutboundBillFoundFirstIsNotLoaded()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(20m, 0, pen, 2, 10m);
            // State 1 bills are found by the search but not loaded, leaving no lines and only the
            // TCK prefix.
            Db.Exec("update Store_OSB set osbstate = 1 where osbcode = @p0", ck);
            int lines = -1;
            string code = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                lines = Find.In<DataGridView>(f, "dgdOSD").Rows.Count;
                code = Find.In<Label>(f, "lblStorecode").Text;
            });

            Assert.Equal(0, lines);
            Assert.Equal("TCK", code);
        }
    }

    [Fact]
    public void VoidingAGoodsOutBillArchivesItAndPutsWhatWasPaidOnTheCustomersBalance()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            // The bill is worth 20 and 15 of it was paid; voiding should move the 15 onto the
            // customer's balance.
            string ck = d.GoodsOut(15m, 0, pen, 2, 10m);
            string tck = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                tck = Find.In<Label>(f, "lblStorecode").Text;
                var bills = Find.In<DataGridView>(f, "dgdP");
                Assert.Equal("报 废", bills.Rows[0].Cells[bills.Columns.Count - 1].FormattedValue);
                Find.Click(bills, bills.Columns.Count - 1, 0);    // 报 废, then Yes to 是否报废此出库单
            });

            Assert.Contains("[" + tck + "]出库退货单报废成功!", Ui.Messages);
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_OSB where osbcode = @p0", ck)));
            // The archive row is filed under the return code with the goods-out code in
            // isbcodetui, and the live bill is deleted.
            Assert.Equal(ck, Db.Scalar("select isbcodetui from Store_OSBDEL where osbcode = @p0", tck));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select outnum from Store_OSDDEL where osbcode = @p0 and productnum = @p1", tck, pen)));
            // The bill's own payment row is set to isaction 1, and the customer's active balance
            // becomes the 15 that was paid.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select isaction from Store_SettleAccounts where osbcode = @p0", ck)));
            Assert.Equal(15m, d.Balance(d.CustomerId));
            Assert.Equal(0, d.StoreStock(pen));
        }
    }

    [Fact]
    public void AVoidIsRefusedWhileTheBillsTransferLinesAreNotWrittenOff()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            // A transfer of 1 adds a Store_DBOSD line that isn't written off, and that line should
            // block the void.
            string ck = d.GoodsOut(30m, 1, pen, 2, 10m);
            Ui.Run(() =>
            {
                var f = Open(ck);
                var bills = Find.In<DataGridView>(f, "dgdP");
                Find.Click(bills, bills.Columns.Count - 1, 0);
            });

            Assert.Contains("此单子不能进行报废操作！\r\n原因：此出库单中的产品还没有核销，请先到调拨核销功能中进行处理!", Ui.Messages);
            // After the refusal the bill is still there and nothing has been archived.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Store_OSB where osbcode = @p0", ck)));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_OSBDEL where isbcodetui = @p0", ck)));
        }
    }

    [Fact]
    public void NoMoreCanBeReturnedThanTheBillLeftToReturn()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(50m, 2, pen, 3, 10m);        // 3 from the store and 2 transferred
            // One pen is already returned, so 3 + 2 − 1 = 4 remain returnable, transferred pens
            // included.
            d.GoodsOutReturn(ck, pen, 1, 10m, 10m, 10m);
            string returnable = null, after = null, due = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                var lines = Find.In<DataGridView>(f, "dgdOSD");
                returnable = lines.Rows[0].Cells["可退数量"].FormattedValue.ToString();
                // 5 is above 4, so the cell is reset to 0 and the refund due stays 0.
                lines.Rows[0].Cells[7].Value = "5";
                after = lines.Rows[0].Cells[7].Value.ToString();
                due = Find.In<TextBox>(f, "shallrefund").Text;
            });

            Assert.Equal("4", returnable);
            Assert.Contains("-[退货数量]不能大于[可退数量]，请重试!", Ui.Messages);
            Assert.Equal("0", after);
            Assert.Equal(0m, decimal.Parse(due));
        }
    }

    [Fact]
    public void AnActualRefundAboveTheRefundDuePlusTheBalanceIsRefused()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(20m, 0, pen, 2, 10m);
            // With a balance of 3 and one pen returned at 10, the refund paid may reach 10 + 3 =
            // 13, so 14 is refused.
            Db.Exec("update Store_Balance set balance = 3 where customerid = @p0", d.CustomerId.ToString());
            Ui.Run(() => Return(Open(ck), "14", "1"));

            Assert.Contains(Ui.Messages, m => m.Contains("[实退金额]不能大于13"));
            // No return bill has been written against the goods-out bill.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_ISB where osbcodetui = @p0", ck)));
        }
    }

    [Fact]
    public void ARefundBeyondWhatTheCustomerPaidIsNotPaidButTheReturnIsKept()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(0m, 0, pen, 2, 10m);         // nothing paid yet
            string tck = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                tck = Find.In<Label>(f, "lblStorecode").Text;
                Ui.Answers.Enqueue(DialogResult.OK);    // 该客户实际支付总额 ...
                Ui.Answers.Enqueue(DialogResult.OK);    // 出库退货确认成功
                Ui.Answers.Enqueue(DialogResult.No);    // 是否要打印?
                Return(f, "10", "1");
            });

            // Saving still goes ahead after the warning about the customer's total paid of 0: the
            // return keeps 10 due, but its payments sum to 0, so the refund entered isn't paid.
            Assert.Contains(Ui.Messages, m => m.StartsWith("-该客户实际支付总额：0"));
            Assert.Equal(10m, Convert.ToDecimal(Db.Scalar("select shallrefund from Store_ISB where isbcode = @p0", tck)));
            Assert.Equal(0m, Convert.ToDecimal(Db.Scalar("select sum(amountpaid) from Store_SettleAccounts where osbcode = @p0", tck)));
        }
    }
}
