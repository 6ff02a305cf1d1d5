/*
 * Looks a call up in CountryList's parallel arrays and fills the main form's continent, country,
 * zone and prefix boxes. When asked, it also sets the bearing and distance labels, measured from
 * the user's latitude and longitude. CountryLookup reports through its ref arguments: found equal
 * to 1 marks index as valid, and anything else empties the country fields. Each box goes through
 * Fill, which applies the only-empty rule.
 */
using System.Windows.Forms;

namespace ZalleDor
{
    static class GetInfoFromCall
    {
        /// <summary>onlyEmptyBoxes: a box with text keeps it; showBearing: "Bearing: N" and "Miles: N" from
        /// the station. A call the country file does not know empties them.</summary>
        public static void GetInfoMainForm(string call, TextBox continent, TextBox country, TextBox cqZone, TextBox ituZone, TextBox prefix, Label bearing, Label miles, bool onlyEmptyBoxes, bool showBearing)
        {
            int index = 0;
            int count = 0;
            byte found = 0;
            // Of the three ref results, only found and index are read afterwards.
            CountryList.CountryLookup(call, CountryList.countryPrefix, CountryList.countryCounter, ref index, ref count, ref found);
            bool known = found == 1;
            Fill(continent, known ? CountryList.countryContinent[index] : "", onlyEmptyBoxes);
            Fill(country, known ? CountryList.countryName[index] : "", onlyEmptyBoxes);
            Fill(cqZone, known ? CountryList.countryCQZone[index] : "", onlyEmptyBoxes);
            Fill(ituZone, known ? CountryList.countryITUZone[index] : "", onlyEmptyBoxes);
            // The prefix is filled whether or not the country is known.
            Fill(prefix, CountryList.DeterminePrefix(call), onlyEmptyBoxes);
            if (showBearing)
            {
                // Country coordinates go first and the user's second, so this is the heading from
                // the user toward the country; "0" rounds it, e.g. 44.6 shows as "45".
                bearing.Text = "Bearing: " + (known ? MainWorker.CalculateBearing(CountryList.countryLatitude[index], CountryList.countryLongitude[index], Variables.userLatitude, Variables.userLongitude).ToString("0") : "");
                // "N0" adds group separators, e.g. 4123.7 shows as "4,124" in an English culture;
                // an unknown call leaves "Miles: ".
                miles.Text = "Miles: " + (known ? MainWorker.CalculateDistance(CountryList.countryLatitude[index], CountryList.countryLongitude[index], Variables.userLatitude, Variables.userLongitude).ToString("N0") : "");
            }
        }

        private static void Fill(TextBox box, string text, bool onlyEmpty)
        {
            // With onlyEmpty false every box is written, and a box that already holds the text is
            // skipped either way.
            if ((!onlyEmpty || box.TextLength == 0) && box.Text != text)
            {
                box.Text = text;
            }
        }
    }
}
