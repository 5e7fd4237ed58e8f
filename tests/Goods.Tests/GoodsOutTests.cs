/*
 * Runs the goods-out screen from end to end and checks the saved bill. Open selects the test's
 * store, and AddLine filters the product grid and adds a priced line. AcceptTransfer is set as the
 * dialog handler before the lines are added, so a line the store cannot cover is accepted as a
 * transfer. ChooseBill fills the bill's header, and the build button then saves the bill. The test
 * checks the collected messages, then the rows in Store_OSB, Store_OSD, Store_DBOSD and the
 * settlement tables, and the store's remaining stock.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OSB_info.UI;
using Xunit;

/// <summary>出库管理 › 产品出库 (017 OSB_info.UI.Pridavex_FormOSB_info).</summary>
public class GoodsOutTests
{
    /// <summary>Opens the screen on the test's store.</summary>
    internal static Form Open(GoodsData d)
    {
        var f = new Pridavex_FormOSB_info();
        f.Show();
        Ui.Pump();
        // The store is chosen only after the first pump has let the form load, and the second pump
        // lets the screen react to the new store.
        Find.In<ComboBox>(f, "cboStore").SelectedValue = d.StoreId;
        Ui.Pump(50);
        return f;
    }

    /// <summary>Filters the product grid to the product called name, picks it and enters a line of qty at price.</summary>
    internal static void AddLine(Form f, string name, string price, string qty)
    {
        // The filter has to leave the wanted product as the grid's first row, because row 0 is the
        // one selected below.
        Find.In<TextBox>(f, "productname").Text = name;
        Ui.Pump(50);
        var grid = Find.In<DataGridView>(f, "dgdP");
        // Clearing the selection first means row 0 is the only selected row when btnAdd reads it.
        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        Find.In<TextBox>(f, "pPrice").Text = price;
        Find.In<TextBox>(f, "pNum").Text = qty;
        Find.In<Button>(f, "btnAdd").PerformClick();
    }

    /// <summary>Accepts the transfer dialog as it proposes (what the store lacks comes from another store).</summary>
    internal static bool AcceptTransfer(Form dlg)
    {
        // Any other dialog returns false, so this handler leaves it unhandled.
        if (!(dlg is Refo_FormOSBDiaoBo))
            return false;
        Find.In<Button>(dlg, "btnOK").PerformClick();
        return true;
    }

    /// <summary>
    /// Fills the bill's header: the Storestate and moneytype values, the test's customer and the
    /// amount paid.
    /// </summary>
    internal static void ChooseBill(Form f, GoodsData d, string paid)
    {
        Find.In<ComboBox>(f, "Storestate").SelectedValue = "2";
        Find.In<RichCombox.RichCombox>(f, "rcbCustomer").SelectedValue = d.CustomerId;
        Find.In<TextBox>(f, "amountpaid").Text = paid;
        Find.In<ComboBox>(f, "moneytype").SelectedValue = "1";
    }

    [Fact]
    public void EnteringAGoodsOutBillWithATransferLineSavesTheBillItsPaymentAndTheTransfer()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string paper = d.AddProduct("测试纸", 25m);
            d.GoodsIn(pen, 10, 2m);
            // Set inside the UI run and read after it, because the bill code is needed for the
            // database checks.
            string code = null;
            Ui.Run(() =>
            {
                var f = Open(d);
                // Set before the first line is added, because adding the paper line, which has no
                // stock, raises the transfer dialog.
                Ui.OnDialog = AcceptTransfer;
                AddLine(f, "测试笔" + d.Tag, "3", "4");
                AddLine(f, "测试纸" + d.Tag, "30", "2");
                var lines = Find.In<DataGridView>(f, "dgdOSD");
                // Pen: 4 of the 10 in stock are taken from the store with no transfer, giving
                // "4:". Paper: none is in stock, so 0 comes out and the accepted transfer carries
                // 2, giving "0:2".
                Assert.Equal(new[] { "4:", "0:2" }, lines.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["数量"].Value + ":" + r.Cells["调拨"].Value));
                Assert.Equal("6", Find.In<Label>(f, "lblAllNum").Text);
                // 4 × 3 + 2 × 30 = 12 + 60 = 72.
                Assert.Equal(72m, decimal.Parse(Find.In<TextBox>(f, "sumprice").Text));
                ChooseBill(f, d, "50");
                // The code is read before building, because the label shows only "CK" afterwards.
                code = Find.In<Label>(f, "lblStorecode").Text;
                Find.In<Button>(f, "btnBuild").PerformClick();
                Ui.Pump();
                // After a save the code label is reset to its prefix.
                Assert.Equal("CK", Find.In<Label>(f, "lblStorecode").Text);
            });

            // Payable 72 minus paid 50 gives the reported difference of 22.
            Assert.Contains(Ui.Messages, m => m.Contains("[金额相差]：22") && m.Contains("该客户给予的价钱不足"));
            Assert.Contains("出库成功!", Ui.Messages);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            DataTable b = Db.Query("select customerid, storeid, osbstate, amountspayable, amountpaid, moneytype from Store_OSB where osbcode = @p0", code);
            Assert.Equal(1, b.Rows.Count);
            Assert.Equal(d.CustomerId, b.Rows[0]["customerid"]);
            Assert.Equal(d.StoreId, b.Rows[0]["storeid"]);
            Assert.Equal(72m, b.Rows[0]["amountspayable"]);
            Assert.Equal(50m, b.Rows[0]["amountpaid"]);
            // Ordered by pcode, with prices as the column returns them to three decimals. The
            // paper line keeps its price but has an outnum of 0.
            Assert.Equal(new[] { pen + ":4:3.000", paper + ":0:30.000" },
                Db.Query("select productnum, outnum, price from Store_OSD where osbcode = @p0 order by pcode", code)
                    .Rows.Cast<DataRow>().Select(r => r["productnum"] + ":" + r["outnum"] + ":" + r["price"]));
            // The transferred 2 of paper are stored as the bill's only transfer line, with
            // isaction 0.
            Assert.Equal(paper + ":2:0", Db.Query("select productnum, outnum, isaction from Store_DBOSD where osbcode = @p0", code)
                .Rows.Cast<DataRow>().Select(r => r["productnum"] + ":" + r["outnum"] + ":" + r["isaction"]).Single());
            // The 50 paid shows as the bill's settlement and as the customer's running paid total.
            Assert.Equal(50m, Db.Scalar("select sum(amountpaid) from Store_SettleAccounts where osbcode = @p0 and isaction = 0", code));
            Assert.Equal(50m, Db.Scalar("select realpayables from Store_SettleAccountsTypes where customerid = @p0", d.CustomerId));
            // 10 received minus the 4 sold gives 6. Paper came by transfer and so does not reduce
            // this store's pen stock.
            Assert.Equal(6, d.StoreStock(pen));
        }
    }
}
