/*
 * Tests the call-history lookup and the super check partial (SCP) lists, both through the main
 * form and by calling HistoryFile and SuperCheckPartial directly. Each test writes its own history
 * or SCP file under the Shared folder. Dispose resets the static SCP switches and empties the
 * static QSO list, because these statics outlive every form and would otherwise carry one test's
 * state into the next. Form tests drive the window through MainFormHarness by setting control text
 * and invoking handlers by name. The direct tests build bare controls and read back what the
 * static methods wrote into them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    public sealed class AssistTests : IDisposable
    {
        private static readonly string History = Path.Combine(Shared, "CQWW_History.txt");
        private static readonly string Scp = Path.Combine(Shared, "MASTER.SCP");

        /// <summary>
        /// Reopening with a null path after the switches are cleared leaves SuperCheckPartial with
        /// no file open, so a later test sees only the lines it writes itself.
        /// </summary>
        public void Dispose()
        {
            SuperCheckPartial.SCPEnabled = false;
            SuperCheckPartial.showResultsOnSeperateForm = false;
            SuperCheckPartial.currentlyShowingForm = false;
            SuperCheckPartial.SCPFilePath = null;
            SuperCheckPartial.OpenSCPFile();
            QSOList.QSOlist.Clear();
        }

        private static void EmptyFolders()
        {
            // The whole Root tree is removed, not only Shared, so nothing an earlier test wrote
            // under Root is left when the next harness starts.
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            Directory.CreateDirectory(Shared);
        }

        private static string LeaveCall(MainFormHarness h, string call)
        {
            // Setting the text alone does not run the lookup; the Leave handler does, and the name
            // box is read as soon as it returns.
            h["txtEntryCall"] = call;
            h.Invoke("txtEntryCall_Leave", h.Form, EventArgs.Empty);
            return h["txtEntryNameR"];
        }

        private static string[] Listed(RichTextBox box)
        {
            return box.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void HistoryLineFillsTheNameOfANewContactAndTheDialogue()
        {
            EmptyFolders();
            // The "#" line is skipped and the "!!Order!!" header sets the column order, so Name
            // comes from the second field even though other columns follow it.
            File.WriteAllLines(History, new[] { "# N1MM style, other order", "!!Order!!,Call,Name,Unknown,CQZone", "DL1ABC,Hans,x,14" });
            using (MainFormHarness h = new MainFormHarness(false))
            {
                Assert.Equal("Hans", LeaveCall(h, "DL1ABC"));
                Assert.Contains("Name: Hans", h["lblDialogue"]);
                // The name is cleared first, so the empty result for K1ABC shows the lookup left
                // the box empty rather than keeping Hans.
                h["txtEntryNameR"] = "";
                Assert.Equal("", LeaveCall(h, "K1ABC"));
            }
        }

        [Fact]
        public void HistoryFileWrittenOnCloseHoldsTheLogAndIsReadOnTheNextStart()
        {
            EmptyFolders();
            File.WriteAllLines(History, new[] { "!!Order!!,Call,Name", "K1ABC,Bob", "DL1ABC,Old" });
            using (MainFormHarness h = new MainFormHarness(false))
            {
                VariablesQSORecord qso = new VariablesQSORecord { fldCall = "DL1ABC", fldNameR = "Hans", fldCQZone = "14", fldCountryWorked = "Fed. Rep. of Germany" };
                // The contact is stored with AddRecord and also put in QSOlist, so it is in the
                // log when the harness closes and the history file is rewritten.
                MainWorker.AddRecord(qso, 0);
                QSOList.QSOlist.Add(qso);
            }
            string[] lines = File.ReadAllLines(History);
            // The rewritten header uses a fixed order with Call first and Name seventh, so the
            // DL1ABC row has 14 in field two, the country in field four and Hans in field seven.
            Assert.Contains("!!Order!!,Call,CQZone,ITUZone,Country,Continent,Prefix,Name,State,County,Section,Grid,Age,Power,Class,Check,SPC,IOTA,TenTen", lines);
            Assert.Contains("DL1ABC,14,,Fed. Rep. of Germany,,,Hans,,,,,,,,,,,", lines);
            // K1ABC is not in the log, but its line from the old file is kept, with Bob moved into
            // the Name column of the new order.
            Assert.Contains(lines, l => l.StartsWith("K1ABC,,,,,,Bob,"));

            // Deleting the stored log makes the second start begin with an empty QSO list, so the
            // name for DL1ABC can only come from the history file.
            File.Delete(Path.Combine(SettingsFolder, "LogData.mdb"));
            using (MainFormHarness h = new MainFormHarness(false))
            {
                Assert.Empty(QSOList.QSOlist);
                Assert.Equal("Hans", LeaveCall(h, "DL1ABC"));
            }
        }

        [Fact]
        public void TypedFragmentListsTheFilesPartialsOverThePossibleDupes()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                File.WriteAllLines(Scp, new[] { "# test file", "DL1ABC", "DL1ABD", "DL1XYZ", "K1ABC" });
                // Fill answers the settings dialog that the menu item opens, turning SCP on with
                // results shown inside the main form.
                h.OnDialog = Fill<frmSuperCPSettings>("chkEnabled", true, "chkSeparateForm", false);
                h.Invoke("superCheckPartialToolStripMenuItem_Click");
                RichTextBox box = h.Control<RichTextBox>("rtbSuperCP");

                // Assigning the text updates the list without any Leave call: "DL1A" matches two
                // of the four calls, and the "#" line is not treated as a call.
                h["txtEntryCall"] = "DL1A";
                Assert.Equal(new[] { "DL1ABC", "DL1ABD" }, Listed(box));
                Assert.True(box.Visible);
                Assert.False(h.Control<Label>("lblPossibleDuplicates").Visible);

                // The fragment may sit anywhere in a call, so "ABC" matches both DL1ABC and K1ABC.
                h["txtEntryCall"] = "ABC";
                Assert.Equal(new[] { "DL1ABC", "K1ABC" }, Listed(box));
                Assert.Empty(Application.OpenForms.OfType<frmSCP>());
            }
        }

        [Fact]
        public void SeparateFormListsTheSamePartialsFollowingEachKeyAndReopensOnStart()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                File.WriteAllLines(Scp, new[] { "DL1ABC", "DL1ABD", "DL1XYZ", "K1ABC" });
                QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "DL1ABC" });
                // The call box already holds a fragment before SCP is turned on, so the separate
                // form is filled as soon as it opens.
                h["txtEntryCall"] = "DL1";
                h.OnDialog = Fill<frmSuperCPSettings>("chkEnabled", true, "chkSeparateForm", true);
                h.Invoke("superCheckPartialToolStripMenuItem_Click");
                frmSCP form = Open<frmSCP>();
                RichTextBox box = (RichTextBox)form.Controls["rtbPartials"];

                // The first fill, as the form opens, marks the logged call as every later one does.
                Assert.Equal(new[] { "DL1ABC", "DL1ABD", "DL1XYZ" }, Listed(box));
                // Characters 0 to 5 are DL1ABC, which is in QSOlist and is therefore set in bold.
                box.Select(0, 6);
                Assert.True(box.SelectionFont.Bold);
                h["txtEntryCall"] = "DL1X";
                Assert.Equal(new[] { "DL1XYZ" }, Listed(box));
                Assert.False(h.Control<RichTextBox>("rtbSuperCP").Visible);
            }
            Assert.False(SuperCheckPartial.currentlyShowingForm);
            Dispose(); // as in a new process: nothing loaded yet
            using (MainFormHarness h = new MainFormHarness(false))
            {
                // Dispose has cleared the static switches, so the form reopening within five
                // seconds shows that the choice was kept when the first harness closed.
                PumpUntil(() => Application.OpenForms.OfType<frmSCP>().Any(), 5000);
            }
        }

        /// <summary>
        /// Sets up SuperCheckPartial without any form, so ListPartials and Fill can be tested on a
        /// bare RichTextBox; calling it with no lines writes an empty file.
        /// </summary>
        private static RichTextBox LoadScp(params string[] lines)
        {
            Directory.CreateDirectory(Shared);
            File.WriteAllLines(Scp, lines);
            SuperCheckPartial.SCPFilePath = Scp;
            SuperCheckPartial.SCPEnabled = true;
            SuperCheckPartial.OpenSCPFile();
            return new RichTextBox();
        }

        [Fact]
        public void UnderTwoCharactersOrOffNothingIsListed()
        {
            RichTextBox box = LoadScp("DL1ABC");
            Label dupes = new Label();
            SuperCheckPartial.ListPartials("DL1A", box, dupes, false, new Label(), System.Drawing.Color.Gray);
            Assert.True(box.TextLength > 0);

            // With a single character, the box is cleared and hidden and the possible-duplicates
            // label is shown in its place.
            SuperCheckPartial.ListPartials("D", box, dupes, false, new Label(), System.Drawing.Color.Gray);
            Assert.Equal("", box.Text);
            Assert.False(box.Visible);
            Assert.True(dupes.Visible);

            SuperCheckPartial.SCPEnabled = false;
            // With SCP off, Fill returns false even for a fragment that produced a list above.
            Assert.False(SuperCheckPartial.Fill(box, "DL1A"));
        }

        [Fact]
        public void CallsAlreadyLoggedComeFirstMarkedAndTheListIsCapped()
        {
            // The file holds 152 calls containing DL1A: DL1ABC, DL1ABD, and DL1A0 through DL1A149.
            RichTextBox box = LoadScp(new[] { "DL1ABC", "DL1ABD" }.Concat(Enumerable.Range(0, 150).Select(i => "DL1A" + i)).ToArray());
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "DL1ABD" });
            QSOList.QSOlist.Add(new VariablesQSORecord { fldCall = "XDL1AZ" });

            Assert.True(SuperCheckPartial.Fill(box, "dl1a"));

            string[] listed = Listed(box);
            // Matching ignores case, and logged calls come first with the newest logged first;
            // XDL1AZ is listed even though it is only in the log.
            Assert.Equal(new[] { "XDL1AZ", "DL1ABD", "DL1ABC" }, listed.Take(3));
            // The 152 file calls plus XDL1AZ give 153 matches, with DL1ABD counted once; "(113
            // more)" therefore means 40 calls are shown.
            Assert.Equal("(113 more)", listed[listed.Length - 2] + " " + listed[listed.Length - 1]);
            box.Select(box.Text.IndexOf("DL1ABD"), 6);
            Assert.True(box.SelectionFont.Bold);
            // Logged calls are bold and blue; DL1ABC, which is only in the file, is not bold.
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), box.SelectionColor.ToArgb());
            box.Select(box.Text.IndexOf("DL1ABC"), 6);
            Assert.False(box.SelectionFont.Bold);
        }

        [Fact]
        public void EmptyOrMissingFilesGiveNothingAndNoError()
        {
            // An empty file and a missing file both make Fill return false rather than throw.
            RichTextBox box = LoadScp();
            Assert.False(SuperCheckPartial.Fill(box, "DL1A"));
            SuperCheckPartial.SCPFilePath = Path.Combine(Shared, "missing.scp");
            SuperCheckPartial.OpenSCPFile();
            Assert.False(SuperCheckPartial.Fill(box, "DL1A"));

            HistoryFile.HistoryFileEnabled = true;
            HistoryFile.HistoryFilePath = Path.Combine(Shared, "missing.txt");
            HistoryFile.OpenHistoryFile();
            TextBox name = new TextBox();
            Label dialogue = new Label();
            // The same TextBox is passed for every field the lookup can fill, so the empty check
            // below covers all of them.
            HistoryFile.LookupCall("DL1ABC", dialogue, name, name, name, name, name, name, name, name, name, name, name, name, name, name, name, name, name, 0);
            HistoryFile.NameForDialogue(name, dialogue, "DL1ABC");
            Assert.Equal("", name.Text + dialogue.Text);
        }

        [Fact]
        public void DialogueNameFollowsAMessageAlreadyThereOnce()
        {
            TextBox name = new TextBox { Text = "Hans" };
            Label dialogue = new Label { Text = "Possible Duplicate!" };
            // A name goes after existing dialogue text with two spaces; the second call finds
            // "Name: Hans" already there and adds nothing.
            HistoryFile.NameForDialogue(name, dialogue, "DL1ABC");
            HistoryFile.NameForDialogue(name, dialogue, "DL1ABC");
            Assert.Equal("Possible Duplicate!  Name: Hans", dialogue.Text);
        }
    }
}
