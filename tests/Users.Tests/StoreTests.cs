/*
 * Drives the store list, its add and edit dialogs and its delete button, and checks each result
 * both in the grid and in Store_Stores. Every name comes from NewName, which records it so Dispose
 * can delete those stores by name. Stores needed before the UI starts are inserted directly by
 * AddStore. Query filters the grid by name, so each test sees only its own rows, and SelectOnly
 * picks the row that edit and delete act on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Stores_list.UI;
using Xunit;

/// <summary>
/// 基础信息管理 › 仓库管理 (022): list, add, edit and logical delete, through the list's toolbar.
/// The list writes its date range into the SQL with DateTime.ToString(), as the program did on its
/// Chinese Windows; the tests run in that culture (zh-CN), whose dates the database reads.
/// </summary>
public class StoreTests : IDisposable
{
    /// <summary>
    /// Names made by this test instance, deleted in Dispose whether or not the test passed.
    /// </summary>
    readonly System.Collections.Generic.List<string> stores = new System.Collections.Generic.List<string>();

    string NewName()
    {
        string name = T.Unique("仓");
        stores.Add(name);
        return name;
    }

    public void Dispose()
    {
        T.Remove(new string[0], stores);
    }

    public StoreTests()
    {
        // Set in the constructor, so it is in place before any list in the test builds its
        // date-range SQL.
        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("zh-CN");
    }

    static Pridavex_FormStoresList_list ShowList()
    {
        var list = new Pridavex_FormStoresList_list();
        list.Show();
        Ui.Pump();
        return list;
    }

    static string[] Names(Pridavex_FormStoresList_list list)
    {
        // Reads the 仓库名称 cell of every row in grid order; an empty grid gives an empty array.
        return list.dgdInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["仓库名称"].Value.ToString()).ToArray();
    }

    /// <summary>Filters the list by name with its query button.</summary>
    static void Query(Pridavex_FormStoresList_list list, string name)
    {
        Find.In<TextBox>(list, "tbStoreName").Text = name;
        Find.In<Button>(list, "btnQuery").PerformClick();
        Ui.Pump();
    }

    static int AddStore(string name)
    {
        // isaction 0 is the active state; a logical delete sets it to 1, as the delete test
        // checks.
        Db.Exec("insert into Store_Stores (inputempid, modifyempid, isaction, storename, remark, mktime) values (1, 1, 0, @p0, '', @p1)",
                name, DateTime.Today);
        // Names are unique per test, so this lookup finds exactly the row just inserted.
        return Convert.ToInt32(Db.Scalar("select id from Store_Stores where storename = @p0", name));
    }

    static void SelectOnly(DataGridView grid, int row)
    {
        // Clearing first leaves only the target row selected, because edit and delete act on the
        // selection.
        grid.ClearSelection();
        grid.Rows[row].Selected = true;
    }

    [Fact]
    public void AddedStoreIsListed()
    {
        string name = NewName();
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowList();
            Find.In<TextBox>(list, "tbStoreName").Text = name;   // the refresh after adding keeps the filters
            // Registered before the click, so the handler is ready when the add dialog opens; it
            // fills the name and remark and saves.
            Find.OnNextDialog<Pridavex_FormStoresList_info>(info =>
            {
                Find.In<TextBox>(info, "storename").Text = name;
                Find.In<TextBox>(info, "remark").Text = "二楼";
                info.btnOK.PerformClick();
            });
            list.btnAdd.PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "添加仓库成功!" }, Ui.Messages);
            Assert.Equal(new[] { name }, Names(list));
            var row = list.dgdInfo.Rows[0];
            Assert.Equal("二楼", row.Cells["备注"].Value);
            // "--" in the close-time column marks a store that has not been deactivated.
            Assert.Equal("--", row.Cells["注销时间"].Value);
        });
    }

    [Fact]
    public void AStoreNameInUseIsRefused()
    {
        string name = NewName();
        AddStore(name);
        Ui.Run(() =>
        {
            T.AsAdmin();
            var info = new Pridavex_FormStoresList_info();
            info.Show();
            Find.In<TextBox>(info, "storename").Text = name;
            info.btnOK.PerformClick();

            // Unlike the user and company forms, this message has no 华星提示 prefix and ends with a
            // line break.
            Assert.Equal(new[] { "-[仓库名称]已经存在!\r\n" }, Ui.Messages);
        });
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_Stores where storename = @p0", name)));
    }

    [Fact]
    public void EditedStoreShowsItsNewName()
    {
        string name = NewName(), renamed = NewName();
        int id = AddStore(name);
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowList();
            Query(list, name);
            Assert.Equal(new[] { name }, Names(list));
            SelectOnly(list.dgdInfo, 0);
            // Captured inside the handler to prove the edit dialog opened with the current name.
            string loaded = null;
            Find.OnNextDialog<Pridavex_FormStoresList_update>(update =>
            {
                Ui.Pump();
                loaded = Find.In<TextBox>(update, "storename").Text;
                Find.In<TextBox>(update, "storename").Text = renamed;
                update.btnOK.PerformClick();
            });
            list.btnEdit.PerformClick();
            Ui.Pump();

            Assert.Equal(name, loaded);
            Assert.Equal(new[] { "修改仓库成功!" }, Ui.Messages);
            Query(list, renamed);
            Assert.Equal(new[] { renamed }, Names(list));
        });
        // Same id with the new name, so the edit updated the row in place.
        Assert.Equal(renamed, Db.Scalar("select storename from Store_Stores where id = @p0", id));
    }

    [Fact]
    public void DeletedStoreIsGoneFromTheList()
    {
        string name = NewName();
        int id = AddStore(name);
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowList();
            Query(list, name);
            SelectOnly(list.dgdInfo, 0);
            list.btnDelete.PerformClick();
            Ui.Pump();

            // The confirmation is the only message; a confirmed delete shows no success text.
            Assert.Equal(new[] { "真的要删除本仓库吗?" }, Ui.Messages);
            // The default filter hides deactivated stores, so the deleted one drops out of the
            // grid.
            Assert.Empty(Names(list));
            // shown again with the deactivated ones: marked with its close time
            Find.In<CheckBox>(list, "cbFilterIsLogoutStore").Checked = false;
            Query(list, name);
            Assert.NotEqual("--", list.dgdInfo.Rows[0].Cells["注销时间"].Value);
        });
        // A logical delete keeps the row and sets isaction to 1.
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("select isaction from Store_Stores where id = @p0", id)));
    }

    [Fact]
    public void AStoreWithGoodsInIsNotDeleted()
    {
        string name = NewName();
        int id = AddStore(name);
        string isb = T.Unique("RK");
        // A goods-in bill that points at the store, which makes the store count as in use.
        Db.Exec("insert into Store_ISB (isbcode, storeid, isaction, isbstate, isOsbtui) values (@p0, @p1, 0, 2, 1)", isb, id);
        try
        {
            Ui.Run(() =>
            {
                T.AsAdmin();
                var list = ShowList();
                Query(list, name);
                SelectOnly(list.dgdInfo, 0);
                list.btnDelete.PerformClick();

                // Last() is used because the refusal comes after whatever messages were shown
                // before it in the run.
                Assert.Equal("用户选中的仓库已经被使用，仓库中有商品，用户不可以对该仓库执行删除操作", Ui.Messages.Last());
                Assert.Equal(new[] { name }, Names(list));
            });
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select isaction from Store_Stores where id = @p0", id)));
        }
        finally
        {
            // In finally so the bill is removed even when an assertion fails, and before Dispose
            // deletes the store it names.
            Db.Exec("delete from Store_ISB where isbcode = @p0", isb);
        }
    }
}
