/*
 * Checks the rules the product dialogs enforce: duplicate products, an empty name, sub-type names
 * already used in a type, and the two picture-box shortcuts that add a sub-type or a unit from
 * inside the product dialog. Each rule is tested by filling in an otherwise valid dialog and
 * clicking its button, then checking for the message shown and for the row count in the table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonProduct_info.UI;
using Xunit;

/// <summary>The rules the product jobs rest on: names that are taken, required fields, the add dialogs.</summary>
public class ProductRulesTests
{
    /// <summary>The add dialog as the list opens it for a selected sub-type, filled with a valid product.</summary>
    static Pridavex_FormCommonProduct_info OpenAdd(TestProductType type, string sub, string name, string standard)
    {
        var add = new Pridavex_FormCommonProduct_info(type.Code, sub);
        add.Show();
        Ui.Pump();
        Find.In<TextBox>(add, "productname").Text = name;
        // Standard, unit "1" and price "8" are valid, so a refusal can only come from the rule
        // under test.
        Find.In<TextBox>(add, "productstandard").Text = standard;
        Find.In<ComboBox>(add, "unitid").SelectedValue = "1";
        Find.In<TextBox>(add, "productprice").Text = "8";
        return add;
    }

    [Fact]
    public void AProductOfTheSameNameSubTypeAndStandardIsRefused()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            string name = "测试笔" + type.Tag;
            type.AddProduct(name, sub, "红色0.5mm");
            // The tag is already upper case, so only the standard differs, "0.5MM" against
            // "0.5mm"; the refusal shows that the duplicate check ignores case in the standard.
            Ui.Run(() => OpenAdd(type, sub, name.ToUpper(), "红色0.5MM").btnOK.PerformClick());

            Assert.Contains(Ui.Messages, m => m.Contains("此规格的产品已经存在"));
            // ProductCount matches the exact name and live rows only, so it must stay at the one
            // inserted product.
            Assert.Equal(1, type.ProductCount(name));
        }
    }

    [Fact]
    public void AnEmptyNameIsRefused()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            // The name is two spaces, and the message asks for a product name, so a blank name
            // counts as empty.
            Ui.Run(() => OpenAdd(type, sub, "  ", "").btnOK.PerformClick());

            Assert.Contains(Ui.Messages, m => m.Contains("-请填写[产品名称]!"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_Product where producttype = @p0", int.Parse(type.Code))));
        }
    }

    [Fact]
    public void ASubTypeNameTakenInTheTypeIsRefused()
    {
        using (var type = new TestProductType())
        {
            string name = "子类" + type.Tag;
            type.AddSubType(name);
            Ui.Run(() =>
            {
                // The sub-type dialog takes only the type code here, with no sub-type guid, so it
                // adds rather than renames.
                var add = new Pridavex_FormCommonSubProduct_info(type.Code);
                add.Show();
                Ui.Pump();
                Find.In<TextBox>(add, "subproductname").Text = name;
                add.btnAdd.PerformClick();
            });

            Assert.Contains(Ui.Messages, m => m.Contains("此[产品子类型]已经存在"));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_CommonSubProducttype where producttypeid = @p0", type.Code)));
        }
    }

    [Fact]
    public void TheProductDialogAddsASubTypeAndOffersIt()
    {
        using (var type = new TestProductType())
        {
            string taken = "子类" + type.Tag, name = "新子类" + type.Tag;
            type.AddSubType(taken);
            string[] offered = null;
            Ui.Run(() =>
            {
                // tries counts submissions: the first uses the taken name and the second the new
                // one, and from the third call on the handler returns false.
                int tries = 0;
                Ui.OnDialog = f =>
                {
                    var sub = f as welviRa.UI.Pridavex_FormAddSubType;
                    if (sub == null || tries == 2)
                        return false;
                    // While any open form's type is named MessageBoxForm, the callback returns
                    // true and leaves the sub-type dialog alone.
                    if (Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "MessageBoxForm"))
                        return true;
                    // first a name the type already has, then a new one
                    Find.In<TextBox>(sub, "subproductname").Text = tries++ == 0 ? taken : name;
                    sub.BeginInvoke((Action)(() => sub.btnAdd.PerformClick()));
                    return true;
                };
                // An empty sub-type guid means no sub-type is chosen beforehand.
                var add = new Pridavex_FormCommonProduct_info(type.Code, "");
                add.Show();
                Ui.Pump();
                // A picture box has no PerformClick, so Find.Click invokes its OnClick through
                // reflection.
                Find.Click(Find.In<PictureBox>(add, "picbAddSubType"));
                // The combo's items are DataRowViews; the expected list is the "请选择..." entry, the
                // existing sub-type and the one just added.
                offered = Find.In<ComboBox>(add, "subproducttype").Items.Cast<System.Data.DataRowView>().Select(r => r["subproductname"].ToString()).ToArray();
            });

            Assert.Contains(Ui.Messages, m => m.Contains("此[产品子类型]已经存在"));
            Assert.Contains(Ui.Messages, m => m.Contains("添加产品子类型成功"));
            Assert.Equal(new[] { "请选择...", taken, name }, offered);
        }
    }

    [Fact]
    public void TheProductDialogAddsAUnitToTheDictionary()
    {
        // Six hex digits of a new guid keep the unit name apart from any other run's.
        string unit = "测试单位" + Guid.NewGuid().ToString("N").Substring(0, 6);
        try
        {
            telteZo.Common.PostID = "1";
            string[] offered = null;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var dlg = f as welviRa.UI.Pridavex_FormAddCategoryValue;
                    if (done || dlg == null)
                        return false;
                    done = true;
                    Find.In<TextBox>(dlg, "itemvalue").Text = unit;
                    dlg.BeginInvoke((Action)(() => dlg.btnAdd.PerformClick()));
                    return true;
                };
                var add = new Pridavex_FormCommonProduct_info("", "");
                add.Show();
                Ui.Pump();
                Find.Click(Find.In<PictureBox>(add, "picbAddUnit"));
                // The unit combo holds welviRa.ValueObject items, whose Name is the shown text.
                offered = Find.In<ComboBox>(add, "unitid").Items.Cast<welviRa.ValueObject>().Select(v => v.Name).ToArray();
            });

            Assert.Contains(unit, offered);
            // The unit must be stored once, live, under the dictionary category named 产品单位.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Categoryvalue v join Category c on c.guid = v.categoryGUID " +
                                                     "where c.chinaname = '产品单位' and v.itemvalue = @p0 and v.isaction = 0", unit)));
        }
        finally
        {
            // The unit row is deleted in finally so it is removed even when an assertion fails.
            Db.Exec("delete from Categoryvalue where itemvalue = @p0", unit);
        }
    }
}
