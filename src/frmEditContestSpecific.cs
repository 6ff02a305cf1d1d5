/*
 * Edits one listed contact in a dialog of label and text box pairs, filled by reflection from the
 * fields named in EditedFields. Each box is named "txt" plus the field name after its first three
 * characters; the layout, the constructor and Save all find the boxes by that name. On Save, a TCP
 * client overwrites only its listed record. Otherwise the edited copy goes to EditExistingRecord,
 * and without TCP logging the edit/delete file is written as well.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Edit (or right click on a contact). Save writes the log file and the listed record and
    /// sets the edit/delete marker so sharing stations reload; a TCP client only changes its listed
    /// record, which Form1 sends to the server.</summary>
    public class frmEditContestSpecific : Form
    {
        // The record's field and its label.
        private static readonly string[,] EditedFields =
        {
            { "fldCall", "Call" }, { "fldBand", "Band" }, { "fldMode", "Mode" }, { "fldFrequency", "Frequency" },
            { "fldDateStr", "Date" }, { "fldTimeOnStr", "Time" }, { "fldRstR", "RST rcvd" }, { "fldRstS", "RST sent" },
            { "fldCQZone", "CQ zone" }, { "fldITUZone", "ITU zone" }, { "fldCountryWorked", "Country" }, { "fldContinent", "Continent" },
            { "fldPrefix", "Prefix" }, { "fldPoints", "Points" }, { "fldNameR", "Name" }, { "fldOperator", "Operator" },
            { "fldTransmitterID", "Transmitter" }, { "fldComments", "Comments" },
        };

        private readonly int primaryKey;
        private readonly VariablesQSORecord listed;
        private Button btnSave;
        private Button btnCancel;

        public frmEditContestSpecific(int primaryKey)
        {
            this.primaryKey = primaryKey;
            listed = QSOList.QSOlist.Find(q => q.fldPrimaryKey == primaryKey);
            InitializeComponent();
            Text = "Edit Contact " + primaryKey;
            for (int i = 0; i < EditedFields.GetLength(0); i++)
            {
                // Substring(3) drops the "fld" prefix, so fldCall is shown in txtCall.
                Controls["txt" + EditedFields[i, 0].Substring(3)].Text = Convert.ToString(typeof(VariablesQSORecord).GetField(EditedFields[i, 0]).GetValue(listed));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            VariablesQSORecord edited = new VariablesQSORecord();
            // Copying first keeps the values of fields not on the form.
            Copy(listed, edited);
            for (int i = 0; i < EditedFields.GetLength(0); i++)
            {
                FieldInfo field = typeof(VariablesQSORecord).GetField(EditedFields[i, 0]);
                string entered = Controls["txt" + EditedFields[i, 0].Substring(3)].Text;
                // Text that does not parse as a double is stored as 0. Every other edited field is
                // given the raw text, so each one must be a string field.
                if (field.FieldType == typeof(double))
                {
                    double value;
                    field.SetValue(edited, double.TryParse(entered, out value) ? value : 0);
                }
                else
                {
                    field.SetValue(edited, entered);
                }
            }
            if (NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient)
            {
                Copy(edited, listed);
            }
            else
            {
                MainWorker.EditExistingRecord(MainWorker.userPathFile, edited, primaryKey);
                if (!NetworkLogging.TCPNetworkLogging)
                {
                    MainWorker.WriteEditDeleteFile(MainWorker.userPathFile, false);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Copies every public instance field by reflection; a reference-typed field ends up
        /// pointing at the same object in both records.
        /// </summary>
        private static void Copy(VariablesQSORecord from, VariablesQSORecord to)
        {
            foreach (FieldInfo field in typeof(VariablesQSORecord).GetFields())
            {
                field.SetValue(to, field.GetValue(from));
            }
        }

        /// <summary>
        /// Rows are half the field count rounded up. With 18 fields that is 9 rows: fields 0–8 go
        /// in the column at x = 10, the rest at x = 300, and the buttons sit at y = 12 + 252 + 6 =
        /// 270.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            int rows = (EditedFields.GetLength(0) + 1) / 2;
            for (int i = 0; i < EditedFields.GetLength(0); i++)
            {
                int x = 10 + (i / rows) * 290;
                int y = 12 + (i % rows) * 28;
                Label label = new Label();
                label.Location = new Point(x, y + 2);
                label.Size = new Size(80, 20);
                label.Text = EditedFields[i, 1] + ":";
                TextBox box = new TextBox();
                box.Location = new Point(x + 80, y);
                box.Name = "txt" + EditedFields[i, 0].Substring(3);
                box.Size = new Size(180, 20);
                Controls.AddRange(new Control[] { label, box });
            }
            int bottom = 12 + rows * 28 + 6;
            btnSave = new Button();
            btnSave.Location = new Point(414, bottom);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 26);
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            btnCancel = new Button();
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(495, bottom);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 26);
            btnCancel.Text = "Cancel";
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new Size(580, bottom + 36);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditContestSpecific";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
