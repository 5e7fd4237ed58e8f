/*
 * Checks three small standalone tools: a form that saves print titles to App.ini next to the
 * executable and loads them again, and two licence forms that refuse an unknown CD key or a
 * missing licence count.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SmallProgramsTests
{
    /// <summary>
    /// This local Find hides the shared Find class inside this class; it looks for a control of
    /// that name at any depth and throws unless there is exactly one.
    /// </summary>
    static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    [Fact]
    public void PrintTitleToolSavesTheTitlesAndShowsThemWhenOpenedAgain()
    {
        string ini = Path.Combine(Application.StartupPath, "App.ini");
        // The ini file's text is kept so the finally block can put it back whatever the test does
        // to it.
        string before = File.ReadAllText(ini);
        try
        {
            Ui.Run(() =>
            {
                var form = new WindowsApplication2.Form1();
                form.Show();
                Find<TextBox>(form, "Companyname").Text = "测试公司";
                Find<TextBox>(form, "isbtitle").Text = "测试入库单";
                Find<TextBox>(form, "ptintt").Text = "测试页脚";
                Find<Button>(form, "btnD").PerformClick();
                form.Close();
                // btnD must write the company name to the file as a CompanyName= line before the
                // form is opened again.
                Assert.Contains("CompanyName=测试公司", File.ReadAllLines(ini));

                var again = new WindowsApplication2.Form1();
                again.Show();
                Assert.Equal("测试公司", Find<TextBox>(again, "Companyname").Text);
                Assert.Equal("测试入库单", Find<TextBox>(again, "isbtitle").Text);
                Assert.Equal("测试页脚", Find<TextBox>(again, "ptintt").Text);
                Find<TextBox>(again, "isbtitle").Text = "";
                // After the title box is emptied, clicking b brings the saved title back.
                Find<Button>(again, "b").PerformClick();
                Assert.Equal("测试入库单", Find<TextBox>(again, "isbtitle").Text);
            });
        }
        finally
        {
            File.WriteAllText(ini, before);
        }
    }

    [Fact]
    public void LicenceToolRefusesAnUnknownCdKey()
    {
        Ui.Run(() =>
        {
            Ui.OnDialog = f =>
            {
                if (!(f is FenvaLia.FormCDkey)) return false;
                Find<TextBox>(f, "txtCDkey").Text = "ABCD-1234";
                // Setting DialogResult to OK submits the key without clicking a button.
                f.DialogResult = DialogResult.OK;
                return true;
            };
            var form = new FenvaLia.FormPower();
            form.Show();
            Ui.Pump();
            Assert.Contains(Ui.Messages, m => m.Contains("CDKey不存在"));
            // After refusing the key, FormPower must already be disposed.
            Assert.True(form.IsDisposed);
        });
    }

    [Fact]
    public void LicenceToolRefusesWithoutALicenceCount()
    {
        Ui.Run(() =>
        {
            // Only the constructor runs here, and it must already show the message and set the
            // count label to "0".
            var form = new FenvaLia.Form1();
            Assert.Contains(Ui.Messages, m => m.Contains("授权数已经被非法修改"));
            Assert.Equal("0", Find<Label>(form, "lblCanCount").Text);
        });
    }
}
