/*
 * Tests the goods-out return list screen. Open searches a return code, and Owed reads what is
 * still owed on a listed return. The tests cover the totals, the print preview, direct printing
 * and the refund link in the grid's last column. ReturnsData supplies a goods-out bill with a
 * return written against it, and dialogs the screen opens are handled through Ui.OnDialog
 * callbacks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TOSB_list.UI;
using Xunit;

/// <summary>退货管理 › 出库退货明细 (025 TOSB_list.UI.Pridavex_FormTOSB_list).</summary>
public class GoodsOutReturnListTests
{
    /// <summary>Opens the screen as the main window does and searches the return code.</summary>
    static Pridavex_FormTOSB_list Open(string code)
    {
        var f = new Pridavex_FormTOSB_list();
        f.Show();
        Ui.Pump();
        Find.In<TextBox>(f, "txtStorecode").Text = code;
        Find.In<Button>(f, "btnSearch").PerformClick();
        return f;
    }

    /// <summary>
    /// The owed amount is the second-to-last column of the row whose code matches; Single throws
    /// unless exactly one row matches.
    /// </summary>
    static decimal Owed(Form f, string code)
    {
        var grid = Find.In<DataGridView>(f, "dgdP");
        var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["退货单号"].Value.ToString() == code);
        return Convert.ToDecimal(row.Cells[grid.Columns.Count - 2].Value);
    }

    [Fact]
    public void SearchingFindsAReturnOpensItAndPrintsIt()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(30m, 0, pen, 3, 10m);
            // A return of 2 pens at 10 with refund due 20 and refund paid 15, so 5 is still owed.
            string tck = d.GoodsOutReturn(ck, pen, 2, 10m, 20m, 15m);
            decimal owed = -1;
            string count = null, total = null, customer = null, state = null;
            Viewer preview = null;
            Ui.Run(() =>
            {
                var f = Open(tck);
                owed = Owed(f, tck);
                count = Find.In<Label>(f, "lblAllNum").Text;
                total = Find.In<Label>(f, "sumprice").Text;
                customer = Find.In<Label>(f, "customer").Text;
                state = Find.In<Label>(f, "Storestate").Text;
                Ui.OnDialog = dlg =>
                {
                    if (!(dlg is Pridavex_FormCommonTOSBPrint)) return false;
                    var shown = Viewer.Read(dlg);
                    if (shown.Message.Length == 0) return true;     // still loading
                    preview = shown;
                    dlg.Close();
                    return true;
                };
                // btnPrint opens the preview that the handler above reads and closes. btnPrint1
                // asks whether to print and, with Yes queued, goes to the printer, which logs the
                // printer message.
                Find.In<Button>(f, "btnPrint").PerformClick();
                Ui.Answers.Enqueue(DialogResult.Yes);   // 是否要打印? (保 存[&P] prints directly)
                Find.In<Button>(f, "btnPrint1").PerformClick();
            });

            Assert.Equal(5m, owed);
            Assert.Equal("2", count);
            Assert.Equal(20m, decimal.Parse(total));
            Assert.Equal(d.CustomerName, customer);
            Assert.Equal("退货", state);
            Assert.Equal("出库退货单", preview.Message);
            Assert.Equal(tck, preview.Parameter("退货单号"));
            Assert.Equal(d.CustomerName, preview.Parameter("客户名称"));
            Assert.Equal(new[] { pen + ":2:20.000" }, preview.Rows.Rows.Cast<DataRow>().Select(r => r["产品编号"] + ":" + r["数量"] + ":" + r["金额"]));
            Assert.Contains("Can't find printer", Ui.Messages);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
        }
    }

    [Fact]
    public void TheRefundLinkRefundsWhatIsOwedThroughTheRefundDialog()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(30m, 0, pen, 3, 10m);
            string tck = d.GoodsOutReturn(ck, pen, 2, 10m, 20m, 15m);
            decimal after = -1;
            string dialogCustomer = null;
            Ui.Run(() =>
            {
                var f = Open(tck);
                // stage tracks the refund dialog: 0 until the return is listed, 1 while the queued
                // click is pending, 2 once it has run, and 3 after closing.
                int stage = 0;
                Ui.OnDialog = dlg =>
                {
                    if (!(dlg is CommonDialogs.UI.Pridavex_ReturnValue_Form)) return false;
                    var bills = Find.In<DataGridView>(dlg, "dgdReturnBill");
                    // The result is null while the dialog's grid hasn't listed the return yet, in
                    // which case the handler just waits for a later call.
                    var bill = bills.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["出库退货单号"].Value.ToString() == tck);
                    if (stage == 0 && bill != null)
                    {
                        stage = 1;
                        dialogCustomer = Find.In<RichCombox.RichCombox>(dlg, "rcbCustomer").Text;
                        // Cell 0 is the row's selection box, and 5 is exactly the amount still
                        // owed.
                        bill.Cells[0].Value = true;
                        Find.In<TextBox>(dlg, "txtPayamount").Text = "5";
                        // Clicked after this tick: its message boxes (真的要退款吗? Yes, then 退款成功) are answered by later ticks.
                        dlg.BeginInvoke(new Action(() => { Find.In<Button>(dlg, "btnMakeUp").PerformClick(); stage = 2; }));
                    }
                    else if (stage == 2)
                    {
                        stage = 3;
                        // After this close the refund link's click returns and the list shows the
                        // return with nothing owed.
                        dlg.Close();
                    }
                    return true;
                };
                var grid = Find.In<DataGridView>(f, "dgdP");
                Assert.Equal("退 款", grid.Rows[0].Cells[grid.Columns.Count - 1].FormattedValue);
                Find.Click(grid, grid.Columns.Count - 1, 0);      // 退 款
                after = Owed(f, tck);
            });

            Assert.Equal(d.CustomerName, dialogCustomer);
            Assert.Contains(Ui.Messages, m => m.Contains("单号：[" + tck + "] 退款成功！"));
            Assert.Equal(0m, after);
            // Payments on the return are the −15 written with it plus the −5 refunded here, giving
            // −20.
            Assert.Equal(-20m, Convert.ToDecimal(Db.Scalar("select sum(amountpaid) from Store_SettleAccounts where osbcode = @p0", tck)));
        }
    }

    [Fact]
    public void NothingIsRefundedOnAReturnThatIsFullyRefunded()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 10m);
            string ck = d.GoodsOut(30m, 0, pen, 3, 10m);
            // Refund paid equals refund due at 20, so nothing is owed.
            string tck = d.GoodsOutReturn(ck, pen, 2, 10m, 20m, 20m);
            bool dialogOpened = false;
            Ui.Run(() =>
            {
                var f = Open(tck);
                // Any dialog is recorded and closed, so the assertion catches the refund dialog
                // opening at all.
                Ui.OnDialog = dlg => { dialogOpened = true; dlg.Close(); return true; };
                var grid = Find.In<DataGridView>(f, "dgdP");
                Find.Click(grid, grid.Columns.Count - 1, 0);
            });

            Assert.Contains("当前客户的[未退金额]为零，无须退款。请您重新选择!", Ui.Messages);
            Assert.False(dialogOpened);
        }
    }
}
