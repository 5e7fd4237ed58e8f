/*
 * Calls the data layer's stored-procedure wrappers through GeneralMethod.conn, the same way the
 * screens do. Rows that a test writes are deleted in a finally block so the suite can run again.
 */
using System;
using System.Data.SqlClient;
using telteZo;
using welviRa;
using welviRa.DA;
using Xunit;

/// <summary>The data layer's calls as the screens make them, through the SQL Server stand-in.</summary>
public class DataLayerTests
{
    [Fact]
    public void LoginQueryReturnsTheFirstUserWithTheColumnsLoginReads()
    {
        // The login query must return exactly one admin row, whose stored password equals
        // Common.MD5 of "admin" and whose 是否启用 value is 0.
        var users = Store_CommonUsers_Par.query("up_Store_CommonUsers_query", GeneralMethod.conn).Tables[0];
        var admin = users.Select("用户帐号 = 'admin'");
        Assert.Single(admin);
        Assert.Equal(Common.MD5("admin"), admin[0]["用户密码"].ToString());
        Assert.Equal("0", admin[0]["是否启用"].ToString().Trim());
        Assert.True(users.Columns.Contains("id") && users.Columns.Contains("工号") && users.Columns.Contains("用户姓名"));
    }

    [Fact]
    public void AWriteReturnsItsRowCount()
    {
        Common.PostID = "1";
        var store = new Store_Stores_Par_Expand();
        // A random suffix keeps the name unique, so the delete in finally removes only this row.
        store.storename.Value = "计数仓库" + Guid.NewGuid().ToString("N").Substring(0, 6);
        store.remark.Value = "";
        store.mktime.Value = DateTime.Today;
        try
        {
            // insert returns the affected row count, which is 1 for a single new warehouse.
            Assert.Equal(1, Save.Store_Stores_Par.insert("up_Store_Stores_info_insert", store.up_Store_Stores_info_insert_Para, GeneralMethod.conn));
        }
        finally
        {
            Db.Exec("delete from Store_Stores where storename = @p0", store.storename.Value);
        }
    }

    [Fact]
    public void AFailingProcedureReachesTheCallerAsSqlException()
    {
        // A procedure that does not exist must reach the caller as SqlException.
        Assert.Throws<SqlException>(() => Store_CommonUsers_Par.query("up_Store_NoSuchProcedure_query", GeneralMethod.conn));
    }

    [Fact]
    public void BindComboBoxFromTheDictionaryAddsTheFirstItemThenTheCodes()
    {
        Ui.Run(() =>
        {
            var cbo = new System.Windows.Forms.ComboBox();
            var form = new System.Windows.Forms.Form();
            form.Controls.Add(cbo);
            form.Show();
            var gm = new GeneralMethod();
            // The first item is the given text with value "0", followed by the codes of the 产品类型
            // type. GetItemvalue and GetBindCboItem must map the first code and its name back to
            // each other.
            gm.BindComboBox("任意", "0", "产品类型", cbo);
            Assert.True(cbo.Items.Count > 1);
            Assert.Equal("任意", ((ValueObject)cbo.Items[0]).Name);
            var first = (ValueObject)cbo.Items[1];
            Assert.Equal(first.Name, gm.GetItemvalue(first.Value, "产品类型"));
            Assert.Equal(first.Value, gm.GetBindCboItem(cbo, first.Name));
        });
    }
}
