/*
 * Tests the login dialog. Each test shows it modally through Login, which waits through
 * Ui.OnDialog until the fade-in has made the login panel visible. Login then posts the test's
 * action onto the dialog's own message loop and closes the dialog if the action left it open. Fill
 * types a name and password and presses OK. The tests check the DialogResult, the messages Ui
 * collected and Common's current-user fields. Tests that log in successfully save App.ini first
 * and restore it afterwards, because a login writes the last user into it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using selmeDor.win.UI;
using telteZo;
using telteZo.RefoForms;
using Xunit;

/// <summary>
/// The start's login dialog (Refo_FormLogin), as Program.Main shows it before the main window.
/// </summary>
public class LoginTests
{
    /// <summary>
    /// Shown for blank input, while NotAUser covers both a wrong password and a disabled user.
    /// </summary>
    const string BadInput = "-对不起，用户名或者密码有误，请您重新输入!";
    const string NotAUser = "-对不起，不是合法用户，请您重新输入!";

    /// <summary>
    /// Searches nested controls too, and Single throws when the name matches no control or more
    /// than one.
    /// </summary>
    static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Shows the login as Program.Main does (ShowDialog). Once its fade-in has shown the login panel,
    /// act runs on it from the dialog's own message loop; a login that act leaves open is then closed.
    /// Returns the login's DialogResult as act left it.
    /// </summary>
    static DialogResult Login(Action<Refo_FormLogin> act)
    {
        var login = new Refo_FormLogin();
        DialogResult afterAct = DialogResult.None;
        Exception failed = null;
        bool started = false;
        Ui.OnDialog = f =>
        {
            // Other forms are ignored, as are calls after the first start and calls made before
            // the fade-in shows pLogin. Returning false lets the handler be asked again later.
            if (f != login || started || !Find<Panel>(login, "pLogin").Visible)
                return false;
            started = true;
            // BeginInvoke runs act after this handler returns, from inside ShowDialog's loop, so
            // anything act opens gets a running message loop.
            login.BeginInvoke(new Action(() =>
            {
                // Caught here because a throw inside the message loop would escape ShowDialog. It
                // is rethrown once ShowDialog returns.
                try { act(login); }
                catch (Exception ex) { failed = ex; }
                // Read before Close, because closing a modal form whose result is None sets the
                // result to Cancel.
                afterAct = login.DialogResult;
                if (afterAct == DialogResult.None)
                    login.Close();
            }));
            return true;
        };
        // Blocks until the dialog closes, either by a login that succeeds or by the Close above.
        login.ShowDialog();
        if (failed != null)
            throw new Exception("in the login dialog: " + failed.Message, failed);
        // False means the dialog closed before its login panel ever became visible, so act never
        // ran.
        Assert.True(started, "the login panel never showed");
        return afterAct;
    }

    static void Fill(Refo_FormLogin login, string name, string password)
    {
        Find<ComboBox>(login, "username").Text = name;
        Find<TextBox>(login, "password").Text = password;
        Find<Button>(login, "btnOK").PerformClick();
    }

    [Fact]
    public void FirstUserAdminLogsInAndIsOfferedNextTime()
    {
        string ini = Path.Combine(Application.StartupPath, "App.ini");
        string before = File.ReadAllText(ini);
        try
        {
            Ui.Run(() =>
            {
                Assert.Equal(DialogResult.OK, Login(login => Fill(login, "admin", "admin")));

                Assert.Empty(Ui.Messages);
                Assert.Equal("admin", Common.PostName);
                Assert.Equal("管理员", Common.EmpName);
                // A successful login records the user in App.ini's LoginMark section, and the next
                // login offers that user.
                Assert.Equal("admin", Common.IniReadValue("LoginMark", "LastUser", ini));

                object[] offered = null;
                // This second login only reads the name list, so Login closes it afterwards.
                Login(login => offered = Find<ComboBox>(login, "username").Items.Cast<object>().ToArray());
                Assert.Contains("admin", offered);
            });
        }
        finally
        {
            File.WriteAllText(ini, before);
        }
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        Ui.Run(() =>
        {
            // A known name with the wrong password stays open, so the result is None, and the
            // message is NotAUser, not BadInput.
            Assert.Equal(DialogResult.None, Login(login => Fill(login, "admin", "not-the-password")));
            Assert.Equal(new[] { NotAUser }, Ui.Messages);
        });
    }

    [Fact]
    public void EmptyPasswordIsRefusedBeforeAnyLookup()
    {
        Ui.Run(() =>
        {
            // A password of only spaces counts as empty and gets BadInput.
            Assert.Equal(DialogResult.None, Login(login => Fill(login, "admin", "   ")));
            Assert.Equal(new[] { BadInput }, Ui.Messages);
        });
    }

    [Fact]
    public void DisabledUserIsRefusedWithTheRightPassword()
    {
        string name = "off" + Guid.NewGuid().ToString("N").Substring(0, 10);
        // The row has isaction '1' and stores the password through Common.MD5, so the correct
        // password "pw" still matches the stored value.
        Db.Exec("INSERT INTO Store_CommonUsers (guid, isaction, empcode, postname, userpwd, empname) VALUES (@p0, '1', 'T01', @p1, @p2, '停用用户')",
            Guid.NewGuid().ToString(), name, Common.MD5("pw"));
        Ui.Run(() =>
        {
            Assert.Equal(DialogResult.None, Login(login => Fill(login, name, "pw")));
            Assert.Equal(new[] { NotAUser }, Ui.Messages);
        });
    }

    [Fact]
    public void SoftKeyboardTypesThePasswordThatLogsIn()
    {
        string ini = Path.Combine(Application.StartupPath, "App.ini");
        string before = File.ReadAllText(ini);
        try
        {
            Ui.Run(() =>
            {
                string typed = null;
                DialogResult result = Login(login =>
                {
                    Find<ComboBox>(login, "username").Text = "admin";
                    // The outer handler is kept so every dialog except the keyboard is still
                    // passed on to it.
                    Func<Form, bool> openLogin = Ui.OnDialog;
                    Ui.OnDialog = f =>
                    {
                        // typed stays null until the keyboard has been used once, so only the
                        // first keyboard dialog is driven.
                        if (!(f is RefoFormKeyboard) || typed != null)
                            return openLogin(f);
                        Func<string, Button> key = text => f.Controls.OfType<Button>().Single(b => b.Text == text);
                        // Types "adm". Shift then gives "!" for the "1" key, Back removes it, the
                        // second Shift ends the shift, and "i" and "n" complete "admin".
                        foreach (string k in new[] { "a", "d", "m" })
                            key(k).PerformClick();
                        Find<Button>(f, "btnShift").PerformClick();
                        key("!").PerformClick();                      // the shifted "1"
                        Find<Button>(f, "btnBack").PerformClick();    // takes the "!" back
                        Find<Button>(f, "btnShift").PerformClick();
                        key("i").PerformClick();
                        key("n").PerformClick();
                        typed = Find<TextBox>(login, "password").Text;
                        Find<Button>(f, "btnOK").PerformClick();
                        return true;
                    };
                    // btnGetPwd is a PictureBox: raise its Click as a mouse click does.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(Find<PictureBox>(login, "btnGetPwd"), new object[] { EventArgs.Empty });
                    // Pressed after the keyboard dialog has closed with OK, so the password typed
                    // on the keyboard is the one checked.
                    Find<Button>(login, "btnOK").PerformClick();
                });

                Assert.Equal("admin", typed);
                Assert.Empty(Ui.Messages);
                Assert.Equal(DialogResult.OK, result);
            });
        }
        finally
        {
            // Restored because the successful login wrote LastUser.
            File.WriteAllText(ini, before);
        }
    }
}
