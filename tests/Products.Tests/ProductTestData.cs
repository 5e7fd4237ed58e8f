using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// A product type of the test's own (a 产品类型 dictionary entry with an unused code), optionally with the
/// parameter set 颜色 (code 1), 重量 (code 3); removed again with its sub-types and products.
/// </summary>
public sealed class TestProductType : IDisposable
{
    static readonly Random random = new Random();
    public readonly string Code;
    public readonly string Name;
    public readonly string Tag;

    public TestProductType(bool withParameters = true)
    {
        telteZo.Common.PostID = "1";
        lock (random)
            Code = random.Next(100000, 999999).ToString();
        Tag = "T" + Code;
        Name = "测试产品类型" + Code;
        Db.Exec("insert into Categoryvalue (GUID, isaction, categoryGUID, serialnumber, itemvalue, sortorder) " +
                "select newid(), 0, guid, @p0, @p1, @p0 from Category where chinaname = '产品类型'", Code, Name);
        if (withParameters)
            Db.Exec("insert into Store_ProductXSet (inputempid, modifyempid, isaction, producttype, xsetinfo) " +
                    "values (1, 1, 0, @p0, '颜色,重量')", int.Parse(Code));
    }

    /// <summary>A sub-type of this type, as the program stores one; returns its guid.</summary>
    public string AddSubType(string name)
    {
        string guid = Guid.NewGuid().ToString().ToUpper();
        Db.Exec("insert into Store_CommonSubProducttype (guid, inputempid, modifyempid, isaction, producttypeid, subproductname) " +
                "values (@p0, 1, 1, 0, @p1, @p2)", guid, Code, name);
        return guid;
    }

    /// <summary>A live product of this type and sub-type with its extra values; returns its id.</summary>
    public int AddProduct(string name, string subGuid, string standard = "", string xinfo = "")
    {
        Db.Exec("insert into Store_Product (inputempid, modifyempid, isaction, productname, productpy, productnum, producttype, " +
                "productstandard, description, customerid, unitid, productprice, initnum, upbounds, downbounds, pothera) " +
                "values (1, 1, 0, @p0, 'CS', @p1, @p2, @p3, '', 0, 1, 3.5, 0, 100, 1, @p4)",
                name, Tag + "-" + Guid.NewGuid().ToString("N").Substring(0, 6), int.Parse(Code), standard, subGuid);
        int id = Convert.ToInt32(Db.Scalar("select max(id) from Store_Product where productname = @p0", name));
        Db.Exec("insert into Store_ProductX (inputempid, modifyempid, isaction, productid, xinfo) values (1, 1, 0, @p0, @p1)", id, xinfo);
        return id;
    }

    public int ProductCount(string name)
    {
        return Convert.ToInt32(Db.Scalar("select count(*) from Store_Product where producttype = @p0 and productname = @p1 and isaction = 0", int.Parse(Code), name));
    }

    public void Dispose()
    {
        int type = int.Parse(Code);
        Db.Exec("delete from Store_ProductX where productid in (select id from Store_Product where producttype = @p0)", type);
        Db.Exec("delete from Store_Product where producttype = @p0", type);
        Db.Exec("delete from Store_CommonSubProducttype where producttypeid = @p0", Code);
        Db.Exec("delete from Store_ProductXSet where producttype = @p0", type);
        Db.Exec("delete from Categoryvalue where serialnumber = @p0 and itemvalue = @p1", Code, Name);
    }
}

public static partial class Find
{
    /// <summary>The tool strip button called name on the form's tool strips.</summary>
    public static ToolStripItem Button(Control root, string name)
    {
        return root.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items[name];
    }

    /// <summary>The node whose Name is name, anywhere in the tree.</summary>
    public static TreeNode Node(TreeView tree, string name)
    {
        return tree.Nodes.Find(name, true).SingleOrDefault();
    }

    /// <summary>A mouse click on a node, as the tree raises it.</summary>
    public static void Click(TreeView tree, TreeNode node)
    {
        typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
    }

    /// <summary>A click on a control that has no PerformClick (a picture box), as the control raises it.</summary>
    public static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }
}
