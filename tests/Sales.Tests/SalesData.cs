using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The test's own store, customer (客户类型 2, with an account row) and products, named with a unique
/// tag, and the sales and return bills written as the goods-out screens (017, 024) write them;
/// Dispose removes them all.
/// </summary>
public sealed class SalesData : IDisposable
{
    static readonly Random random = new Random();
    public readonly string Tag;
    public readonly int StoreId;
    public readonly string StoreName;
    public readonly int CustomerId;
    public readonly string CustomerName;
    readonly List<string> products = new List<string>();
    readonly List<string> returns = new List<string>();
    int bills;

    public SalesData(decimal balance = 0)
    {
        // The program ran on a Chinese Windows: its date strings (007's filters, 009's days) are zh-CN.
        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("zh-CN");
        telteZo.Common.PostID = "1";
        telteZo.Common.PostName = "admin";
        telteZo.Common.EmpName = "管理员";
        lock (random)
            Tag = "S" + random.Next(100000, 999999);
        StoreName = "销售仓库" + Tag;
        Db.Exec("insert into Store_Stores (inputempid, modifyempid, isaction, storename) values (1, 1, 0, @p0)", StoreName);
        StoreId = Convert.ToInt32(Db.Scalar("select max(id) from Store_Stores where storename = @p0", StoreName));
        CustomerName = "销售客户" + Tag;
        Db.Exec("insert into Store_Customer (inputempid, modifyempid, isaction, companyname, linkman, phone, linkphone, customertype) " +
                "values (1, 1, 0, @p0, '李四', '025-7654321', '13800000000', 2)", CustomerName);
        CustomerId = Convert.ToInt32(Db.Scalar("select max(id) from Store_Customer where companyname = @p0", CustomerName));
        Db.Exec("insert into Store_Balance (inputempid, modifyempid, isaction, customerid, balance) values (1, 1, 0, @p0, @p1)",
                CustomerId.ToString(), balance);
    }

    /// <summary>A product of type producttype named "name + tag"; returns its code.</summary>
    public string AddProduct(string name, int producttype = 1)
    {
        string num = Tag + "-" + (products.Count + 1);
        Db.Exec("insert into Store_Product (inputempid, modifyempid, isaction, productname, productpy, productnum, producttype, unitid, productprice, initnum) " +
                "values (1, 1, 0, @p0, 'CS', @p1, @p2, 1, 1, 0)", name + Tag, num, producttype);
        products.Add(num);
        return num;
    }

    /// <summary>
    /// A sale (goods out, isIsbtui 1) of qty × product at price to the test's customer, made at when, with
    /// paid settled on it; store = the test's store unless given. Returns its code.
    /// </summary>
    public string Sale(string productnum, int qty, decimal price, decimal paid, DateTime when, int state = 2, int storeId = 0)
    {
        string code = "CK" + Tag + "-" + (++bills).ToString("000");
        Db.Exec("insert into Store_OSB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, customerid, storeid, osbstate, remarke, isIsbtui, isbcodetui, amountspayable, amountpaid, moneytype) " +
                "values (newid(), 1, @p5, 1, @p5, 0, @p0, @p1, @p2, @p3, '', 1, '', @p4, @p6, '1')",
                code, CustomerId, storeId == 0 ? StoreId : storeId, state, price * qty, when, paid);
        Db.Exec("insert into Store_OSD (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate) values (newid(), @p0, @p1, @p2, @p3, '1', '', @p4)",
                code, productnum, qty, price, state);
        Db.Exec("insert into Store_SettleAccounts (inputempid, inputtime, modifyempid, isaction, osbcode, amountpaid) values (1, @p2, 1, 0, @p0, @p1)", code, paid, when);
        return code;
    }

    /// <summary>A goods-out return (024: Store_ISB with isOsbtui 2) of the sale, refund due shallrefund, refunded refunded.</summary>
    public string ReturnBill(string saleCode, decimal shallrefund, decimal refunded)
    {
        string code = "TCK" + Tag + "-" + (++bills).ToString("000");
        Db.Exec("insert into Store_ISB (guid, inputempid, inputtime, modifyempid, modifytime, isaction, isbcode, customerid, storeid, isbstate, remarke, isOsbtui, osbcodetui, shallrefund, actualrefund, moneytype) " +
                "values (newid(), 1, getdate(), 1, getdate(), 0, @p0, @p1, @p2, 1, '', 2, @p3, @p4, @p5, '1')",
                code, CustomerId, StoreId, saleCode, shallrefund, refunded);
        Db.Exec("insert into Store_SettleAccounts (inputempid, modifyempid, isaction, osbcode, amountpaid) values (1, 1, 0, @p0, @p1)", code, -refunded);
        returns.Add(code);
        return code;
    }

    public decimal Balance
    {
        get { return Convert.ToDecimal(Db.Scalar("select sum(balance) from Store_Balance where customerid = @p0 and isaction = 0", CustomerId.ToString())); }
    }

    /// <summary>What is settled on a bill (payments positive, refunds negative).</summary>
    public decimal Settled(string code)
    {
        object v = Db.Scalar("select sum(amountpaid) from Store_SettleAccounts where osbcode = @p0 and isaction = 0", code);
        return v is DBNull ? 0 : Convert.ToDecimal(v);
    }

    public void Dispose()
    {
        Db.Exec("delete from Store_OSD where osbcode in (select osbcode from Store_OSB where customerid = @p0)", CustomerId);
        Db.Exec("delete from Store_SettleAccounts where osbcode in (select osbcode from Store_OSB where customerid = @p0)", CustomerId);
        Db.Exec("delete from Store_SettleAccounts where osbcode in (select isbcode from Store_ISB where customerid = @p0)", CustomerId);
        Db.Exec("delete from Store_OSB where customerid = @p0", CustomerId);
        Db.Exec("delete from Store_ISB where customerid = @p0", CustomerId);
        Db.Exec("delete from Store_SettleAccountsTypes where customerid = @p0", CustomerId);
        Db.Exec("delete from Store_Balance where customerid = @p0", CustomerId.ToString());
        Db.Exec("delete from Store_Customer where id = @p0", CustomerId);
        foreach (string num in products)
            Db.Exec("delete from Store_Product where productnum = @p0", num);
        Db.Exec("delete from Store_Stores where id = @p0", StoreId);
    }
}

public static partial class Find
{
    /// <summary>The grid's rows as the values of one column, in display order.</summary>
    public static string[] Values(DataGridView grid, string column)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
    }
}
