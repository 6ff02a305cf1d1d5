using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// The registration reminder of an unregistered copy. Register checks the password for the call
    /// sign, Continue goes on unregistered, Exit returns DialogResult.Abort and the program ends.
    /// </summary>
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
            this.lblMessage = new Label();
            this.lblCall = new Label();
            this.lblPassword = new Label();
            this.lblStatus = new Label();
            this.txtCall = new TextBox();
            this.txtPassword = new TextBox();
            this.btnRegister = new Button();
            this.btnContinue = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 11F);
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(560, 110);
            this.lblMessage.Text = "Thank you for trying FENVIDEX's CQ WW DX Contest Log!\r\n\r\nThis copy is not registered.  Unregistered, it logs up to 30 contacts.  " +
                "To register, enter your call sign and the password you received for it, then click Register.";
            this.lblCall.Location = new Point(12, 132);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new Size(100, 20);
            this.lblCall.Text = "Call Sign:";
            this.txtCall.CharacterCasing = CharacterCasing.Upper;
            this.txtCall.Location = new Point(120, 130);
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new Size(150, 20);
            this.txtCall.TabIndex = 0;
            this.lblPassword.Location = new Point(12, 162);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(100, 20);
            this.lblPassword.Text = "Password:";
            this.txtPassword.Location = new Point(120, 160);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(452, 20);
            this.txtPassword.TabIndex = 1;
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Location = new Point(12, 190);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(560, 36);
            this.btnRegister.Location = new Point(250, 234);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(100, 28);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "&Register";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnContinue.Location = new Point(361, 234);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(100, 28);
            this.btnContinue.TabIndex = 3;
            this.btnContinue.Text = "&Continue";
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            this.btnExit.Location = new Point(472, 234);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 28);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.AcceptButton = this.btnContinue;
            this.ClientSize = new Size(584, 274);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblCall);
            this.Controls.Add(this.txtCall);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please Register";
            this.ResumeLayout(false);
        }
    }
}
