/*
 * Checks that refoDate, placed on a shown form, reads DateString and Datetime back correctly. Each
 * of three spellings of the unset date reads back as "1900-01-01". A set date reads back date-only
 * or with its time, depending on IsOnlyDate.
 */
using System;
using System.Windows.Forms;
using telteZo.RefoCtrls;
using Xunit;

/// <summary>refoDate as the employee screens use it: DateString in and out, "1900-01-01" for unset.</summary>
public class RefoDateTests
{
    [Fact]
    public void UnsetRoundTripsAsTheNullDate()
    {
        Ui.Run(() =>
        {
            var f = new Form();
            var d = new refoDate();
            f.Controls.Add(d);
            f.Show();
            d.IsOnlyDate = true;
            foreach (string unset in new[] { "1900-01-01", "", "1900/1/1 0:00:00" })
            {
                // A real date is written before each unset spelling, so the assertions see the
                // control switch back to the null date rather than keep an earlier value.
                d.DateString = "2021-03-04";
                d.DateString = unset;
                Assert.Equal("1900-01-01", d.DateString);
                Assert.Equal(new DateTime(1900, 1, 1), d.Datetime);
            }
        });
    }

    [Fact]
    public void ASetDateComesBackAsDateOnlyOrWithItsTime()
    {
        Ui.Run(() =>
        {
            var f = new Form();
            var d = new refoDate();
            f.Controls.Add(d);
            f.Show();

            d.IsOnlyDate = true;
            d.DateString = new DateTime(2020, 5, 6, 13, 14, 15).ToString();     // as the update form loads it from a row
            Assert.Equal("2020-05-06", d.DateString);
            Assert.Equal(new DateTime(2020, 5, 6), d.Datetime);

            d.IsOnlyDate = false;
            d.DateString = "2020-05-06 13:14:15";
            Assert.Equal("2020-05-06 13:14:15", d.DateString);
        });
    }
}
