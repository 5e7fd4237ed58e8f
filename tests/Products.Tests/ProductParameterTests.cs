/*
 * Exercises the product-parameter list and its add and edit dialogs. Each test creates a product
 * type, drives the forms inside Ui.Run, and answers the dialogs through Ui.OnDialog. It then
 * checks the comma-separated xsetinfo in Store_ProductXSet and the list row for that type. A type
 * may hold only one parameter set, which the last test relies on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using proTypeset_list.UI;
using Xunit;

/// <summary>产品管理 › 产品参数设置 (033 proTypeset_list.UI: the list, its add and edit dialogs).</summary>
public class ProductParameterTests
{
    static Pridavex_FormproTset_list OpenList()
    {
        var list = new Pridavex_FormproTset_list();
        list.Show();
        Ui.Pump();
        return list;
    }

    static DataGridViewRow RowOf(Pridavex_FormproTset_list list, TestProductType type)
    {
        // Column 2 holds the type code. SingleOrDefault returns null when the type has no row and
        // throws when it has several.
        return list.dgdInfo.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => r.Cells[2].FormattedValue.ToString() == type.Code);
    }

    static CheckBox Check(Form f, string text)
    {
        // Checkboxes are found by their caption inside the pChecks container; Single throws unless
        // exactly one box carries that text.
        return f.Controls.Find("pChecks", true).Single().Controls.OfType<CheckBox>().Single(c => c.Text == text);
    }

    [Fact]
    public void AddingSetsTheTickedParametersForTheChosenType()
    {
        // false leaves the type without a parameter set, so adding one for it is allowed.
        using (var type = new TestProductType(false))
        {
            string[] cells = null;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var add = f as Pridavex_FormproTset_info;
                    if (done || add == null)
                        return false;
                    done = true;
                    Find.In<ComboBox>(add, "cbProductType").SelectedValue = type.Code;
                    // 材质 is ticked before 颜色, yet the saved string is "颜色,材质", so the stored order
                    // does not follow the order of ticking.
                    Check(add, "材质").Checked = true;
                    Check(add, "颜色").Checked = true;
                    add.BeginInvoke((Action)(() => add.btnOK.PerformClick()));
                    return true;
                };
                var list = OpenList();
                list.btnAdd.PerformClick();
                var row = RowOf(list, type);
                // Column 3 shows the type's name and column 4 its parameter string.
                cells = new[] { row.Cells[3].FormattedValue.ToString(), row.Cells[4].FormattedValue.ToString() };
            });

            Assert.Contains(Ui.Messages, m => m.Contains("设置参数项成功"));
            Assert.Equal("颜色,材质", Db.Scalar("select xsetinfo from Store_ProductXSet where producttype = @p0 and isaction = 0", int.Parse(type.Code)));
            Assert.Equal(new[] { type.Name, "颜色,材质" }, cells);
        }
    }

    [Fact]
    public void EditingChangesTheSelectedTypesParameters()
    {
        using (var type = new TestProductType())
        {
            bool[] ticked = null;
            string shown = null;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var edit = f as Pridavex_FormproTset_update;
                    if (done || edit == null)
                        return false;
                    done = true;
                    // The type starts with 颜色,重量, so the dialog should open with those two ticked
                    // and 产地 clear.
                    ticked = new[] { Check(edit, "颜色").Checked, Check(edit, "重量").Checked, Check(edit, "产地").Checked };
                    // Unticking 重量 and ticking 产地 turns the saved set into "颜色,产地".
                    Check(edit, "重量").Checked = false;
                    Check(edit, "产地").Checked = true;
                    edit.BeginInvoke((Action)(() => edit.btnOK.PerformClick()));
                    return true;
                };
                var list = OpenList();
                // A row has to be selected before btnEdit, since the edit dialog works on the
                // selected type.
                Find.Select(list.dgdInfo, RowOf(list, type));
                list.btnEdit.PerformClick();
                shown = RowOf(list, type).Cells[4].FormattedValue.ToString();
            });

            Assert.Equal(new[] { true, true, false }, ticked);
            Assert.Equal("颜色,产地", Db.Scalar("select xsetinfo from Store_ProductXSet where producttype = @p0 and isaction = 0", int.Parse(type.Code)));
            Assert.Equal("颜色,产地", shown);
        }
    }

    [Fact]
    public void ATypeThatHasParametersCannotBeAddedTwice()
    {
        using (var type = new TestProductType())
        {
            Ui.Run(() =>
            {
                // The add dialog is opened on its own, with no list and no OnDialog handler; the
                // type already has 颜色,重量.
                var add = new Pridavex_FormproTset_info();
                add.Show();
                Ui.Pump();
                Find.In<ComboBox>(add, "cbProductType").SelectedValue = type.Code;
                Check(add, "品牌").Checked = true;
                add.btnOK.PerformClick();
            });

            Assert.Contains(Ui.Messages, m => m.Contains("此产品类型已设置参数项"));
            // The count covers rows of any isaction state, so a refused add must leave exactly the
            // one row TestProductType made.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_ProductXSet where producttype = @p0", int.Parse(type.Code))));
        }
    }
}
