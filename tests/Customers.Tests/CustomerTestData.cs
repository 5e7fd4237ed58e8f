using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// A customer type of the test's own (a 客户类型 dictionary entry with an unused code) whose parameter set
/// holds 开户银行 (code 1) and 税号 (code 3); removed again with the customers it was given.
/// </summary>
public sealed class TestCustomerType : IDisposable
{
    static readonly Random random = new Random();
    public readonly string Code;
    public readonly string Name;
    public readonly string Tag;

    public TestCustomerType(bool withParameters = true)
    {
        telteZo.Common.PostID = "1";
        lock (random)
            Code = random.Next(100000, 999999).ToString();
        Tag = "T" + Code;
        Name = "测试类型" + Code;
        Db.Exec("insert into Categoryvalue (GUID, isaction, categoryGUID, serialnumber, itemvalue) " +
                "select newid(), 0, guid, @p0, @p1 from Category where chinaname = '客户类型'", Code, Name);
        if (withParameters)
            Db.Exec("insert into Store_CustomerXSet (inputempid, modifyempid, isaction, customertype, xsetinfo) " +
                    "values (1, 1, 0, @p0, '开户银行,税号')", int.Parse(Code));
    }

    /// <summary>A customer of this type stored as the program stores it (mobile encoded).</summary>
    public int AddCustomer(string name, string mobile = "", string xinfo = "")
    {
        Db.Exec("insert into Store_Customer (inputempid, modifyempid, isaction, companyname, linkman, linkmob, customertype) " +
                "values (1, 1, 0, @p0, @p1, @p2, @p3)", name, "联系人" + Code, telteZo.Common.NumberMD5_A(mobile), int.Parse(Code));
        int id = Convert.ToInt32(Db.Scalar("select max(id) from Store_Customer where companyname = @p0", name));
        Db.Exec("insert into Store_CustomerX (inputempid, modifyempid, isaction, customerid, xinfo) values (1, 1, 0, @p0, @p1)", id, xinfo);
        return id;
    }

    public void Dispose()
    {
        int type = int.Parse(Code);
        Db.Exec("delete from Store_Balance where customerid in (select cast(id as char) from Store_Customer where customertype = @p0)", type);
        Db.Exec("delete from Store_CustomerX where customerid in (select id from Store_Customer where customertype = @p0)", type);
        Db.Exec("delete from Store_Customer where customertype = @p0", type);
        Db.Exec("delete from Store_CustomerXSet where customertype = @p0", type);
        Db.Exec("delete from Categoryvalue where serialnumber = @p0 and itemvalue = @p1", Code, Name);
    }
}

public static partial class Find
{
}
