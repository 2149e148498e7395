/*
 * Controls the main window: until a login completes, the tab views are hidden and the menu is
 * disabled. The constructor subscribes to the static UserAccount login, login-failed and logoff
 * events. MainForm_Load restores the saved window size, location and state from RoamingSettings,
 * shows the login control and then tries a remembered login. When the login completes, the tabs
 * are shown, the saved tab is selected again and Program.CreatePresenters runs. Logging off stores
 * the selected tab name, and closing the form also stores the window geometry. Menu items open
 * modal dialogs owned by this form, and SetCurrentRowCount writes the status-bar record count.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager
{
    /// <summary>
    /// The main window: a menu, the tab pages of the program's views and a status bar. Until a
    /// user has logged in it shows only the login control.
    /// </summary>
    public partial class MainForm : KryptonForm
    {
        public MainForm()
        {
            InitializeComponent();

            // These handlers are attached before Load runs, so a login event raised during
            // MainForm_Load is already handled.
            UserAccount.LoginCompleted += new EventHandler(UserAccount_LoginCompleted);
            UserAccount.LoginFailed += new EventHandler(UserAccount_LoginFailed);
            UserAccount.LogoffRequested += new EventHandler(UserAccount_LogoffRequested);
        }

        #region Properties

        public CourseCatalogView CourseCatalogView
        {
            get { return courseCatalogView1; }
        }

        public UserControls.Personnel.PersonnelView PersonnelView
        {
            get { return personnelView1; }
        }

        public AssignTrainingView AssignTrainingView
        {
            get { return assignTrainingView1; }
        }

        public LoginControl LoginControl
        {
            get { return loginControl1; }
        }

        public TabPage SelectedTab
        {
            get { return tabControlMain.SelectedTab; }
        }

        #endregion

        /// <summary>
        /// Shows the number of rows in the current list in the status bar.
        /// </summary>
        public void SetCurrentRowCount(int rowCount)
        {
            // For example, 1 gives "1 record", while 0 gives "0 records" and 5 gives "5 records".
            toolStripStatusLabelRowCount.Text = rowCount.ToString() + (rowCount == 1 ? " record" : " records");
        }

        /// <summary>
        /// The status bar is shared by the tabs, so a tab's list shows its count only while its
        /// view is shown.
        /// </summary>
        public void SetCurrentRowCount(Control view, int rowCount)
        {
            // Control.Visible is false when the view or any parent is hidden, such as a tab page
            // in the background or the tab control behind the login screen. A list that is not on
            // screen therefore leaves the shared label alone.
            if (view.Visible)
            {
                SetCurrentRowCount(rowCount);
            }
        }

        #region Window state

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Size and location are applied before the state, so a window that reopens maximized
            // still has its normal bounds to restore to.
            this.Size = RoamingSettings.Default.MainWindowSize;
            this.Location = RoamingSettings.Default.MainWindowLocation;
            // A minimized window is restored as normal, so the program never starts hidden.
            if (RoamingSettings.Default.MainWindowState != FormWindowState.Minimized)
            {
                this.WindowState = RoamingSettings.Default.MainWindowState;
            }
            // The login control is shown first. If the remembered login succeeds,
            // UserAccount_LoginCompleted replaces it with the tabs.
            showLogin();
            loginControl1.LoginIfRemembered();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The state is always stored, but size and location only when the window is Normal.
            // The bounds of a maximized window would otherwise become the normal size the next
            // time the program starts.
            RoamingSettings.Default.MainWindowState = this.WindowState;
            if (this.WindowState == FormWindowState.Normal)
            {
                RoamingSettings.Default.MainWindowSize = this.Size;
                RoamingSettings.Default.MainWindowLocation = this.Location;
            }
            // The tab control is hidden while the login screen shows. In that case the stored tab
            // stays as it was saved at logoff or loaded at start.
            if (tabControlMain.Visible)
            {
                RoamingSettings.Default.MainWindowSelectedTab = tabControlMain.SelectedTab.Name;
            }
            RoamingSettings.Default.Save();
        }

        #endregion

        #region Login

        private void UserAccount_LoginCompleted(object sender, EventArgs e)
        {
            loginControl1.Visible = false;
            tabControlMain.Visible = true;
            menuStripMain.Enabled = true;
            toolStripStatusLabelUser.Text = Personnel.CurrentUser.LOGINNAME;

            // The saved name may be empty or may name a tab that no longer exists. Without a
            // match, the tab control keeps its current tab.
            if (tabControlMain.TabPages.ContainsKey(RoamingSettings.Default.MainWindowSelectedTab))
            {
                tabControlMain.SelectedTab = tabControlMain.TabPages[RoamingSettings.Default.MainWindowSelectedTab];
            }
            // This runs after the saved tab is chosen, on every completed login, including a login
            // that follows a logoff.
            Program.CreatePresenters();
        }

        private void UserAccount_LoginFailed(object sender, EventArgs e)
        {
            loginControl1.ShowLoginFailed();
        }

        private void UserAccount_LogoffRequested(object sender, EventArgs e)
        {
            // The tab is stored here because the tab control is hidden once the login screen
            // shows, so FormClosing would skip storing it. The next login, by any user, returns to
            // this tab.
            RoamingSettings.Default.MainWindowSelectedTab = tabControlMain.SelectedTab.Name;
            showLogin();
        }

        private void showLogin()
        {
            tabControlMain.Visible = false;
            menuStripMain.Enabled = false;
            toolStripStatusLabelUser.Text = string.Empty;
            toolStripStatusLabelRowCount.Text = string.Empty;
            loginControl1.Visible = true;
            // Clear runs each time the login screen is shown, including after a logoff.
            loginControl1.Clear();
        }

        #endregion

        #region Menu

        private void importPersonnelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showImportForm("PersonnelView");
        }

        private void importCoursesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showImportForm("CoursesView");
        }

        private void importTrainingRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showImportForm("TranscriptView");
        }

        /// <summary>
        /// Opens the import wizard for the record type; the course catalogue refreshes after an
        /// import.
        /// </summary>
        private void showImportForm(string recordType)
        {
            // The using block disposes the wizard once the modal dialog returns.
            using (ImportForm importForm = new ImportForm())
            {
                importForm.RecordType = recordType;
                Presenters.CourseCatalogPresenter.AddImportListener(importForm);
                importForm.ShowDialog(this);
            }
        }

        private void logOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserAccount.Logoff();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ChangePasswordForm changePasswordForm = new ChangePasswordForm())
            {
                if (changePasswordForm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // The arguments go in the order login name, new password, current password. An
                    // access-denied refusal skips the remembered-password update and the success
                    // message.
                    UserAccount.ChangePassword(changePasswordForm.LoginName, changePasswordForm.NewPassword, changePasswordForm.CurrentPassword);
                    // A remembered password of this login is replaced, so the next automatic
                    // login still works.
                    if (RoamingSettings.Default.RememberPassword && RoamingSettings.Default.LoginName == changePasswordForm.LoginName)
                    {
                        // Only the hash of the new password is stored, and only when passwords are
                        // remembered for this same login name.
                        RoamingSettings.Default.PasswordHash = UserAccount.GetPasswordHash(changePasswordForm.NewPassword);
                    }
                    MessageBoxInformation.Show("The password for '" + changePasswordForm.LoginName + "' has been changed.", "Password Changed");
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                }
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Options options = new Options())
            {
                // The handler runs while the dialog is still open, before ShowDialog returns.
                options.FormClosing += new FormClosingEventHandler(options_FormClosing);
                options.ShowDialog(this);
            }
        }

        /// <summary>
        /// OK saves while the dialog is still open: a refused save turns the result into Cancel,
        /// so the report options are not kept either.
        /// </summary>
        private void options_FormClosing(object sender, FormClosingEventArgs e)
        {
            Options options = (Options)sender;
            // The button's DialogResult is already set when FormClosing fires, so a click on OK
            // can be told apart from Cancel or the close box.
            if (options.DialogResult == DialogResult.OK)
            {
                options.SaveChanges();
            }
        }

        private void selectionFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SelectionFieldsManager selectionFieldsManager = new SelectionFieldsManager())
            {
                selectionFieldsManager.ShowDialog(this);
            }
        }

        private void updateDataForWebEditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (UpdateDataForWebEdition updateDataForWebEdition = new UpdateDataForWebEdition())
            {
                updateDataForWebEdition.ShowDialog(this);
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.OpenHelp(string.Empty);
        }

        #endregion
    }
}
