/*
 * Tests the main form's views and small dialogs: statistics, shortcut list, mode override,
 * frequency column, bearing label and operating time. Dialogs are met through the harness's
 * OnDialog callback, which receives each form shown and returns whether it handled it. Tests that
 * change shared statics in QSOList, Variables and MainWorker set them back inside the using block.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    public class ViewTests
    {
        private static VariablesQSORecord Contact(string band, string call, string continent, string country, string zone, double points)
        {
            // Sets only the fields these tests need; every other field keeps its default.
            return new VariablesQSORecord { fldBand = band, fldCall = call, fldContinent = continent, fldCountryWorked = country, fldCQZone = zone, fldPoints = points };
        }

        private static string[] Row(ListView lv, string first)
        {
            // Gives every column text, the first included, of the row whose first column equals
            // first. First throws if there is no such row.
            return lv.Items.Cast<ListViewItem>().First(i => i.Text == first).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void StatisticsCountTheLogPerBandAndContinent()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                // On 20 m: 3 contacts, 9 points, 2 countries and 2 zones. On 40 m: 2 contacts and
                // 3 points, since K1AR scores 0. The totals are 5 contacts and 12 points. The
                // count columns add up per band to 4 and 4 because Germany and zone 14 appear on
                // both bands. Continents count contacts, so EU gets 3.
                QSOList.QSOlist.AddRange(new[]
                {
                    Contact("20", "DL1ABC", "EU", "Fed. Rep. of Germany", "14", 3), Contact("20", "DL2XY", "EU", "Fed. Rep. of Germany", "14", 3),
                    Contact("20", "JA1AA", "AS", "Japan", "25", 3), Contact("40", "DL1ABC", "EU", "Fed. Rep. of Germany", "14", 3),
                    Contact("40", "K1AR", "NA", "United States", "5", 0),
                });
                ListView bands = null, continents = null;
                // Takes the two list views from the statistics dialog and closes it. For any other
                // form it returns false.
                h.OnDialog = f =>
                {
                    if (!(f is frmStatistics)) return false;
                    bands = (ListView)f.Controls["lvBands"];
                    continents = (ListView)f.Controls["lvContinents"];
                    f.Close();
                    return true;
                };
                h.Invoke("statisticsToolStripMenuItem_Click");
                // The log is cleared before the asserts, so a failing assert leaves no contacts
                // behind for the next test.
                QSOList.QSOlist.Clear();

                Assert.Equal(new[] { "20", "3", "9", "2", "2" }, Row(bands, "20"));
                Assert.Equal(new[] { "10", "0", "0", "0", "0" }, Row(bands, "10"));
                Assert.Equal(new[] { "Total", "5", "12", "4", "4" }, Row(bands, "Total"));
                Assert.Equal(new[] { "EU", "3" }, Row(continents, "EU"));
                Assert.Equal(new[] { "NA", "1" }, Row(continents, "NA"));
            }
        }

        [Fact]
        public void ShortcutListHoldsTheKeysForm1Handles()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                h.Invoke("shortcutListToolStripMenuItem_Click");
                Form list = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Shortcut List");
                string[] keys = ((ListView)list.Controls["lvShortcuts"]).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                list.Close();

                // Order matters: 19 Ctrl keys, 13 Ctrl+Shift keys, Esc, F1 to F12, then Up and
                // Down, 47 entries in all.
                string[] expected = "ABDEFGIKLMNPQRSTWXZ".Select(c => "Ctrl+" + c).Concat("CDEFGMNRSTWXZ".Select(c => "Ctrl+Shift+" + c))
                    .Concat(new[] { "Esc" }).Concat(Enumerable.Range(1, 12).Select(n => "F" + n)).Concat(new[] { "Up", "Down" }).ToArray();
                Assert.Equal(expected, keys);
            }
        }

        [Fact]
        public void ModeOverrideLandsInTheNextLoggedContact()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                h.OnDialog = f =>
                {
                    // Any other dialog is closed. The override dialog gets RTTY selected and then
                    // OK pressed, because Set returned true.
                    if (!(f is frmModeOverride)) f.Close();
                    else if (Set(f, "lstModes", "RTTY")) Press(f, "OK");
                    return true;
                };
                new frmModeOverride(h.Control<Label>("lblDialogue"), h.Control<Label>("lblRecentContacts")).ShowDialog();
                Assert.Equal("RTTY override", h["lblRecentContacts"]);

                Variables.userCall = "W5ABC";
                // An RTTY contest with the mode box on CW: the override is what is logged and checked.
                Variables.ModeForThisContest = "RTTY";
                Set(h.Form, "txtEntryCall", "DL1ABC", "txtEntryRSTR", "599", "txtEntryCQZone", "14", "txtEntryRSTS", "599", "txtEntryMode", "CW");
                h.Form.LogTheContact();
                // The contact reaches the log only while the message loop is pumped, so the test
                // waits up to 10 s.
                PumpUntil(() => QSOList.QSOlist.Count == 1, 10000);
                string mode = QSOList.QSOlist[0].fldMode;
                // The shared statics are reset before the assert, so a failure still leaves them
                // restored.
                MainWorker.OverrideModeValue = Variables.userCall = "";
                Variables.ModeForThisContest = "CW";
                QSOList.QSOlist.Clear();
                Assert.Equal("RTTY", mode);
            }
        }

        [Fact]
        public void FrequencyColumnAndLongPathBearingToggle()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                ListView list = h.List;
                MainWorker.ShowFrequencyColumn(list);
                // Column 19 starts hidden: the first call gives it a width and the second sets it
                // back to 0.
                Assert.True(list.Columns[19].Width > 0);
                MainWorker.ShowFrequencyColumn(list);
                Assert.Equal(0, list.Columns[19].Width);

                Label bearing = h.Control<Label>("lblFormBearing");
                bearing.Text = "Bearing: 250";
                h.Invoke("lblFormBearing_Click");
                // Long path adds 180 degrees: 250 + 180 = 430, wrapped to 70. A second click
                // returns to the short path, and a compass point flips to its opposite (NNE to
                // SSW).
                Assert.Equal("Bearing: 70", bearing.Text);
                Assert.True(MainWorker.BearingLongPath);
                h.Invoke("lblFormBearing_Click");
                Assert.Equal("Bearing: 250", bearing.Text);
                bearing.Text = "Bearing: NNE";
                h.Invoke("lblFormBearing_Click");
                Assert.Equal("Bearing: SSW", bearing.Text);
            }
        }

        [Fact]
        public void OperatingTimeIsSetOnlyFromATextThatParses()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                string answer = "";
                // Every dialog is answered with the current value of answer.
                h.OnDialog = f => Answer(f, null, answer);
                MainWorker.ContestSecondsElapsed = 3723;
                // Rejected texts are letters, 75 minutes, a negative time and four fields. None of
                // them may change 3723 s (1:02:03).
                foreach (string bad in new[] { "abc", "1:75", "-1:00", "1:2:3:4" })
                {
                    answer = bad;
                    h.Invoke("lblOperatingTime_Click");
                    Assert.Equal(3723, MainWorker.ContestSecondsElapsed);
                }
                answer = "26:30";
                h.Invoke("lblOperatingTime_Click");
                // 26:30 is read as hours and minutes and shown as 26:30:00, so hours may pass 24.
                Assert.Equal("26:30:00", h["lblOperatingTime"]);
                MainWorker.ContestSecondsElapsed = 0;
            }
        }
    }
}
