/*
 * Checks contest rules that work on the shared static state in Variables, QSOList, CountryList and
 * MainWorker. They cover station setup and country lookup for a typed call, points, refusal of
 * incomplete or wrong-mode contacts, prefix matching, bearing, distance, band and mode mapping,
 * and dupe checks. Tests that need the form use a MainFormHarness, and those that need country
 * data load the country file from a fixed path. Dispose clears the contest mode and the contact
 * list, because static values set in one test would otherwise reach the next.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    public class LogRulesTests : IDisposable
    {
        /// <summary>
        /// A fixed absolute path, so the tests that load it need that file present on the machine.
        /// </summary>
        private const string CtyDat = "/usr/share/hamradio-files/cty.dat";

        // The contest mode outlives a start (OnStart keeps it as its default): later tests get none.
        public void Dispose()
        {
            Variables.ModeForThisContest = "";
            // Contacts logged or added in one test would otherwise count as dupes and add to the
            // score in later tests.
            QSOList.QSOlist.Clear();
        }

        private static MainFormHarness StartWithCountryFile()
        {
            // Cleared before the harness is built, so the new form starts with no contacts to
            // list, score or check as dupes.
            QSOList.QSOlist.Clear();
            MainFormHarness h = new MainFormHarness();
            CountryList.OpenCountryFile(CtyDat);
            return h;
        }

        [Fact]
        public void SetupFillsTheStationATypedCallShowsItsCountryAndTheContactLoggedIsListedScoredAndCounted()
        {
            using (MainFormHarness h = StartWithCountryFile())
            {
                // Setup fills the station: its call, zone 04, continent NA and country, plus CW as
                // both the contest mode and the current mode.
                h.SetUpW5ABC();
                Assert.Equal(new[] { "W5ABC", "04", "NA", "United States of America", "CW", "CW" },
                    new[] { Variables.userCall, Variables.userCQZone, Variables.userContinent, Variables.userCountry, Variables.ModeForThisContest, Variables.currentMode });
                Assert.Equal("W5ABC", h["lblUrCall"]);
                h.Invoke("mnuBand20_Click");
                // Typing the call alone fills the worked station's continent, country, zones and
                // prefix, plus a bearing and a distance from the station.
                h["txtEntryCall"] = "DL1ABC";
                Assert.Equal(new[] { "EU", "Fed. Rep. of Germany", "14", "28", "DL1", "Bearing: 42", "Miles: 4,711" },
                    new[] { "txtEntryContinent", "txtEntryCountryWorked", "txtEntryCQZone", "txtEntryITUz", "txtEntryPrefix", "lblFormBearing", "lblFormMiles" }.Select(n => h[n]).ToArray());

                h.LogByForm("DL1ABC");
                VariablesQSORecord logged = QSOList.QSOlist.Single();
                // The contact logged through the form keeps band 20, report 599 and zone 14, and
                // scores 3, the points for another continent.
                Assert.Equal(new[] { "DL1ABC", "20", "599", "14", "3" }, new[] { logged.fldCall, logged.fldBand, logged.fldRstR, logged.fldCQZone, logged.fldPoints.ToString() });
                ListViewItem row = h.List.Items[0];
                // In the list view row, column 4 holds the call, column 16 the zone and column 42
                // the points.
                Assert.Equal(new[] { "DL1ABC", "14", "3" }, new[] { row.SubItems[4].Text, row.SubItems[16].Text, row.SubItems[42].Text });
                // lblSecAbbr and lblSecCtl run in parallel, so the index of "14" in one picks that
                // zone's label in the other, now colored as worked.
                Assert.Equal(Variables.MultiplierColorWorked, MainWorker.lblSecCtl[Array.IndexOf(MainWorker.lblSecAbbr, "14")].ForeColor);
                Assert.Contains("Fed. Rep. of Germany", h.Control<ListBox>("lstCountryWorked20").Items.Cast<string>());
                Assert.Equal(new[] { "1", "3", "2", "6" }, new[] { "lblQSO1", "lblQSO2", "lblQSO3", "lblQSO4" }.Select(n => h[n]).ToArray());

                MainWorker.OpenLogFile(MainWorker.userPathFile);
                // Reloading the file rebuilds the single contact and the total of 3 points.
                Assert.Equal("DL1ABC 3", QSOList.QSOlist.Single().fldCall + " " + MainWorker.TotalContactPoints);

                // A log file that is gone takes no contact, and the operator is told.
                AccessDatabaseManager.CloseMDBConnection();
                // The connection is closed before the file is deleted, and a second contact is
                // then logged against the missing file.
                System.IO.File.Delete(MainWorker.userPathFile);
                h.LogByForm("F5ABC");
                Assert.StartsWith("This contact was NOT saved to the log file!", h["lblDialogue"]);
            }
        }

        [Fact]
        public void PointsFollowCountryAndContinent()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                // Sets both stations' continent and country, fixes the zone at 14, runs
                // CalculatePoints and reads the points box.
                Func<string, string, string, string, string> points = (userContinent, userCountry, continent, country) =>
                {
                    Variables.userContinent = userContinent;
                    Variables.userCountry = userCountry;
                    h["txtEntryContinent"] = continent;
                    h["txtEntryCountryWorked"] = country;
                    h["txtEntryCQZone"] = "14";
                    h.Invoke("CalculatePoints");
                    return h["txtEntryPoints"];
                };
                // In these cases the same country scores 0 and another continent scores 3. Another
                // country on the same continent scores 1 in Europe and 2 in North America.
                Assert.Equal("0", points("NA", "United States", "NA", "United States"));
                Assert.Equal("1", points("EU", "Germany", "EU", "France"));
                Assert.Equal("2", points("NA", "United States", "NA", "Canada"));
                Assert.Equal("3", points("NA", "United States", "EU", "Germany"));
            }
        }

        [Fact]
        public void MissingStationOrBandAndWrongModeAreRefusedWithTheirMessage()
        {
            using (MainFormHarness h = StartWithCountryFile())
            {
                h["txtEntryCall"] = "DL1ABC";
                // With no station setup, the log is refused before anything else is checked.
                h.Invoke("LogTheContact");
                Assert.StartsWith("Please enter your call sign in Settings > Setup", h["lblDialogue"]);

                h.SetUpW5ABC();
                // With the band set to 17, the log is refused with the band message.
                Variables.currentBand = "17";
                h["txtEntryCall"] = "DL1ABC";
                h.Invoke("LogTheContact");
                Assert.StartsWith("Please select your band", h["lblDialogue"]);

                string refused = "";
                // Returns true for every form, closing only the one with this title and recording
                // it.
                h.OnDialog = f => { if (f.Text == "Wrong Mode for This Contest") { refused = f.Text; f.Close(); } return true; };
                h.Invoke("mnuBand20_Click");
                // USB is a phone mode, while setup chose CW for the contest, so the contact is
                // refused and nothing reaches the list.
                Set(h.Form, "txtEntryCall", "DL1ABC", "txtEntryRSTR", "59", "txtEntryRSTS", "59", "txtEntryMode", "USB");
                h.Invoke("LogTheContact");
                Assert.Equal("Wrong Mode for This Contest", refused);
                Assert.Empty(QSOList.QSOlist);
            }
        }

        [Fact]
        public void ExactCallsComeBeforeTheLongestPrefixAndPortableCallsTakeTheirCountryPart()
        {
            CountryList.OpenCountryFile(CtyDat);
            // The first two calls share a prefix, yet one resolves to its own entity and the other
            // to the main country, so a whole-call match is tried before the prefix.
            Assert.Equal("Guantanamo Bay 08 11", Country("KG4AC"));
            Assert.StartsWith("United States of America", Country("KG4DFX"));
            Assert.Equal("Hawaii 31 61", Country("KH6ABC"));
            Assert.Equal("United States of America 05 08", Country("W1ABC"));
            // A digit after the slash moves the call to that district's zones. A prefix before the
            // slash takes that country, /P changes nothing, and an unknown prefix gives an empty
            // string.
            Assert.Equal("United States of America 04 07", Country("W1ABC/5"));
            Assert.Equal("France 14 27", Country("F/W1ABC"));
            Assert.Equal("Fed. Rep. of Germany 14 28", Country("DL1ABC/P"));
            Assert.Equal("", Country("QQ1ABC"));
            // A /digit suffix replaces the call's own digit in the prefix, and a part before the
            // slash becomes the prefix itself. A suffix such as /QRP is dropped, leaving the
            // call's usual prefix.
            Assert.Equal(new[] { "DL1", "K5", "F", "K1", "4X1" }, new[] { "DL1ABC", "K1ABC/5", "F/K1ABC", "K1ABC/QRP", "4X1AB" }.Select(CountryList.DeterminePrefix).ToArray());
            Assert.Contains("Fed. Rep. of Germany", CountryList.countryNameUnique);
            // countryNameUnique holds each country name exactly once.
            Assert.Equal(CountryList.countryNameUnique.Length, CountryList.countryNameUnique.Distinct().Count());
        }

        [Fact]
        public void BearingDistanceBandsAndModes()
        {
            // Expected values are ranges: for the first pair of points the bearing lies between 40
            // and 44 degrees and the distance between 4600 and 4800.
            Assert.InRange(MainWorker.CalculateBearing(51.0, 10.0, 37.6, -91.87), 40, 44);
            Assert.InRange(MainWorker.CalculateDistance(51.0, 10.0, 37.6, -91.87), 4600, 4800);
            Assert.InRange(MainWorker.CalculateBearing(35.0, 139.0, 37.6, -91.87), 318, 323);
            // Sixteen-point names: 22.6 gives NNE, 224 gives SW, and 355 wraps round to N.
            Assert.Equal(new[] { "N", "NNE", "E", "SW", "N" }, new[] { 0.0, 22.6, 91, 224, 355 }.Select(MiscellaneousFunctions.ConvertBearingToLetters).ToArray());
            // Frequencies in MHz map to a band only inside its edges. 1.8 and 2.0 give 160 while
            // 1.79 gives none, and 14.35 is 20 while 14.351 is not. A comma thousands separator is
            // read, and text gives an empty string.
            Assert.Equal(new[] { "", "160", "160", "", "20", "", "10", "2", "23", "" },
                new[] { "1.79", "1.8", "2.0", "3.0", "14.35", "14.351", "29.6", "144.2", "1,296.00000", "abc" }.Select(BandSectionStateLookup.BandFromFrequency).ToArray());
            // Modes fall into three classes, and an unknown mode falls into none.
            Assert.Equal(new[] { "CW", "PH", "DIG", "" }, new[] { "CW", "USB", "FT8", "X" }.Select(RigInterface.PH_CWorDig).ToArray());
            // The frequency decides here: 14.025 gives CW even when SSB is passed, while 14.2
            // keeps SSB.
            Assert.Equal("CW", RigInterface.DetermineMode(14.025, "SSB", false));
            Assert.Equal("SSB", RigInterface.DetermineMode(14.2, "SSB", false));
        }

        [Fact]
        public void DupesArePerBandAndModeClassAndPossibleDupesMatchStartOrAnyPortion()
        {
            QSOList.QSOlist.Clear();
            // Two records go straight into the list: the first call on 20 CW with 3 points, and
            // the second on 15 CW with none.
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "DL1ABC", fldBand = "20", fldModeContest = "CW", fldPoints = 3 });
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "K1DL", fldBand = "15", fldModeContest = "CW", fldPoints = 0 });
            Variables.ModeForThisContest = "CW";
            Variables.currentBand = "20";
            // A dupe needs the same call, band and contest mode; changing the band to 15 or the
            // mode to SSB clears the warning.
            Assert.StartsWith("Duplicate!  DL1ABC was worked on 20", DupeCheck.DupeCheckFromList("DL1ABC"));
            Variables.currentBand = "15";
            Assert.Equal("", DupeCheck.DupeCheckFromList("DL1ABC"));
            Variables.ModeForThisContest = "SSB";
            Variables.currentBand = "20";
            Assert.Equal("", DupeCheck.DupeCheckFromList("DL1ABC"));

            // With false, only calls starting with the typed text match; with true, any part of a
            // call matches. Each call found is followed by a space.
            Assert.Equal("DL1ABC ", DupeCheck.PossibleDupesFromList("DL", false));
            Assert.Equal("K1DL DL1ABC ", DupeCheck.PossibleDupesFromList("DL", true));

            // Totals come from the in-memory list alone: 3 + 0 gives 3 points, and both records
            // count as CW.
            MainWorker.ScoreTotalsRefreshFromRam();
            Assert.Equal(3, MainWorker.TotalContactPoints);
            Assert.Equal(2, MainWorker.CWContactCount);
            // Neither record carries a CQ zone, so every band shows 0 contacts for zone 14.
            Assert.Equal("Contacts:  160: 0  80: 0  40: 0  20: 0  15: 0  10: 0", MainWorker.SectionContactTotals("14"));
        }
    }
}
