/*
 * Drives the arrears (make-up) and refund dialogs against real database rows. Each test builds its
 * customer, store and bills through SalesData, then opens the form inside Ui.Run. It ticks bill
 * rows, fills the amount boxes and clicks btnMakeUp, then checks the bill grid and balance box on
 * the form. After Ui.Run returns, it checks the last message, the settled sums and the stored
 * balance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonDialogs.UI;
using Xunit;

/// <summary>
/// 003's dialogs, opened from the goods-out list (018) and the goods-out return list (025):
/// 补缴账单金额 (pay arrears from the balance, or top the balance up first) and 账单退款 (refund).
/// </summary>
public class AccountDialogTests
{
    /// <summary>
    /// Ui.Pump follows Show so that work queued while the form opens is handled before any grid or
    /// box is read.
    /// </summary>
    static Form Show(Form f)
    {
        f.Show();
        Ui.Pump();
        return f;
    }

    /// <summary>Ticks the rows of grid whose column holds one of codes.</summary>
    static void Tick(Form f, string grid, string column, params string[] codes)
    {
        // Column 0 of the grid is taken to be the tick box. A code that matches no row ticks
        // nothing.
        foreach (DataGridViewRow r in Find.In<DataGridView>(f, grid).Rows)
            if (codes.Contains(r.Cells[column].Value.ToString()))
                r.Cells[0].Value = true;
    }

    [Fact]
    public void MakeUpPaysTheTickedBillFromTheBalance()
    {
        // A sale of 4 × 10 = 40 with 10 paid leaves 30 owing, listed as "30.000". Paying it from a
        // balance of 100 leaves 70 and raises the bill's settled sum to 40.
        using (var d = new SalesData(balance: 100m))
        {
            string p = d.AddProduct("笔");
            string a = d.Sale(p, 4, 10m, 10m, DateTime.Today);
            Ui.Run(() =>
            {
                var f = Show(new Pridavex_MakeUpBill_Form(d.CustomerId, a, true));
                Assert.True(Find.Shown(Find.In<DataGridView>(f, "dgdBalanceBill")));
                Assert.Equal(100m, decimal.Parse(Find.In<TextBox>(f, "curBalance").Text));
                Assert.Equal(new[] { "30.000" }, Find.Values(Find.In<DataGridView>(f, "dgdBalanceBill"), "未付金额"));
                Tick(f, "dgdBalanceBill", "出库单号", a);
                Find.In<Button>(f, "btnMakeUp").PerformClick();
                // After the payment, the paid bill drops out of the grid and the balance box is
                // refreshed in place.
                Assert.Empty(Find.In<DataGridView>(f, "dgdBalanceBill").Rows);
                Assert.Equal(70m, decimal.Parse(Find.In<TextBox>(f, "curBalance").Text));
            });
            // Messages are checked after Ui.Run returns. The success text names the paid bill
            // codes inside brackets.
            Assert.Contains("单号：[" + a + "] 补缴成功！", Ui.Messages.Last());
            Assert.Equal(40m, d.Settled(a));
            Assert.Equal(70m, d.Balance);
        }
    }

    [Fact]
    public void MakeUpWithAnAmountTopsTheBalanceUpInTheChosenMoneyFirst()
    {
        // Top-up case: 3 × 10 = 30 with nothing paid and a zero balance. Entering 100 with money
        // type "2" books a 100 payment row of that type, then 30 goes to the bill, leaving 70.
        using (var d = new SalesData())
        {
            string p = d.AddProduct("笔");
            string a = d.Sale(p, 3, 10m, 0m, DateTime.Today);
            Ui.Run(() =>
            {
                // An empty bill code is passed here, yet the ticking below still expects the
                // sale's row in the grid.
                var f = Show(new Pridavex_MakeUpBill_Form(d.CustomerId, "", true));
                Find.In<TextBox>(f, "txtPrice").Text = "100";
                Find.In<ComboBox>(f, "moneytype").SelectedValue = "2";            // 银行转账
                Tick(f, "dgdBalanceBill", "出库单号", a);
                Find.In<Button>(f, "btnMakeUp").PerformClick();
            });
            Assert.Contains("单号：[" + a + "] 补缴成功！", Ui.Messages.Last());
            // Single fails unless the customer has exactly one payment row, so the top-up must be
            // booked once.
            var paidIn = Db.Query("select realpayables, moneytype from Store_SettleAccountsTypes where customerid = @p0", d.CustomerId);
            Assert.Equal(100m, Convert.ToDecimal(paidIn.Rows.Cast<System.Data.DataRow>().Single()["realpayables"]));
            Assert.Equal("2", paidIn.Rows[0]["moneytype"]);
            Assert.Equal(30m, d.Settled(a));
            Assert.Equal(70m, d.Balance);
        }
    }

    /// <summary>The balance pays the first bill in full and the rest of itself on the second; it ends at 0.</summary>
    [Fact]
    public void APartialPaymentLeavesTheRestOwingAndTheBalanceAtZero()
    {
        // A balance of 50 meets 30 owing on a and 40 on b. a is cleared with 30 and the remaining
        // 20 goes on b, leaving b owing 20 and the balance at "0".
        using (var d = new SalesData(balance: 50m))
        {
            string p = d.AddProduct("笔");
            // The distinct times give the two bills a fixed order, and the asserts expect a, the
            // older one, to be paid in full.
            string a = d.Sale(p, 4, 10m, 10m, DateTime.Today.AddMinutes(1));   // owes 30
            string b = d.Sale(p, 4, 10m, 0m, DateTime.Today.AddMinutes(2));    // owes 40
            Ui.Run(() =>
            {
                var f = Show(new Pridavex_MakeUpBill_Form(d.CustomerId, "", true));
                Tick(f, "dgdBalanceBill", "出库单号", a, b);
                Find.In<Button>(f, "btnMakeUp").PerformClick();
                var bills = Find.In<DataGridView>(f, "dgdBalanceBill");
                Assert.Equal(new[] { b }, Find.Values(bills, "出库单号"));
                Assert.Equal(20m, Convert.ToDecimal(bills.Rows[0].Cells["未付金额"].Value));
                Assert.Equal("0", Find.In<TextBox>(f, "curBalance").Text);

                // with the balance used up, a second run is refused
                Tick(f, "dgdBalanceBill", "出库单号", b);
                Find.In<Button>(f, "btnMakeUp").PerformClick();
            });
            // Messages[1] holds the success text and the last message holds the refusal. The
            // settled sums are a = 10 + 30 = 40 and b = 0 + 20 = 20.
            Assert.Contains("单号：[" + a + "," + b + "] 补缴成功！", Ui.Messages[1]);
            Assert.Contains("-[账户当前余额]为零，无法进行补缴！", Ui.Messages.Last());
            Assert.Equal(40m, d.Settled(a));
            Assert.Equal(20m, d.Settled(b));
            Assert.Equal(0m, d.Balance);
        }
    }

    [Fact]
    public void RefundPaysTheTickedReturnBillAndTheRestFromTheBalance()
    {
        // The sale of 10 × 10 = 100 is fully paid, so the consumption box reads 100. The return
        // has 40 due. A refund of 45 takes 40 on the ticked bill and 5 from the balance of 10,
        // leaving 5.
        using (var d = new SalesData(balance: 10m))
        {
            string p = d.AddProduct("笔");
            string sale = d.Sale(p, 10, 10m, 100m, DateTime.Today);
            string ret = d.ReturnBill(sale, 40m, 0m);
            Ui.Run(() =>
            {
                var f = Show(new Pridavex_ReturnValue_Form(d.CustomerId, ""));
                Assert.True(Find.Shown(Find.In<DataGridView>(f, "dgdReturnBill")));
                Assert.Equal(100m, decimal.Parse(Find.In<TextBox>(f, "txtConsumePrice").Text));
                Assert.Equal(new[] { ret }, Find.Values(Find.In<DataGridView>(f, "dgdReturnBill"), "出库退货单号"));
                Tick(f, "dgdReturnBill", "出库退货单号", ret);
                Find.In<TextBox>(f, "txtPayamount").Text = "45";
                Find.In<Button>(f, "btnMakeUp").PerformClick();
                Assert.Empty(Find.In<DataGridView>(f, "dgdReturnBill").Rows);
                Assert.Equal(5m, decimal.Parse(Find.In<TextBox>(f, "curBalance").Text));
            });
            Assert.Contains("单号：[" + ret + "] 退款成功！", Ui.Messages.Last());
            // Refunds are stored as negative amounts, so the return bill's settled sum is −40.
            Assert.Equal(-40m, d.Settled(ret));
            Assert.Equal(5m, d.Balance);
        }
    }

    /// <summary>A refund above the ticked bills' open amount plus the balance is refused; nothing is booked.</summary>
    [Fact]
    public void ARefundAboveTheBillsAndTheBalanceIsRefused()
    {
        // The limit here is 20 open on the return plus 10 of balance, giving 30. Asking 31 is
        // refused, and neither sum moves.
        using (var d = new SalesData(balance: 10m))
        {
            string p = d.AddProduct("笔");
            string sale = d.Sale(p, 10, 10m, 100m, DateTime.Today);
            string ret = d.ReturnBill(sale, 20m, 0m);
            Ui.Run(() =>
            {
                var f = Show(new Pridavex_ReturnValue_Form(d.CustomerId, ""));
                Tick(f, "dgdReturnBill", "出库退货单号", ret);
                Find.In<TextBox>(f, "txtPayamount").Text = "31";
                Find.In<Button>(f, "btnMakeUp").PerformClick();
            });
            Assert.Contains("无法进行退款", Ui.Messages.Last());
            Assert.Equal(0m, d.Settled(ret));
            Assert.Equal(10m, d.Balance);
        }
    }

    [Fact]
    public void AnEmptyRefundAmountIsRefused()
    {
        // An empty refund amount is refused by the button before anything is booked.
        using (var d = new SalesData(balance: 10m))
        {
            string p = d.AddProduct("笔");
            string sale = d.Sale(p, 10, 10m, 100m, DateTime.Today);
            string ret = d.ReturnBill(sale, 20m, 0m);
            Ui.Run(() =>
            {
                var f = Show(new Pridavex_ReturnValue_Form(d.CustomerId, ""));
                Tick(f, "dgdReturnBill", "出库退货单号", ret);
                Find.In<TextBox>(f, "txtPayamount").Text = "";
                Find.In<Button>(f, "btnMakeUp").PerformClick();
            });
            Assert.Contains("-请输入[退款金额]!", Ui.Messages.Last());
            Assert.Equal(0m, d.Settled(ret));
            Assert.Equal(10m, d.Balance);
        }
    }
}
