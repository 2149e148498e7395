/*
 * Tests the main window's login flow the way a user would: it fills the login control's boxes,
 * clicks menu items by name, and answers each modal dialog in turn through ModalScript. It covers
 * logging in and off, a rejected login, changing a password through its error dialogs, and
 * emergency account recovery. The admin account is shared with other test classes, so tests that
 * change it put it back before they end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using Xunit;

namespace TrainingManager.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Built from TestDatabase.MainView for each test instance, since xUnit creates one
        /// instance per test.
        /// </summary>
        private readonly MainForm main;

        public MainWindowTests()
        {
            main = TestDatabase.MainView();
            // Any user left logged in is logged off, so every test starts at the login control.
            if (Personnel.CurrentUser != null)
            {
                UserAccount.Logoff();
            }
        }

        private void logIn(string loginName, string password)
        {
            ModalScript.Find<TextBox>(main, "textBoxLoginName").Text = loginName;
            ModalScript.Find<TextBox>(main, "textBoxPassword").Text = password;
            ModalScript.Find<Button>(main, "buttonLogin").PerformClick();
        }

        /// <summary>
        /// Only the direct drop-down items of each top-level menu are searched, and every item with
        /// that name is clicked. A name that matches nothing does nothing.
        /// </summary>
        private void clickMenu(string name)
        {
            foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
            {
                if (menu.DropDownItems.ContainsKey(name))
                {
                    menu.DropDownItems[name].PerformClick();
                }
            }
        }

        [Fact]
        public void LogInOpensTheTabsAndLogOffReturnsToTheLoginControl()
        {
            logIn("admin", "admin");
            Assert.Equal("admin", Personnel.CurrentUser.LOGINNAME);
            Assert.True(ModalScript.Find<TabControl>(main, "tabControlMain").Visible);
            Assert.False(main.LoginControl.Visible);

            // Logging off is expected to clear CurrentUser, show the login control again and hide
            // the tabs.
            clickMenu("logOffToolStripMenuItem");
            Assert.Null(Personnel.CurrentUser);
            Assert.True(main.LoginControl.Visible);
            Assert.False(ModalScript.Find<TabControl>(main, "tabControlMain").Visible);
        }

        [Fact]
        public void AFailedLoginSaysSoAndStaysAtTheLoginControl()
        {
            logIn("admin", "wrong");
            Assert.Null(Personnel.CurrentUser);
            Assert.True(main.LoginControl.Visible);
            // A rejected login leaves no current user and explains the failure in labelMessage.
            // The retry below shows the same control still works.
            Assert.Contains("not valid", ModalScript.Find<Label>(main, "labelMessage").Text);

            logIn("admin", "admin");
            Assert.NotNull(Personnel.CurrentUser);
        }

        [Fact]
        public void ChangePasswordChecksTheCurrentPasswordAndTheConfirmation()
        {
            logIn("admin", "admin");
            // The fill delegate reads these two locals each time it runs, so the steps that close
            // the error boxes can change what the next attempt types.
            string current = "wrong", confirm = "secret";
            Action<Form> fill = delegate(Form form)
            {
                ModalScript.Find<TextBox>(form, "textBoxCurrentPassword").Text = current;
                ModalScript.Find<TextBox>(form, "textBoxPassword").Text = "secret";
                ModalScript.Find<TextBox>(form, "textBoxConfirmPassword").Text = confirm;
                form.AcceptButton.PerformClick();
            };
            // Each fill step's OK click opens a message box while the fill step still holds the
            // dialog. The next step answers that box, then the dialog goes to the next fill.
            // Trace: "wrong" gives Invalid Password; "admin" with "other" gives Password Mismatch;
            // "admin" with "secret" gives Password Changed.
            using (ModalScript script = new ModalScript(
                fill,
                delegate(Form form) { Assert.Equal("Invalid Password", form.Text); current = "admin"; confirm = "other"; form.Close(); },
                fill,
                delegate(Form form) { Assert.Equal("Password Mismatch", form.Text); confirm = "secret"; form.Close(); },
                fill,
                delegate(Form form) { Assert.Equal("Password Changed", form.Text); form.Close(); }))
            {
                // Disposing the script at the end of this block asserts that all six steps were
                // used and no other window appeared.
                script.Run(delegate { clickMenu("changePasswordToolStripMenuItem"); });
            }
            Assert.True(UserAccount.CheckLogin("admin", "secret"));

            UserAccount.Logoff();
            logIn("admin", "secret");
            Assert.NotNull(Personnel.CurrentUser);
            // Other tests log in as admin with password admin, so the password is set back here.
            UserAccount.ChangePassword("admin", "admin", "secret");
        }

        /// <summary>
        /// Recovers the account from the login control; unticking Administrator is confirmed.
        /// </summary>
        private void recover(int personnelID, bool administrator)
        {
            // The steps run in order: fill the recovery form, confirm unticking Administrator when
            // that applies, close the "Account updated" message, then close the recovery form.
            List<Action<Form>> steps = new List<Action<Form>>();
            steps.Add(delegate(Form form)
            {
                ComboBox account = ModalScript.Find<ComboBox>(form, "comboBoxAccount");
                // The account list is chosen by personnel ID, so the person created by the test is
                // the one recovered.
                account.SelectedValue = personnelID;
                ModalScript.Find<TextBox>(form, "textBoxLogin").Text = "erin";
                ModalScript.Find<TextBox>(form, "textBoxNewPassword").Text = "pass1";
                ModalScript.Find<TextBox>(form, "textBoxConfirmNewPassword").Text = "pass1";
                ModalScript.Find<CheckBox>(form, "kryptonCheckBoxAdministrator").Checked = administrator;
                form.AcceptButton.PerformClick();
            });
            if (!administrator)
            {
                steps.Add(ModalScript.Answer(DialogResult.Yes));
            }
            steps.Add(delegate(Form form) { Assert.Equal("Account updated", form.Text); form.Close(); });
            steps.Add(delegate(Form form) { form.Close(); });
            // The recovery link has no PerformClick, so its OnClick is raised through
            // ModalScript.Click.
            ModalScript.Play(delegate { ModalScript.Click(ModalScript.Find<Control>(main, "linkLabelEmergencyRecovery")); }, steps.ToArray());
        }

        [Fact]
        public void EmergencyRecoveryResetsTheLoginAndGrantsOrRemovesBothAdministratorRoles()
        {
            // Adding and deleting the person needs a logged-in user. The recovery itself starts
            // from the login control, so the test logs off in between.
            UserAccount.Login("admin", "admin");
            Personnel person = new Personnel();
            person.AddNew();
            person.FirstName = "Erin";
            person.LastName = "Recover";
            person.PersonnelBarcode = "EMR-1";
            person.Save();
            int personnelID = person.PersonnelID;
            UserAccount.Logoff();

            recover(personnelID, true);
            Assert.True(UserAccount.CheckLogin("erin", "pass1"));
            TrainingManagerUser user = new TrainingManagerUser("erin");
            // Ticking Administrator during recovery is expected to grant both the system and the
            // training-records administrator roles.
            Assert.True(user.IsSystemAdministrator);
            Assert.True(user.IsTrainingRecordsAdministrator);

            // Recovering the same account again with the box unticked is expected to remove both
            // roles.
            recover(personnelID, false);
            user = new TrainingManagerUser("erin");
            Assert.False(user.IsSystemAdministrator);
            Assert.False(user.IsTrainingRecordsAdministrator);

            // Other tests count on the seeded administrator being the only one.
            UserAccount.Login("admin", "admin");
            // Logging back in as admin allows the person to be deleted.
            person.LoadByPrimaryKey(personnelID);
            person.MarkAsDeleted();
            person.Save();
        }
    }
}
