/*
 * Tests the dictionary screen against a dictionary created for each test. The constructor inserts
 * a category with a unique name and guid in directory 2, with values 甲 (1) and 乙 (2), and Dispose
 * deletes them. xUnit creates a new instance for each test, so every test starts from that same
 * data. Each test opens the screen, clicks a tree node by its name (a guid) and waits for the
 * panel timer. It then adds, edits or deletes a value, or adds a dictionary, and checks the
 * messages, the tree and the Category and Categoryvalue rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Category_list.UI;
using Xunit;

/// <summary>
/// 基础信息管理 › 字典管理 (002 Category_list.UI) as a user who is not a developer sees it: the folder
/// 用户字典库, its dictionaries and their values; a dictionary of the test's own with values 甲 (1), 乙 (2).
/// </summary>
public class DictionaryTests : IDisposable
{
    /// <summary>
    /// Six hex characters keep the name unique between runs, so only this test's dictionary matches
    /// it.
    /// </summary>
    readonly string name = "测试字典" + Guid.NewGuid().ToString("N").Substring(0, 6);
    /// <summary>
    /// Stored in upper case. The same string is the key used to find the dictionary's tree node and
    /// its values.
    /// </summary>
    readonly string guid = Guid.NewGuid().ToString().ToUpper();

    public DictionaryTests()
    {
        // Sets the current user id before any screen opens, matching the 1 in the inserted rows'
        // employee columns.
        telteZo.Common.PostID = "1";
        Db.Exec("insert into Category (guid, inputempid, modifyempid, isaction, chinaname, spellcode, directorylists) values (@p0, 1, 1, 0, @p1, 'CSZD', 2)", guid, name);
        // newid() lets the database create each value's GUID. The test finds the values later
        // through ValueGuid.
        Db.Exec("insert into Categoryvalue (GUID, isaction, categoryGUID, serialnumber, itemvalue, sortorder) values (newid(), 0, @p0, '1', '甲', '1')", guid);
        Db.Exec("insert into Categoryvalue (GUID, isaction, categoryGUID, serialnumber, itemvalue, sortorder) values (newid(), 0, @p0, '2', '乙', '2')", guid);
    }

    public void Dispose()
    {
        // Values are deleted before their category, which also removes any the test added, such as
        // 丙.
        Db.Exec("delete from Categoryvalue where categoryGUID = @p0", guid);
        Db.Exec("delete from Category where guid = @p0", guid);
    }

    /// <summary>
    /// Returns null if the dictionary has no value with that text.
    /// </summary>
    string ValueGuid(string text)
    {
        return (string)Db.Scalar("select GUID from Categoryvalue where categoryGUID = @p0 and itemvalue = @p1", guid, text);
    }

    static Pridavex_FormCategory_list Open()
    {
        var f = new Pridavex_FormCategory_list();
        f.Show();
        Ui.Pump();
        return f;
    }

    static TreeView Tree(Form f)
    {
        return Find.In<TreeView>(f, "treeView");
    }

    /// <summary>A click on the node, then the wait for the timer that brings its panel to the front.</summary>
    static void Click(Form f, string nodeName)
    {
        // The 300 ms pump gives the timer time to bring the node's panel to the front.
        Find.Click(Tree(f), Find.Node(Tree(f), nodeName));
        Ui.Pump(300);
    }

    static bool OnTop(Form f, Control panel)
    {
        // Child index 0 is the top of the z-order, so the panel is the one in front.
        return Find.In<Panel>(f, "pUserControls").Controls.GetChildIndex(panel) == 0;
    }

    [Fact]
    public void TheTreeListsTheDictionaryAndItsValuesAndAClickShowsThem()
    {
        string[] folders = null, values = null, shown = null;
        string dictionary = null;
        bool onTop = false;
        Ui.Run(() =>
        {
            var f = Open();
            folders = Tree(f).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            var node = Find.Node(Tree(f), guid);
            dictionary = node.Text;
            // Sorted by ordinal value so the tree's own order does not matter: 乙 (U+4E59) comes
            // before 甲 (U+7532), giving "乙（2）", "甲（1）".
            values = node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, StringComparer.Ordinal).ToArray();
            Click(f, guid);
            var show = Find.In<Refo_usrCategory_show>(f, "refo_usrCategory_show");
            onTop = OnTop(f, show);
            shown = show.dgdValues.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["字典值"].FormattedValue.ToString()).ToArray();
        });

        Assert.Equal(new[] { "用户字典库" }, folders);
        // The node text is the name followed by the spell code in full-width brackets.
        Assert.Equal(name + "（CSZD）", dictionary);
        Assert.Equal(new[] { "乙（2）", "甲（1）" }, values);
        Assert.True(onTop);
        Assert.Equal(new[] { "甲", "乙" }, shown);
    }

    [Fact]
    public void AValueIsAddedToTheShownDictionary()
    {
        bool inTree = false;
        string code = null;
        Ui.Run(() =>
        {
            var f = Open();
            Click(f, guid);
            Find.In<Refo_usrCategory_show>(f, "refo_usrCategory_show").btnAddChild.PerformClick();
            Ui.Pump(300);
            var value = Find.In<Refo_usrCategoryValue_info>(f, "refo_usrCategoryValue_info");
            // The proposed code is 3, the one after the existing 1 and 2.
            code = Find.In<TextBox>(value, "serialnumber").Text;
            Find.In<TextBox>(value, "itemvalue").Text = "丙";
            value.btnSave.PerformClick();
            // The new node is named with its value and code, "丙（3）".
            inTree = Find.Node(Tree(f), guid).Nodes.Cast<TreeNode>().Any(n => n.Text == "丙（3）");
        });

        Assert.Equal("3", code);
        Assert.Contains(Ui.Messages, m => m.Contains("新建字典值成功"));
        // The code is stored as text, so the expected value is the string "3".
        Assert.Equal("3", Db.Scalar("select serialnumber from Categoryvalue where categoryGUID = @p0 and itemvalue = '丙' and isaction = 0", guid));
        Assert.True(inTree);
    }

    [Fact]
    public void AValueIsEdited()
    {
        string value = ValueGuid("甲");
        string shown = null;
        Ui.Run(() =>
        {
            var f = Open();
            Click(f, value);
            var panel = Find.In<Refo_usrCategoryValue_info>(f, "refo_usrCategoryValue_info");
            shown = Find.In<TextBox>(panel, "itemvalue").Text;
            Find.In<TextBox>(panel, "itemvalue").Text = "甲改";
            panel.btnSave.PerformClick();
        });

        Assert.Equal("甲", shown);
        Assert.Contains(Ui.Messages, m => m.Contains("修改字典值成功"));
        // The new text is checked by the value's GUID, so the row was updated in place, not
        // recreated.
        Assert.Equal("甲改", Db.Scalar("select itemvalue from Categoryvalue where GUID = @p0", value));
    }

    [Fact]
    public void ADeletedValueLeavesTheTree()
    {
        string value = ValueGuid("乙");
        bool inTree = true;
        Ui.Run(() =>
        {
            var f = Open();
            Click(f, value);
            Find.In<Refo_usrCategoryValue_info>(f, "refo_usrCategoryValue_info").btnDelete.PerformClick();
            inTree = Find.Node(Tree(f), value) != null;
        });

        Assert.Contains(Ui.Messages, m => m.Contains("删除成功"));
        // Deleting only sets isaction to 1. The row stays, and the tree drops it.
        Assert.Equal(1, Db.Scalar("select isaction from Categoryvalue where GUID = @p0", value));
        Assert.False(inTree);
    }

    [Fact]
    public void ACodeTheDictionaryHasIsRefused()
    {
        Ui.Run(() =>
        {
            var f = Open();
            Click(f, guid);
            Find.In<Refo_usrCategory_show>(f, "refo_usrCategory_show").btnAddChild.PerformClick();
            Ui.Pump(300);
            var value = Find.In<Refo_usrCategoryValue_info>(f, "refo_usrCategoryValue_info");
            // Code 2 already belongs to 乙.
            Find.In<TextBox>(value, "serialnumber").Text = "2";
            Find.In<TextBox>(value, "itemvalue").Text = "丁";
            value.btnSave.PerformClick();
        });

        Assert.Contains(Ui.Messages, m => m.Contains("此[编号]已经存在"));
        // A count of 0 shows that the refused value was not saved.
        Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Categoryvalue where categoryGUID = @p0 and itemvalue = '丁'", guid)));
    }

    [Fact]
    public void ADeveloperAddsADictionaryToAFolder()
    {
        string ini = System.IO.Path.Combine(Application.StartupPath, "App.ini");
        string before = System.IO.File.ReadAllText(ini);
        string added = "测试新字典" + Guid.NewGuid().ToString("N").Substring(0, 6);
        try
        {
            // With IsDeveloper set, the tree also lists the system folder and the "新建字典..." entry.
            telteZo.Common.IniWriteValue("System", "IsDeveloper", "Yes", ini);
            string[] folders = null;
            bool inTree = false;
            Ui.Run(() =>
            {
                var f = Open();
                folders = Tree(f).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                // The entry for adding a dictionary is the folder child whose Tag is "-1".
                var addNode = Tree(f).Nodes[0].Nodes.Cast<TreeNode>().Single(n => "-1".Equals(n.Tag));
                Find.Click(Tree(f), addNode);
                Ui.Pump(300);
                var info = Find.In<Refo_usrCategory_info>(f, "refo_usrCategory_info");
                Find.In<TextBox>(info, "chinaname").Text = added;
                Find.In<TextBox>(info, "spellcode").Text = "csxzd";
                Find.In<ComboBox>(info, "cboDirectory").SelectedValue = "2";
                info.btnSave.PerformClick();
                // Folder nodes are keyed by directory number, so "2" is the folder the new
                // dictionary was saved into.
                inTree = Tree(f).Nodes.Find("2", true).Single().Nodes.Cast<TreeNode>().Any(n => n.Text == added + "（CSXZD）");
            });

            Assert.Equal(new[] { "系统字典库", "用户字典库", "新建字典..." }, folders);
            Assert.Contains(Ui.Messages, m => m.Contains("新建字典成功"));
            Assert.Equal(2, Db.Scalar("select directorylists from Category where chinaname = @p0 and isaction = 0", added));
            Assert.True(inTree);
        }
        finally
        {
            System.IO.File.WriteAllText(ini, before);
            // Deleted by name, because the new dictionary's guid is never read.
            Db.Exec("delete from Category where chinaname = @p0", added);
        }
    }
}
