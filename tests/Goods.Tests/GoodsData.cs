/*
 * Builds one test's own warehouse records and removes them afterwards. The constructor fills the
 * session fields in telteZo.Common, draws a random tag and inserts a store and two customers whose
 * names carry that tag, so each record can be found again by name. AddProduct, GoodsIn and
 * GoodsOut then write products and bills straight into the tables against those ids, and
 * StoreStock reads stock back through the per-store views. Dispose deletes lines before their
 * bills, balances before customers and products before the store. FailingInsert separately keeps
 * an insert trigger in place for the length of a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The test's own store, supplier (客户类型 1), customer (客户类型 2, with an account row) and products,
/// named with a unique tag; Dispose removes them with the bills written against them.
/// </summary>
public sealed class GoodsData : IDisposable
{
    /// <summary>
    /// Shared by every instance; the constructor draws the tag under a lock on it.
    /// </summary>
    static readonly Random random = new Random();
    /// <summary>
    /// "G" plus six digits from 100000 to 999999, added to every name and product code so this
    /// test's rows can be told apart from others.
    /// </summary>
    public readonly string Tag;
    public readonly int StoreId;
    public readonly string StoreName;
    public readonly int SupplierId;
    public readonly string SupplierName;
    public readonly int CustomerId;
    public readonly string CustomerName;
    /// <summary>
    /// Codes of the products this instance added, in order; its count numbers the next code, and
    /// Dispose deletes exactly these.
    /// </summary>
    readonly List<string> products = new List<string>();

    public GoodsData()
    {
        telteZo.Common.PostID = "1";
        telteZo.Common.PostName = "admin";
        telteZo.Common.EmpName = "管理员";
        lock (random)
            Tag = "G" + random.Next(100000, 999999);
        StoreName = "测试仓库" + Tag;
        Db.Exec("insert into Store_Stores (inputempid, modifyempid, isaction, storename) values (1, 1, 0, @p0)", StoreName);
        // The insert gives no id back, so the id is read as the largest id carrying this tagged
        // name.
        StoreId = Convert.ToInt32(Db.Scalar("select max(id) from Store_Stores where storename = @p0", StoreName));
        SupplierName = "测试供货商" + Tag;
        SupplierId = AddCustomer(SupplierName, 1);
        CustomerName = "测试客户" + Tag;
        CustomerId = AddCustomer(CustomerName, 2);
    }

    /// <summary>
    /// Inserts a customer of the given type, reads its id back by name the same way as the store,
    /// and gives it a Store_Balance row starting at 0, with the id written as a string.
    /// </summary>
    int AddCustomer(string name, int type)
    {
        Db.Exec("insert into Store_Customer (inputempid, modifyempid, isaction, companyname, linkman, phone, customertype) " +
                "values (1, 1, 0, @p0, '张三', '025-1234567', @p1)", name, type);
        int id = Convert.ToInt32(Db.Scalar("select max(id) from Store_Customer where companyname = @p0", name));
        Db.Exec("insert into Store_Balance (inputempid, modifyempid, isaction, customerid, balance) values (1, 1, 0, @p0, 0)", id.ToString());
        return id;
    }

    /// <summary>A product (unit 个, type 1) named "name + tag"; returns its code.</summary>
    public string AddProduct(string name, decimal price, int upbounds = 1000, int downbounds = 0)
    {
        // Codes run Tag-1, Tag-2 and so on, e.g. G123456-1 then G123456-2; the stored name is name
        // + Tag, which is the text the tests type into the product filter.
        string num = Tag + "-" + (products.Count + 1);
        Db.Exec("insert into Store_Product (inputempid, modifyempid, isaction, productname, productpy, productnum, probarcode39, " +
                "probarcodeena, producttype, productstandard, description, unitid, productprice, initnum, upbounds, downbounds, pothera) " +
                "values (1, 1, 0, @p0, 'CS', @p1, '', '', 1, '规格1', '', 1, @p2, 0, @p3, @p4, '')",
                name + Tag, num, price, upbounds, downbounds);
        products.Add(num);
        return num;
    }

    /// <summary>A goods-in bill of qty × product into the test's store, as 014 writes it; returns its code.</summary>
    public string GoodsIn(string productnum, int qty, decimal price, int state = 2)
    {
        // "RK", the tag, "-" and a random 1000–9999, e.g. RKG123456-4821.
        string code = "RK" + Tag + "-" + random.Next(1000, 9999);
        Db.Exec("insert into Store_ISB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, isbcode, customerid, storeid, isbstate, remarke, isOsbtui, osbcodetui) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, @p3, '', 1, '')", code, SupplierId, StoreId, state);
        Db.Exec("insert into Store_ISD (guid, isbcode, productnum, innum, price, pcode, premark, isbstate) values (newid(), @p0, @p1, @p2, @p3, '1', '', @p4)",
                code, productnum, qty, price, state);
        return code;
    }

    /// <summary>A goods-out bill of qty × product from the test's store to the test's customer, paid paid; returns its code.</summary>
    public string GoodsOut(string productnum, int qty, decimal price, decimal paid, int state = 2)
    {
        string code = "CK" + Tag + "-" + random.Next(1000, 9999);
        // Amount payable is price × qty, e.g. 10 × 3 = 30; with 5 paid the list screen shows 30 −
        // 5 = 25 unpaid, and the payment is also recorded as a Store_SettleAccounts row.
        Db.Exec("insert into Store_OSB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, customerid, storeid, osbstate, remarke, isIsbtui, isbcodetui, amountspayable, amountpaid, moneytype) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, @p3, '', 1, '', @p4, @p5, '1')", code, CustomerId, StoreId, state, price * qty, paid);
        Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, @p2, @p3, '1', '', @p4)",
                code, productnum, qty, price, state);
        Db.Exec("insert into Store_SettleAccounts (inputempid, modifyempid, isaction, osbcode, amountpaid) values (1, 1, 0, @p0, @p1)", code, paid);
        return code;
    }

    /// <summary>The product's stock in the test's store (in - out) as the stock views count it.</summary>
    public int StoreStock(string productnum)
    {
        // A missing view row or a NULL total counts as 0. For example, 5 in and 2 out gives 3, and
        // a product with no goods-out returns its full in-count.
        object inn = Db.Scalar("select innum from vw_Store_Innum_groupbystore where productnum = @p0 and storeid = @p1", productnum, StoreId);
        object outn = Db.Scalar("select outnum from vw_Store_Outnum_groupbystore where productnum = @p0 and storeid = @p1", productnum, StoreId);
        return (inn == null || inn is DBNull ? 0 : Convert.ToInt32(inn)) - (outn == null || outn is DBNull ? 0 : Convert.ToInt32(outn));
    }

    public void Dispose()
    {
        string[] customers = { SupplierId.ToString(), CustomerId.ToString() };
        // Bills are found by this test's store, so bills the forms saved to it are removed too.
        // Lines, transfer rows and settlements go before the bill headers their subqueries read.
        Db.Exec("delete from Store_ISD where isbcode in (select isbcode from Store_ISB where storeid = @p0)", StoreId);
        Db.Exec("delete from Store_ISB where storeid = @p0", StoreId);
        Db.Exec("delete from Store_OSD where osbcode in (select osbcode from Store_OSB where storeid = @p0)", StoreId);
        Db.Exec("delete from Store_DBOSD where osbcode in (select osbcode from Store_OSB where storeid = @p0)", StoreId);
        Db.Exec("delete from Store_SettleAccounts where osbcode in (select osbcode from Store_OSB where storeid = @p0)", StoreId);
        Db.Exec("delete from Store_OSB where storeid = @p0", StoreId);
        Db.Exec("delete from Store_SettleAccountsTypes where customerid in (@p0, @p1)", SupplierId, CustomerId);
        Db.Exec("delete from Store_Balance where customerid in (@p0, @p1)", customers[0], customers[1]);
        Db.Exec("delete from Store_Customer where id in (@p0, @p1)", SupplierId, CustomerId);
        foreach (string num in products)
            Db.Exec("delete from Store_Product where productnum = @p0", num);
        Db.Exec("delete from Store_Stores where id = @p0", StoreId);
    }
}

/// <summary>Makes inserts into a table fail for the rows whose column holds value (a trigger), until disposed.</summary>
public sealed class FailingInsert : System.IDisposable
{
    readonly string name;

    public FailingInsert(string table, string column, string value)
    {
        name = "goods_test_fail_" + System.Guid.NewGuid().ToString("N");
        // The trigger compares the new row's column with value and raises SQLSTATE 45000 with
        // "test failure". That aborts the insert, and the tests look for that text in the form's
        // error message.
        Db.Exec("CREATE TRIGGER " + name + " BEFORE INSERT ON " + table + " FOR EACH ROW BEGIN " +
                "IF NEW." + column + " = '" + value + "' THEN SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'test failure'; END IF; END");
    }

    public void Dispose()
    {
        // IF EXISTS lets Dispose run even if the trigger is already gone.
        Db.Exec("DROP TRIGGER IF EXISTS " + name);
    }
}
