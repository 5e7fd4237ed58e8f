/*
 * Checks the customer account screen from search to filtered query. Eight sales of 10 with 5 paid
 * on each, plus one payment row, are written first. The customer is then found by name and
 * selected. The test reads the detail boxes, the paged settlements grid, the payments grid, and
 * the sales grid with its totals row, then runs a date-limited search.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomerSell_list.UI;
using Xunit;

/// <summary>客户管理 › 客户账户明细 (007 CustomerSell_list.UI.Pridavex_NFormCustomerSell_list).</summary>
public class CustomerAccountTests
{
    [Fact]
    public void AccountListsTheCustomersBillsPaymentsAndBalancePagesAndSearches()
    {
        using (var d = new SalesData(balance: 15m))
        {
            string p = d.AddProduct("笔");
            string[] sales = new string[8];
            for (int i = 0; i < 8; i++)
                sales[i] = d.Sale(p, 1, 10m, 5m, DateTime.Today.AddDays(i - 7).AddHours(9));
            // The single payment row carries moneytype '1', which the payments grid must show as
            // 现金.
            Db.Exec("insert into Store_SettleAccountsTypes (inputempid, modifyempid, isaction, billcode, realpayables, customerid, moneytype) " +
                    "values (1, 1, 0, '', 50, @p0, '1')", d.CustomerId);
            Ui.Run(() =>
            {
                var f = new Pridavex_NFormCustomerSell_list();
                f.Show();
                Ui.Pump();
                // Typing the name is expected to filter dgdCustomer by itself, with no button
                // press, down to this test's one customer.
                Find.In<TextBox>(f, "txtCustomername").Text = d.CustomerName;
                var customers = Find.In<DataGridView>(f, "dgdCustomer");
                Assert.Equal(new[] { d.CustomerName }, Find.Values(customers, "公司名称"));
                Assert.Equal("客户", customers.Rows[0].Cells["客户类型"].Value);
                customers.ClearSelection();
                customers.Rows[0].Selected = true;

                // These asserts run right after the row is selected and expect the detail boxes to
                // be filled from it.
                Assert.Equal(d.CustomerName, Find.In<TextBox>(f, "companyname").Text);
                Assert.Equal("李四", Find.In<TextBox>(f, "linkman").Text);
                Assert.Equal(15m, decimal.Parse(Find.In<TextBox>(f, "txtBalance").Text));
                // The consumption box shows the 8 × 5 = 40 paid, not the 80 billed.
                Assert.Equal(40m, decimal.Parse(Find.In<TextBox>(f, "txtConsumePrice").Text));

                // 客户消费信息: the settlements, newest first, seven to a page
                var account = Find.In<DataGridView>(f, "dgdCustomerAccount");
                // Sales are dated i − 7 days at 09:00. Newest first puts sales[7] down to sales[1]
                // on page one and sales[0] alone on the next page.
                Assert.Equal(Enumerable.Reverse(sales).Take(7).ToArray(), Find.Values(account, "单号"));
                Assert.Equal("销售", account.Rows[0].Cells[6].Value);
                var pager = Find.In<Control>(f, "pridavexPageNav1");
                Find.In<Button>(pager, "btnNext").PerformClick();
                Assert.Equal(new[] { sales[0] }, Find.Values(account, "单号"));

                // 客户支付明细 and 销售单核算明细 with its totals row
                var payments = Find.In<DataGridView>(f, "dgdSettleAccountsTypes");
                Assert.Equal(new[] { "现金" }, Find.Values(payments, "支付类型"));
                var saleslist = Find.In<DataGridView>(f, "dgdSaleslist");
                Assert.Equal(Enumerable.Reverse(sales).ToArray(), Find.Values(saleslist, "单号"));
                var totals = Find.In<DataGridView>(f, "dgdSaleslistAccount").Rows[0];
                // The totals row holds strings: 8 × 10 = 80 billed and 80 − 40 paid = 40 unpaid.
                Assert.Equal(80m, decimal.Parse((string)totals.Cells["总金额"].Value));
                Assert.Equal(40m, decimal.Parse((string)totals.Cells["未付总金额"].Value));

                // 查询 from yesterday on
                Find.In<DateTimePicker>(f, "startT").Value = DateTime.Today.AddDays(-1);
                Find.In<Button>(f, "btnSearch").PerformClick();
                // Starting from yesterday keeps sales[7] (today) and sales[6] (yesterday) in both
                // grids.
                Assert.Equal(new[] { sales[7], sales[6] }, Find.Values(account, "单号"));
                Assert.Equal(new[] { sales[7], sales[6] }, Find.Values(saleslist, "单号"));
            });
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("错误"));
        }
    }
}
