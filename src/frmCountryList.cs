/*
 * Lists each unique entity with one representative prefix, its continent and zones, and an X for
 * every contest band worked. Worked band and entity pairs come from the QSO list. Each entity's
 * main prefix comes from cty.dat in the shared folder, and Rank uses it to choose which of
 * CountryList's parallel slots supplies the row. Typing in the find box selects and scrolls to the
 * first row whose name or prefix begins with the text, case ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Entities with prefix, continent, zones and an X on each band worked; the find box
    /// selects the first whose name or prefix starts with the text.</summary>
    public class frmCountryList : Form
    {

        private TextBox txtFind;
        private Label lblCount;
        private ListView lvCountries;

        public frmCountryList()
        {
            InitializeComponent();
            FillList();
        }

        private void FillList()
        {
            // Keys join band and entity as "band|name", case ignored; each band column later looks
            // up the same form.
            HashSet<string> worked = new HashSet<string>(QSOList.QSOlist.Select(r => r.fldBand + "|" + r.fldCountryWorked.Trim()), StringComparer.OrdinalIgnoreCase);
            int workedCount = 0;
            // Each entity's header line names its main prefix ("*": an entity of the WAE list only).
            Dictionary<string, string> mainPrefix = new Dictionary<string, string>();
            string file = MainWorker.userPathShared + "\\cty.dat";
            if (File.Exists(file))
            {
                // Records end at ';' and fields split at ':'. Only records with more than eight
                // fields count; field 0 is the key, field 7 the prefix, and a later duplicate name
                // overwrites an earlier one.
                foreach (string[] fields in File.ReadAllText(file).Split(';').Select(e => e.Split(':')).Where(f => f.Length > 8))
                {
                    mainPrefix[fields[0].Trim()] = fields[7].Trim().TrimStart('*');
                }
            }
            // The main prefix's slot, else the first slot that is no exact call ("=CALL"), gives what is shown.
            Dictionary<string, int> slot = new Dictionary<string, int>();
            for (int k = 0; k < CountryList.countryCounter; k++)
            {
                string name = CountryList.countryName[k], main;
                // With no file or no entry, main stays null, so Rank can only give 0 or 1.
                mainPrefix.TryGetValue(name, out main);
                int kept;
                // The first slot stays until a later one ranks strictly higher. Ties keep the
                // earlier slot, so slots ranked 1, 2, 1 keep the second.
                if (!slot.TryGetValue(name, out kept) || Rank(k, main) > Rank(kept, main))
                {
                    slot[name] = k;
                }
            }
            lvCountries.BeginUpdate();
            for (int u = 0; u < CountryList.countryCounterUnique; u++)
            {
                string name = CountryList.countryNameUnique[u];
                int shown;
                // A unique name with no slot in the full list gets no row.
                if (!slot.TryGetValue(name, out shown)) continue;
                List<string> row = new List<string> { name, CountryList.countryPrefix[shown].TrimStart('='), CountryList.countryContinent[shown], CountryList.countryCQZone[shown], CountryList.countryITUZone[shown] };
                bool any = false;
                foreach (string band in Constants.ContestBands)
                {
                    bool on = worked.Contains(band + "|" + name);
                    any |= on;
                    row.Add(on ? "X" : "");
                }
                // An entity counts once as worked, however many bands carry an X.
                if (any) workedCount++;
                lvCountries.Items.Add(new ListViewItem(row.ToArray()));
            }
            lvCountries.EndUpdate();
            lblCount.Text = lvCountries.Items.Count + " entities, " + workedCount + " worked";
        }

        private static int Rank(int k, string mainPrefix)
        {
            // Returns 2 for the main prefix, 0 for an exact-call entry starting with "=", and 1
            // for any other prefix.
            return CountryList.countryPrefix[k] == mainPrefix ? 2 : CountryList.countryPrefix[k].StartsWith("=") ? 0 : 1;
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            string typed = txtFind.Text.Trim();
            // An empty box leaves the current selection alone.
            if (typed.Length == 0) return;
            foreach (ListViewItem item in lvCountries.Items)
            {
                // Column 1 holds the prefix with its "=" already stripped, so typing "=" matches
                // no prefix.
                if (item.Text.StartsWith(typed, StringComparison.OrdinalIgnoreCase) || item.SubItems[1].Text.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                {
                    lvCountries.SelectedItems.Clear();
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }

        private void InitializeComponent()
        {
            Label lblFind = new Label();
            txtFind = new TextBox();
            lblCount = new Label();
            lvCountries = new ListView();

            lblFind.Text = "Find:";
            lblFind.SetBounds(12, 15, 40, 20);
            txtFind.Name = "txtFind";
            txtFind.SetBounds(56, 12, 200, 22);
            txtFind.TextChanged += txtFind_TextChanged;
            lblCount.Name = "lblCount";
            lblCount.SetBounds(270, 15, 300, 20);

            lvCountries.Name = "lvCountries";
            lvCountries.View = View.Details;
            lvCountries.FullRowSelect = true;
            lvCountries.GridLines = true;
            lvCountries.HideSelection = false;
            lvCountries.MultiSelect = false;
            lvCountries.SetBounds(12, 42, 676, 500);
            lvCountries.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListviewManager.SetHeaders(lvCountries, new[] { "Country", "Prefix", "Cont", "CQ", "ITU", "160", "80", "40", "20", "15", "10" }, true);
            ListviewManager.SetHeaderWidths(lvCountries, new[] { 220, 70, 50, 40, 40, 40, 40, 40, 40, 40, 40 });

            ClientSize = new Size(700, 554);
            Controls.AddRange(new Control[] { lblFind, txtFind, lblCount, lvCountries });
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Country List";
        }
    }
}
