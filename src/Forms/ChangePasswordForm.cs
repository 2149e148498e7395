/*
 * Runs a dialog where the user picks an active login name, types its current password and a new
 * password twice. Validation happens only when the form closes: an OK close runs checkForm, which
 * keeps the dialog open if no login is selected, the current password fails
 * UserAccount.CheckLogin, or the two new entries differ. Callers read LoginName, CurrentPassword
 * and NewPassword afterwards. Loading fills the combo box from personnel records and preselects a
 * default login.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
	public partial class ChangePasswordForm : TwoPanelFormBase
	{
		/// <summary>
		/// The class constructor
		/// </summary>
		public ChangePasswordForm()
		{
			InitializeComponent();

			this.Shown += new EventHandler(ChangePasswordForm_Shown);

		}

		private void ChangePasswordForm_Shown(object sender, EventArgs e)
		{
			textBoxCurrentPassword.Focus();		
		}

		/// <summary>
		/// The password to save to the database if OK gets pressed.
		/// </summary>
		public string NewPassword
		{
            get { return textBoxPassword.Text; }
		}

        public string CurrentPassword
        {
            get { return textBoxCurrentPassword.Text; }
        }

        private bool checkForm()
        {
            // Any close other than OK, such as Cancel or the window's close box, skips every check
            // and is allowed.
            if (this.DialogResult != DialogResult.OK)
            {
                return true;
            }

            if (comboBoxLoginNames.SelectedItem == null)
            {
                MessageBoxInformation.Show("Select a login name to change.", "Login name not selected.");
                comboBoxLoginNames.Focus();
                return false;
            }

            // LoginName cannot be empty here because a missing selection was rejected just above.
            if (!UserAccount.CheckLogin(LoginName, textBoxCurrentPassword.Text))
            {
                MessageBoxInformation.Show("The password is not valid for '" + LoginName + "'.  Please enter the current password.", "Invalid Password");
                textBoxCurrentPassword.Focus();
                // Setting None keeps the dialog from reporting OK while the user corrects the
                // entry.
                this.DialogResult = DialogResult.None;
                return false;
            }

            if (textBoxConfirmPassword.Text != textBoxPassword.Text)
			{
				MessageBoxInformation.Show("The 'Password' and 'Confirm Password' values do not match.  Please update the fields to match.", "Password Mismatch");
				this.DialogResult = DialogResult.None;
				return false;
			}

			return true;
        }

        private void ChangePasswordForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A false result from checkForm cancels the close, so the dialog stays open.
            e.Cancel = !checkForm();
        }

        private void ChangePasswordForm_Load(object sender, EventArgs e)
        {
            bindLoginNames();
        }

        public string LoginName
        {
            get
            {
                // Returns an empty string rather than null when nothing is selected.
                string loginName = string.Empty;
                if (comboBoxLoginNames.SelectedItem != null)
                    loginName = ((DataRowView)comboBoxLoginNames.SelectedItem)["LOGINNAME"].ToString();

                return loginName;
            }
        }

        private void bindLoginNames()
        {
            Personnel personnel = new Personnel();

            // Together with the Status_ID settings below, this loads only rows where LOGINNAME is
            // not null and the status equals Active.
            personnel.Where.LOGINNAME.Operator = WhereParameter.Operand.IsNotNull;
            personnel.Where.LOGINNAME.Conjuction = WhereParameter.Conj.And;
            personnel.Where.Status_ID.Value = Convert.ToInt32(Personnel.Status.Active);
            personnel.Where.Status_ID.Operator = WhereParameter.Operand.Equal;
            personnel.Where.Status_ID.Conjuction = WhereParameter.Conj.And;

            personnel.Query.Load();

            personnel.Sort = "LOGINNAME ASC";

            comboBoxLoginNames.DisplayMember = "LOGINNAME";
            comboBoxLoginNames.ValueMember = "PersonnelID";
            comboBoxLoginNames.DataSource = personnel.DefaultView;
            
            // FindStringExact returns -1 when the default name is not in the list, which leaves
            // nothing selected; checkForm then asks the user to choose one.
            comboBoxLoginNames.SelectedIndex = comboBoxLoginNames.FindStringExact(defaultLoginName);
        }

        private string defaultLoginName
        {
            get
            {
                // The current user's login takes precedence, then this saved setting, and only if
                // that is null or empty the main view's login control.
                string loginName = AppSettings.Default.LoginName;
                
                 if (Personnel.CurrentUser.RowCount > 0)
                {
                     loginName = Personnel.CurrentUser.LOGINNAME;
                }
                 else if (string.IsNullOrEmpty(loginName))
                {
                    loginName = Program.MainView.LoginControl.LoginName;
                }

                return loginName;
            }
        }

	}
}
