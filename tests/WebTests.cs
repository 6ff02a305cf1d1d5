using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    /// <summary>
    /// The contest status upload (to stubs/score_receiver.py) and the country file download (from
    /// /usr/share/hamradio-files served by python3 -m http.server), on ports 41750-41769.
    /// </summary>
    public class WebTests : IDisposable
    {
        private const string HamradioFiles = "/usr/share/hamradio-files";
        private readonly List<Process> servers = new List<Process>();

        [Fact]
        public void UploadNowPostsTheScoreAndTheMinuteTickDoesWhenDue()
        {
            string received = Path.Combine(MainFormHarness.Home, "received.txt");
            File.Delete(received);
            Serve(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/score_receiver.py") + " 41750 " + received, 41750);
            QSOList.QSOlist.Clear();
            using (MainFormHarness h = new MainFormHarness())
            {
                LogTwoContacts(h);
                bool clicked = false;
                h.OnDialog = f =>
                {
                    if (!(f is frmWebContestUploaderOther)) return false;
                    if (!clicked)
                    {
                        f.Controls["txtURL"].Text = "http://127.0.0.1:41750/";
                        ((CheckBox)f.Controls["chkEnabled"]).Checked = true;
                        ((NumericUpDown)f.Controls["numInterval"]).Value = 2;
                        ((Button)f.Controls["btnUploadNow"]).PerformClick();
                        clicked = true;
                    }
                    else if (f.Controls["lblResult"].Text.Contains("reply 200 OK: OK"))
                    {
                        ((Button)f.Controls["btnOK"]).PerformClick();
                    }
                    return true;
                };
                h.Invoke("otherOnlineScoreSitesToolStripMenuItem_Click", null, null);
                string[] posts = Posts(received);
                Assert.Single(posts);
                foreach (string total in new[] { "<contest>CQ-WW-CW</contest>", "<qso band=\"total\" mode=\"ALL\">2</qso>", "<point band=\"total\" mode=\"ALL\">6</point>",
                    "mode=\"ALL\" type=\"zone\">2</mult>", "mode=\"ALL\" type=\"country\">2</mult>", "<score>24</score>", "<call>W5ABC</call>", "<cqzone>04</cqzone>" })
                {
                    Assert.Contains(total, posts[0]);
                }

                h.Invoke("tmrMinute_Tick", null, null);
                MainFormHarness.Pump(1000);
                Assert.Single(Posts(received));
                h.Invoke("tmrMinute_Tick", null, null);
                MainFormHarness.PumpUntil(() => Posts(received).Length == 2, 10000);
            }
        }

        [Fact]
        public void DownloadCountryFilesReplacesTheFileAndTheCountGrows()
        {
            Serve("-m http.server --bind 127.0.0.1 41751 --directory " + HamradioFiles, 41751);
            using (MainFormHarness h = new MainFormHarness())
            {
                int before = CountryList.countryCounterUnique;
                Assert.Equal("", Country("JT1CO"));
                string message = Download(h, "http://127.0.0.1:41751/cty.dat");
                Assert.Equal(File.ReadAllBytes(HamradioFiles + "/cty.dat"), File.ReadAllBytes(CountryFile));
                Assert.True(CountryList.countryCounterUnique > 300 && CountryList.countryCounterUnique > before);
                Assert.Contains("It knows " + CountryList.countryCounterUnique + " entities", message);
                Assert.Equal("Mongolia", Country("JT1CO"));
            }
        }

        [Fact]
        public void AFailedDownloadOrOneThatIsNotACountryFileKeepsTheFileInUse()
        {
            Serve("-m http.server --bind 127.0.0.1 41752 --directory " + HamradioFiles, 41752);
            using (MainFormHarness h = new MainFormHarness())
            {
                byte[] kept = File.ReadAllBytes(CountryFile);
                int count = CountryList.countryCounterUnique;
                // Nothing listens on 41753; the server has no such file; MASTER.SCP is not a country file.
                foreach (string url in new[] { "http://127.0.0.1:41753/cty.dat", "http://127.0.0.1:41752/none.dat", "http://127.0.0.1:41752/MASTER.SCP" })
                {
                    Assert.Contains("could not be downloaded from " + url, Download(h, url));
                    Assert.Equal(kept, File.ReadAllBytes(CountryFile));
                    Assert.Equal(count, CountryList.countryCounterUnique);
                }
            }
        }

        /// <summary>
        /// Settings > Setup with the call W5ABC in CW, then DL1ABC and JA1ABC logged on 20 m:
        /// 6 points, 2 zones and 2 countries.
        /// </summary>
        private static void LogTwoContacts(MainFormHarness h)
        {
            h.OnDialog = f =>
            {
                if (!(f is frmSetupSpecific)) return false;
                f.Controls["txtCall"].Text = "W5ABC";
                ((ComboBox)f.Controls["cboMode"]).SelectedItem = "CW";
                ((Button)f.Controls["btnOK"]).PerformClick();
                return true;
            };
            h.Invoke("ShowSetupForm");
            h.Invoke("mnuBand20_Click", null, null);
            foreach (string call in new[] { "DL1ABC", "JA1ABC" })
            {
                h.Control<TextBox>("txtEntryCall").Text = call;
                h.Invoke("txtEntryRSTR_Enter", h.Control<TextBox>("txtEntryRSTR"), EventArgs.Empty);
                h.Invoke("LogTheContact");
                MainFormHarness.PumpUntil(() => !h.Field<System.ComponentModel.BackgroundWorker>("backgroundWorker1").IsBusy, 10000);
            }
        }

        private static string Country(string call)
        {
            int index = 0, count = 0;
            byte found = 0;
            CountryList.CountryLookup(call, CountryList.countryPrefix, CountryList.countryCounter, ref index, ref count, ref found);
            return found == 1 ? CountryList.countryName[index] : "";
        }

        private static string CountryFile
        {
            get { return Path.Combine(MainFormHarness.Home, "FENVIDEX Software", "Shared", "cty.dat"); }
        }

        /// <summary>
        /// File > Download Country Files: types the URL into the address box, returns the message.
        /// </summary>
        private static string Download(MainFormHarness h, string url)
        {
            string message = null;
            h.OnDialog = f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    message = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    f.Close();
                }
                else if (f.Text == "Download Country Files")
                {
                    f.Controls.OfType<TextBox>().Single().Text = url;
                    f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
                return true;
            };
            h.Invoke("mnuDownloadCountryFiles_Click", null, null);
            return message;
        }

        private static string[] Posts(string file)
        {
            return File.Exists(file) ? File.ReadAllText(file).Split(new[] { "-----\n" }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
        }

        private void Serve(string arguments, int port)
        {
            servers.Add(Process.Start(new ProcessStartInfo("python3", arguments) { UseShellExecute = false }));
            MainFormHarness.PumpUntil(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }, 10000);
        }

        public void Dispose()
        {
            Variables.ModeForThisContest = "";
            QSOList.QSOlist.Clear();
            foreach (Process server in servers)
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
