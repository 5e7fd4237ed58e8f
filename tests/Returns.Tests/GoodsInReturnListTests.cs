/*
 * Drives the goods-in return list screen through its controls: Open shows the form and pumps
 * messages so it finishes loading, and Listed reads the return codes out of the dgdP grid. Each
 * test seeds bills with ReturnsData, searches, and copies what the form shows into locals inside
 * Ui.Run. Those locals are asserted only after Ui.Run returns. The printing test hooks Ui.OnDialog
 * so it can read the print preview once its report has loaded, and then close it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TISB_list.UI;
using Xunit;

/// <summary>退货管理 › 入库退货明细 (031 TISB_list.UI.Pridavex_FormTISB_list).</summary>
public class GoodsInReturnListTests
{
    /// <summary>
    /// Pumping after Show lets the form's load handlers run before a test fills or reads any
    /// control.
    /// </summary>
    static Pridavex_FormTISB_list Open()
    {
        var f = new Pridavex_FormTISB_list();
        f.Show();
        Ui.Pump();
        return f;
    }

    static string[] Listed(Form f)
    {
        // Codes come back in grid order, so callers that don't fix the order sort them before
        // comparing.
        return Find.In<DataGridView>(f, "dgdP").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["退货单号"].Value.ToString()).ToArray();
    }

    [Fact]
    public void SearchingFindsAReturnOpensItWithItsLinesAndPrintsIt()
    {
        using (var d = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 2.5m);
            string paper = d.AddProduct("退货纸", 20m);
            string rk = d.GoodsIn(pen, 10, 2.5m, paper, 5, 20m);
            string trk = d.GoodsInReturn(rk, pen, 3, 2.5m);
            // Adds a second line straight to the return, 1 paper at 20. The return then holds 3
            // pens at 2.5 plus 1 paper: 4 items worth 3 × 2.5 + 20 = 27.5.
            Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, 1, 20, '', '', 1)", trk, paper);
            string[] listed = null;
            string source = null, count = null, total = null, customer = null, state = null;
            Viewer print = null;
            // Form values are captured into locals here and asserted afterwards, outside the UI
            // callback.
            Ui.Run(() =>
            {
                var f = Open();
                Find.In<TextBox>(f, "txtStorecode").Text = trk;
                Find.In<Button>(f, "btnSearch").PerformClick();
                listed = Listed(f);
                source = Find.In<DataGridView>(f, "dgdP").Rows[0].Cells["入库单号"].Value.ToString();
                count = Find.In<Label>(f, "lblAllNum").Text;
                total = Find.In<Label>(f, "sumprice").Text;
                customer = Find.In<Label>(f, "customer").Text;
                state = Find.In<Label>(f, "Storestate").Text;

                // Returning true claims the dialog. While its message is still empty the handler
                // is called again on later ticks until the report has loaded.
                Ui.OnDialog = dlg =>
                {
                    if (!(dlg is Pridavex_FormCommonTISBPrint)) return false;
                    var shown = Viewer.Read(dlg);
                    if (shown.Message.Length == 0) return true;     // still loading
                    print = shown;
                    dlg.Close();
                    return true;
                };
                Find.In<Button>(f, "btnPrint").PerformClick();
            });

            Assert.Equal(new[] { trk }, listed);
            Assert.Equal(rk, source);
            Assert.Equal("4", count);
            Assert.Equal(27.5m, decimal.Parse(total));
            Assert.Equal(d.SupplierName, customer);
            Assert.Equal("退货", state);
            Assert.Equal("入库退货单", print.Message);
            Assert.Equal(trk, print.Parameter("退货单号"));
            Assert.Equal(d.SupplierName, print.Parameter("客户名称"));
            Assert.Equal("退货", print.Parameter("退货类型"));
            // Each amount is quantity × price, shown with three decimals: 3 × 2.5 = 7.500 for the
            // pen and 1 × 20 = 20.000 for the paper.
            Assert.Equal(new[] { pen + ":3:7.500", paper + ":1:20.000" },
                print.Rows.Rows.Cast<DataRow>().Select(r => r["产品编号"] + ":" + r["数量"] + ":" + r["金额"]));
        }
    }

    [Fact]
    public void TheListKeepsTheReturnsOfTheChosenSupplierAndTypeOnly()
    {
        using (var d = new ReturnsData())
        using (var other = new ReturnsData())
        {
            string pen = d.AddProduct("退货笔", 2.5m);
            string rk = d.GoodsIn(pen, 10, 2.5m);
            // The last argument is the return's state, so kept is type 1 and repair is type 2,
            // both from the same supplier.
            string kept = d.GoodsInReturn(rk, pen, 1, 2.5m, 1);
            string repair = d.GoodsInReturn(rk, pen, 1, 2.5m, 2);
            string otherPen = other.AddProduct("退货笔", 2.5m);
            // A return from a second supplier, which the supplier-name filter must leave out.
            other.GoodsInReturn(other.GoodsIn(otherPen, 10, 2.5m), otherPen, 1, 2.5m, 1);
            string[] bySupplier = null, byType = null;
            Ui.Run(() =>
            {
                var f = Open();
                Find.In<TextBox>(f, "txtCustomer").Text = d.SupplierName;
                Find.In<Button>(f, "btnSearch").PerformClick();
                bySupplier = Listed(f);
                // The supplier filter stays set, so choosing type 2 should narrow the list to the
                // repair return alone.
                Find.In<ComboBox>(f, "cboState").SelectedValue = "2";
                Find.In<Button>(f, "btnSearch").PerformClick();
                byType = Listed(f);
            });

            // Both sides are sorted because the test doesn't fix the grid's order.
            Assert.Equal(new[] { kept, repair }.OrderBy(c => c), bySupplier.OrderBy(c => c));
            Assert.Equal(new[] { repair }, byType);
        }
    }
}
