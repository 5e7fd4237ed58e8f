/*
 * Drives RefoPageNav as a screen does: set the connection, table, filter, order, page size and
 * grid, call initControl, then press the navigation buttons. Each test checks the page labels, the
 * go-to box, isChang and the grid's rows. Each test inserts seven warehouses under a fresh prefix,
 * and its Where clause matches only that prefix.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using telteZo.PridavexForms;
using telteZo.RefoCtrls;
using welviRa;
using Xunit;

/// <summary>
/// The pager as the screens drive it (ConString, Table, Where, Order, PageSize, Ctr, CtrType, then
/// initControl and the navigation buttons), against the database through the SQL Server stand-in.
/// </summary>
public class PagerTests
{
    /// <summary>Seven warehouses named prefix01..prefix07, inserted in a shuffled order.</summary>
    static string SevenStores()
    {
        // A random prefix keeps each test's rows apart. Two-digit numbers make string order match
        // numeric order.
        string prefix = "页" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // Inserting in a shuffled order proves that the rows shown follow Order, not insertion
        // order.
        foreach (int i in new[] { 5, 2, 7, 1, 4, 6, 3 })
            Db.Exec("insert into Store_Stores (storename, isaction, mktime) values (@p0, 0, @p1)", prefix + i.ToString("00"), DateTime.Today);
        return prefix;
    }

    static RefoPageNav PagerOn(Form f, DataGridView dgv)
    {
        var nav = new RefoPageNav { Dock = DockStyle.Bottom };
        dgv.Dock = DockStyle.Fill;
        f.Controls.Add(dgv);
        f.Controls.Add(nav);
        f.Show();
        return nav;
    }

    static void Drive(RefoPageNav nav, DataGridView dgv, string table, string where, string order, int pageSize)
    {
        nav.ConString = GeneralMethod.conn;
        nav.PageSize = pageSize;
        nav.Order = order;
        nav.Table = table;
        nav.Where = where;
        nav.Ctr = dgv;
        nav.CtrType = RefoPageNav.CtrTypLib.DataGridView;
        // initControl is called last, because BindPage reads every property set above.
        nav.initControl();
    }

    static string[] Names(DataGridView dgv, string column)
    {
        // The new-row placeholder is skipped, so only bound rows are compared.
        return dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value.ToString()).ToArray();
    }

    [Fact]
    public void InitControlCountsThePagesAndShowsPageOneInTheCallersOrder()
    {
        string p = SevenStores();
        Ui.Run(() =>
        {
            var dgv = new DataGridView();
            var nav = PagerOn(new Form(), dgv);
            // Seven rows at 3 per page give 3 pages, and descending order puts 07, 06 and 05 on
            // page 1.
            Drive(nav, dgv, "Store_Stores", " storename like '" + p + "%' ", " storename desc", 3);

            Assert.Equal("3", nav.lblAllPages.Text);
            Assert.Equal("1", nav.lblCurPage.Text);
            Assert.Equal(new[] { p + "07", p + "06", p + "05" }, Names(dgv, "storename"));
            // The pager's internal row-number column must not appear in the grid.
            Assert.False(dgv.Columns.Contains("PageNav_RowNo"));
        });
    }

    [Fact]
    public void NextLastAndGoShowThatPagesRowsAndIsChangTellsWhetherThePageChanged()
    {
        string p = SevenStores();
        Ui.Run(() =>
        {
            var dgv = new DataGridView();
            var nav = PagerOn(new Form(), dgv);
            Drive(nav, dgv, "Store_Stores", " storename like '" + p + "%' ", " storename asc", 3);
            // Hiding a column here checks that paging refills the bound table instead of rebinding
            // it.
            dgv.Columns["id"].Visible = false;

            nav.btnNext.PerformClick();
            Assert.True(nav.isChang);
            Assert.Equal("2", nav.lblCurPage.Text);
            // Page 2 at 3 per page holds rows 4 to 6 in ascending order.
            Assert.Equal(new[] { p + "04", p + "05", p + "06" }, Names(dgv, "storename"));
            Assert.False(dgv.Columns["id"].Visible);   // the caller's column settings stay when the page changes

            nav.btnLast.PerformClick();
            Assert.Equal("3", nav.lblCurPage.Text);
            // The last page holds only the seventh row.
            Assert.Equal(new[] { p + "07" }, Names(dgv, "storename"));

            nav.btnNext.PerformClick();                 // already on the last page
            Assert.False(nav.isChang);
            // GoPage writes the current page back into the box.
            Assert.Equal("3", nav.txtGoPage.Text);

            nav.txtGoPage.Text = "1";
            nav.btnGo.PerformClick();
            Assert.True(nav.isChang);
            Assert.Equal(new[] { p + "01", p + "02", p + "03" }, Names(dgv, "storename"));

            // Text that is not a number leaves the page unchanged and puts the current page back
            // in the box.
            nav.txtGoPage.Text = "x";
            nav.btnGo.PerformClick();
            Assert.False(nav.isChang);
            Assert.Equal("1", nav.txtGoPage.Text);
        });
    }

    [Fact]
    public void ADerivedTableIsPagedAndTheXuHaoColumnIsNumberedAcrossPages()
    {
        string p = SevenStores();
        Ui.Run(() =>
        {
            var dgv = new DataGridView();
            var nav = PagerOn(new Form(), dgv);
            nav.iColXuHao = 1;
            // A derived table with an alias is paged because the pager wraps it in its own select.
            // 序号 is column 1 and is overwritten with 4, 5 and 6 on page 2.
            Drive(nav, dgv, "(select [id], 序号='', storename as 仓库名称, isaction from Store_Stores) as Store_tmp ",
                " isaction = 0 and 仓库名称 like '" + p + "%'", " 仓库名称 ASC", 3);
            nav.btnNext.PerformClick();

            Assert.Equal(new[] { "4", "5", "6" }, Names(dgv, "序号"));
            Assert.Equal(new[] { p + "04", p + "05", p + "06" }, Names(dgv, "仓库名称"));
        });
    }

    [Fact]
    public void ReLoadCurPageStaysOnThePageOrMovesToTheNewLastPage()
    {
        string p = SevenStores();
        Ui.Run(() =>
        {
            var dgv = new DataGridView();
            var nav = PagerOn(new Form(), dgv);
            Drive(nav, dgv, "Store_Stores", " isaction = 0 and storename like '" + p + "%' ", " storename asc", 3);
            nav.btnLast.PerformClick();

            // Taking one row out of the filter leaves 6 rows, so the page count drops to 2, and
            // the pager, which was on page 3, lands on page 2.
            Db.Exec("update Store_Stores set isaction = 1 where storename = @p0", p + "07");
            nav.reLoadCurPage();

            Assert.Equal("2", nav.lblAllPages.Text);
            Assert.Equal("2", nav.lblCurPage.Text);
            Assert.Equal(new[] { p + "04", p + "05", p + "06" }, Names(dgv, "storename"));
        });
    }

    [Fact]
    public void NoRowsGivesOneEmptyPage()
    {
        Ui.Run(() =>
        {
            // With AllowUserToAddRows off, an empty page shows no rows at all.
            var dgv = new DataGridView { AllowUserToAddRows = false };
            var nav = PagerOn(new Form(), dgv);
            // A random GUID matches no name, so the count is 0 and the pager still shows page 1 of
            // 1.
            Drive(nav, dgv, "Store_Stores", " storename = '" + Guid.NewGuid().ToString("N") + "' ", " storename asc", 3);

            Assert.Equal("1", nav.lblAllPages.Text);
            Assert.Equal("1", nav.lblCurPage.Text);
            Assert.Equal(0, dgv.Rows.Count);
        });
    }

    [Fact]
    public void ManageBaseInitControlShowsPageOneOfItsTable()
    {
        string p = SevenStores();
        Ui.Run(() =>
        {
            // PridavexFormManageBase takes the same settings but with CtrType as a string.
            // loading, initControl and loadend are called in that order.
            var f = new PridavexFormManageBase();
            f.Show();
            f.PageSize = 2;
            f.Order = " storename asc";
            f.Table = "Store_Stores";
            f.Where = " storename like '" + p + "%'";
            f.Ctr = f.dgdInfo;
            f.CtrType = "DataGridView";
            f.loading();
            f.initControl();
            f.loadend();

            // PageSize 2 shows the first two names in ascending order.
            Assert.Equal(new[] { p + "01", p + "02" }, Names(f.dgdInfo, "storename"));
        });
    }
}
