/*
 * Tests of the colour settings, the gray-line map and its sun position, the extension menu items
 * and the Juliet chatbot window. Each test drives a MainFormHarness and answers its dialogues
 * through OnDialog. Because the colours live in static Variables, Dispose puts the list colours
 * back after every test. The Juliet tests either run a local stub service through Serve or point
 * the window at a port where nothing is served.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    public class AppearanceAndExtrasTests : IDisposable
    {
        // Form1_Load does not capture the list colours on a fresh start, so they are put back here.
        public void Dispose()
        {
            // xUnit makes a new instance of this class for each test and disposes it afterwards,
            // so this runs after every test.
            Variables.MainListBackcolor = Variables.DXListBackcolor = SystemColors.Window;
            Variables.MainListForecolor = Variables.DXListForecolor = SystemColors.WindowText;
        }

        [Fact]
        public void ColoursKeptWithOKReachTheControlsAndComeBackAfterARestart()
        {
            Color chosen = Color.FromArgb(255, 200, 230, 255);
            using (MainFormHarness h = new MainFormHarness())
            {
                Variables.TextBoxBackColor = chosen;
                Variables.LabelForeColor = Color.Maroon;
                // The colour dialog is closed with OK and any other dialog with Yes.
                h.OnDialog = f => f is frmColorSelect ? Press(f, "OK") : Press(f, "Yes");
                h.Invoke("colorsToolStripMenuItem_Click");
                // Compared through ToArgb because Color equality also compares how a colour was
                // named, not only its value.
                Assert.Equal(chosen.ToArgb(), h.Control<TextBox>("txtEntryRSTR").BackColor.ToArgb());
                Assert.Equal(chosen.ToArgb(), h.Control<Label>("lblBand").BackColor.ToArgb());
                Assert.Equal(Color.Maroon.ToArgb(), h.Control<Label>("lblScore").ForeColor.ToArgb());
                // The setting is stored as the ARGB integer.
                Assert.Contains("Value=\"" + chosen.ToArgb() + "\"", SettingsText());
            }
            // The static is changed before the restart, so the colour the second harness shows can
            // only come from the saved settings.
            Variables.TextBoxBackColor = Color.White;
            using (MainFormHarness h = new MainFormHarness(false))
            {
                Assert.Equal(chosen.ToArgb(), h.Control<TextBox>("txtEntryRSTR").BackColor.ToArgb());
                // The dialogue keeps its own colour.
                Assert.Equal(Color.FromArgb(0, 192, 192).ToArgb(), h.Control<Label>("lblDialogue").BackColor.ToArgb());
            }
        }

        [Fact]
        public void ResetToTheDarkThemeAsksFirstThenRecoloursAndSaves()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                Color light = h.Form.BackColor;
                h.OnDialog = f => Press(f, "No");
                h.Invoke("resetColorsToDarkThemeToolStripMenuItem_Click");
                // Answering No must leave the form's colour and the settings untouched.
                Assert.Equal(light, h.Form.BackColor);
                Assert.Equal("Colors left unchanged.", h["lblDialogue"]);

                h.OnDialog = f => Press(f, "Yes");
                h.Invoke("resetColorsToDarkThemeToolStripMenuItem_Click");
                // The dark theme sets the form to RGB 32, 32, 32, and that value is also saved to
                // the settings.
                Assert.Equal(Color.FromArgb(32, 32, 32).ToArgb(), h.Form.BackColor.ToArgb());
                Assert.Equal(Variables.TextBoxBackColor, h.Control<TextBox>("txtEntryRSTR").BackColor);
                Assert.StartsWith("Colors reset", h["lblDialogue"]);
                Assert.Contains("Value=\"" + Color.FromArgb(32, 32, 32).ToArgb() + "\"", SettingsText());
            }
        }

        [Fact]
        public void GrayLineMapOpensAndPutsTheNoonSunOverLongitudeZero()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                h.Invoke("grayLineMapToolStripMenuItem_Click");
                Pump(300);
                // The map is opened as its own form, which must be visible.
                Assert.True(Open<SolarTerminatorForm>().Visible);
            }
            double latitude, longitude;
            // At the March equinox, noon UTC puts the sun over longitude 0 and near the equator.
            // At the June solstice, 18:00 UTC is six hours past noon, and 6 × 15° gives about
            // −90°, with latitude near the 23.4° axial tilt.
            SolarTerminatorForm.SunPosition(new DateTime(2025, 3, 20, 12, 0, 0, DateTimeKind.Utc), out latitude, out longitude);
            Assert.InRange(longitude, -5, 5);
            Assert.InRange(latitude, -1, 1);
            SolarTerminatorForm.SunPosition(new DateTime(2025, 6, 21, 18, 0, 0, DateTimeKind.Utc), out latitude, out longitude);
            Assert.InRange(longitude, -92, -88);
            Assert.InRange(latitude, 23, 23.6);
        }

        [Fact]
        public void ExtensionItemsAreAppendedOnlyWhereTheMenuLacksThem()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                ToolStripMenuItem view = h.Field<ToolStripMenuItem>("viewToolStripMenuItem");
                // On the real menu the item appears exactly once, so it is not added twice.
                Assert.Single(view.DropDownItems.Find("askJulietChatbotToolStripMenuItem", false));
            }
            ToolStripMenuItem bare = new ToolStripMenuItem("View");
            TelvalinExtensions.AppendMenuItems(bare);
            TelvalinExtensions.AppendMenuItems(bare);
            // Two calls on a bare menu still leave three items, so the second call adds nothing.
            Assert.Equal(3, bare.DropDownItems.OfType<ToolStripMenuItem>().Count());
        }

        private static string Ask(MainFormHarness h, int port, string question)
        {
            // The URL is saved before the window is opened.
            MainWorker.Settings.UpdateUserPreferences("JulietURL", "http://127.0.0.1:" + port + "/juliet");
            h.Invoke("askJulietChatbotToolStripMenuItem_Click");
            // Last picks the newest Juliet window if an earlier one is still open.
            Juliet juliet = Application.OpenForms.OfType<Juliet>().Last();
            Set(juliet, "txtQuestion", question);
            Press(juliet, "Ask");
            TextBox conversation = (TextBox)juliet.Controls["txtConversation"];
            // Splitting on "Juliet:" gives more than two parts only once that text appears at
            // least twice, so the wait ends after the second Juliet line.
            PumpUntil(() => conversation.Text.Split(new[] { "Juliet:" }, StringSplitOptions.None).Length > 2, 15000);
            return conversation.Text;
        }

        [Fact]
        public void JulietSendsTheQuestionWithTheStateAndShowsTheAnswer()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                // The stub service is started on 41651 and killed in finally even if an assertion
                // fails.
                Process service = Serve(Stub("juliet_service.py") + " 41651", 41651);
                try
                {
                    // Changes to the 15 m band, so the answer has a band other than the default to
                    // report.
                    h.Invoke("mnuBand15_Click");
                    string text = Ask(h, 41651, "What is my score and band?");
                    Assert.Contains("You: What is my score and band?", text);
                    Assert.Contains("Juliet: Your score is 0: 0 contacts", text);
                    Assert.Contains("You are on 15 m", text);
                }
                finally
                {
                    service.Kill();
                }
            }
        }

        [Fact]
        public void JulietReportsAServiceThatIsDown()
        {
            using (MainFormHarness h = new MainFormHarness())
            {
                // Nothing is served on 41652, so the window must report the failure in the
                // conversation.
                Assert.Contains("cannot be reached", Ask(h, 41652, "Anyone there?"));
            }
        }
    }
}
