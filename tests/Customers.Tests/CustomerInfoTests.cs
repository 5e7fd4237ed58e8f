/*
 * Exercises the add-customer form Pridavex_FormCustomer_info against the database. Each test
 * creates its own customer type with TestCustomerType, fills the form through Fill and clicks
 * btnOK. It then checks Ui.Messages and the rows in Store_Customer, Store_CustomerX and
 * Store_Balance. The using block disposes the type afterwards, which deletes the customers of that
 * type. The cases are a successful add, the encoded mobile, the result when shown as a dialog, a
 * taken name, and an empty name with no type.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Customer_info.UI;
using Xunit;

/// <summary>客户管理 › 添加新客户 (032 Customer_info.UI.Pridavex_FormCustomer_info).</summary>
public class CustomerInfoTests
{
    /// <summary>
    /// The type is chosen first and followed by a pump, so the form can react to the type change
    /// before the link-man fields are filled.
    /// </summary>
    static void Fill(Form f, TestCustomerType type, string name, string mobile)
    {
        Find.In<TextBox>(f, "tbCompanyName").Text = name;
        Find.In<ComboBox>(f, "cbCustomerType").SelectedValue = type.Code;
        Ui.Pump(100);
        Find.In<TextBox>(f, "tbLinkMan").Text = "张三";
        Find.In<TextBox>(f, "tbLinkManMobile").Text = mobile;
    }

    [Fact]
    public void AddingACustomerStoresItWithItsTypesExtraFieldsAndAnAccount()
    {
        using (var type = new TestCustomerType())
        {
            // Tag carries the random type code, so the company name is unique per run and the
            // queries by companyname find only this test's row.
            string name = "测试客户" + type.Tag;
            bool closed = false;
            Ui.Run(() =>
            {
                var f = new Pridavex_FormCustomer_info();
                f.Show();
                Ui.Pump();
                Fill(f, type, name, "13912345678");
                Assert.True(Find.Shown(Find.In<ComboBox>(f, "cbCustomerType")));
                var grid = Find.In<DataGridView>(f, "dgdinfo");
                // The type was created with the parameter set 开户银行,税号, which the grid lists in
                // column 2; the value typed into column 3 of row 0 is the one saved.
                Assert.Equal(new[] { "开户银行", "税号" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].FormattedValue.ToString()));
                grid.Rows[0].Cells[3].Value = "中国银行";
                f.btnOK.PerformClick();
                Ui.Pump();
                closed = f.IsDisposed;
            });

            Assert.Contains(Ui.Messages, m => m.Contains("添加客户信息成功"));
            Assert.True(closed);
            DataTable c = Db.Query("select id, linkman, linkmob, customertype from Store_Customer where companyname = @p0 and isaction = 0", name);
            Assert.Equal(1, c.Rows.Count);
            Assert.Equal("张三", c.Rows[0]["linkman"]);
            Assert.Equal(int.Parse(type.Code), c.Rows[0]["customertype"]);
            int id = (int)c.Rows[0]["id"];
            // Extra fields are stored as code,value pairs: 开户银行 has code 1, so filling only row 0
            // with 中国银行 gives 1,中国银行.
            Assert.Equal("1,中国银行", Db.Scalar("select xinfo from Store_CustomerX where customerid = @p0 and isaction = 0", id));
            // Store_Balance keys customerid as a string, hence id.ToString(); a new customer
            // starts at balance 0.
            Assert.Equal(0m, Db.Scalar("select balance from Store_Balance where customerid = @p0 and isaction = 0", id.ToString()));
        }
    }

    [Fact]
    public void TheMobileIsStoredEncodedAndReadBackInClear()
    {
        using (var type = new TestCustomerType())
        {
            string name = "测试客户" + type.Tag;
            string shown = null;
            Ui.Run(() =>
            {
                var f = new Pridavex_FormCustomer_info();
                f.Show();
                Ui.Pump();
                Fill(f, type, name, "13912345678");
                f.btnOK.PerformClick();
                Ui.Pump();

                int id = Convert.ToInt32(Db.Scalar("select id from Store_Customer where companyname = @p0", name));
                var edit = new Customer_list.UI.Pridavex_FormCustomerList_update(id.ToString());
                edit.Show();
                Ui.Pump();
                shown = Find.In<TextBox>(edit, "tbLinkManMobile").Text;
                Assert.True(Find.Shown(Find.In<ComboBox>(edit, "cbCustomerType")));
            });

            // The column holds the encoded form that AddCustomer writes with NumberMD5_A, and
            // NumberMD5_D turns it back into the number typed.
            string stored = (string)Db.Scalar("select linkmob from Store_Customer where companyname = @p0", name);
            Assert.NotEqual("13912345678", stored);
            Assert.Equal("13912345678", telteZo.Common.NumberMD5_D(stored));
            Assert.Equal("13912345678", shown);
        }
    }

    [Fact]
    public void ProductScreensDialogReturnsOkAfterAdding()
    {
        // With false, no Store_CustomerXSet row is made for the type, so the form gets no
        // parameters to fill.
        using (var type = new TestCustomerType(false))
        {
            string name = "测试供应商" + type.Tag;
            DialogResult result = DialogResult.None;
            Ui.Run(() =>
            {
                bool done = false;
                Ui.OnDialog = f =>
                {
                    // The handler acts only once and only for this form; it returns false for
                    // every other dialog and for any later call.
                    if (done || !(f is Pridavex_FormCustomer_info))
                        return false;
                    done = true;
                    Fill(f, type, name, "");
                    // clicked after this tick, so that the timer can answer the message box it raises
                    f.BeginInvoke((Action)(() => ((Pridavex_FormCustomer_info)f).btnOK.PerformClick()));
                    return true;
                };
                // ShowDialog blocks until the form closes, and its result must be OK once the add
                // succeeds.
                result = new Pridavex_FormCustomer_info().ShowDialog();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_Customer where companyname = @p0", name)));
        }
    }

    [Fact]
    public void ANameAlreadyTakenIsRefused()
    {
        using (var type = new TestCustomerType())
        {
            string name = "测试客户" + type.Tag;
            // The name is inserted before the form opens, so the save finds it taken, the form
            // stays open and the count stays at 1.
            type.AddCustomer(name);
            Ui.Run(() =>
            {
                var f = new Pridavex_FormCustomer_info();
                f.Show();
                Ui.Pump();
                Fill(f, type, name, "");
                f.btnOK.PerformClick();
                Ui.Pump();
                Assert.False(f.IsDisposed);
            });

            Assert.Contains(Ui.Messages, m => m.Contains("此[客户企业名称]已经存在"));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_Customer where companyname = @p0", name)));
        }
    }

    [Fact]
    public void AnEmptyNameAndNoTypeAreRefused()
    {
        string before = Db.Scalar("select count(*) from Store_Customer where companyname = ''").ToString();
        Ui.Run(() =>
        {
            // PostID is set here because no TestCustomerType constructor, which would set it, runs
            // in this test.
            telteZo.Common.PostID = "1";
            var f = new Pridavex_FormCustomer_info();
            f.Show();
            Ui.Pump();
            Find.In<TextBox>(f, "tbCompanyName").Text = "   ";
            f.btnOK.PerformClick();
            Ui.Pump();
            Assert.False(f.IsDisposed);
        });

        // Both problems must come back in one message; Single fails if the form reports them
        // separately.
        string message = Ui.Messages.Single();
        Assert.Contains("请填写[客户企业名称]", message);
        Assert.Contains("请填写[客户类型]", message);
        Assert.Equal(before, Db.Scalar("select count(*) from Store_Customer where companyname = ''").ToString());
    }
}
