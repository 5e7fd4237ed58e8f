/*
 * Exercises the transfer write-off screen. Each test builds goods-out bills with or without a
 * transfer line, opens the screen with a code filter, and then checks which bills are listed, what
 * their transfer lines show, the message boxes Ui records and the rows left in Store_DBOSD and
 * Store_DBOSD_DEL. The confirm click raises a Yes/No box that Ui answers Yes unless a No is
 * queued. One test follows a written-off bill through the goods-out list, its print preview and
 * the goods-out return screen that voids it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DBOSB_Confirm;
using OSB_list.UI;
using TOSB_info.UI;
using Xunit;

/// <summary>出库管理 › 调拨单核销 (029 DBOSB_Confirm.Pridavex_FormDBOSB_Confirm).</summary>
public class TransferConfirmTests
{
    /// <summary>Opens the screen as the main window does and searches the bills whose code contains code.</summary>
    static Pridavex_FormDBOSB_Confirm Open(string code)
    {
        // Created inside Ui.Run; Pump lets Load finish before the code filter is typed and the
        // search clicked.
        var f = new Pridavex_FormDBOSB_Confirm();
        f.Show();
        Ui.Pump();
        // Code is matched as a part, so passing the tag lists every bill of the test, while a full
        // bill code lists that one bill.
        Find.In<TextBox>(f, "txtOsbcode").Text = code;
        Find.In<Button>(f, "btnSearch").PerformClick();
        return f;
    }

    [Fact]
    public void AWrittenOffTransferIsNoLongerListedAndTheBillMayThenBeVoided()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("调拨笔", 10m);
            // The bill total is (2 + 3) × 10 = 50. The transfer line holds 3 at 10, so the screen
            // should show a transfer amount of 30.000.
            string ck = d.GoodsOut(pen, 2, 3, 10m);        // 2 from the store, 3 from another store
            string[] bills = null, lines = null, after = null, shownLine = null;
            string tck = null, shownTotal = null;
            Viewer print = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                bills = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号", "客户", "仓库", "调拨数量", "调拨金额");
                lines = Screen.Rows(Find.In<DataGridView>(f, "dgdDBOSD"), "产品编号", "产品名称", "调拨数量");
                Find.In<Button>(f, "btnConfirm").PerformClick();     // Yes to 是否核销, then OK
                after = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号");
                // 出库明细 (018) and its 打印 still show the bill's own and transfer quantities once it is written off.
                var list = new Pridavex_FormOSB_list();
                list.Show();
                Ui.Pump();
                Find.In<TextBox>(list, "txtCustomer").Text = d.CustomerName;
                Find.In<Button>(list, "btnSearch").PerformClick();
                // After the write-off the goods-out list still shows own 2 and transfer 3 on the
                // line, and its total label adds them to 5.
                shownLine = Screen.Rows(Find.In<DataGridView>(list, "dgdOSD"), "产品编号", "数量", "调拨");
                shownTotal = Find.In<Label>(list, "lblAllNum").Text;
                // Registered before the print click, because PerformClick blocks while the preview
                // is modal. Ui's timer finds the dialog, and the handler reads the viewer and
                // closes it, which lets the click return.
                Find.OnNextDialog<Pridavex_FormCommonOSBPrint>(dlg => { print = Viewer.Read(dlg); dlg.Close(); });
                Find.In<Button>(list, "btnPrint").PerformClick();

                // 退货管理 › 出库退货: void the bill (报 废, Yes to 是否报废此出库单).
                var t = new Pridavex_FormTOSBInfo();
                t.Show();
                Ui.Pump();
                Find.In<TextBox>(t, "txtStorecode").Text = ck;
                Find.In<Button>(t, "btnSearch").PerformClick();
                tck = Find.In<Label>(t, "lblStorecode").Text;
                var osb = Find.In<DataGridView>(t, "dgdP");
                // The last column of the first row is clicked. Ui answers the void question with
                // Yes by default, and the success box checked below carries the return bill code
                // read from lblStorecode.
                Find.Click(osb, osb.Columns.Count - 1, 0);
            });

            Assert.Equal(new[] { "出库单号=" + ck + " 客户=" + d.CustomerName + " 仓库=" + d.StoreName + " 调拨数量=3 调拨金额=30.000" }, bills);
            Assert.Equal(new[] { "产品编号=" + pen + " 产品名称=调拨笔" + d.Tag + " 调拨数量=3" }, lines);
            Assert.Contains("[" + ck + "]调拨单核销成功!", Ui.Messages);
            Assert.Empty(after);
            Assert.Equal(new[] { "产品编号=" + pen + " 数量=2 调拨=3" }, shownLine);
            Assert.Equal("5", shownTotal);
            // The print row holds quantity 5 = 2 + 3, of which 3 were transferred, and amount
            // 50.000 = 5 × 10.
            Assert.Equal(new[] { pen + ":5:3:50.000" },
                print.Rows.Rows.Cast<System.Data.DataRow>().Select(r => r["产品编号"] + ":" + r["数量"] + ":" + r["调拨"] + ":" + r["金额"]));
            // Written off means the line moved: none is left in Store_DBOSD and the archive holds
            // outnum 3. After the void the goods-out header is gone as well.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_DBOSD where osbcode = @p0", ck)));
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select outnum from Store_DBOSD_DEL where osbcode = @p0 and productnum = @p1", ck, pen)));
            Assert.Contains("[" + tck + "]出库退货单报废成功!", Ui.Messages);
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_OSB where osbcode = @p0", ck)));
        }
    }

    [Fact]
    public void OnlyBillsWithPendingTransfersOfTheChosenStoreAndDaysAreListed()
    {
        using (var d = new TransferStatData())
        {
            int other = d.AddStore("调拨二库" + d.Tag);
            string pen = d.AddProduct("调拨笔", 10m);
            // plain has no transfer line and must never be listed. recent (today, this store), old
            // (10 days back, this store) and elsewhere (other store) all have pending transfers.
            string plain = d.GoodsOut(pen, 2, 0, 10m);
            string recent = d.GoodsOut(pen, 1, 1, 10m);
            string old = d.GoodsOut(pen, 1, 2, 10m, daysAgo: 10);
            string elsewhere = d.GoodsOut(pen, 1, 4, 10m, store: other);
            string[] all = null, inStore = null, lastDays = null;
            Ui.Run(() =>
            {
                var f = Open(d.Tag);
                all = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号");
                Find.In<ComboBox>(f, "cboStores").SelectedValue = d.StoreId;
                Find.In<Button>(f, "btnSearch").PerformClick();
                inStore = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号");
                // A window from 3 days back to today keeps recent and drops old, which is dated 10
                // days back.
                Find.In<telteZo.RefoCtrls.refoDate>(f, "startT").DateString = DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd");
                Find.In<telteZo.RefoCtrls.refoDate>(f, "endT").DateString = DateTime.Today.ToString("yyyy-MM-dd");
                Find.In<Button>(f, "btnSearch").PerformClick();
                lastDays = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号");
            });

            // Compared after sorting because this test asserts only which bills are listed, not
            // their order.
            Assert.Equal(new[] { recent, elsewhere, old }.Select(c => "出库单号=" + c).OrderBy(c => c), all.OrderBy(c => c));
            Assert.Equal(new[] { recent, old }.Select(c => "出库单号=" + c).OrderBy(c => c), inStore.OrderBy(c => c));
            Assert.Equal(new[] { "出库单号=" + recent }, lastDays);
        }
    }

    [Fact]
    public void AStartDateAfterTheEndDateIsRefused()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("调拨笔", 10m);
            string ck = d.GoodsOut(pen, 1, 1, 10m);
            string[] shown = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                // Start tomorrow and end today: the search is refused with a message box and the
                // grid is not reloaded.
                Find.In<telteZo.RefoCtrls.refoDate>(f, "startT").DateString = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
                Find.In<telteZo.RefoCtrls.refoDate>(f, "endT").DateString = DateTime.Today.ToString("yyyy-MM-dd");
                Find.In<Button>(f, "btnSearch").PerformClick();
                shown = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号");
            });

            Assert.Contains("-[起始日期]不能大于[结束日期]!", Ui.Messages);
            Assert.Equal(new[] { "出库单号=" + ck }, shown);      // the list stays as it was
        }
    }

    [Fact]
    public void ClickingABillShowsItsTransferLines()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("调拨笔", 10m);
            string paper = d.AddProduct("调拨纸", 5m);
            // pen's bill is dated today with transfer 1 and paper's yesterday with transfer 6, so
            // the grid lists paper's bill as row 1.
            d.GoodsOut(pen, 1, 1, 10m);
            d.GoodsOut(paper, 1, 6, 5m, daysAgo: 1);
            string[] lines = null;
            Ui.Run(() =>
            {
                var f = Open(d.Tag);
                var bills = Find.In<DataGridView>(f, "dgdOSB");
                Find.Click(bills, 2, 1);          // the older bill is listed second
                // The cell click reloads the lower grid with the clicked bill's lines only: paper
                // at 5.000 with transfer 6, numbered from 1.
                lines = Screen.Rows(Find.In<DataGridView>(f, "dgdDBOSD"), "序号", "产品编号", "价格", "调拨数量");
            });

            Assert.Equal(new[] { "序号=1 产品编号=" + paper + " 价格=5.000 调拨数量=6" }, lines);
        }
    }

    [Fact]
    public void NothingIsWrittenOffWhenTheUserAnswersNo()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("调拨笔", 10m);
            string ck = d.GoodsOut(pen, 1, 2, 10m);
            Ui.Run(() =>
            {
                var f = Open(ck);
                // Queued before the click so the write-off question takes No; no further box
                // follows, so Messages holds only that question.
                Ui.Answers.Enqueue(DialogResult.No);
                Find.In<Button>(f, "btnConfirm").PerformClick();
            });

            Assert.Equal(new[] { "是否核销出库单[" + ck + "]中的调拨产品?" }, Ui.Messages);
            // The line stays pending (isaction 0) and nothing reaches the archive.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Store_DBOSD where osbcode = @p0 and isaction = 0", ck)));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Store_DBOSD_DEL where osbcode = @p0", ck)));
        }
    }

    [Fact]
    public void ABillWrittenOffSinceItWasListedIsReportedAndDropsFromTheList()
    {
        using (var d = new TransferStatData())
        {
            string pen = d.AddProduct("调拨笔", 10m);
            string ck = d.GoodsOut(pen, 1, 2, 10m);
            string[] after = null;
            Ui.Run(() =>
            {
                var f = Open(ck);
                // Written off from another window meanwhile.
                Db.Exec("insert into Store_DBOSD_DEL (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction) " +
                        "select newid(), osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction from Store_DBOSD where osbcode = @p0", ck);
                // The copy and the delete mirror a write-off done elsewhere; the screen still
                // lists the bill because its grid was loaded before.
                Db.Exec("delete from Store_DBOSD where osbcode = @p0", ck);
                Find.In<Button>(f, "btnConfirm").PerformClick();
                after = Screen.Rows(Find.In<DataGridView>(f, "dgdOSB"), "出库单号");
            });

            // The screen reports the bill as already written off and drops it on refresh. The
            // archive count stays 1, so nothing is archived a second time.
            Assert.Contains("此单子不能进行核销操作！\r\n原因：该单子已经被核销过了!", Ui.Messages);
            Assert.Empty(after);
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Store_DBOSD_DEL where osbcode = @p0", ck)));
        }
    }
}
