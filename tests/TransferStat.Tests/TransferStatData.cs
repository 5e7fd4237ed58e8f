/*
 * Builds the database rows each test needs through Db and removes them again in Dispose. The
 * constructor makes a random tag and, with it, one store, a supplier and a customer. AddStore,
 * AddProduct, GoodsIn and GoodsOut add more and record every store id, product code and bill code
 * they create. Dispose walks those lists, deleting bill lines before their headers in both the
 * live and archive tables, and then the transfer, settlement, balance, customer, product and store
 * rows. Screen turns a grid into row texts for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// The test's own stores, supplier (客户类型 1), customer (客户类型 2, with an account row) and products,
/// named with a unique tag, and bills written as the goods-in (014) and goods-out (017) screens write them;
/// Dispose removes them all, with the transfer lines, their archive and the void's archives.
/// </summary>
public sealed class TransferStatData : IDisposable
{
    /// <summary>
    /// Shared by every instance and used only under its lock, since Random may not be called from
    /// several threads at once and tests may run in parallel.
    /// </summary>
    static readonly Random random = new Random();
    public readonly string Tag;
    public readonly int StoreId;
    public readonly string StoreName;
    public readonly int SupplierId;
    public readonly int CustomerId;
    public readonly string CustomerName;
    /// <summary>
    /// Dispose deletes by these lists, so only rows created through this instance are removed.
    /// </summary>
    readonly List<int> stores = new List<int>();
    readonly List<string> products = new List<string>();
    readonly List<string> codes = new List<string>();

    public TransferStatData()
    {
        // These statics are process-wide; each constructor sets the same three values before any
        // screen is opened.
        telteZo.Common.PostID = "1";
        telteZo.Common.PostName = "admin";
        telteZo.Common.EmpName = "管理员";
        lock (random)
            Tag = "D" + random.Next(100000, 999999);
        StoreName = "调拨仓库" + Tag;
        StoreId = AddStore(StoreName);
        SupplierId = AddCustomer("调拨供货商" + Tag, 1);
        CustomerName = "调拨客户" + Tag;
        CustomerId = AddCustomer(CustomerName, 2);
    }

    public int AddStore(string name)
    {
        Db.Exec("insert into Store_Stores (inputempid, modifyempid, isaction, storename) values (1, 1, 0, @p0)", name);
        // The new id is read back as the highest id with that name; the tag in the name keeps it
        // to this test's row.
        int id = Convert.ToInt32(Db.Scalar("select max(id) from Store_Stores where storename = @p0", name));
        stores.Add(id);
        return id;
    }

    int AddCustomer(string name, int type)
    {
        Db.Exec("insert into Store_Customer (inputempid, modifyempid, isaction, companyname, linkman, phone, customertype) " +
                "values (1, 1, 0, @p0, '王五', '025-1112222', @p1)", name, type);
        int id = Convert.ToInt32(Db.Scalar("select max(id) from Store_Customer where companyname = @p0", name));
        // Each customer also gets a balance row of 0. Its customer id is passed as text, and
        // Dispose deletes it the same way.
        Db.Exec("insert into Store_Balance (inputempid, modifyempid, isaction, customerid, balance) values (1, 1, 0, @p0, 0)", id.ToString());
        return id;
    }

    /// <summary>A product named "name + tag" of type producttype (unit 个) with initial stock initnum; returns its code.</summary>
    public string AddProduct(string name, decimal price, int producttype = 1, int initnum = 0)
    {
        // Codes run Tag-1, Tag-2, ... in creation order, so a test's products share the tag as a
        // code prefix.
        string num = Tag + "-" + (products.Count + 1);
        Db.Exec("insert into Store_Product (inputempid, modifyempid, isaction, productname, productpy, productnum, probarcode39, " +
                "probarcodeena, producttype, productstandard, description, unitid, productprice, initnum, upbounds, downbounds, pothera) " +
                "values (1, 1, 0, @p0, 'DB', @p1, '', '', @p2, '规格D', '', 1, @p3, @p4, 1000, 0, '')",
                name + Tag, num, producttype, price, initnum);
        products.Add(num);
        return num;
    }

    string NewCode(string prefix)
    {
        string code;
        // For example "CK" + "D123456" + 5678 gives CKD1234565678; the number ranges from 1000 to
        // 9998.
        lock (random)
            code = prefix + Tag + random.Next(1000, 9999);
        codes.Add(code);
        return code;
    }

    /// <summary>A goods-in bill of qty × product into store (default the test's), in state state, entered daysAgo days ago.</summary>
    public string GoodsIn(string productnum, int qty, int state = 2, int daysAgo = 0, int store = 0)
    {
        // State 2 is the default; the stock tests expect a state 1 bill to be ignored. inputtime
        // is moved back daysAgo days while modifytime stays now, and store 0 means the test's own
        // store.
        string code = NewCode("RK");
        Db.Exec("insert into Store_ISB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, isbcode, customerid, storeid, isbstate, remarke, isOsbtui, osbcodetui) " +
                "values (newid(), 1, getdate() - interval @p3 day, 1, getdate(), 0, @p0, @p1, @p2, @p4, '', 1, '')",
                code, SupplierId, store == 0 ? StoreId : store, daysAgo, state);
        // The line repeats the header's state; its price is fixed at 1.
        Db.Exec("insert into Store_ISD (guid, isbcode, productnum, innum, price, pcode, premark, isbstate) values (newid(), @p0, @p1, @p2, 1, '1', '', @p3)",
                code, productnum, qty, state);
        return code;
    }

    /// <summary>
    /// A goods-out bill of qty × product at price from store (default the test's) to the customer, paid in full, as 017 writes it;
    /// transfer gives the Store_DBOSD line (not written off) of that quantity taken from another store.
    /// </summary>
    public string GoodsOut(string productnum, int qty, int transfer, decimal price, int state = 2, int daysAgo = 0, int store = 0)
    {
        string code = NewCode("CK");
        // The total covers own and transferred units: 2 own and 3 transferred at 10 make 50,
        // written as both payable and paid.
        decimal total = (qty + transfer) * price;
        Db.Exec("insert into Store_OSB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, customerid, storeid, osbstate, remarke, isIsbtui, isbcodetui, amountspayable, amountpaid, moneytype) " +
                "values (newid(), 1, getdate() - interval @p5 day, 1, getdate(), 0, @p0, @p1, @p2, @p3, '', 1, '', @p4, @p4, '1')",
                code, CustomerId, store == 0 ? StoreId : store, state, total, daysAgo);
        // The goods-out line carries only the own quantity. The transferred part goes to a
        // separate pending Store_DBOSD line (isaction 0), and only when transfer > 0.
        Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, @p2, @p3, '1', '', @p4)",
                code, productnum, qty, price, state);
        if (transfer > 0)
            Db.Exec("insert into Store_DBOSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction) values (newid(), @p0, @p1, @p2, @p3, '', '', @p4, 0)",
                    code, productnum, transfer, price, state);
        // The settlement row pays the full total.
        Db.Exec("insert into Store_SettleAccounts (inputempid, modifyempid, isaction, osbcode, amountpaid) values (1, 1, 0, @p0, @p1)", code, total);
        return code;
    }

    public void Dispose()
    {
        foreach (int store in stores)
        {
            // Both live and archive tables are cleared, since a voided bill leaves the live one.
            // Lines and settlements go first because their subqueries find the codes through the
            // header rows deleted last.
            foreach (string t in new[] { "Store_ISB", "Store_ISBDEL" })
            {
                string isd = t == "Store_ISB" ? "Store_ISD" : "Store_ISDDEL";
                Db.Exec("delete from " + isd + " where isbcode in (select isbcode from " + t + " where storeid = @p0)", store);
                Db.Exec("delete from Store_SettleAccounts where osbcode in (select isbcode from " + t + " where storeid = @p0)", store);
                Db.Exec("delete from " + t + " where storeid = @p0", store);
            }
            foreach (string t in new[] { "Store_OSB", "Store_OSBDEL" })
            {
                string osd = t == "Store_OSB" ? "Store_OSD" : "Store_OSDDEL";
                Db.Exec("delete from " + osd + " where osbcode in (select osbcode from " + t + " where storeid = @p0)", store);
                Db.Exec("delete from Store_SettleAccounts where osbcode in (select osbcode from " + t + " where storeid = @p0)", store);
                Db.Exec("delete from " + t + " where storeid = @p0", store);
            }
        }
        // Transfer lines and their archive are deleted by the recorded codes. This also reaches
        // settlement rows whose bill header was already gone.
        foreach (string code in codes)
        {
            Db.Exec("delete from Store_DBOSD where osbcode = @p0", code);
            Db.Exec("delete from Store_DBOSD_DEL where osbcode = @p0", code);
            Db.Exec("delete from Store_SettleAccounts where osbcode = @p0", code);
        }
        // Customers go after their bills, and balance rows are matched by the same text ids they
        // were written with.
        Db.Exec("delete from Store_SettleAccountsTypes where customerid in (@p0, @p1)", SupplierId, CustomerId);
        Db.Exec("delete from Store_Balance where customerid in (@p0, @p1)", SupplierId.ToString(), CustomerId.ToString());
        Db.Exec("delete from Store_Customer where id in (@p0, @p1)", SupplierId, CustomerId);
        foreach (string num in products)
            Db.Exec("delete from Store_Product where productnum = @p0", num);
        // Stores are deleted last, after every row recorded against them.
        foreach (int store in stores)
            Db.Exec("delete from Store_Stores where id = @p0", store);
    }
}

public static class Screen
{
    /// <summary>The grid's rows as "column=value" texts of the columns named.</summary>
    public static string[] Rows(DataGridView grid, params string[] columns)
    {
        // Values come from FormattedValue, so numbers appear as the grid formats them (30.000, not
        // 30), in grid row order; an unknown column name throws.
        return grid.Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join(" ", columns.Select(c => c + "=" + r.Cells[c].FormattedValue)))
            .ToArray();
    }
}
