/*
 * Drives the user add form, the user list with its detail, edit and delete dialogs, and the
 * change-password form. Each outcome is checked where it shows: in the grid, in the dialogs, in
 * Store_CommonUsers, and by logging in through the real login dialog with T.LogIn. Accounts come
 * from NewAccount, which records them so Dispose can delete them. Users needed beforehand are
 * inserted by T.AddUser with the program's password hash. Each test runs its UI steps inside
 * Ui.Run and asserts the exact messages shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonUsers_info.UI;
using CommonUsers_list.UI;
using CommonUsersPwd_update.UI;
using telteZo;
using Xunit;

/// <summary>
/// 系统用户管理: 添加新用户 (034), 查询用户 with its show/edit/delete (005), 修改密码 (035); each job ends
/// where the program shows it: the list, the dialogs, the login.
/// </summary>
public class UserTests : IDisposable
{
    /// <summary>
    /// Accounts made by this test instance; Dispose removes them by account.
    /// </summary>
    readonly System.Collections.Generic.List<string> accounts = new System.Collections.Generic.List<string>();

    string NewAccount()
    {
        string account = T.Unique("u");
        accounts.Add(account);
        return account;
    }

    public void Dispose()
    {
        T.Remove(accounts, new string[0]);
    }

    static void Fill(Control form, string name, string text)
    {
        Find.In<TextBox>(form, name).Text = text;
    }

    /// <summary>
    /// Shows the add form and lets its load work run before the fields are filled.
    /// </summary>
    static Pridavex_FormCommonUsers_info ShowInfo()
    {
        var info = new Pridavex_FormCommonUsers_info();
        info.Show();
        Ui.Pump();
        return info;
    }

    [Fact]
    public void AddedUserCanLogIn()
    {
        string account = NewAccount();
        Ui.Run(() =>
        {
            T.AsAdmin();
            var info = ShowInfo();
            Fill(info, "postname", account);
            Fill(info, "userpwd", "pw123");
            Fill(info, "userpwd2", "pw123");
            Fill(info, "empname", "新用户");
            // Index 1 of the gender list is stored as 女, as the view check after the run shows.
            Find.In<ComboBox>(info, "empgender").SelectedIndex = 1;
            info.btnOK.PerformClick();

            Assert.Equal(new[] { "华星提示:\r\n添加用户成功!" }, Ui.Messages);
            // After a successful add the account field is cleared for the next entry.
            Assert.Equal("", Find.In<TextBox>(info, "postname").Text);
            // Logging in through the real dialog proves the form stored the password the way the
            // login checks it.
            Assert.True(T.LogIn(account, "pw123"));
            Assert.Equal(account, Common.PostName);
            Assert.Equal("新用户", Common.EmpName);
        });
        DataTable row = Db.Query("select * from vw_Store_CommonUsers_All_query where 用户帐号 = @p0", account);
        Assert.Equal("女", row.Rows[0]["性别"]);
        // The form assigns a 工号 of at least four digits, unlike the T-prefixed codes that
        // T.AddUser writes.
        Assert.Matches("^[0-9]{4,}$", row.Rows[0]["工号"].ToString());
    }

    [Fact]
    public void TakenAccountIsRefused()
    {
        string account = NewAccount();
        // The account exists before the form tries to add it.
        T.AddUser(account, "x", "先来的");
        Ui.Run(() =>
        {
            T.AsAdmin();
            var info = ShowInfo();
            Fill(info, "postname", account);
            Fill(info, "userpwd", "y");
            Fill(info, "userpwd2", "y");
            Fill(info, "empname", "后来的");
            info.btnOK.PerformClick();

            Assert.Equal(new[] { "华星提示:\r\n-[用户帐号]已经存在,请换一个!\r\n" }, Ui.Messages);
            // The refused account stays in the field so the user can change it.
            Assert.Equal(account, Find.In<TextBox>(info, "postname").Text);
        });
        // Only the first user holds the account.
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from Store_CommonUsers where postname = @p0", account)));
    }

    [Fact]
    public void UnequalPasswordsAreRefused()
    {
        string account = NewAccount();
        Ui.Run(() =>
        {
            T.AsAdmin();
            var info = ShowInfo();
            Fill(info, "postname", account);
            Fill(info, "userpwd", "one");
            Fill(info, "userpwd2", "two");
            Fill(info, "empname", "某人");
            info.btnOK.PerformClick();

            Assert.Equal(new[] { "华星提示:\r\n-[确认密码]与[登录密码]不一致!\r\n" }, Ui.Messages);
        });
        // Nothing was written for the refused account.
        Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Store_CommonUsers where postname = @p0", account)));
    }

    /// <summary>The list as the main window opens it, filtered down to one account.</summary>
    static Pridavex_FormCommonUsers_list ShowListOf(string account)
    {
        var list = new Pridavex_FormCommonUsers_list();
        list.Show();
        Ui.Pump();
        // Typing into the account box filters the grid without a query button; the second pump
        // lets the filtered result appear.
        Find.In<TextBox>(list, "postname").Text = account;
        Ui.Pump();
        return list;
    }

    static string[] Accounts(Pridavex_FormCommonUsers_list list)
    {
        // Reads the 用户帐号 cell of every row in grid order.
        return list.dgdInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["用户帐号"].Value.ToString()).ToArray();
    }

    static void SelectOnly(DataGridView grid, int row)
    {
        // Leaves only the target row selected, since the detail, edit and delete buttons act on
        // the selection.
        grid.ClearSelection();
        grid.Rows[row].Selected = true;
    }

    [Fact]
    public void ListFindsUserByAccount()
    {
        string account = NewAccount();
        string code = T.AddUser(account, "x", "列表里的");
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowListOf(account);

            Assert.Equal(new[] { account }, Accounts(list));
            // Column 4 is read by index; it holds the 工号 that T.AddUser returned.
            Assert.Equal(code, list.dgdInfo.Rows[0].Cells[4].Value);
            Assert.Equal("列表里的", list.dgdInfo.Rows[0].Cells["姓名"].Value);
            // The id column is loaded but hidden.
            Assert.False(list.dgdInfo.Columns["id"].Visible);
            Assert.Empty(Ui.Messages);
        });
    }

    [Fact]
    public void DetailShowsTheSelectedUser()
    {
        string account = NewAccount();
        T.AddUser(account, "x", "看一看");
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowListOf(account);
            SelectOnly(list.dgdInfo, 0);
            string shownName = null, shownAccount = null;
            bool readOnly = false;
            // Registered before the click; it reads the fields after the dialog has loaded and
            // then closes it.
            Find.OnNextDialog<Pridavex_FormCommonUsers_show>(show =>
            {
                Ui.Pump();
                shownName = Find.In<TextBox>(show, "empname").Text;
                shownAccount = Find.In<TextBox>(show, "postname").Text;
                readOnly = Find.In<TextBox>(show, "empname").ReadOnly;
                show.Close();
            });
            list.btnDetial.PerformClick();

            Assert.Equal("看一看", shownName);
            Assert.Equal(account, shownAccount);
            // The detail dialog shows the user without letting the name be edited.
            Assert.True(readOnly);
            Assert.Empty(Ui.Messages);
        });
    }

    [Fact]
    public void EditChangesTheUserAndTheList()
    {
        string account = NewAccount();
        string code = T.AddUser(account, "x", "旧名字");
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowListOf(account);
            SelectOnly(list.dgdInfo, 0);
            Find.OnNextDialog<Pridavex_FormCommonUsers_update>(update =>
            {
                Ui.Pump();
                Fill(update, "empname", "新名字");
                Fill(update, "emptel", "025-12345678");
                update.btnOK.PerformClick();
            });
            list.btnEdit.PerformClick();
            Ui.Pump();

            Assert.Equal(new[] { "华星提示:\r\n修改用户成功!" }, Ui.Messages);
            Assert.Contains("新名字", list.dgdInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["姓名"].Value));
        });
        // The row is looked up by 工号, which the edit does not change.
        DataTable row = Db.Query("select empname, emptel, postname from Store_CommonUsers where empcode = @p0", code);
        Assert.Equal("新名字", row.Rows[0]["empname"]);
        Assert.Equal("025-12345678", row.Rows[0]["emptel"]);
        // The account itself was left as it was.
        Assert.Equal(account, row.Rows[0]["postname"]);
    }

    [Fact]
    public void EditRefusesAnotherUsersAccount()
    {
        string mine = NewAccount(), other = NewAccount();
        string code = T.AddUser(mine, "x", "甲");
        T.AddUser(other, "x", "乙");
        Ui.Run(() =>
        {
            T.AsAdmin();
            // Opened directly with the user's 工号 instead of through the list.
            var update = new Pridavex_FormCommonUsers_update(code);
            update.Show();
            Ui.Pump();
            // Changing the account to one that another user holds must be refused.
            Fill(update, "postname", other);
            update.btnOK.PerformClick();

            Assert.Equal(new[] { "华星提示:\r\n-[用户帐号]已经存在,请换一个!\r\n" }, Ui.Messages);
        });
        // The stored account is unchanged.
        Assert.Equal(mine, Db.Scalar("select postname from Store_CommonUsers where empcode = @p0", code));
    }

    [Fact]
    public void DeletedUserLeavesTheListAndCannotLogIn()
    {
        string account = NewAccount();
        T.AddUser(account, "pw", "要删的");
        Ui.Run(() =>
        {
            T.AsAdmin();
            var list = ShowListOf(account);
            SelectOnly(list.dgdInfo, 0);
            list.btnDelete.PerformClick();

            // A confirmation, then the success message.
            Assert.Equal(new[] { "华星提示:\r\n真的要删除吗？", "华星提示:\r\n删除成功!" }, Ui.Messages);
            Assert.DoesNotContain(account, Accounts(list));
            // The deleted user can no longer log in with the password that worked before.
            Assert.False(T.LogIn(account, "pw"));
        });
        // isaction is compared as the text "1"; T.AddUser writes it as '0' and the delete sets it
        // to "1".
        Assert.Equal("1", Db.Scalar("select isaction from Store_CommonUsers where postname = @p0", account));
    }

    [Fact]
    public void ChangedPasswordIsTheOneThatLogsIn()
    {
        string account = NewAccount();
        T.AddUser(account, "old1", "改密码的");
        Ui.Run(() =>
        {
            // Logging in first sets the current user, whose account the password form shows and
            // changes.
            Assert.True(T.LogIn(account, "old1"));
            var pwd = new Pridavex_FormCommonUsersPwd_update();
            pwd.Show();
            Ui.Pump();
            Assert.Equal(account, Find.In<Label>(pwd, "lblPostname").Text);
            Fill(pwd, "oldpwd", "old1");
            Fill(pwd, "newpwd", "new2");
            Fill(pwd, "newpwd2", "new2");
            pwd.btnOK.PerformClick();

            Assert.Equal(new[] { "华星提示:\r\n修改密码成功,下次登录请使用新密码!" }, Ui.Messages);
            Assert.True(T.LogIn(account, "new2"));
            // After the change the old password is refused.
            Assert.False(T.LogIn(account, "old1"));
        });
    }

    [Fact]
    public void WrongOldPasswordIsRefused()
    {
        string account = NewAccount();
        T.AddUser(account, "old1", "记错的");
        Ui.Run(() =>
        {
            Assert.True(T.LogIn(account, "old1"));
            var pwd = new Pridavex_FormCommonUsersPwd_update();
            pwd.Show();
            Ui.Pump();
            Fill(pwd, "oldpwd", "guess");
            Fill(pwd, "newpwd", "new2");
            Fill(pwd, "newpwd2", "new2");
            pwd.btnOK.PerformClick();

            Assert.Equal(new[] { "华星提示:\r\n-[原密码]不正确!\r\n" }, Ui.Messages);
            // The form stays open after the refusal.
            Assert.True(pwd.Visible);
        });
        // The stored hash still matches the old password, computed with the same Common.MD5 used
        // to store it.
        Assert.Equal(Common.MD5("old1"), Db.Scalar("select userpwd from Store_CommonUsers where postname = @p0", account));
    }
}
