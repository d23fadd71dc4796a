using System;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace EasyPassword.Tests
{
    /// <summary>
    /// The maker's shared helpers in ValdaLor: the barcode's check digit, Unix time, the second
    /// date filter of a query and the list moves.
    /// </summary>
    public class SharedCodeTests
    {
        [Fact]
        public void AnEightDigitCodeEndsInItsCheckDigit()
        {
            // 1234567 has the check digit 0, drawn as 'a'.
            Assert.EndsWith("a+", Numeral.EAN13("12345670"));
        }

        [Fact]
        public void ALocalTimeGoesBackToItsUnixTime()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Tehran");
            TimeZoneInfo.ClearCachedData();
            try
            {
                Assert.Equal(1500000000L, Zaman.GetUnixTime(Zaman.UnixTimeToDateTime(1500000000)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void EachDateFilterFillsItsOwnMarker()
        {
            TestDb.Fresh();
            DateTime day = DateTime.Today;
            string text = Utils.GetDateCmd("select * from Logs where 1 = 1  and ID in (select ID from Logs where 1 = 1 )", "DateAndTime", day, day.AddDays(1), "RegTime", day, day.AddDays(1)).CommandText;
            Assert.Contains("DateAndTime >= @date1", text);
            Assert.Contains("RegTime >= @date3", text);
        }

        [Fact]
        public void TheFirstItemMovedUpAndTheLastMovedDownStayWhereTheyAre()
        {
            var list = new ListView();
            var form = new Form();
            form.Controls.Add(list);
            form.Show();
            // The move numbers the first column anew, so each item is known by its Tag.
            list.Items.AddRange(new[] { "a", "b", "c" }.Select(t => new ListViewItem(t) { Tag = t }).ToArray());
            list.Items[0].Selected = true;
            Utils.MoveListViewItems(list, Utils.MoveDirection.Up);
            list.Items[0].Selected = false;
            list.Items[2].Selected = true;
            Utils.MoveListViewItems(list, Utils.MoveDirection.Down);
            Assert.Equal(new[] { "a", "b", "c" }, list.Items.Cast<ListViewItem>().Select(i => i.Tag));
            form.Dispose();
        }
    }
}
