/*
 * Checks helpers on Common and GeneralMethod: INI reads and writes, the character filter, MD5 and
 * the reversible number encoding, the format checks, list binding of a combo box, date comparison
 * and pinyin initials. The INI check works on its own temp file. The combo box check builds its
 * form inside Ui.Run.
 */
using System.IO;
using System.Windows.Forms;
using telteZo;
using welviRa;
using Xunit;

public class CommonTests
{
    [Fact]
    public void IniWriteThenReadFindsKeysInAnyCaseAndGivesEmptyForMissing()
    {
        // A fresh temp file holding one known section.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "[System]\nCompanyName=甲公司\n");
        Common.IniWriteValue("System", "ISBTitle", "入库单", path);
        // Writing the same key with a lowercase section and key must replace the existing
        // CompanyName line, not add a second one, which the last assertion counts.
        Common.IniWriteValue("system", "companyname", "乙公司", path);
        Common.IniWriteValue("LoginMark", "LastUser", "admin", path);

        Assert.Equal("乙公司", Common.IniReadValue("System", "CompanyName", path));
        Assert.Equal("入库单", Common.IniReadValue("System", "isbtitle", path));
        // Leading spaces in the key are ignored on read.
        Assert.Equal("入库单", Common.IniReadValue("System", "   ISBTitle", path));
        Assert.Equal("admin", Common.IniReadValue("LoginMark", "LastUser", path));
        Assert.Equal("", Common.IniReadValue("System", "Missing", path));
        // A file that does not exist reads as empty rather than throwing.
        Assert.Equal("", Common.IniReadValue("System", "CompanyName", path + ".none"));
        Assert.Single(File.ReadAllLines(path), l => l.StartsWith("companyname=") || l.StartsWith("CompanyName="));
    }

    [Fact]
    public void SafeFilterDropsSqlCharactersAndKeepsDatesAndChinese()
    {
        Assert.Equal("", Common.safeFilter(null));
        Assert.Equal("2026-12-14 10:30:00.5", Common.safeFilter("2026-12-14 10:30:00.5"));
        // The quote, the semicolon and the double dash are removed, while letters, spaces and
        // Chinese stay.
        Assert.Equal("张三 x drop table t", Common.safeFilter("张三' x; drop table t--"));
    }

    [Fact]
    public void Md5IsUppercaseHexOfUtf8AndNumberEncodingRoundTrips()
    {
        Assert.Equal("21232F297A57A5A743894A0E4A801FC3", Common.MD5("admin"));
        // The encoded form must differ from the plain number yet decode back exactly. Empty text
        // round-trips to empty.
        string stored = Common.NumberMD5_A("13912345678");
        Assert.NotEqual("13912345678", stored);
        Assert.Equal("13912345678", Common.NumberMD5_D(stored));
        Assert.Equal("", Common.NumberMD5_D(Common.NumberMD5_A("")));
    }

    [Fact]
    public void ValidChecksAcceptTheirFormatAndRefuseTheEdges()
    {
        // Zero passes the whole-number check, while negative, fractional and empty text fail.
        Assert.True(Common.IsValidNumberValue("0"));
        Assert.False(Common.IsValidNumberValue("-1"));
        Assert.False(Common.IsValidNumberValue("1.5"));
        Assert.False(Common.IsValidNumberValue(""));
        // Three decimal places is the most a price may have, and negatives fail.
        Assert.True(Common.IsValidPrice3bit("12.345"));
        Assert.False(Common.IsValidPrice3bit("12.3456"));
        Assert.False(Common.IsValidPrice3bit("-2"));
        Assert.True(Common.IsValidMob("13912345678"));
        Assert.False(Common.IsValidMob("1391234567"));
        Assert.False(Common.IsValidNumberChar("139a"));
        Assert.True(Common.IsValidEmail("a.b@example.com"));
        Assert.False(Common.IsValidEmail("a@b"));
        Assert.True(Common.IsValidPostCode("210000"));
        Assert.False(Common.IsValidPostCode("21000"));
        // 18 characters ending in X pass, and 16 characters fail.
        Assert.True(Common.IsValidPID("32010219800101123X"));
        Assert.False(Common.IsValidPID("3201021980010112"));
    }

    [Fact]
    public void BindComboBoxFromListStoresEachItemsIndexAsItsValue()
    {
        Ui.Run(() =>
        {
            var form = new Form();
            var cbo = new ComboBox();
            form.Controls.Add(cbo);
            form.Show();
            new GeneralMethod().BindComboBox(cbo, new[] { "2025", "2026", "2027" });
            // Each item's Value is its index as text, so "1" selects the second year.
            cbo.SelectedValue = "1";
            Assert.Equal("2026", cbo.Text);
            Assert.Equal("2", ((ValueObject)cbo.Items[2]).Value);
        });
    }

    [Fact]
    public void DatesCompareAndPinyinInitials()
    {
        // Positive when the first date is later, negative when it is earlier.
        Assert.True(GeneralMethod.TCompare("2026-12-14", "2026-01-01") > 0);
        Assert.True(GeneralMethod.TCompare("1900-01-01", "2026-01-01") < 0);
        // Each Chinese character gives its upper-case pinyin initial, and the digit is kept.
        Assert.Equal("CP1", GeneralMethod.getStringToPY("产品1"));
    }
}
