/*
 * A non-modal chat window: Ask sends the question with a snapshot of the contest as JSON to the
 * address in the settings. The reply's "answer" field is then appended to the conversation. All
 * windows share one HttpClient, and failures become a line in the conversation rather than an
 * exception.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalleDor
{
    /// <summary>View > Ask Juliet: each question goes with the contest state as JSON to the chatbot
    /// service at setting "JulietURL", which answers {"answer": "..."}.</summary>
    public class Juliet : Form
    {
        /// <summary>
        /// Static, so every window reuses one client; after 30 seconds the request fails and is
        /// reported like any other error.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private TextBox txtConversation;
        private TextBox txtQuestion;
        private Button btnAsk;

        public Juliet(Form1 mainForm)
        {
            InitializeComponent();
            Show(mainForm);
            txtQuestion.Focus();
        }

        private static string ServiceURL
        {
            // Read at each question, so a changed setting applies to the next one.
            get { return MainWorker.Settings.GetUserPerferences("JulietURL", "http://127.0.0.1:41650/juliet"); }
        }

        /// <summary>The question with score, band, mode, last calls.</summary>
        private static string Request(string question)
        {
            // Points are cut to a whole number before score = points × multipliers, e.g. 250.6
            // points and 40 multipliers give 10000.
            int points = (int)MainWorker.TotalContactPoints;
            int multipliers = OtherMultiplierLists.TotalMultipliers();
            return JsonConvert.SerializeObject(new
            {
                question,
                call = Variables.userCall,
                band = Variables.currentBand,
                mode = Variables.currentMode,
                contacts = QSOList.QSOlist.Count,
                points,
                multipliers,
                score = points * multipliers,
                lastCalls = QSOList.QSOlist.Skip(Math.Max(0, QSOList.QSOlist.Count - 5)).Reverse().Select(r => r.fldCall).ToArray()
            });
        }

        private async void btnAsk_Click(object sender, EventArgs e)
        {
            string question = txtQuestion.Text.Trim();
            if (question.Length == 0) return;
            Say("You", question);
            txtQuestion.Clear();
            // Disabled while waiting, so only one question is in flight.
            btnAsk.Enabled = false;
            string url = ServiceURL;
            try
            {
                using (HttpResponseMessage response = await client.PostAsync(url, new StringContent(Request(question), Encoding.UTF8, "application/json")))
                {
                    response.EnsureSuccessStatusCode();
                    Say("Juliet", (string)JObject.Parse(await response.Content.ReadAsStringAsync())["answer"]);
                }
            }
            catch (Exception ex)
            {
                // Failed statuses, timeouts and unreadable JSON all land here; the inner
                // exception's message is shown when there is one.
                Say("Juliet", "(the chatbot service at " + url + " cannot be reached: " + (ex.InnerException ?? ex).Message + ")");
            }
            // The window may close during the await; its controls are then disposed and are left
            // alone.
            if (IsDisposed) return;
            btnAsk.Enabled = true;
            txtQuestion.Focus();
        }

        private void Say(string who, string text)
        {
            if (IsDisposed) return;
            txtConversation.AppendText(who + ": " + text + "\r\n\r\n");
        }

        private void InitializeComponent()
        {
            txtConversation = new TextBox();
            txtQuestion = new TextBox();
            btnAsk = new Button();
            SuspendLayout();
            txtConversation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtConversation.Location = new Point(12, 12);
            txtConversation.Multiline = true;
            txtConversation.Name = "txtConversation";
            txtConversation.ReadOnly = true;
            txtConversation.ScrollBars = ScrollBars.Vertical;
            txtConversation.Size = new Size(496, 300);
            txtConversation.Text = "Juliet: Hello! Ask me about your score, your band or your last contacts.\r\n\r\n";
            txtQuestion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtQuestion.Location = new Point(12, 324);
            txtQuestion.Name = "txtQuestion";
            txtQuestion.Size = new Size(404, 20);
            txtQuestion.TabIndex = 0;
            btnAsk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAsk.Location = new Point(424, 321);
            btnAsk.Name = "btnAsk";
            btnAsk.Size = new Size(84, 26);
            btnAsk.TabIndex = 1;
            btnAsk.Text = "Ask";
            btnAsk.Click += btnAsk_Click;
            AcceptButton = btnAsk;
            ClientSize = new Size(520, 358);
            Controls.Add(txtConversation);
            Controls.Add(txtQuestion);
            Controls.Add(btnAsk);
            Name = "Juliet";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Ask Juliet";
            ResumeLayout(false);
        }
    }
}
