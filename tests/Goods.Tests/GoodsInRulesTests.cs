/*
 * Checks the goods-in entry screen's own rules, each on a fresh GoodsData. Deleting a line
 * recalculates totals and numbering, and a malformed line is refused with all its errors in one
 * message. A bill without a store saves nothing. A failed line write leaves no bill, no lines and
 * no log entries. The last case uses FailingInsert so that only the paper line's Store_ISD insert
 * fails during the save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ISB_info.UI;
using Xunit;

/// <summary>The rules the goods-in entry rests on.</summary>
public class GoodsInRulesTests
{
    [Fact]
    public void DeletingALineTakesItOutOfTheTotalsAndRenumbersTheRest()
    {
        using (var d = new GoodsData())
        {
            d.AddProduct("测试笔", 2.5m);
            d.AddProduct("测试纸", 25m);
            Ui.Run(() =>
            {
                var f = new Pridavex_FormISBInfo();
                f.Show();
                Ui.Pump();
                GoodsInTests.AddLine(f, "测试笔" + d.Tag, "2.5", "4");
                GoodsInTests.AddLine(f, "测试纸" + d.Tag, "25", "2");
                var lines = Find.In<DataGridView>(f, "dgdISD");
                // Deleting the pen line leaves only paper: 2 pieces worth 2 × 25 = 50, and the
                // remaining line is renumbered 1.
                Find.Click(lines, "del", 0);
                Assert.Equal(1, lines.Rows.Count);
                Assert.Equal("1", lines.Rows[0].Cells["序号"].Value);
                Assert.Equal("测试纸" + d.Tag, lines.Rows[0].Cells["产品名称"].Value);
                Assert.Equal("2", Find.In<Label>(f, "lblAllNum").Text);
                Assert.Equal(50m, decimal.Parse(Find.In<Label>(f, "sumprice").Text));
            });
        }
    }

    [Fact]
    public void ALineWithABadPriceOrQuantityIsRefused()
    {
        using (var d = new GoodsData())
        {
            d.AddProduct("测试笔", 2.5m);
            int rows = -1;
            Ui.Run(() =>
            {
                var f = new Pridavex_FormISBInfo();
                f.Show();
                Ui.Pump();
                // Price 2.5555 has four decimals and quantity 0 is not above zero, so both checks
                // fail together.
                GoodsInTests.AddLine(f, "测试笔" + d.Tag, "2.5555", "0");
                rows = Find.In<DataGridView>(f, "dgdISD").Rows.Count;
            });
            Assert.Equal(0, rows);
            // Single shows that both problems are reported in one message box.
            string msg = Assert.Single(Ui.Messages);
            Assert.Contains("-[价格]格式不对，请您重新输入(小数最多保留3位)!", msg);
            Assert.Contains("-[入库数量]不能小于等于零!", msg);
        }
    }

    [Fact]
    public void ABillWithoutAStoreIsRefusedAndNothingIsSaved()
    {
        using (var d = new GoodsData())
        {
            d.AddProduct("测试笔", 2.5m);
            string code = null;
            Ui.Run(() =>
            {
                var f = new Pridavex_FormISBInfo();
                f.Show();
                Ui.Pump();
                GoodsInTests.AddLine(f, "测试笔" + d.Tag, "2.5", "4");
                // The code is read before saving so the tables can be searched for it afterwards.
                code = Find.In<Label>(f, "lblStorecode").Text;
                Find.In<RichCombox.RichCombox>(f, "rcbCustomer").SelectedValue = d.SupplierId;
                Find.In<Button>(f, "btnBuild").PerformClick();
                // The refused save keeps the entered line on the form.
                Assert.Equal(1, Find.In<DataGridView>(f, "dgdISD").Rows.Count);
            });
            Assert.Contains(Ui.Messages, m => m.Contains("-请选择[仓库]!"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_ISB where isbcode = @p0", code)));
        }
    }

    [Fact]
    public void WhenALineCannotBeWrittenTheWholeBillIsRolledBack()
    {
        using (var d = new GoodsData())
        {
            d.AddProduct("测试笔", 2.5m);
            string paper = d.AddProduct("测试纸", 25m);
            string code = null;
            // Only the paper line fails to insert, yet the checks below expect the header, the pen
            // line and the log entries to be absent as well.
            using (new FailingInsert("Store_ISD", "productnum", paper))
            {
                Ui.Run(() =>
                {
                    var f = new Pridavex_FormISBInfo();
                    f.Show();
                    Ui.Pump();
                    GoodsInTests.AddLine(f, "测试笔" + d.Tag, "2.5", "4");
                    GoodsInTests.AddLine(f, "测试纸" + d.Tag, "25", "2");
                    Find.In<ComboBox>(f, "cboStores").SelectedValue = d.StoreId;
                    Find.In<ComboBox>(f, "Storestate").SelectedValue = "2";
                    code = Find.In<Label>(f, "lblStorecode").Text;
                    Find.In<Button>(f, "btnBuild").PerformClick();
                });
            }
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误位置：instore()") && m.Contains("test failure"));
            Assert.DoesNotContain("入库成功!", Ui.Messages);
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_ISB where isbcode = @p0", code)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_ISD where isbcode = @p0", code)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_Log where op like @p0", "%" + code + "%")));
        }
    }
}
