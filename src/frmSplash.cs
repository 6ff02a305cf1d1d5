using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The registration reminder: Register checks the call's password, Continue goes on
    /// unregistered, Exit returns DialogResult.Abort and the program ends.</summary>
    public class frmSplash : Form
    {
        // The password of a registered call sign is the vendor's RSA signature (SHA-256) of the
        // call, in base 64. Only the vendor's public key is in the program.
        private const string VendorPublicKey = "<RSAKeyValue><Modulus>2vDB271JHSZicxyXAx371Bx9SWL7gTAgnt3r9Unji5Ioijzp1vZM/SNwu0WFg74WKBz9t2WEPxLLLdx1/jzDiGsQgm7GDjAaioDCmeaE3Ru7eLUXzdz/ETKwONMYWGsXiyQAKC2w2fTUSooq93xiqrVhKdxtH7pVrWHnZdw8FTM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private Label lblMessage;
        private Label lblCall;
        private Label lblPassword;
        private Label lblStatus;
        private TextBox txtCall;
        private TextBox txtPassword;
        private Button btnRegister;
        private Button btnContinue;
        private Button btnExit;

        public frmSplash()
        {
            InitializeComponent();
            txtCall.Text = Variables.RegistrationCall.Length > 0 ? Variables.RegistrationCall : Variables.userCall;
        }

        public static bool PasswordIsValid(string call, string password)
        {
            if (call.Length == 0 || password.Length == 0) return false;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(VendorPublicKey);
                    return rsa.VerifyData(Encoding.ASCII.GetBytes(call.Trim().ToUpper()), "SHA256", Convert.FromBase64String(password.Trim()));
                }
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!PasswordIsValid(txtCall.Text, txtPassword.Text))
            {
                FormFunctions.Beep();
                lblStatus.Text = "That password is not valid for " + txtCall.Text.Trim().ToUpper() + ".  Please check the call sign and the password and try again.";
                return;
            }
            Variables.userPasswordStatus = "7.8";
            Variables.RegistrationCall = txtCall.Text.Trim().ToUpper();
            MainWorker.Settings.UpdateUserPreferences("RegistrationPassword", txtPassword.Text.Trim());
            MainWorker.SaveSettings();
            MessageBox.Show("Thank you for registering!", "Registered to " + Variables.RegistrationCall, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            lblCall = new Label();
            lblPassword = new Label();
            lblStatus = new Label();
            txtCall = new TextBox();
            txtPassword = new TextBox();
            btnRegister = new Button();
            btnContinue = new Button();
            btnExit = new Button();
            SuspendLayout();
            lblMessage.Font = new Font("Microsoft Sans Serif", 11F);
            lblMessage.Location = new Point(12, 12);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(560, 110);
            lblMessage.Text = "Thank you for trying FENVIDEX's CQ WW DX Contest Log!\r\n\r\nThis copy is not registered.  Unregistered, it logs up to 30 contacts.  " +
                "To register, enter your call sign and the password you received for it, then click Register.";
            lblCall.Location = new Point(12, 132);
            lblCall.Name = "lblCall";
            lblCall.Size = new Size(100, 20);
            lblCall.Text = "Call Sign:";
            txtCall.CharacterCasing = CharacterCasing.Upper;
            txtCall.Location = new Point(120, 130);
            txtCall.Name = "txtCall";
            txtCall.Size = new Size(150, 20);
            txtCall.TabIndex = 0;
            lblPassword.Location = new Point(12, 162);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(100, 20);
            lblPassword.Text = "Password:";
            txtPassword.Location = new Point(120, 160);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(452, 20);
            txtPassword.TabIndex = 1;
            lblStatus.ForeColor = Color.Red;
            lblStatus.Location = new Point(12, 190);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(560, 36);
            btnRegister.Location = new Point(250, 234);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new Size(100, 28);
            btnRegister.TabIndex = 2;
            btnRegister.Text = "&Register";
            btnRegister.Click += btnRegister_Click;
            btnContinue.Location = new Point(361, 234);
            btnContinue.Name = "btnContinue";
            btnContinue.Size = new Size(100, 28);
            btnContinue.TabIndex = 3;
            btnContinue.Text = "&Continue";
            btnContinue.Click += btnContinue_Click;
            btnExit.Location = new Point(472, 234);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 28);
            btnExit.TabIndex = 4;
            btnExit.Text = "E&xit";
            btnExit.Click += btnExit_Click;
            AcceptButton = btnContinue;
            ClientSize = new Size(584, 274);
            Controls.Add(lblMessage);
            Controls.Add(lblCall);
            Controls.Add(txtCall);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblStatus);
            Controls.Add(btnRegister);
            Controls.Add(btnContinue);
            Controls.Add(btnExit);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSplash";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Please Register";
            ResumeLayout(false);
        }
    }
}
