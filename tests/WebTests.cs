/*
 * Tests the contest status upload and the country file download against local Python servers.
 * Every server started with Serve is kept in servers, and Dispose kills each one and resets shared
 * statics. The upload stub appends each POST to a file with "-----\n" after it, and Posts splits
 * that file back into posts. The download test serves a directory and checks that only a real
 * country file replaces the one in use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The contest status upload (to stubs/score_receiver.py) and the country file download (from
    /// /usr/share/hamradio-files served by python3 -m http.server), on ports 41750-41769.
    /// </summary>
    public class WebTests : IDisposable
    {
        private const string HamradioFiles = "/usr/share/hamradio-files";
        /// <summary>
        /// The country file in the shared folder that the download replaces and the program reads.
        /// </summary>
        private static readonly string CountryFile = Path.Combine(Shared, "cty.dat");
        private readonly List<Process> servers = new List<Process>();

        [Fact]
        public void UploadNowPostsTheScoreAndTheMinuteTickDoesWhenDue()
        {
            string received = Path.Combine(Home, "received.txt");
            File.Delete(received);
            servers.Add(Serve(Stub("score_receiver.py") + " 41750 " + received, 41750));
            QSOList.QSOlist.Clear();
            using (MainFormHarness h = new MainFormHarness())
            {
                // W5ABC in CW logs DL1ABC and JA1ABC on 20 m: 6 points, 2 zones and 2 countries.
                h.SetUpW5ABC();
                h.Invoke("mnuBand20_Click");
                h.LogByForm("DL1ABC");
                h.LogByForm("JA1ABC");
                bool clicked = false;
                h.OnDialog = f =>
                {
                    if (!(f is frmWebContestUploaderOther)) return false;
                    // When the uploader first opens, the handler fills the URL, enables uploads
                    // every 2 and presses Upload Now. On later calls it waits for a 200 OK result
                    // and then presses OK.
                    if (!clicked) clicked = Set(f, "txtURL", "http://127.0.0.1:41750/", "chkEnabled", true, "numInterval", 2) && Press(f, "Upload Now");
                    else if (f.Controls["lblResult"].Text.Contains("reply 200 OK: OK")) Press(f, "OK");
                    return true;
                };
                h.Invoke("otherOnlineScoreSitesToolStripMenuItem_Click");
                string[] posts = Posts(received);
                // Exactly one post comes from Upload Now. Its score is 24 = 6 points × (2 zones +
                // 2 countries).
                Assert.Single(posts);
                foreach (string total in new[] { "<contest>CQ-WW-CW</contest>", "<qso band=\"total\" mode=\"ALL\">2</qso>", "<point band=\"total\" mode=\"ALL\">6</point>",
                    "mode=\"ALL\" type=\"zone\">2</mult>", "mode=\"ALL\" type=\"country\">2</mult>", "<score>24</score>", "<call>W5ABC</call>", "<cqzone>04</cqzone>" })
                {
                    Assert.Contains(total, posts[0]);
                }

                // With an interval of 2, the first tick must not post (the 1 s pump gives a stray
                // post time to arrive) and the second must.
                h.Invoke("tmrMinute_Tick");
                Pump(1000);
                Assert.Single(Posts(received));
                h.Invoke("tmrMinute_Tick");
                PumpUntil(() => Posts(received).Length == 2, 10000);
            }
        }

        [Fact]
        public void DownloadCountryFilesReplacesTheFileOnlyWithACountryFile()
        {
            servers.Add(Serve("-m http.server --bind 127.0.0.1 41751 --directory " + HamradioFiles, 41751));
            using (MainFormHarness h = new MainFormHarness())
            {
                // File bytes and entity count are saved first, to show that failed downloads
                // change neither.
                byte[] kept = File.ReadAllBytes(CountryFile);
                int before = CountryList.countryCounterUnique;
                // Nothing listens on 41752; MASTER.SCP is not a country file.
                foreach (string url in new[] { "http://127.0.0.1:41752/cty.dat", "http://127.0.0.1:41751/MASTER.SCP" })
                {
                    Assert.Contains("could not be downloaded from " + url, Download(h, url));
                    Assert.Equal(kept, File.ReadAllBytes(CountryFile));
                    Assert.Equal(before, CountryList.countryCounterUnique);
                }

                // The file in use before the download knows no country for JT1CO; the served one
                // does.
                Assert.Equal("", Country("JT1CO"));
                string message = Download(h, "http://127.0.0.1:41751/cty.dat");
                Assert.Equal(File.ReadAllBytes(HamradioFiles + "/cty.dat"), File.ReadAllBytes(CountryFile));
                Assert.True(CountryList.countryCounterUnique > 300 && CountryList.countryCounterUnique > before);
                Assert.Contains("It knows " + CountryList.countryCounterUnique + " entities", message);
                Assert.StartsWith("Mongolia", Country("JT1CO"));
            }
        }

        /// <summary>File > Download Country Files from the URL; gives the message shown.</summary>
        private static string Download(MainFormHarness h, string url)
        {
            string message = null;
            h.OnDialog = f =>
            {
                // The URL prompt is answered with url. A message box's text is read from its
                // private msgbox_text field, and then the box is closed.
                if (!IsMessageBox(f)) return Answer(f, null, url);
                message = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.Close();
                return true;
            };
            h.Invoke("mnuDownloadCountryFiles_Click");
            return message;
        }

        private static string[] Posts(string file)
        {
            // A missing file gives no posts. RemoveEmptyEntries drops the empty piece after the
            // last separator.
            return File.Exists(file) ? File.ReadAllText(file).Split(new[] { "-----\n" }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
        }

        public void Dispose()
        {
            Variables.ModeForThisContest = "";
            QSOList.QSOlist.Clear();
            foreach (Process server in servers)
            {
                // Each server is killed and waited for, so the next test can bind the same port.
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
