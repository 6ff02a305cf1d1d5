using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Settings > Setup: the station (the last five filled from the country file when the call
    /// is typed) and the contest mode. OK saves, Cancel keeps the old.</summary>
    public class frmSetupSpecific : Form
    {
        private TextBox txtCall;
        private TextBox txtOperator;
        private TextBox txtInitials;
        private TextBox txtTransmitterID;
        private TextBox txtCQZone;
        private TextBox txtContinent;
        private TextBox txtCountry;
        private TextBox txtLatitude;
        private TextBox txtLongitude;
        private ComboBox cboMode;
        private CheckBox chkShowOnStart;
        private Button btnOK;
        private Button btnCancel;

        public frmSetupSpecific()
        {
            InitializeComponent();
            txtCall.Text = Variables.userCall;
            txtOperator.Text = Variables.userOperator;
            txtInitials.Text = Variables.userInitials;
            txtTransmitterID.Text = Variables.userTransmitterID;
            txtCQZone.Text = Variables.userCQZone;
            txtContinent.Text = Variables.userContinent;
            txtCountry.Text = Variables.userCountry;
            txtLatitude.Text = Variables.userLatitude.ToString(CultureInfo.InvariantCulture);
            txtLongitude.Text = Variables.userLongitude.ToString(CultureInfo.InvariantCulture);
            // A saved mode other than CW, SSB or RTTY leaves nothing selected.
            cboMode.SelectedItem = Variables.ModeForThisContest;
            chkShowOnStart.Checked = Variables.userShowSettingsFormOnStartup;
            // Attached after the boxes are filled, so loading the saved call does not overwrite
            // the saved zone, continent, country and coordinates with the country file's values.
            txtCall.TextChanged += new EventHandler(this.txtCall_TextChanged);
        }

        private void txtCall_TextChanged(object sender, EventArgs e)
        {
            int index = 0;
            int count = 0;
            byte found = 0;
            // Only index is used from the lookup, and only when found is 1.
            CountryList.CountryLookup(txtCall.Text, CountryList.countryPrefix, CountryList.countryCounter, ref index, ref count, ref found);
            // When no prefix matches, the five boxes keep what they already hold.
            if (found == 1)
            {
                txtCQZone.Text = CountryList.countryCQZone[index];
                txtContinent.Text = CountryList.countryContinent[index];
                txtCountry.Text = CountryList.countryName[index];
                txtLatitude.Text = CountryList.countryLatitude[index].ToString(CultureInfo.InvariantCulture);
                txtLongitude.Text = CountryList.countryLongitude[index].ToString(CultureInfo.InvariantCulture);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double latitude, longitude;
            // Parsed with the invariant culture, matching how the boxes are filled, so a decimal
            // point is needed whatever the system locale. On failure nothing is saved and the form
            // stays open.
            if (!double.TryParse(txtLatitude.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out latitude) ||
                !double.TryParse(txtLongitude.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
            {
                FormFunctions.Beep();
                MessageBox.Show("Please enter the latitude and longitude in degrees, North and East positive, such as 37.6 and -91.87.", "Latitude and Longitude", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Variables.userCall = txtCall.Text.Trim();
            Variables.userOperator = txtOperator.Text.Trim();
            Variables.userInitials = txtInitials.Text.Trim();
            Variables.userTransmitterID = txtTransmitterID.Text.Trim();
            // A one-digit zone is padded to two digits, so "5" becomes "05". An empty zone or a
            // longer one stays as typed.
            Variables.userCQZone = txtCQZone.Text.Trim().Length == 1 ? "0" + txtCQZone.Text.Trim() : txtCQZone.Text.Trim();
            Variables.userContinent = txtContinent.Text.Trim();
            Variables.userCountry = txtCountry.Text.Trim();
            Variables.userLatitude = latitude;
            Variables.userLongitude = longitude;
            // With no selection, for example when the saved mode is not in the list, an empty
            // string is saved.
            Variables.ModeForThisContest = cboMode.SelectedItem == null ? "" : cboMode.SelectedItem.ToString();
            Variables.userShowSettingsFormOnStartup = chkShowOnStart.Checked;
            MainWorker.SaveSettings();
            // Setting DialogResult closes a modal form. Nothing is saved until both coordinates
            // parse.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            txtCall = new TextBox();
            txtOperator = new TextBox();
            txtInitials = new TextBox();
            txtTransmitterID = new TextBox();
            txtCQZone = new TextBox();
            txtContinent = new TextBox();
            txtCountry = new TextBox();
            txtLatitude = new TextBox();
            txtLongitude = new TextBox();
            cboMode = new ComboBox();
            chkShowOnStart = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            txtCall.CharacterCasing = CharacterCasing.Upper;
            txtOperator.CharacterCasing = CharacterCasing.Upper;
            txtInitials.CharacterCasing = CharacterCasing.Upper;
            txtContinent.CharacterCasing = CharacterCasing.Upper;
            cboMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMode.Items.AddRange(new object[] { "CW", "SSB", "RTTY" });
            AddRow("txtCall", "Your call sign:", txtCall, 0);
            AddRow("txtOperator", "Operator:", txtOperator, 1);
            AddRow("txtInitials", "Initials:", txtInitials, 2);
            AddRow("txtTransmitterID", "Transmitter ID:", txtTransmitterID, 3);
            AddRow("txtCQZone", "Your CQ zone:", txtCQZone, 4);
            AddRow("txtContinent", "Continent:", txtContinent, 5);
            AddRow("txtCountry", "Country:", txtCountry, 6);
            AddRow("txtLatitude", "Latitude (N +):", txtLatitude, 7);
            AddRow("txtLongitude", "Longitude (E +):", txtLongitude, 8);
            AddRow("cboMode", "Contest mode:", cboMode, 9);
            chkShowOnStart.Location = new Point(150, 12 + 10 * 30);
            chkShowOnStart.Name = "chkShowOnStart";
            chkShowOnStart.Size = new Size(250, 22);
            chkShowOnStart.TabIndex = 10;
            chkShowOnStart.Text = "Show this form on start-up";
            btnOK.Location = new Point(190, 352);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(100, 28);
            btnOK.TabIndex = 11;
            btnOK.Text = "&OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(300, 352);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 28);
            btnCancel.TabIndex = 12;
            btnCancel.Text = "&Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(412, 392);
            Controls.Add(chkShowOnStart);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSetupSpecific";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Setup";
            ResumeLayout(false);
        }

        /// <summary>Caption on the left, box on the right.</summary>
        private void AddRow(string name, string caption, Control box, int row)
        {
            Label label = new Label();
            label.Location = new Point(12, 15 + row * 30);
            label.Size = new Size(135, 20);
            label.Text = caption;
            box.Location = new Point(150, 12 + row * 30);
            box.Name = name;
            box.Size = new Size(250, 20);
            // TabIndex follows the row, so Tab moves down the rows. The check box and buttons
            // continue at 10 to 12.
            box.TabIndex = row;
            this.Controls.Add(label);
            this.Controls.Add(box);
        }
    }
}
