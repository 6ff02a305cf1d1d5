/*
 * Checks that the band and mode chosen in one run survive a close and a fresh start. Disposing the
 * first harness writes Settings.xml. The static band and mode are then set to other values, so the
 * second main form can show 15 and PH only by reading that file.
 */
using System.IO;
using Xunit;
using static ZalleDor.Tests.MainFormHarness;

namespace ZalleDor.Tests
{
    public class StartTests
    {
        [Fact]
        public void SettingsSavedOnCloseAreReadBackOnTheNextStart()
        {
            using (MainFormHarness start = new MainFormHarness())
            {
                start.Invoke("mnuBand15_Click");
                start.Invoke("mnuModePH_Click");
            }
            Assert.True(File.Exists(Path.Combine(SettingsFolder, "Settings.xml")));
            Variables.currentBand = "40";
            Variables.currentMode = "CW";

            using (MainFormHarness restart = new MainFormHarness(false))
            {
                Assert.Equal("15", restart["lblBand"]);
                Assert.Equal("PH", restart["lblMode"]);
            }
        }
    }
}
