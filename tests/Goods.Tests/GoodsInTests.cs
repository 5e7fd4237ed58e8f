/*
 * Enters a goods-in bill on the entry screen from start to finish. Two lines are added through the
 * product filter, then the store, state and supplier are chosen. The save is checked on the form,
 * which resets, and in Store_ISB, Store_ISD, the stock views and Store_Log. AddLine is shared with
 * the rules tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ISB_info.UI;
using Xunit;

/// <summary>入库管理 › 产品入库 (014 ISB_info.UI.Pridavex_FormISBInfo).</summary>
public class GoodsInTests
{
    /// <summary>Filters the product grid to the product called name and enters a line of qty at price.</summary>
    internal static void AddLine(Form f, string name, string price, string qty)
    {
        Find.In<TextBox>(f, "productname").Text = name;
        // Lets the product grid filter on the typed name before price and quantity are entered.
        Ui.Pump(50);
        Find.In<TextBox>(f, "pPrice").Text = price;
        Find.In<TextBox>(f, "pNum").Text = qty;
        Find.In<Button>(f, "btnAdd").PerformClick();
    }

    static void ChooseBill(Form f, GoodsData d)
    {
        Find.In<ComboBox>(f, "cboStores").SelectedValue = d.StoreId;
        // State "2" is what the saved bill's isbstate is checked against below, and bills in that
        // state show as 正常入库 on the query screen.
        Find.In<ComboBox>(f, "Storestate").SelectedValue = "2";
        Find.In<RichCombox.RichCombox>(f, "rcbCustomer").SelectedValue = d.SupplierId;
    }

    [Fact]
    public void EnteringAGoodsInBillSavesItsLinesInOneBillAndRaisesTheStock()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string paper = d.AddProduct("测试纸", 25m);
            string code = null;
            Ui.Run(() =>
            {
                var f = new Pridavex_FormISBInfo();
                f.Show();
                Ui.Pump();
                AddLine(f, "测试笔" + d.Tag, "2.4", "10");
                AddLine(f, "测试纸" + d.Tag, "20", "3");
                // 10 + 3 = 13 pieces, and 10 × 2.4 + 3 × 20 = 84.
                Assert.Equal("13", Find.In<Label>(f, "lblAllNum").Text);
                Assert.Equal(84m, decimal.Parse(Find.In<Label>(f, "sumprice").Text));
                ChooseBill(f, d);
                Find.In<TextBox>(f, "remark").Text = "货未到";
                code = Find.In<Label>(f, "lblStorecode").Text;
                Find.In<Button>(f, "btnBuild").PerformClick();
                Ui.Pump();
                // After saving, the code label falls back to the bare "RK" prefix and the line
                // grid is empty.
                Assert.Equal("RK", Find.In<Label>(f, "lblStorecode").Text);
                Assert.Equal(0, Find.In<DataGridView>(f, "dgdISD").Rows.Count);
            });

            Assert.Contains("入库成功!", Ui.Messages);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            DataTable b = Db.Query("select customerid, storeid, isbstate, remarke, isOsbtui, inputempid from Store_ISB where isbcode = @p0", code);
            Assert.Equal(1, b.Rows.Count);
            Assert.Equal(d.SupplierId, b.Rows[0]["customerid"]);
            Assert.Equal(d.StoreId, b.Rows[0]["storeid"]);
            Assert.Equal(2, b.Rows[0]["isbstate"]);
            Assert.Equal("货未到", b.Rows[0]["remarke"]);
            DataTable lines = Db.Query("select productnum, innum, price, pcode from Store_ISD where isbcode = @p0 order by pcode", code);
            Assert.Equal(new[] { pen + ":10:2.400:1", paper + ":3:20.000:2" },
                lines.Rows.Cast<DataRow>().Select(r => r["productnum"] + ":" + r["innum"] + ":" + r["price"] + ":" + r["pcode"]));
            // The pen had 10 in and nothing out.
            Assert.Equal(10, d.StoreStock(pen));
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select count(*) from Store_Log where op like @p0", "%" + code + "%")));
        }
    }
}
