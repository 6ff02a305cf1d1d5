using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class StartTests
    {
        [Fact]
        public void SettingsSavedOnCloseAreReadBackOnTheNextStart()
        {
            using (MainFormHarness start = new MainFormHarness())
            {
                start.Invoke("mnuBand15_Click", null, null);
                start.Invoke("mnuModePH_Click", null, null);
            }
            Assert.True(File.Exists(Path.Combine(MainFormHarness.SettingsFolder, "Settings.xml")));
            Variables.currentBand = "40";
            Variables.currentMode = "CW";

            using (MainFormHarness restart = new MainFormHarness(false))
            {
                Assert.Equal("15", restart.Control<Label>("lblBand").Text);
                Assert.Equal("PH", restart.Control<Label>("lblMode").Text);
            }
        }
    }
}
