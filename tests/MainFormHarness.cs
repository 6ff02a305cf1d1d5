using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZalleDor;

namespace ZalleDor.Tests
{
    /// <summary>
    /// Starts the main form the way Program.Main does, on a settings folder that is fresh unless
    /// asked otherwise (HOME is set once for the whole run, so "fresh" means emptied). Modal
    /// dialogs are answered by OnDialog; the registration reminder is answered with Continue.
    /// </summary>
    public sealed class MainFormHarness : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public readonly Form1 Form;
        public Func<Form, bool> OnDialog = f => false;
        private readonly Timer dialogWatcher = new Timer { Interval = 50 };

        public MainFormHarness(bool fresh = true)
        {
            if (fresh && Directory.Exists(Path.Combine(Home, "FENVIDEX Software")))
            {
                Directory.Delete(Path.Combine(Home, "FENVIDEX Software"), true);
            }
            dialogWatcher.Tick += (s, e) => AnswerDialogs();
            dialogWatcher.Start();
            Form = new Form1();
            Form.Show();
            PumpUntil(() => Control<Label>("lblDialogue").Text.StartsWith("Ready to begin!"), 30000);
        }

        public static string SettingsFolder
        {
            get { return Path.Combine(Home, "FENVIDEX Software", "CQ WW"); }
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls[name];
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Invoke(string method, params object[] args)
        {
            typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
        }

        /// <summary>
        /// Reads a port's DTR/RTS trace while the port may still be writing it.
        /// </summary>
        public static string[] ReadTrace(string port)
        {
            using (StreamReader reader = new StreamReader(new FileStream(port + ".lines", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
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
