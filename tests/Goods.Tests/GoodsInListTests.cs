/*
 * Drives the goods-in query screen through one search. A bill is seeded with GoodsData, the
 * supplier's name is searched, and the test checks the bill grid, the header labels and the line
 * grid, then what the two print previews and the print button produce. The form runs inside
 * Ui.Run, and the preview dialogs are caught through Ui.OnDialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ISB_list.UI;
using Xunit;

/// <summary>入库管理 › 入库查询 (015 ISB_list.UI.Pridavex_FormISB_list).</summary>
public class GoodsInListTests
{
    [Fact]
    public void SearchingOpensTheSuppliersBillAndPrintsTheBillAndTheList()
    {
        using (var d = new GoodsData())
        {
            string pen = d.AddProduct("测试笔", 2.5m);
            string paper = d.AddProduct("测试纸", 25m);
            string code = d.GoodsIn(pen, 12, 2.5m);
            // A second line added by hand gives the bill 12 + 2 = 14 pieces worth 12 × 2.5 + 2 ×
            // 20 = 70, the totals checked below.
            Db.Exec("insert into Store_ISD (guid, isbcode, productnum, innum, price, pcode, premark, isbstate) values (newid(), @p0, @p1, 2, 20, '2', '', 2)", code, paper);
            Viewer bill = null, list = null;
            Ui.Run(() =>
            {
                var f = new Pridavex_FormISB_list();
                f.Show();
                Ui.Pump();
                Find.In<TextBox>(f, "txtCustomer").Text = d.SupplierName;
                Find.In<Button>(f, "btnSearch").PerformClick();
                var grid = Find.In<DataGridView>(f, "dgdP");
                Assert.Equal(new[] { code }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["入库单号"].Value.ToString()));
                Assert.Equal(code, Find.In<Label>(f, "lblStorecode").Text);
                Assert.Equal("14", Find.In<Label>(f, "lblAllNum").Text);
                Assert.Equal(70m, decimal.Parse(Find.In<Label>(f, "sumprice").Text));
                Assert.Equal(d.StoreName, Find.In<Label>(f, "Stores").Text);
                Assert.Equal("正常入库", Find.In<Label>(f, "Storestate").Text);
                Assert.Equal(2, Find.In<DataGridView>(f, "dgdISD").Rows.Count);

                // Captures each preview's content with Viewer.Read and closes it. Returning false
                // marks any other dialog as not handled here.
                Ui.OnDialog = dlg =>
                {
                    if (dlg is Refo_FormCommonISBPrint) bill = Viewer.Read(dlg);
                    else if (dlg is Refo_FormCommonISBPrint_Bill) list = Viewer.Read(dlg);
                    else return false;
                    dlg.Close();
                    return true;
                };
                Find.In<Button>(f, "btnPrint").PerformClick();
                Find.In<Button>(f, "btnPrintBill").PerformClick();
                Find.In<Button>(f, "btnPrint1").PerformClick();
            });

            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
            Assert.Equal("入库单", bill.Message);
            Assert.Equal(code, bill.Parameter("入库单号"));
            Assert.Equal(d.SupplierName, bill.Parameter("客户名称"));
            Assert.Equal(d.StoreName, bill.Parameter("仓库"));
            // The printed bill holds both lines, numbered 1 and 2, with their product codes and
            // quantities.
            Assert.Equal(new[] { "1:" + pen + ":12", "2:" + paper + ":2" },
                bill.Rows.Rows.Cast<DataRow>().Select(r => r["序号"] + ":" + r["产品编号"] + ":" + r["数量"]));
            Assert.Equal("入库单列表", list.Message);
            Assert.Equal(code, list.Rows.Rows[0]["入库单号"]);
            Assert.Equal(d.SupplierName, list.Rows.Rows[0]["客户"]);
            // 保 存[&P] renders the bill and sends it to the printer, which this machine lacks.
            Assert.Contains("Can't find printer", Ui.Messages);
        }
    }
}
