/*
 * Drives the company-information form against the live database. Each test instance snapshots
 * Store_CompanyMsg when it is built, and Dispose writes that snapshot back, so a test may empty
 * the table freely. The save test fills the empty form, saves it, reopens it to see the record
 * loaded, and saves a new telephone. It then reads the company back through the goods-in bill
 * print procedure. The second test checks the required-name message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonCompanyMsg_list.UI;
using welviRa;
using welviRa.DA;
using Xunit;

/// <summary>基础信息管理 › 公司信息 (036): the one company record that the bill print-outs read.</summary>
public class CompanyTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this snapshot is taken before every test, not
    /// once.
    /// </summary>
    readonly DataTable before = Db.Query("select * from Store_CompanyMsg");

    /// <summary>Puts the company record back as it was.</summary>
    public void Dispose()
    {
        // The table is emptied first and then each saved row is inserted again. ItemArray binds by
        // position, so the thirteen columns listed must follow the order that select * returns.
        Db.Exec("delete from Store_CompanyMsg");
        foreach (DataRow r in before.Rows)
            Db.Exec("insert into Store_CompanyMsg (id, guid, inputempid, inputtime, modifyempid, modifytime, isaction, CompanyName, CompanyMsgAdr, " +
                    "CompanyMsgTel, CompanyMsgFax, CompanyMsgMobile, CompanyMsgUrl) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                    r.ItemArray);
    }

    [Fact]
    public void SavedCompanyIsShownAgainAndPrinted()
    {
        // A fresh telephone, so the print check can pass only if the second save reached the
        // database.
        string tel = T.Unique("025-");
        // Emptying the table makes the form open blank, which the first assertion checks.
        Db.Exec("delete from Store_CompanyMsg");
        Ui.Run(() =>
        {
            T.AsAdmin();
            // first save: there is no record yet
            var msg = new CommonCompanyMsg();
            msg.Show();
            Ui.Pump();
            Assert.Equal("", Find.In<TextBox>(msg, "txtCompanyName").Text);
            Find.In<TextBox>(msg, "txtCompanyName").Text = "测试公司";
            Find.In<TextBox>(msg, "txtCompanyMsgAdr").Text = "南京市中山路1号";
            Find.In<TextBox>(msg, "txtCompanyMsgTel").Text = "025-1";
            Find.In<TextBox>(msg, "txtCompanyMsgFax").Text = "025-87654321";
            Find.In<TextBox>(msg, "txtCompanyMsgMobile").Text = "13912345678";
            Find.In<TextBox>(msg, "txtCompanyMsgUrl").Text = "www.example.com";
            msg.btnOK.PerformClick();
            msg.Close();

            // shown again, and saved again with a new telephone
            var again = new CommonCompanyMsg();
            again.Show();
            Ui.Pump();
            Assert.Equal("025-1", Find.In<TextBox>(again, "txtCompanyMsgTel").Text);
            Assert.Equal("南京市中山路1号", Find.In<TextBox>(again, "txtCompanyMsgAdr").Text);
            Find.In<TextBox>(again, "txtCompanyMsgTel").Text = tel;
            again.btnOK.PerformClick();

            // One success message for each save; the second shows that the reopened record was
            // saved again.
            Assert.Equal(new[] { "华星提示:\r\n保存公司信息成功!", "华星提示:\r\n保存公司信息成功!" }, Ui.Messages);
        });
        // the goods-in bill print reads the company from its third table, as 014/015 do
        Store_ISB_Par_Expand para = new Store_ISB_Par_Expand();
        para.isbcode.Value = "none";
        para.customerid.Value = 0;
        // The third result set holds the company fields under Chinese column names.
        DataTable company = Store_ISB_Par.query("up_Store_ISD_print_Query", para.up_Store_ISD_print_Query_Para, GeneralMethod.conn).Tables[2];
        Assert.Equal(tel, company.Rows[0]["联系电话"]);
        Assert.Equal("www.example.com", company.Rows[0]["网址"]);
        // A single row after two saves means the second save changed the record instead of adding
        // one.
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_CompanyMsg")));
    }

    [Fact]
    public void CompanyNameIsRequired()
    {
        Ui.Run(() =>
        {
            T.AsAdmin();
            var msg = new CommonCompanyMsg();
            msg.Show();
            Ui.Pump();
            // A lone space counts as empty, so the save stops at the name check with a single
            // message.
            Find.In<TextBox>(msg, "txtCompanyName").Text = " ";
            msg.btnOK.PerformClick();
            Assert.Equal(new[] { "华星提示:\r\n-[公司名称]不能为空!" }, Ui.Messages);
        });
    }
}
