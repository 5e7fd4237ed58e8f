/*
 * Builds the test fixture directly in the database and removes it again. The constructor sets the
 * user fields on telteZo.Common, draws a random tag, and creates a store plus a supplier and a
 * customer, each with a zero Store_Balance row. The bill writers insert headers, lines and payment
 * rows under codes from NewCode, and StoreStock and Balance read results back. Dispose deletes by
 * store id, recorded code, customer id and product number, which also clears rows the screens
 * moved into the *DEL tables for this store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// The test's own store, supplier (客户类型 1), customer (客户类型 2, with an account row) and products,
/// named with a unique tag, and bills written as the goods-in/out screens and the return screens write them;
/// Dispose removes them all, with their archives (*DEL) and payments.
/// </summary>
public sealed class ReturnsData : IDisposable
{
    /// <summary>
    /// One generator is shared by all instances and locked on each use, because System.Random isn't
    /// safe for concurrent calls and tests may run in parallel.
    /// </summary>
    static readonly Random random = new Random();
    /// <summary>
    /// A six-digit random suffix put into the names and codes, keeping one fixture's rows apart
    /// from another's.
    /// </summary>
    public readonly string Tag;
    public readonly int StoreId;
    public readonly string StoreName;
    public readonly int SupplierId;
    public readonly string SupplierName;
    public readonly int CustomerId;
    public readonly string CustomerName;
    readonly List<string> products = new List<string>();
    readonly List<string> codes = new List<string>();

    public ReturnsData()
    {
        telteZo.Common.PostID = "1";
        telteZo.Common.PostName = "admin";
        telteZo.Common.EmpName = "管理员";
        lock (random)
            Tag = "T" + random.Next(100000, 999999);
        StoreName = "退货仓库" + Tag;
        Db.Exec("insert into Store_Stores (inputempid, modifyempid, isaction, storename) values (1, 1, 0, @p0)", StoreName);
        // The new id is looked up by name with max(id), which depends on the tagged name being
        // unique.
        StoreId = Convert.ToInt32(Db.Scalar("select max(id) from Store_Stores where storename = @p0", StoreName));
        SupplierName = "退货供货商" + Tag;
        SupplierId = AddCustomer(SupplierName, 1);
        CustomerName = "退货客户" + Tag;
        CustomerId = AddCustomer(CustomerName, 2);
    }

    int AddCustomer(string name, int type)
    {
        Db.Exec("insert into Store_Customer (inputempid, modifyempid, isaction, companyname, linkman, phone, customertype) " +
                "values (1, 1, 0, @p0, '李四', '025-7654321', @p1)", name, type);
        int id = Convert.ToInt32(Db.Scalar("select max(id) from Store_Customer where companyname = @p0", name));
        // Each customer starts with a balance row of 0, which Balance sums and a test may update.
        Db.Exec("insert into Store_Balance (inputempid, modifyempid, isaction, customerid, balance) values (1, 1, 0, @p0, 0)", id.ToString());
        return id;
    }

    string NewCode(string prefix)
    {
        string code;
        lock (random)
            code = prefix + Tag + random.Next(1000, 9999);
        // Codes are kept so Dispose can also delete rows filed only by code, such as transfer
        // lines and payments of a bill whose header has been moved.
        codes.Add(code);
        return code;
    }

    /// <summary>A product (unit 个) named "name + tag"; returns its code.</summary>
    public string AddProduct(string name, decimal price)
    {
        // Product numbers run Tag-1, Tag-2 and so on, in the order they are added.
        string num = Tag + "-" + (products.Count + 1);
        Db.Exec("insert into Store_Product (inputempid, modifyempid, isaction, productname, productpy, productnum, probarcode39, " +
                "probarcodeena, producttype, productstandard, description, unitid, productprice, initnum, upbounds, downbounds, pothera) " +
                "values (1, 1, 0, @p0, 'TH', @p1, '', '', 1, '规格T', '', 1, @p2, 0, 1000, 0, '')",
                name + Tag, num, price);
        products.Add(num);
        return num;
    }

    /// <summary>A goods-in bill from the supplier into the store (lines: product, quantity, price), as 014 writes it.</summary>
    public string GoodsIn(params object[] lines)
    {
        string code = NewCode("RK");
        // isbstate 2 is the state the return screen loads, and tests set 1 to see the bill
        // skipped. isOsbtui 1 marks an ordinary bill, while return bills use 2.
        Db.Exec("insert into Store_ISB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, isbcode, customerid, storeid, isbstate, remarke, isOsbtui, osbcodetui) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, 2, '入库备注', 1, '')", code, SupplierId, StoreId);
        // lines is read in triples of product, quantity and price, and pcode numbers the lines
        // from "1". A length that isn't a multiple of 3 throws on the missing element.
        for (int i = 0; i < lines.Length; i += 3)
            Db.Exec("insert into Store_ISD (guid, isbcode, productnum, innum, price, pcode, premark, isbstate) values (newid(), @p0, @p1, @p2, @p3, @p4, '', 2)",
                    code, lines[i], lines[i + 1], lines[i + 2], (i / 3 + 1).ToString());
        return code;
    }

    /// <summary>
    /// A goods-out bill to the customer from the store (lines: product, quantity, price), paid paid, as 017 writes it;
    /// transfer gives a Store_DBOSD line (not written off) of that quantity of the first product.
    /// </summary>
    public string GoodsOut(decimal paid, int transfer, params object[] lines)
    {
        string code = NewCode("CK");
        decimal total = 0;
        for (int i = 0; i < lines.Length; i += 3)
            total += Convert.ToInt32(lines[i + 1]) * Convert.ToDecimal(lines[i + 2]);
        // The transfer quantity is priced at the first line's price and counted in the total: 3
        // pens at 10 plus 2 transferred gives 50.
        if (transfer > 0)
            total += transfer * Convert.ToDecimal(lines[2]);
        Db.Exec("insert into Store_OSB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, customerid, storeid, osbstate, remarke, isIsbtui, isbcodetui, amountspayable, amountpaid, moneytype) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, 2, '出库备注', 1, '', @p3, @p4, '1')", code, CustomerId, StoreId, total, paid);
        for (int i = 0; i < lines.Length; i += 3)
            Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, @p2, @p3, @p4, '', 2)",
                    code, lines[i], lines[i + 1], lines[i + 2], (i / 3 + 1).ToString());
        // The transfer line is written with isaction 0, a state the void test expects to block
        // voiding.
        if (transfer > 0)
            Db.Exec("insert into Store_DBOSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction) values (newid(), @p0, @p1, @p2, @p3, '', '', 2, 0)",
                    code, lines[0], transfer, lines[2]);
        // One payment row holds the amount paid, even when it is 0.
        Db.Exec("insert into Store_SettleAccounts (inputempid, modifyempid, isaction, osbcode, amountpaid) values (1, 1, 0, @p0, @p1)", code, paid);
        return code;
    }

    /// <summary>A goods-out return (TCK) of qty × product at price against bill osbcode, refund due shall, paid actual, as 024 writes it.</summary>
    public string GoodsOutReturn(string osbcode, string productnum, int qty, decimal price, decimal shall, decimal actual, int state = 1)
    {
        string code = NewCode("TCK");
        // Return bills go into the goods-in tables with isOsbtui 2 and the goods-out code in
        // osbcodetui, and state applies to both the header and the line.
        Db.Exec("insert into Store_ISB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, isbcode, customerid, storeid, isbstate, remarke, isOsbtui, osbcodetui, shallrefund, actualrefund, moneytype) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, @p3, '退货备注', 2, @p4, @p5, @p6, '1')", code, CustomerId, StoreId, state, osbcode, shall, actual);
        Db.Exec("insert into Store_ISD (guid, isbcode, productnum, innum, price, pcode, premark, isbstate) values (newid(), @p0, @p1, @p2, @p3, '', '', @p4)",
                code, productnum, qty, price, state);
        // The refund paid is stored as a negative payment under the return code.
        Db.Exec("insert into Store_SettleAccounts (inputempid, modifyempid, isaction, osbcode, amountpaid) values (1, 1, 0, @p0, @p1)", code, -actual);
        return code;
    }

    /// <summary>A goods-in return (TRK) of qty × product at price against bill isbcode, as 023 writes it.</summary>
    public string GoodsInReturn(string isbcode, string productnum, int qty, decimal price, int state = 1)
    {
        string code = NewCode("TRK");
        // Like GoodsOutReturn but in the goods-out tables, with the goods-in code in isbcodetui
        // and no payment row.
        Db.Exec("insert into Store_OSB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, customerid, storeid, osbstate, remarke, isIsbtui, isbcodetui) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, @p3, '退货备注', 2, @p4)", code, SupplierId, StoreId, state, isbcode);
        Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, @p2, @p3, '', '', @p4)",
                code, productnum, qty, price, state);
        return code;
    }

    /// <summary>The product's stock in the test's store (in - out) as the stock views count it.</summary>
    public int StoreStock(string productnum)
    {
        object inn = Db.Scalar("select innum from vw_Store_Innum_groupbystore where productnum = @p0 and storeid = @p1", productnum, StoreId);
        object outn = Db.Scalar("select outnum from vw_Store_Outnum_groupbystore where productnum = @p0 and storeid = @p1", productnum, StoreId);
        // A product missing from either view counts as 0 there.
        return (inn == null || inn is DBNull ? 0 : Convert.ToInt32(inn)) - (outn == null || outn is DBNull ? 0 : Convert.ToInt32(outn));
    }

    public decimal Balance(int customerId)
    {
        // Only rows with isaction 0 are summed.
        return Convert.ToDecimal(Db.Scalar("select sum(balance) from Store_Balance where customerid = @p0 and isaction = 0", customerId.ToString()));
    }

    public void Dispose()
    {
        foreach (string t in new[] { "Store_ISB", "Store_ISBDEL" })
        {
            string isd = t == "Store_ISB" ? "Store_ISD" : "Store_ISDDEL";
            // Lines and payments are deleted before their headers, since they are found through
            // the headers' codes.
            Db.Exec("delete from " + isd + " where isbcode in (select isbcode from " + t + " where storeid = @p0)", StoreId);
            Db.Exec("delete from Store_SettleAccounts where osbcode in (select isbcode from " + t + " where storeid = @p0)", StoreId);
            Db.Exec("delete from " + t + " where storeid = @p0", StoreId);
        }
        foreach (string t in new[] { "Store_OSB", "Store_OSBDEL" })
        {
            string osd = t == "Store_OSB" ? "Store_OSD" : "Store_OSDDEL";
            Db.Exec("delete from " + osd + " where osbcode in (select osbcode from " + t + " where storeid = @p0)", StoreId);
            Db.Exec("delete from Store_SettleAccounts where osbcode in (select osbcode from " + t + " where storeid = @p0)", StoreId);
            Db.Exec("delete from " + t + " where storeid = @p0", StoreId);
        }
        // These tables are cleared by recorded code, which reaches rows the store-based deletes
        // miss, such as the payment row left under a voided bill's original code.
        foreach (string code in codes)
        {
            Db.Exec("delete from Store_DBOSD where osbcode = @p0", code);
            Db.Exec("delete from Store_DBOSD_DEL where osbcode = @p0", code);
            Db.Exec("delete from Store_SettleAccounts where osbcode = @p0", code);
        }
        // Customer-keyed rows go before the customers themselves, then the products, and last the
        // store.
        Db.Exec("delete from Store_SettleAccountsTypes where customerid in (@p0, @p1)", SupplierId, CustomerId);
        Db.Exec("delete from Store_Balance where customerid in (@p0, @p1)", SupplierId.ToString(), CustomerId.ToString());
        Db.Exec("delete from Store_Customer where id in (@p0, @p1)", SupplierId, CustomerId);
        foreach (string num in products)
            Db.Exec("delete from Store_Product where productnum = @p0", num);
        Db.Exec("delete from Store_Stores where id = @p0", StoreId);
    }
}
