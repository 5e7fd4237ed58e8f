using System;
using System.Linq;
using System.Windows.Forms;
using selmeDor.win.UI;
using Xunit;

/// <summary>Controls by name, the login, and users of the test's own.</summary>
static class T
{
    /// <summary>A unique text: prefix + 8 hex digits.</summary>
    public static string Unique(string prefix)
    {
        return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    /// <summary>Removes the users and stores a test made, by account and by name.</summary>
    public static void Remove(System.Collections.Generic.IEnumerable<string> accounts, System.Collections.Generic.IEnumerable<string> stores)
    {
        foreach (string a in accounts)
            Db.Exec("delete from Store_CommonUsers where postname = @p0", a);
        foreach (string n in stores)
            Db.Exec("delete from Store_Stores where storename = @p0", n);
    }

    /// <summary>The state the login leaves for the first user (admin, id 1).</summary>
    public static void AsAdmin()
    {
        telteZo.Common.PostID = "1";
        telteZo.Common.PostName = "admin";
        telteZo.Common.EmpCode = "0001";
        telteZo.Common.EmpName = "管理员";
    }

    /// <summary>A user stored as the program stores one (password as Common.MD5); returns its 工号.</summary>
    public static string AddUser(string account, string password, string name)
    {
        string code = Unique("T");
        Db.Exec("insert into Store_CommonUsers (inputempid, modifyempid, isaction, empcode, postname, userpwd, empname, empgender) " +
                "values (1, 1, '0', @p0, @p1, @p2, @p3, 0)", code, account, telteZo.Common.MD5(password), name);
        return code;
    }

    /// <summary>
    /// Logs in through the start's login dialog, shown as Program.Main shows it (ShowDialog): once its
    /// fade-in shows the login panel, the account and password are typed and 登录 clicked. True when
    /// the login accepts (DialogResult OK). App.ini's [LoginMark] that it writes is put back afterwards.
    /// </summary>
    public static bool LogIn(string account, string password)
    {
        string ini = System.IO.Path.Combine(Application.StartupPath, "App.ini");
        string before = System.IO.File.ReadAllText(ini);
        try
        {
            var login = new Refo_FormLogin();
            DialogResult result = DialogResult.None;
            bool started = false;
            Ui.OnDialog = f =>
            {
                if (f != login || started || !Find.In<Panel>(login, "pLogin").Visible)
                    return false;
                started = true;
                login.BeginInvoke((Action)(() =>
                {
                    Find.In<ComboBox>(login, "username").Text = account;
                    Find.In<TextBox>(login, "password").Text = password;
                    Find.In<Button>(login, "btnOK").PerformClick();
                    result = login.DialogResult;
                    if (result == DialogResult.None)
                        login.Close();
                }));
                return true;
            };
            login.ShowDialog();
            Ui.OnDialog = null;
            Assert.True(started, "the login panel never showed");
            return result == DialogResult.OK;
        }
        finally
        {
            System.IO.File.WriteAllText(ini, before);
        }
    }

}
