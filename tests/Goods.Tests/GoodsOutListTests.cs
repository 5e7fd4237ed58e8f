/*
 * Tests the goods-out detail screen against bills seeded by GoodsData. It covers the customer
 * search, the unpaid amount per bill, printing, and the two dialogs that change a bill's total or
 * pay its arrears. Open and Unpaid are the shared steps. Once turns a per-dialog action into a
 * Ui.OnDialog handler. The handler expects to see the same dialog more than once: the first call
 * schedules the action, and a call after the action has finished closes the dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OSB_list.UI;
using Xunit;

/// <summary>出库管理 › 出库明细 (018 OSB_list.UI.Pridavex_FormOSB_list).</summary>
public class GoodsOutListTests
{
    /// <summary>Opens the screen and searches the test customer's bills.</summary>
    static Form Open(GoodsData d)
    {
        var f = new Pridavex_FormOSB_list();
        f.Show();
        Ui.Pump();
        Find.In<TextBox>(f, "txtCustomer").Text = d.CustomerName;
        Find.In<Button>(f, "btnSearch").PerformClick();
        return f;
    }

    static decimal Unpaid(Form f, string code)
    {
        // Single fails the test if the bill is missing or listed twice.
        var row = Find.In<DataGridView>(f, "dgdP").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["出库单号"].Value.ToString() == code);
        return Convert.ToDecimal(row.Cells["未付金额"].Value);
    }

    /// <summary>
    /// Handles the modal dialog of type T once with act, then closes it if it is still open. act runs from the
    /// dialog's message loop, not from Ui's timer tick, so that the message boxes it raises are answered.
    /// </summary>
    static Func<Form, bool> Once<T>(Action<Form> act) where T : Form
    {
        // 0 means not seen, 1 means action queued, 2 means action done and 3 means closed. Calls
        // at stage 1 or 3 only report the dialog as handled.
        int stage = 0;
        return dlg =>
        {
            if (!(dlg is T)) return false;
            if (stage == 0) { stage = 1; dlg.BeginInvoke((Action)(() => { act(dlg); stage = 2; })); }
            else if (stage == 2) { stage = 3; dlg.Close(); }
            return true;
        };
    }

    [Fact]
    public void SearchingOpensTheCustomersBillWithItsTransferAndPrintsTheBillAndTheList()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string paper = d.AddProduct("测试纸", 25m);
            d.GoodsIn(pen, 10, 2m);
            // 4 pens at 3 makes 12 payable, with 5 paid.
            string code = d.GoodsOut(pen, 4, 3m, 5m);
            // A paper line with outnum 0 plus a transfer row of 2 at 30. Payable is then set to 72
            // = 4 × 3 + 2 × 30, leaving 72 − 5 = 67 unpaid, and the transfer's 2 makes the piece
            // count 4 + 2 = 6.
            Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, 0, 30, '2', '', 2)", code, paper);
            Db.Exec("insert into Store_DBOSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction) values (newid(), @p0, @p1, 2, 30, '', '', 2, 0)", code, paper);
            Db.Exec("update Store_OSB set amountspayable = 72 where osbcode = @p0", code);
            Viewer bill = null, list = null;
            Ui.Run(() =>
            {
                var f = Open(d);
                Assert.Equal(67m, Unpaid(f, code));
                var bills = Find.In<DataGridView>(f, "dgdP");
                // The bill row's last column shows the 补 缴 button text.
                Assert.Equal("补 缴", bills.Rows[0].Cells[bills.Columns.Count - 1].FormattedValue);
                Assert.Equal(code, Find.In<Label>(f, "lblStorecode").Text);
                Assert.Equal("6", Find.In<Label>(f, "lblAllNum").Text);
                Assert.Equal(72m, decimal.Parse(Find.In<Label>(f, "sumprice").Text));
                Assert.Equal("正常出库", Find.In<Label>(f, "Storestate").Text);
                Assert.Equal(d.StoreName, Find.In<Label>(f, "Stores").Text);

                Ui.OnDialog = dlg =>
                {
                    if (dlg is Pridavex_FormCommonOSBPrint) bill = Viewer.Read(dlg);
                    else if (dlg is Pridavex_FormCommonOSBPrint_Bill) list = Viewer.Read(dlg);
                    else return false;
                    dlg.Close();
                    return true;
                };
                Find.In<Button>(f, "btnPrint").PerformClick();
                Find.In<Button>(f, "btnPrintBill").PerformClick();
                Find.In<Button>(f, "btnPrint1").PerformClick();
            });

            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            Assert.Equal("出库单", bill.Message);
            Assert.Equal(code, bill.Parameter("出库单号"));
            Assert.Equal(d.CustomerName, bill.Parameter("客户名称"));
            Assert.Equal(new[] { pen + ":4:12.000", paper + ":2:60.000" },
                bill.Rows.Rows.Cast<DataRow>().Select(r => r["产品编号"] + ":" + r["数量"] + ":" + r["金额"]));
            Assert.Equal("出库单列表", list.Message);
            DataRow listed = list.Rows.Rows.Cast<DataRow>().Single(r => (string)r["出库单号"] == code);
            // The printed list carries the unpaid amount as text, so it is parsed before
            // comparing.
            Assert.Equal(67m, decimal.Parse((string)listed["未付金额"]));
            Assert.Contains("Can't find printer", Ui.Messages);
        }
    }

    [Fact]
    public void ChangingABillsTotalLowersWhatTheCustomerOwes()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            // 10 × 3 = 30 payable, with 5 paid.
            string code = d.GoodsOut(pen, 10, 3m, 5m);
            decimal unpaid = -1;
            Ui.Run(() =>
            {
                var f = Open(d);
                Ui.OnDialog = Once<Pridavex_FormOSBprice_update>(dlg =>
                {
                    Find.In<TextBox>(dlg, "txtNewSumprice").Text = "20";
                    Find.In<Button>(dlg, "btnOK").PerformClick();
                });
                Find.In<Button>(f, "btnUpSumprice").PerformClick();
                unpaid = Unpaid(f, code);
            });
            // A confirmation naming the bill comes up before the total changes.
            Assert.Contains(Ui.Messages, m => m.Contains("真的要修改单号：" + code + "的价格吗？"));
            Assert.Equal(20m, Db.Scalar("select amountspayable from Store_OSB where osbcode = @p0", code));
            // The total drops from 30 to 20, leaving 20 − 5 = 15 owed.
            Assert.Equal(15m, unpaid);
        }
    }

    [Fact]
    public void ATotalBelowWhatWasPaidIsRefused()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string code = d.GoodsOut(pen, 10, 3m, 5m);
            Ui.Run(() =>
            {
                var f = Open(d);
                Ui.OnDialog = Once<Pridavex_FormOSBprice_update>(dlg =>
                {
                    // 4 is below the 5 already paid, so the change is refused and the total stays
                    // 30.
                    Find.In<TextBox>(dlg, "txtNewSumprice").Text = "4";
                    Find.In<Button>(dlg, "btnOK").PerformClick();
                });
                Find.In<Button>(f, "btnUpSumprice").PerformClick();
            });
            Assert.Contains(Ui.Messages, m => m.Contains("-[新总价]不能小于[已付金额]：5"));
            Assert.Equal(30m, Db.Scalar("select amountspayable from Store_OSB where osbcode = @p0", code));
        }
    }

    [Fact]
    public void PayingArrearsThroughTheMakeUpDialogSettlesTheBill()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string code = d.GoodsOut(pen, 10, 3m, 5m);
            decimal unpaid = -1;
            Ui.Run(() =>
            {
                var f = Open(d);
                Ui.OnDialog = Once<CommonDialogs.UI.Pridavex_MakeUpBill_Form>(dlg =>
                {
                    // Lets the dialog fill its bill grid before the row is looked up.
                    Ui.Pump(100);
                    var bills = Find.In<DataGridView>(dlg, "dgdBalanceBill");
                    var row = bills.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["出库单号"].Value.ToString() == code);
                    // Ticks the row's first cell to pick this bill for payment.
                    row.Cells[0].Value = true;
                    // 25 is exactly the 30 − 5 still owed, so the bill ends fully paid.
                    Find.In<TextBox>(dlg, "txtPrice").Text = "25";
                    Find.In<ComboBox>(dlg, "moneytype").SelectedValue = "1";
                    Find.In<Button>(dlg, "btnMakeUp").PerformClick();
                });
                var grid = Find.In<DataGridView>(f, "dgdP");
                int r0 = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["出库单号"].Value.ToString() == code).Index;
                Find.Click(grid, "btnBuJ", r0);
                unpaid = Unpaid(f, code);
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            Assert.Equal(0m, unpaid);
            // The bill's active settlement rows add up to 5 + 25 = 30.
            Assert.Equal(30m, Db.Scalar("select sum(amountpaid) from Store_SettleAccounts where osbcode = @p0 and isaction = 0", code));
        }
    }
}
