/*
 * Each test builds its own customer type through TestCustomerType and disposes it at the end,
 * drives the parameter list and its add and edit dialogs inside Ui.Run, and asserts on cells,
 * Ui.Messages and the Store_CustomerXSet row after Ui.Run returns. Dialogs that the list's buttons
 * open are filled by an Ui.OnDialog handler. That handler acts only once and posts the OK click
 * with BeginInvoke, so the click runs later through the message loop rather than inside the
 * handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Customertype_list.UI;
using Xunit;

/// <summary>客户管理 › 客户参数设置 (008 Customertype_list.UI: the list, its add and edit dialogs).</summary>
public class CustomerTypeTests
{
    static Pridavex_FormCustomerT_list OpenList()
    {
        var list = new Pridavex_FormCustomerT_list();
        list.Show();
        Ui.Pump();
        return list;
    }

    /// <summary>
    /// Matches on column 2 against the type's code. SingleOrDefault gives null when the type is not
    /// listed, which the adding test reads as "not listed", and it throws if the code shows up
    /// twice.
    /// </summary>
    static DataGridViewRow RowOf(Pridavex_FormCustomerT_list list, TestCustomerType type)
    {
        return list.dgdInfo.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => r.Cells[2].FormattedValue.ToString() == type.Code);
    }

    /// <summary>
    /// Each text must match exactly one check box under the single control named pChecks, or Single
    /// throws. Boxes are only ever set, never cleared.
    /// </summary>
    static void Tick(Form f, params string[] texts)
    {
        foreach (string text in texts)
            f.Controls.Find("pChecks", true).Single().Controls.Cast<Control>().OfType<CheckBox>().Single(c => c.Text == text).Checked = true;
    }

    [Fact]
    public void TheListShowsEachTypesParameters()
    {
        using (var type = new TestCustomerType())
        {
            string[] cells = null;
            Ui.Run(() =>
            {
                var row = RowOf(OpenList(), type);
                // Cells 3 and 4 hold the type name and the stored parameter string. They are
                // copied out so the assertion runs after Ui.Run.
                cells = new[] { row.Cells[3].FormattedValue.ToString(), row.Cells[4].FormattedValue.ToString() };
            });
            Assert.Equal(new[] { type.Name, "开户银行,税号" }, cells);
        }
    }

    [Fact]
    public void AddingSetsTheTickedParametersForTheChosenType()
    {
        // No parameter set is seeded, so the add dialog may create one for this type.
        using (var type = new TestCustomerType(false))
        {
            bool listed = false;
            telteZo.Common.PostID = "2";     // an operator other than the first
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var add = f as Refo_FormCustomerT_info;
                    // Only the first add dialog is handled. Any later or other form gets false.
                    if (done || add == null)
                        return false;
                    done = true;
                    Find.In<ComboBox>(add, "cbCustomerType").SelectedValue = type.Code;
                    Tick(add, "法人代表", "税号");
                    add.BeginInvoke((Action)(() => add.btnOK.PerformClick()));
                    return true;
                };
                var list = OpenList();
                list.btnAdd.PerformClick();
                listed = RowOf(list, type) != null;
            });

            Assert.Contains(Ui.Messages, m => m.Contains("设置参数项成功"));
            // The stored order is 税号 then 法人代表, the reverse of the order in which they were
            // ticked.
            Assert.Equal("税号,法人代表", Db.Scalar("select xsetinfo from Store_CustomerXSet where customertype = @p0 and isaction = 0", int.Parse(type.Code)));
            // Both ids come from PostID "2", not from the 1 that the constructor sets.
            Assert.Equal("2,2", Db.Scalar("select concat(inputempid, ',', modifyempid) from Store_CustomerXSet where customertype = @p0", int.Parse(type.Code)));
            Assert.True(listed);
        }
    }

    [Fact]
    public void ATypeThatHasParametersCannotBeAddedTwice()
    {
        using (var type = new TestCustomerType())
        {
            Ui.Run(() =>
            {
                // The dialog is shown directly rather than through the list, so no OnDialog
                // handler is needed and OK is clicked synchronously.
                var add = new Refo_FormCustomerT_info();
                add.Show();
                Ui.Pump();
                Find.In<ComboBox>(add, "cbCustomerType").SelectedValue = type.Code;
                Tick(add, "税号");
                add.btnOK.PerformClick();
                Ui.Pump();
            });

            Assert.Contains(Ui.Messages, m => m.Contains("此客户类型已设置参数项"));
            // Only the row seeded by the constructor remains. The refused add wrote nothing.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_CustomerXSet where customertype = @p0", int.Parse(type.Code))));
        }
    }

    [Fact]
    public void EditingTheSelectedTypeSavesTheTickedParameters()
    {
        using (var type = new TestCustomerType())
        {
            string ticked = null;
            telteZo.Common.PostID = "2";
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var edit = f as Refo_FormCustomerT_update;
                    if (done || edit == null)
                        return false;
                    done = true;
                    // The boxes are read before anything is ticked, which shows that the edit
                    // dialog loads the stored set.
                    ticked = string.Join(",", edit.Controls.Find("pChecks", true).Single().Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Text));
                    Tick(edit, "银行账号");
                    edit.BeginInvoke((Action)(() => edit.btnOK.PerformClick()));
                    return true;
                };
                var list = OpenList();
                Find.Select(list.dgdInfo, RowOf(list, type));
                list.btnEdit.PerformClick();
            });

            Assert.Equal("开户银行,税号", ticked);
            // 银行账号 is stored between the two earlier items, not appended at the end.
            Assert.Equal("开户银行,银行账号,税号", Db.Scalar("select xsetinfo from Store_CustomerXSet where customertype = @p0 and isaction = 0", int.Parse(type.Code)));
            Assert.Equal(2, Db.Scalar("select modifyempid from Store_CustomerXSet where customertype = @p0", int.Parse(type.Code)));
        }
    }
}
