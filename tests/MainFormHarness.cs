using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// Starts the main form as Program.Main does, on an emptied settings folder unless asked
    /// otherwise (one HOME serves the whole run). OnDialog answers modal dialogs; the registration
    /// reminder gets Continue. Its static helpers serve all the test classes (using static).
    /// </summary>
    public sealed class MainFormHarness : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public static readonly string Root = Path.Combine(Home, "FENVIDEX Software");
        public static readonly string Shared = Path.Combine(Root, "Shared");
        public static readonly string SettingsFolder = Path.Combine(Root, "CQ WW");
        public readonly Form1 Form;
        public Func<Form, bool> OnDialog = f => false;
        private readonly Timer dialogWatcher = new Timer { Interval = 50 };

        public MainFormHarness(bool fresh = true)
        {
            if (fresh && Directory.Exists(Root)) Directory.Delete(Root, true);
            dialogWatcher.Tick += (s, e) => AnswerDialogs();
            dialogWatcher.Start();
            Form = new Form1();
            Form.Show();
            PumpUntil(() => this["lblDialogue"].StartsWith("Ready to begin!"), 30000);
        }

        public static string SettingsText()
        {
            return File.ReadAllText(Path.Combine(SettingsFolder, "Settings.xml"));
        }

        /// <summary>The text of the main form's control of that name.</summary>
        public string this[string name]
        {
            get { return Form.Controls[name].Text; }
            set { Form.Controls[name].Text = value; }
        }

        public ListView List
        {
            get { return Control<ListView>("listView1"); }
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls[name];
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>Calls a method of Form1; with no arguments, a handler gets nulls.</summary>
        public void Invoke(string method, params object[] args)
        {
            MethodInfo m = typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(Form, args.Length == 0 ? new object[m.GetParameters().Length] : args);
        }

        /// <summary>Calls a form's event handler with a null sender.</summary>
        public static void Handle(Form form, string handler, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, e });
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>A key pressed on the main form.</summary>
        public void Key(Keys key)
        {
            Invoke("Form1_KeyDown", Form, new KeyEventArgs(key));
        }

        /// <summary>Settings > Setup with the call W5ABC, CW (the country file fills the rest).</summary>
        public void SetUpW5ABC()
        {
            OnDialog = Fill<frmSetupSpecific>("txtCall", "W5ABC", "cboMode", "CW");
            Invoke("ShowSetupForm");
        }

        /// <summary>Types the call, enters the report box (its defaults) and logs the contact.</summary>
        public void LogByForm(string call)
        {
            this["txtEntryCall"] = call;
            Invoke("txtEntryRSTR_Enter", Control<TextBox>("txtEntryRSTR"), EventArgs.Empty);
            Invoke("LogTheContact");
            PumpUntil(() => !Field<BackgroundWorker>("backgroundWorker1").IsBusy, 10000);
        }

        public static VariablesQSORecord Contact(string call, string band = "20", string date = "2024/11/30", string time = "12:00", int key = 0)
        {
            return new VariablesQSORecord { fldPrimaryKey = key, fldCall = call, fldBand = band, fldMode = "CW", fldModeContest = "CW", fldFrequency = "14.02500", fldDateStr = date, fldTimeOnStr = time, fldRstR = "599", fldRstS = "599", fldCQZone = "5", fldPoints = 3, fldTransmitterID = "0" };
        }

        /// <summary>A contact whose text fields hold their names among characters that need escaping.</summary>
        public static VariablesQSORecord Full(int key)
        {
            VariablesQSORecord full = new VariablesQSORecord { fldPrimaryKey = key, fldPoints = 2.5 };
            foreach (FieldInfo f in typeof(VariablesQSORecord).GetFields().Where(f => f.FieldType == typeof(string)))
            {
                f.SetValue(full, f.Name + " <EOR> & \"'<" + f.Name + ">");
            }
            return full;
        }

        public static void AssertSameFields(VariablesQSORecord expected, VariablesQSORecord actual)
        {
            foreach (FieldInfo f in typeof(VariablesQSORecord).GetFields())
            {
                Assert.Equal(f.Name + " " + f.GetValue(expected), f.Name + " " + f.GetValue(actual));
            }
        }

        /// <summary>The log file's records in key order.</summary>
        public static List<VariablesQSORecord> InFile()
        {
            return MainWorker.ReadRecords(MainWorker.userPathFile, "SELECT * FROM tblContacts ORDER BY fldPrimaryKey");
        }

        /// <summary>The country list's "name CQ-zone ITU-zone" for the call, or "".</summary>
        public static string Country(string call)
        {
            int index = 0, count = 0;
            byte found = 0;
            CountryList.CountryLookup(call, CountryList.countryPrefix, CountryList.countryCounter, ref index, ref count, ref found);
            return found == 1 ? CountryList.countryName[index] + " " + CountryList.countryCQZone[index] + " " + CountryList.countryITUZone[index] : "";
        }

        /// <summary>Reads a port's DTR/RTS trace while the port may still be writing it.</summary>
        public static string[] ReadTrace(string port)
        {
            using (StreamReader reader = new StreamReader(new FileStream(port + ".lines", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public static string Stub(string file)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs", file));
        }

        /// <summary>Starts python3 with the arguments and waits until it takes connections on the port.</summary>
        public static Process Serve(string arguments, int port)
        {
            Process server = Process.Start(new ProcessStartInfo("python3", arguments) { UseShellExecute = false });
            PumpUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10000);
            return server;
        }

        public static bool Press(Form dialog, string button)
        {
            Button b = dialog.Controls.OfType<Button>().FirstOrDefault(c => c.Visible && c.Text.Replace("&", "") == button);
            if (b != null) b.PerformClick();
            return b != null;
        }

        /// <summary>
        /// Sets a form's controls from name, value pairs: a check or radio button takes a bool, a
        /// number box a number, a list its item, any other control its text.
        /// </summary>
        public static bool Set(Form form, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Control c = form.Controls[(string)pairs[i]];
                object v = pairs[i + 1];
                if (c is CheckBox) ((CheckBox)c).Checked = (bool)v;
                else if (c is RadioButton) ((RadioButton)c).Checked = (bool)v;
                else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(v);
                else if (c is ComboBox) ((ComboBox)c).SelectedItem = v;
                else if (c is ListBox) ((ListBox)c).SelectedItem = v;
                else c.Text = (string)v;
            }
            return true;
        }

        /// <summary>Answers a dialog of type T once: sets its controls (Set) and presses OK.</summary>
        public static Func<Form, bool> Fill<T>(params object[] pairs) where T : Form
        {
            Form done = null;
            return f => f is T && (f == done || (done = f) == f && Set(f, pairs) && Press(f, "OK"));
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Answers Mono's Open/Save file dialog with a path, an InputBox (a plain Form) with
        /// text, or presses a button of a message box. Other open forms are left alone.
        /// </summary>
        public static bool Answer(Form f, string path, string typed = null, string button = null)
        {
            if (f.GetType().Name == "DialogForm")
            {
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                return Press(f, "Save") || Press(f, "Open");
            }
            if (f.GetType() == typeof(Form) && typed != null)
            {
                f.Controls.OfType<TextBox>().Single().Text = typed;
                return Press(f, "OK");
            }
            return IsMessageBox(f) && Press(f, button);
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void PumpUntil(Func<bool> done, int timeoutMilliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > timeoutMilliseconds) throw new TimeoutException("The program did not reach the expected state.");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || !f.Visible || OnDialog(f)) continue;
                if (f is frmSplash)
                {
                    ((Button)f.Controls["btnContinue"]).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Close();
            Pump(200);
            dialogWatcher.Dispose();
        }
    }
}
