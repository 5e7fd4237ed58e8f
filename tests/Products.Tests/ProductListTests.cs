/*
 * Drives the product list form and its product and sub-type dialogs as a user would, then checks
 * both what the grid and tree show and what the tables hold. Each test builds its own product type
 * with TestProductType in a using block, so the rows it adds are deleted afterwards. All form work
 * runs inside Ui.Run, and results are copied into locals so the asserts run after it. A
 * Ui.OnDialog callback is set before the button that opens a dialog is clicked; it fills the
 * dialog and queues the OK click with BeginInvoke, so the click runs only after the callback has
 * returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonProduct_info.UI;
using Xunit;

/// <summary>产品管理 › 产品管理 (004 CommonProduct_info.UI: the list, the product and sub-type dialogs).</summary>
public class ProductListTests
{
    static Pridavex_FormCommonProduct_list OpenList()
    {
        // A fresh list for each test, shown and then given a Ui.Pump before any control on it is
        // read.
        var list = new Pridavex_FormCommonProduct_list();
        list.Show();
        Ui.Pump();
        return list;
    }

    /// <summary>Selects the tree node of that name (a type code or a sub-type guid), as a click does.</summary>
    static void SelectNode(Pridavex_FormCommonProduct_list list, string name)
    {
        var tree = Find.In<TreeView>(list, "treeView");
        // Find.Node searches every level by node Name, so both a type code and a sub-type guid
        // work; a name with no node gives null, which clears the selection instead of failing
        // here.
        tree.SelectedNode = Find.Node(tree, name);
        Ui.Pump(100);
    }

    static DataGridView Products(Form list)
    {
        // The product grid is the control named dgdPro; every test reads its rows and columns from
        // it.
        return Find.In<DataGridView>(list, "dgdPro");
    }

    [Fact]
    public void ATreeNodeListsItsProductsTwelveToAPage()
    {
        using (var type = new TestProductType())
        {
            // AddSubType returns the stored guid, which is also the tree node's Name, so a and b
            // can be passed to SelectNode.
            string a = type.AddSubType("子类甲" + type.Tag), b = type.AddSubType("子类乙" + type.Tag);
            // Thirteen products under a plus one under b make 14 for the type: a full first page
            // of 12 and a second page of 2.
            for (int i = 0; i < 13; i++)
                type.AddProduct("测试笔" + type.Tag + "-" + i, a);
            type.AddProduct("测试纸" + type.Tag, b);
            int typeRows = 0, typePages = 0, nextPageRows = 0;
            string[] subtypeB = null;
            Ui.Run(() =>
            {
                var list = OpenList();
                SelectNode(list, type.Code);
                typeRows = Products(list).Rows.Count;
                // The page count is read from the label text; 14 products at 12 per page gives 2.
                typePages = int.Parse(Find.In<Label>(list, "lblAllPages").Text);
                // Moving to page two leaves 14 − 12 = 2 rows.
                Find.In<Button>(list, "btnNext").PerformClick();
                nextPageRows = Products(list).Rows.Count;
                // Selecting b by its guid narrows the list to that sub-type's single product.
                SelectNode(list, b);
                subtypeB = Find.Column(Products(list), "产品名称");
            });

            Assert.Equal(12, typeRows);
            Assert.Equal(2, typePages);
            Assert.Equal(2, nextPageRows);
            Assert.Equal(new[] { "测试纸" + type.Tag }, subtypeB);
        }
    }

    [Fact]
    public void AddingAProductStoresItWithItsExtraParametersAndNumber()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            string name = "测试笔" + type.Tag;
            string[] captions = null;
            bool listed = false, reachable = false;
            Ui.Run(() =>
            {
                // 0 means the dialog has not been filled yet and 1 means OK was clicked and the
                // success message is awaited. The callback returns false for any form that is not
                // the product info dialog.
                int state = 0;
                Ui.OnDialog = f =>
                {
                    var add = f as Pridavex_FormCommonProduct_info;
                    if (add == null)
                        return false;
                    if (state == 0)
                    {
                        state = 1;
                        // Both picture boxes must be shown for reachable to be true: the one for
                        // adding a sub-type and the one for adding a customer.
                        reachable = Find.Shown(Find.In<PictureBox>(add, "picbAddSubType")) && Find.Shown(Find.In<PictureBox>(add, "picbAddCustomer"));
                        Find.In<TextBox>(add, "productname").Text = name;
                        // Unit "1" is the unitid the database check expects further down.
                        Find.In<ComboBox>(add, "unitid").SelectedValue = "1";
                        Find.In<TextBox>(add, "productprice").Text = "12.5";
                        var grid = Find.In<DataGridView>(add, "dgdinfo");
                        // Column 2 holds each parameter's caption; with the type's set 颜色,重量 the
                        // rows come in that order.
                        captions = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].FormattedValue.ToString()).ToArray();
                        // Row 0 is 颜色, code 1, so the stored extra value becomes "1,红色"; row 1 is
                        // left empty and is not stored.
                        grid.Rows[0].Cells[3].Value = "红色";
                        add.BeginInvoke((Action)(() => add.btnOK.PerformClick()));
                    }
                    else if (state == 1 && Ui.Messages.Any(m => m.Contains("添加新产品成功")))
                    {
                        // the dialog stays open after saving; the user closes it
                        state = 2;
                        add.Close();
                    }
                    return true;
                };
                // The list is opened only after OnDialog is set, so the handler is in place before
                // btnAddPro opens the dialog.
                var list = OpenList();
                // Selecting the sub-type is what makes the saved product's pothera equal to its
                // guid.
                SelectNode(list, sub);
                ((ToolStripButton)Find.Button(list, "btnAddPro")).PerformClick();
                listed = Find.Row(Products(list), "产品名称", name) != null;
            });

            Assert.Equal(new[] { "颜色", "重量" }, captions);
            DataTable p = Db.Query("select id, productnum, pothera, productprice, upbounds, downbounds, unitid from Store_Product " +
                                   "where productname = @p0 and isaction = 0", name);
            Assert.Equal(1, p.Rows.Count);
            // Product numbers must be "SP" followed by at least four digits.
            Assert.Matches("^SP[0-9]{4,}$", (string)p.Rows[0]["productnum"]);
            // The comparison ignores case because AddSubType stores an upper-case guid.
            Assert.Equal(sub, (string)p.Rows[0]["pothera"], ignoreCase: true);
            Assert.Equal(12.5m, p.Rows[0]["productprice"]);
            // The test never enters the upper bound, lower bound or unit id apart from choosing
            // unit 1, so 1000 and 10 come from the dialog itself.
            Assert.Equal(new[] { 1000, 10, 1 }, new[] { (int)p.Rows[0]["upbounds"], (int)p.Rows[0]["downbounds"], (int)p.Rows[0]["unitid"] });
            Assert.Equal("1,红色", Db.Scalar("select xinfo from Store_ProductX where productid = @p0 and isaction = 0", (int)p.Rows[0]["id"]));
            Assert.True(listed);
            Assert.True(reachable);
        }
    }

    [Fact]
    public void EditingTheSelectedProductSavesItAndItsParameters()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            string name = "测试笔" + type.Tag;
            // The product starts with 颜色 (code 1) set to 红色, which the edit dialog must show.
            int id = type.AddProduct(name, sub, "", "1,红色");
            string colourShown = null;
            bool reachable = false;
            string[] listed = null;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var edit = f as Pridavex_FormCommonProduct_update;
                    // Only the first update dialog is handled; later calls and other forms return
                    // false.
                    if (done || edit == null)
                        return false;
                    done = true;
                    reachable = Find.Shown(Find.In<ComboBox>(edit, "customerid"));
                    var grid = Find.In<DataGridView>(edit, "dgdinfo");
                    colourShown = grid.Rows[0].Cells[3].FormattedValue.ToString();
                    // Row 1 is 重量, code 3; pairs are joined by '|', so the saved string becomes
                    // "1,红色|3,5kg".
                    grid.Rows[1].Cells[3].Value = "5kg";
                    Find.In<TextBox>(edit, "productname").Text = name + "改";
                    edit.BeginInvoke((Action)(() => edit.btnOK.PerformClick()));
                    return true;
                };
                var list = OpenList();
                SelectNode(list, sub);
                // The sub-type holds just this one product, so row 0 is the product to edit.
                Find.Select(Products(list), Products(list).Rows[0]);
                ((ToolStripButton)Find.Button(list, "btnUpdatePro")).PerformClick();
                listed = Find.Column(Products(list), "产品名称");
            });

            Assert.Equal("红色", colourShown);
            Assert.True(reachable);
            Assert.Contains(Ui.Messages, m => m.Contains("修改产品信息成功"));
            Assert.Equal(name + "改", Db.Scalar("select productname from Store_Product where id = @p0", id));
            Assert.Equal("1,红色|3,5kg", Db.Scalar("select xinfo from Store_ProductX where productid = @p0 and isaction = 0", id));
            Assert.Equal(new[] { name + "改" }, listed);
        }
    }

    [Fact]
    public void ADeletedProductIsGoneFromTheList()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            int gone = type.AddProduct("测试笔" + type.Tag, sub);
            type.AddProduct("测试纸" + type.Tag, sub);
            string[] listed = null;
            Ui.Run(() =>
            {
                var list = OpenList();
                SelectNode(list, sub);
                // The row is picked by its id column, so the other product stays selected out.
                Find.Select(Products(list), Find.Row(Products(list), "id", gone.ToString()));
                ((ToolStripButton)Find.Button(list, "btnDelSelected")).PerformClick();
                listed = Find.Column(Products(list), "产品名称");
            });

            Assert.Contains(Ui.Messages, m => m.Contains("删除成功"));
            Assert.Equal(new[] { "测试纸" + type.Tag }, listed);
            // Deletion only marks rows: the product and its Store_ProductX row both remain with
            // isaction 1.
            Assert.Equal(1, Db.Scalar("select isaction from Store_Product where id = @p0", gone));
            Assert.Equal(1, Db.Scalar("select isaction from Store_ProductX where productid = @p0", gone));
        }
    }

    [Fact]
    public void ASubTypeIsAddedUnderTheSelectedType()
    {
        using (var type = new TestProductType())
        {
            string name = "子类" + type.Tag;
            bool inTree = false;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var add = f as Pridavex_FormCommonSubProduct_info;
                    if (done || add == null)
                        return false;
                    done = true;
                    Find.In<TextBox>(add, "subproductname").Text = name;
                    add.BeginInvoke((Action)(() => add.btnAdd.PerformClick()));
                    return true;
                };
                var list = OpenList();
                // With a type node selected, btnAdd creates a new sub-type under that type.
                SelectNode(list, type.Code);
                list.btnAdd.PerformClick();
                var typeNode = Find.Node(Find.In<TreeView>(list, "treeView"), type.Code);
                // The new node is matched by Text because its Name is a guid the test does not
                // know.
                inTree = typeNode.Nodes.Cast<TreeNode>().Any(n => n.Text == name);
            });

            Assert.Contains(Ui.Messages, m => m.Contains("添加产品子类型成功"));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_CommonSubProducttype where producttypeid = @p0 and subproductname = @p1 and isaction = 0", type.Code, name)));
            Assert.True(inTree);
        }
    }

    [Fact]
    public void TheSelectedSubTypeIsRenamed()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            string shown = null;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    var edit = f as Pridavex_FormCommonSubProduct_info;
                    if (done || edit == null)
                        return false;
                    done = true;
                    shown = Find.In<TextBox>(edit, "subproductname").Text;
                    Find.In<TextBox>(edit, "subproductname").Text = "子类" + type.Tag + "改";
                    edit.BeginInvoke((Action)(() => edit.btnAdd.PerformClick()));
                    return true;
                };
                var list = OpenList();
                // With a sub-type node selected, the same btnAdd opens the dialog filled with that
                // sub-type's name and renames it instead of adding.
                SelectNode(list, sub);
                list.btnAdd.PerformClick();
            });

            Assert.Equal("子类" + type.Tag, shown);
            Assert.Contains(Ui.Messages, m => m.Contains("修改产品子类型成功"));
            Assert.Equal("子类" + type.Tag + "改", Db.Scalar("select subproductname from Store_CommonSubProducttype where guid = @p0", sub));
        }
    }

    [Fact]
    public void ADisabledSubTypeLeavesTheTree()
    {
        using (var type = new TestProductType())
        {
            string sub = type.AddSubType("子类" + type.Tag);
            bool inTree = true;
            Ui.Run(() =>
            {
                var list = OpenList();
                SelectNode(list, sub);
                // No dialog handler is set, so the tree node is expected to go away straight after
                // the click, and the row stays in the table with isaction set to 1.
                list.btnDelete.PerformClick();
                inTree = Find.Node(Find.In<TreeView>(list, "treeView"), sub) != null;
            });

            Assert.Equal(1, Db.Scalar("select isaction from Store_CommonSubProducttype where guid = @p0", sub));
            Assert.False(inTree);
        }
    }
}
