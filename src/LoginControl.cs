/*
 * The login panel fills its fields from the roaming settings through Clear and checks the entered
 * name and password through UserAccount. The remember-password and automatic-login choices are
 * saved only when that check passes. The button and Enter in either text box both go through
 * login, and LoginIfRemembered reuses login with a password recovered from the saved hash. The
 * automatic-login box is enabled only while remember-password is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Properties;

namespace TelreRo.TrainingManager
{
    /// <summary>
    /// The login panel of the main window: login name and password, the remember-password and
    /// automatic-login choices, and the emergency password recovery that works without a login.
    /// </summary>
    public class LoginControl : UserControl
    {
        private KryptonPanel panelLogin;
        private KryptonLabel labelLoginName;
        private KryptonTextBox textBoxLoginName;
        private KryptonLabel labelPassword;
        private KryptonTextBox textBoxPassword;
        private KryptonCheckBox checkBoxRememberPassword;
        private KryptonCheckBox checkBoxLoginAutomatically;
        private KryptonButton buttonLogin;
        private KryptonLabel labelMessage;
        private KryptonLinkLabel linkLabelEmergencyRecovery;

        public LoginControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the box text untrimmed, while login trims it before use.
        /// </summary>
        public string LoginName
        {
            get { return textBoxLoginName.Text; }
        }

        /// <summary>
        /// Logs in with the saved login when the password is remembered, automatic login is on
        /// and the saved password can be read; otherwise the user is asked.
        /// </summary>
        public void LoginIfRemembered()
        {
            // Both settings must be on. If either is off, the fields are left for the user to fill
            // in.
            if (!RoamingSettings.Default.RememberPassword || !RoamingSettings.Default.LoginAutomatically)
            {
                return;
            }
            string password;
            // Any exception while recovering the saved password is swallowed, so the user simply
            // logs in by hand.
            try
            {
                password = UserAccount.GetPassword(RoamingSettings.Default.PasswordHash);
            }
            catch (Exception)
            {
                return;
            }
            // A null or empty result is treated as nothing saved, and no login is tried.
            if (!String.IsNullOrEmpty(password))
            {
                textBoxPassword.Text = password;
                login();
            }
        }

        /// <summary>
        /// Fills the fields from the settings, for a new login.
        /// </summary>
        public void Clear()
        {
            textBoxLoginName.Text = RoamingSettings.Default.LoginName;
            textBoxPassword.Text = string.Empty;
            checkBoxRememberPassword.Checked = RoamingSettings.Default.RememberPassword;
            checkBoxLoginAutomatically.Checked = RoamingSettings.Default.LoginAutomatically;
            // This is set directly because CheckedChanged fires only when Checked actually
            // changes, and the loaded value may equal the current one.
            checkBoxLoginAutomatically.Enabled = checkBoxRememberPassword.Checked;
            labelMessage.Text = string.Empty;
        }

        /// <summary>
        /// Only the password is cleared and focused, so the login name stays for the next try.
        /// </summary>
        public void ShowLoginFailed()
        {
            labelMessage.Text = "The login name or password is not valid.  Please try again.";
            textBoxPassword.Text = string.Empty;
            textBoxPassword.Focus();
        }

        private void login()
        {
            // The name is trimmed but the password is not, so leading or trailing spaces in a
            // password count.
            string loginName = textBoxLoginName.Text.Trim();
            string password = textBoxPassword.Text;
            if (UserAccount.CheckLogin(loginName, password))
            {
                // The choices are saved before the login event, whose handlers open the views.
                RoamingSettings.Default.LoginName = loginName;
                RoamingSettings.Default.RememberPassword = checkBoxRememberPassword.Checked;
                // Automatic login is stored as on only when remember is ticked too. This matches
                // the two checks at the start of LoginIfRemembered.
                RoamingSettings.Default.LoginAutomatically = checkBoxRememberPassword.Checked && checkBoxLoginAutomatically.Checked;
                // Without remember, the stored hash is emptied, so no earlier password stays
                // saved.
                RoamingSettings.Default.PasswordHash = checkBoxRememberPassword.Checked ? UserAccount.GetPasswordHash(password) : string.Empty;
            }
            // This call runs whether or not CheckLogin passed. Only the saving of choices depends
            // on that result.
            UserAccount.Login(loginName, password);
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            login();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either the name box or the password box logs in, so the button need not be
            // clicked.
            if (e.KeyCode == Keys.Enter)
            {
                login();
            }
        }

        private void checkBoxRememberPassword_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxLoginAutomatically.Enabled = checkBoxRememberPassword.Checked;
        }

        private void linkLabelEmergencyRecovery_LinkClicked(object sender, EventArgs e)
        {
            // The using block disposes the recovery dialog after ShowDialog returns. The dialog is
            // shown modally over this control's window, without a login.
            using (EmergencyPasswordRecoveryForm recoveryForm = new EmergencyPasswordRecoveryForm())
            {
                recoveryForm.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.panelLogin = new KryptonPanel();
            this.labelLoginName = new KryptonLabel();
            this.textBoxLoginName = new KryptonTextBox();
            this.labelPassword = new KryptonLabel();
            this.textBoxPassword = new KryptonTextBox();
            this.checkBoxRememberPassword = new KryptonCheckBox();
            this.checkBoxLoginAutomatically = new KryptonCheckBox();
            this.buttonLogin = new KryptonButton();
            this.labelMessage = new KryptonLabel();
            this.linkLabelEmergencyRecovery = new KryptonLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panelLogin)).BeginInit();
            this.panelLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLogin
            // 
            this.panelLogin.Anchor = AnchorStyles.None;
            this.panelLogin.Controls.Add(this.labelLoginName);
            this.panelLogin.Controls.Add(this.textBoxLoginName);
            this.panelLogin.Controls.Add(this.labelPassword);
            this.panelLogin.Controls.Add(this.textBoxPassword);
            this.panelLogin.Controls.Add(this.checkBoxRememberPassword);
            this.panelLogin.Controls.Add(this.checkBoxLoginAutomatically);
            this.panelLogin.Controls.Add(this.buttonLogin);
            this.panelLogin.Controls.Add(this.labelMessage);
            this.panelLogin.Controls.Add(this.linkLabelEmergencyRecovery);
            this.panelLogin.Location = new Point(190, 120);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new Size(400, 250);
            this.panelLogin.TabIndex = 0;
            // 
            // labelLoginName
            // 
            this.labelLoginName.Location = new Point(20, 24);
            this.labelLoginName.Name = "labelLoginName";
            this.labelLoginName.Values.Text = "Login Name:";
            // 
            // textBoxLoginName
            // 
            this.textBoxLoginName.Location = new Point(130, 20);
            this.textBoxLoginName.MaxLength = 50;
            this.textBoxLoginName.Name = "textBoxLoginName";
            this.textBoxLoginName.Size = new Size(240, 20);
            this.textBoxLoginName.TabIndex = 1;
            this.textBoxLoginName.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new Point(20, 56);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Values.Text = "Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new Point(130, 52);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(240, 20);
            this.textBoxPassword.TabIndex = 2;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            // 
            // checkBoxRememberPassword
            // 
            this.checkBoxRememberPassword.Location = new Point(130, 84);
            this.checkBoxRememberPassword.Name = "checkBoxRememberPassword";
            this.checkBoxRememberPassword.Size = new Size(240, 20);
            this.checkBoxRememberPassword.TabIndex = 3;
            this.checkBoxRememberPassword.Values.Text = "Remember my password";
            this.checkBoxRememberPassword.CheckedChanged += new EventHandler(this.checkBoxRememberPassword_CheckedChanged);
            // 
            // checkBoxLoginAutomatically
            // 
            this.checkBoxLoginAutomatically.Location = new Point(130, 108);
            this.checkBoxLoginAutomatically.Name = "checkBoxLoginAutomatically";
            this.checkBoxLoginAutomatically.Size = new Size(240, 20);
            this.checkBoxLoginAutomatically.TabIndex = 4;
            this.checkBoxLoginAutomatically.Values.Text = "Log me in automatically";
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new Point(280, 140);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new Size(90, 25);
            this.buttonLogin.TabIndex = 5;
            this.buttonLogin.Values.Text = "Log In";
            this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = false;
            this.labelMessage.ForeColor = Color.Red;
            this.labelMessage.Location = new Point(20, 176);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(350, 32);
            this.labelMessage.Values.Text = "";
            // 
            // linkLabelEmergencyRecovery
            // 
            this.linkLabelEmergencyRecovery.Location = new Point(20, 216);
            this.linkLabelEmergencyRecovery.Name = "linkLabelEmergencyRecovery";
            this.linkLabelEmergencyRecovery.TabIndex = 6;
            this.linkLabelEmergencyRecovery.Values.Text = "Emergency Password Recovery";
            this.linkLabelEmergencyRecovery.LinkClicked += new EventHandler(this.linkLabelEmergencyRecovery_LinkClicked);
            // 
            // LoginControl
            // 
            this.Controls.Add(this.panelLogin);
            this.Name = "LoginControl";
            this.Size = new Size(780, 490);
            ((System.ComponentModel.ISupportInitialize)(this.panelLogin)).EndInit();
            this.panelLogin.ResumeLayout(false);
            this.panelLogin.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
