/*
 * Records distinct values per band in twelve shared static lists, one DX list and one section list
 * for each of the band strings "160", "80", "40", "20", "15" and "10". It then turns those lists
 * into listbox contents, section label colors and counts. Entries come in through AddToList or
 * AddSingleToList, which skip null or empty strings and duplicates, so each list holds a value at
 * most once. RefreshListboxForCurrentBand and ColorSectionsOnLoad rebuild the display from one
 * band's lists, using the MainWorker section label arrays. ClearMultiplierLists empties the lists
 * but leaves the listbox and labels as they are until those display methods run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// All members are static, so every caller reads and changes the same lists; there is no
    /// instance state.
    /// </summary>
    class OtherMultiplierLists
    {
        /// <summary>
        /// DX lists, one per band string; TotalCountries adds up the counts of these six lists.
        /// </summary>
        public static List<string> OtherMultipliersDX160 = new List<string>();
        public static List<string> OtherMultipliersDX80 = new List<string>();
        public static List<string> OtherMultipliersDX40 = new List<string>();
        public static List<string> OtherMultipliersDX20 = new List<string>();
        public static List<string> OtherMultipliersDX15 = new List<string>();
        public static List<string> OtherMultipliersDX10 = new List<string>();
        /// <summary>
        /// Section lists, one per band string; these are the entries matched against
        /// MainWorker.lblSecAbbr when labels are colored, and TotalZones adds up their counts.
        /// </summary>
        public static List<string> OtherMultipliersSections160 = new List<string>();
        public static List<string> OtherMultipliersSections80 = new List<string>();
        public static List<string> OtherMultipliersSections40 = new List<string>();
        public static List<string> OtherMultipliersSections20 = new List<string>();
        public static List<string> OtherMultipliersSections15 = new List<string>();
        public static List<string> OtherMultipliersSections10 = new List<string>();
        /// <summary>
        /// Empties all twelve lists and nothing else, so a listbox or section labels built earlier
        /// still show old entries until they are refreshed or recolored.
        /// </summary>
        public static void ClearMultiplierLists()
        {
            OtherMultipliersDX160.Clear();
            OtherMultipliersDX80.Clear();
            OtherMultipliersDX40.Clear();
            OtherMultipliersDX20.Clear();
            OtherMultipliersDX15.Clear();
            OtherMultipliersDX10.Clear();
            OtherMultipliersSections160.Clear();
            OtherMultipliersSections80.Clear();
            OtherMultipliersSections40.Clear();
            OtherMultipliersSections20.Clear();
            OtherMultipliersSections15.Clear();
            OtherMultipliersSections10.Clear();
        }
        /// <summary>
        /// Adds value to the DX list and valuesection to the section list of the given band, each
        /// on its own, with no UI update. A band string other than the six known ones adds nothing.
        /// Calling AddToList("20", "A", "B") twice leaves one "A" and one "B", so the 20 counts
        /// rise by one each only the first time.
        /// </summary>
        public static void AddToList(string band, string value, string valuesection)
        {
            // A null or empty value is skipped, so a call can record only a section by passing no
            // value.
            if (value != null && value.Length > 0)
            {
                // Contains scans the list linearly, and the check keeps the list free of
                // duplicates; only one of the band tests can match a given call.
                if (band == "160" && !OtherMultipliersDX160.Contains(value))
                {
                    OtherMultipliersDX160.Add(value);
                }
                if (band == "80" && !OtherMultipliersDX80.Contains(value))
                {
                    OtherMultipliersDX80.Add(value);
                }
                if (band == "40" && !OtherMultipliersDX40.Contains(value))
                {
                    OtherMultipliersDX40.Add(value);
                }
                if (band == "20" && !OtherMultipliersDX20.Contains(value))
                {
                    OtherMultipliersDX20.Add(value);
                }
                if (band == "15" && !OtherMultipliersDX15.Contains(value))
                {
                    OtherMultipliersDX15.Add(value);
                }
                if (band == "10" && !OtherMultipliersDX10.Contains(value))
                {
                    OtherMultipliersDX10.Add(value);
                }
            }
            // Section handling does not depend on whether value was added, so a repeated value can
            // still bring in a new section.
            if (valuesection != null && valuesection.Length > 0)
            {
                if (band == "160" && !OtherMultipliersSections160.Contains(valuesection))
                {
                    OtherMultipliersSections160.Add(valuesection);
                }
                if (band == "80" && !OtherMultipliersSections80.Contains(valuesection))
                {
                    OtherMultipliersSections80.Add(valuesection);
                }
                if (band == "40" && !OtherMultipliersSections40.Contains(valuesection))
                {
                    OtherMultipliersSections40.Add(valuesection);
                }
                if (band == "20" && !OtherMultipliersSections20.Contains(valuesection))
                {
                    OtherMultipliersSections20.Add(valuesection);
                }
                if (band == "15" && !OtherMultipliersSections15.Contains(valuesection))
                {
                    OtherMultipliersSections15.Add(valuesection);
                }
                if (band == "10" && !OtherMultipliersSections10.Contains(valuesection))
                {
                    OtherMultipliersSections10.Add(valuesection);
                }
            }
        }
        /// <summary>
        /// Same list updates as AddToList, but a DX value that is new for its band is also appended
        /// to listbox l through FormFunctions on form f. The value goes into l whatever band l is
        /// showing at the time. New sections are stored but neither shown in l nor recolored here.
        /// </summary>
        public static void AddSingleToList(string band, string value, Form f, ListBox l, string valuesection)
        {
            if (value != null && value.Length > 0)
            {
                if (band == "160" && !OtherMultipliersDX160.Contains(value))
                {
                    OtherMultipliersDX160.Add(value);
                    // The listbox is touched only when the list actually grew, so l gets no
                    // duplicate as long as it was filled from the same band's list.
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "80" && !OtherMultipliersDX80.Contains(value))
                {
                    OtherMultipliersDX80.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "40" && !OtherMultipliersDX40.Contains(value))
                {
                    OtherMultipliersDX40.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "20" && !OtherMultipliersDX20.Contains(value))
                {
                    OtherMultipliersDX20.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "15" && !OtherMultipliersDX15.Contains(value))
                {
                    OtherMultipliersDX15.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
                if (band == "10" && !OtherMultipliersDX10.Contains(value))
                {
                    OtherMultipliersDX10.Add(value);
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            // Sections only change the lists here; ColorSectionsOnLoad or ColorSectionsSingle must
            // run to update their labels.
            if (valuesection != null && valuesection.Length > 0)
            {
                if (band == "160" && !OtherMultipliersSections160.Contains(valuesection))
                {
                    OtherMultipliersSections160.Add(valuesection);
                }
                if (band == "80" && !OtherMultipliersSections80.Contains(valuesection))
                {
                    OtherMultipliersSections80.Add(valuesection);
                }
                if (band == "40" && !OtherMultipliersSections40.Contains(valuesection))
                {
                    OtherMultipliersSections40.Add(valuesection);
                }
                if (band == "20" && !OtherMultipliersSections20.Contains(valuesection))
                {
                    OtherMultipliersSections20.Add(valuesection);
                }
                if (band == "15" && !OtherMultipliersSections15.Contains(valuesection))
                {
                    OtherMultipliersSections15.Add(valuesection);
                }
                if (band == "10" && !OtherMultipliersSections10.Contains(valuesection))
                {
                    OtherMultipliersSections10.Add(valuesection);
                }
            }
        }
        /// <summary>
        /// Rebuilds l from the DX list of the band passed in, not from Variables.currentBand,
        /// adding items in the order they were recorded. An unknown band string leaves l empty.
        /// Section lists are not shown.
        /// </summary>
        public static void RefreshListboxForCurrentBand(Form f, ListBox l, string band)
        {
            // Clearing first keeps entries from a previous band out of l and stops repeated
            // refreshes from doubling items.
            FormFunctions.SetClearAllListboxTextItems(f, l);
            if (band == "160")
            {
                foreach (string value in OtherMultipliersDX160)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            if (band == "80")
            {
                foreach (string value in OtherMultipliersDX80)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            if (band == "40")
            {
                foreach (string value in OtherMultipliersDX40)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            if (band == "20")
            {
                foreach (string value in OtherMultipliersDX20)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            if (band == "15")
            {
                foreach (string value in OtherMultipliersDX15)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            if (band == "10")
            {
                foreach (string value in OtherMultipliersDX10)
                {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
        }
        /// <summary>
        /// Sets the first SectionCounter labels in MainWorker.lblSecCtl to MultiplierColorRemaining
        /// on the form's back color, so lblSecCtl is expected to hold at least that many controls.
        /// </summary>
        public static void ResetSectionColors(Form f)
        {
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorRemaining, f.BackColor);
            }
        }
        /// <summary>
        /// Recolors section labels for Variables.currentBand: all are reset first, then each stored
        /// section for that band is marked worked. Without the reset, labels marked for another
        /// band would stay marked. An unknown band leaves every label at the remaining color.
        /// </summary>
        public static void ColorSectionsOnLoad(Form f)
        {
            ResetSectionColors(f);
            switch (Variables.currentBand)
            {
                case "160":
                    foreach (string section in OtherMultipliersSections160)
                    {
                        ColorSectionsSingle(f, section);
                    }
                    break;
                case "80":
                    foreach (string section in OtherMultipliersSections80)
                    {
                        ColorSectionsSingle(f, section);
                    }
                    break;
                case "40":
                    foreach (string section in OtherMultipliersSections40)
                    {
                        ColorSectionsSingle(f, section);
                    }
                    break;
                case "20":
                    foreach (string section in OtherMultipliersSections20)
                    {
                        ColorSectionsSingle(f, section);
                    }
                    break;
                case "15":
                    foreach (string section in OtherMultipliersSections15)
                    {
                        ColorSectionsSingle(f, section);
                    }
                    break;
                case "10":
                    foreach (string section in OtherMultipliersSections10)
                    {
                        ColorSectionsSingle(f, section);
                    }
                    break;
            }
        }
        /// <summary>
        /// Looks for the label whose entry in MainWorker.lblSecAbbr equals section exactly,
        /// comparing case-sensitively, and marks it worked. A section with no match changes
        /// nothing. If index 3 matches, label 3 is checked and the loop ends there.
        /// </summary>
        public static void ColorSectionsSingle(Form f, string section)
        {
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                if (section == MainWorker.lblSecAbbr[i])
                {
                    // A label whose ForeColor is already MultiplierColorWorked is left alone,
                    // which skips a redundant color call.
                    if (MainWorker.lblSecCtl[i].ForeColor != Variables.MultiplierColorWorked)
                    {
                        FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorWorked, f.BackColor);
                    }
                    // Stopping at the first match means a repeated abbreviation would color only
                    // its first label.
                    break;
                }
            }
        }
        /// <summary>
        /// Adds the counts of all twelve lists. Because lists are per band, the same value on two
        /// bands counts twice: one DX value on 20 and 40 plus one section on 20 gives 3.
        /// </summary>
        public static int TotalMultipliers()
        {
            return OtherMultipliersDX160.Count() + OtherMultipliersDX80.Count() + OtherMultipliersDX40.Count() + OtherMultipliersDX20.Count()
                        + OtherMultipliersDX15.Count() + OtherMultipliersDX10.Count() + OtherMultipliersSections160.Count() + OtherMultipliersSections80.Count()
                        + OtherMultipliersSections40.Count() + OtherMultipliersSections20.Count() + OtherMultipliersSections15.Count() + OtherMultipliersSections10.Count();
        }
        /// <summary>
        /// Counts the DX and section lists of Variables.currentBand only; an unknown band returns
        /// 0.
        /// </summary>
        public static int TotalMultipliersThisBand()
        {
            int total = 0;
            switch (Variables.currentBand)
            {
                case "160":
                    total = OtherMultipliersDX160.Count() + OtherMultipliersSections160.Count();
                    break;
                case "80":
                    total = OtherMultipliersDX80.Count() + OtherMultipliersSections80.Count();
                    break;
                case "40":
                    total = OtherMultipliersDX40.Count() + OtherMultipliersSections40.Count();
                    break;
                case "20":
                    total = OtherMultipliersDX20.Count() + OtherMultipliersSections20.Count();
                    break;
                case "15":
                    total = OtherMultipliersDX15.Count() + OtherMultipliersSections15.Count();
                    break;
                case "10":
                    total = OtherMultipliersDX10.Count() + OtherMultipliersSections10.Count();
                    break;
            }
            return total;
        }
        /// <summary>
        /// Sums the six section lists; the integer total is returned widened to double.
        /// </summary>
        public static double TotalZones()
        {
            return OtherMultipliersSections160.Count() + OtherMultipliersSections80.Count() + OtherMultipliersSections40.Count()
                           + OtherMultipliersSections20.Count() + OtherMultipliersSections15.Count() + OtherMultipliersSections10.Count();
        }
        /// <summary>
        /// Sums the six DX lists, returned as a double in the same way as TotalZones.
        /// </summary>
        public static double TotalCountries()
        {
            return OtherMultipliersDX160.Count() + OtherMultipliersDX80.Count() + OtherMultipliersDX40.Count()
                           + OtherMultipliersDX20.Count() + OtherMultipliersDX15.Count() + OtherMultipliersDX10.Count();
        }
    }
}
