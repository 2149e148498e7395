/*
 * A dialog that lets an operator pick a personnel account, set its login name and a new password,
 * and grant or withdraw both administrator roles with one check box. The constructor binds the
 * account list; picking an account loads its login; edits to the text boxes, the list or the check
 * box raise the changedSinceSave flag. saveChanges validates the input, checks the login for
 * duplicates, runs the password reset, syncs both roles, writes a log entry and clears the flag.
 * Closing the form offers to save while the flag is set.
 */
#region Using Directives

using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace TelreRo.TrainingManager.Forms
{
    public class EmergencyPasswordRecoveryForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonViewLog;
        /// <summary>
        /// True while the form holds edits not yet saved. Selecting an account, typing in any of
        /// the three text boxes and toggling the check box all set it; only a save that reaches the
        /// end of its try block clears it.
        /// </summary>
        private bool changedSinceSave;

        public EmergencyPasswordRecoveryForm()
        {
            InitializeComponent();
            bindPersonnel();
            // Binding the list selects the first account, which is not a change by the user.
            changedSinceSave = false;
        }

        private void kryptonButtonSaveChanges_Click(object sender, EventArgs e)
        {
            saveChanges();
        }

        private void kryptonButtonViewLog_Click(object sender, EventArgs e)
        {
            viewLog();
        }

        /// <summary>
        /// Binding the list fires this event too, which is why the constructor clears the flag
        /// afterwards. Writing the login into textBoxLogin also fires textBox_TextChanged.
        /// </summary>
        private void comboBoxAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadPersonnelData();
            textBoxNewPassword.Focus();
            changedSinceSave = true;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            changedSinceSave = true;
        }

        private void kryptonCheckBoxAdministrator_CheckedChanged(object sender, EventArgs e)
        {
            // Only unchecking asks for confirmation. Answering No sets Checked back to true, which
            // raises this event again with the box checked, so no second prompt appears.
            if (!kryptonCheckBoxAdministrator.Checked)
            {
                String caption = "Remove Administrator?";

                if
                (
                    MessageBoxYesNoQuestion.Show
                    (
                        "This user will not be able to administer accounts if you remove administrator priviliges." +
                        Environment.NewLine + Environment.NewLine +
                        "Are you sure you want to remove Administrator priviliges?",
                            caption
                    ) == DialogResult.No
                )
                {
                    kryptonCheckBoxAdministrator.Checked = true;
                }
            }

            changedSinceSave = true;
        }

        private void EmergencyPasswordRecoveryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any change since the last save offers to save. The form stays open only when a save
            // was asked for and did not go through; otherwise the close goes ahead.
            if (changedSinceSave)
            {
                String caption = "Save Changes?";

                if
                (
                    MessageBoxYesNoQuestion.Show
                    (
                        "The form has changed since it was last saved. Do you want to save your changes?",
                        caption
                    ) == DialogResult.Yes
                )
                {
                    saveChanges();
                    // saveChanges leaves the flag set when validation stops it or one of its
                    // caught exceptions occurs, so in those cases the close is cancelled and the
                    // user stays on the form. If saveChanges rethrows, the exception leaves this
                    // handler.
                    e.Cancel = changedSinceSave;
                }
            }
        }

        /// <summary>
        /// The list shows display names in DISPLAYNAME order and yields the PERSONNELID as its
        /// value. DataSource is assigned last, after DisplayMember and ValueMember, so the first
        /// selection it makes already carries the ID as SelectedValue.
        /// </summary>
        private void bindPersonnel()
        {
            PersonnelDataView personnel = new PersonnelDataView();
            personnel.Query.AddResultColumn("DISPLAYNAME");
            personnel.Query.AddResultColumn("PERSONNELID");
            personnel.Query.Load();
            personnel.Sort = "DISPLAYNAME";

            comboBoxAccount.DisplayMember = "DISPLAYNAME";
            comboBoxAccount.ValueMember = "PERSONNELID";

            comboBoxAccount.DataSource = personnel.DefaultView;
        }

        private void loadPersonnelData()
        {
            if (comboBoxAccount.SelectedValue != null)
            {
                // Loads the full record for the chosen ID, using SelectedPersonnelID rather than
                // the raw SelectedValue object.
                PersonnelDataView personnel = new PersonnelDataView(SelectedPersonnelID);
                textBoxLogin.Text = personnel.LOGINNAME;
            }
        }

        private bool passwordsMatch()
        {
            // An exact, case-sensitive comparison. Two empty boxes count as a match. On a mismatch
            // both boxes are cleared, so the user must type the password twice again.
            if (textBoxNewPassword.Text != textBoxConfirmNewPassword.Text)
            {
                String message = "The password confirmation failed.  Please enter the new password and then confirm it.";
                String caption = "Password confirmation failed";

                MessageBoxWarning.Show(message, caption);
                textBoxConfirmNewPassword.Text = String.Empty;
                textBoxNewPassword.Text = String.Empty;
                textBoxNewPassword.Focus();

                return false;
            }
            else
            {
                return true;
            }
        }

        private bool loginNameIsEmpty()
        {
            // Only a zero-length login is rejected; a login of spaces passes this check.
            if (textBoxLogin.Text.Length == 0)
            {
                String caption = "Missing login name";
                MessageBoxWarning.Show("Please enter a login name to continue.", caption);
                textBoxLogin.Focus();

                return true;
            }

            return false;
        }

        private void saveChanges()
        {
            try
            {
                // Validation returns early and shows its own warning. changedSinceSave stays true
                // so that the closing handler can tell the save did not complete.
                if (!passwordsMatch())
                {
                    return;
                }

                if (loginNameIsEmpty())
                {
                    return;
                }

                // Runs before any write, so a duplicate login aborts the save with nothing
                // changed.
                checkLogin();

                ListDictionary sqlParameters = new ListDictionary();

                // Each key is a typed parameter and each value is the value bound to it. The
                // VarChar size of 50 for the login matches the MaxLength of textBoxLogin.
                sqlParameters.Add
                (
                    new FirebirdSql.Data.FirebirdClient.FbParameter("PersonnelID", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0),
                        SelectedPersonnelID
                );

                sqlParameters.Add
                (
                    new FirebirdSql.Data.FirebirdClient.FbParameter("LoginName", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 50),
                        textBoxLogin.Text
                );

                sqlParameters.Add
                (
                    new FirebirdSql.Data.FirebirdClient.FbParameter("PasswordHash", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 255),
                        UserAccount.GetPasswordHash(textBoxNewPassword.Text)
                );

                SchemaVersion.ExecuteStoredProc("RESETPASSWORD", sqlParameters);

                // Both role IDs go through the same check, so each role is added or removed
                // depending on the Administrator box.
                saveSystemRole(SelectedPersonnelID, PersonnelSystemRoles.SystemAdministratorRoleID);
                saveSystemRole(SelectedPersonnelID, PersonnelSystemRoles.TrainingRecordsAdministratorRoleID);

                // Cleared only after the reset and both role updates return. The log entry and the
                // confirmation message follow.
                changedSinceSave = false;

                addLogEntry("Emergency Password Recovery operation performed on login account, '" + textBoxLogin.Text + "' .");

                String caption = "Account updated";
                MessageBoxInformation.Show("Account, '" + textBoxLogin.Text + " ' has been updated.", caption);
            }
            catch (DuplicateLoginNameException)
            {
                String caption = "Duplicate login name";
                MessageBoxWarning.Show("The changes could not be saved.  The login name, '" + textBoxLogin.Text + "' is already in use.", caption);
            }
            catch (InvalidLoginNameException)
            {
                String caption = "Invalid login name";
                MessageBoxWarning.Show("The changes could not be saved.  The login name is not valid.", caption);
            }
            catch (CannotRemoveLastSystemAdministratorException ex)
            {
                String caption = "Cannot remove the System Administrator role";
                MessageBoxWarning.Show(ex.Message, caption);
            }
            catch
            {
                String caption = "Failed to save the changes";
                MessageBoxWarning.Show("The changes could not be saved.", caption);
                throw;
            }
        }

        /// <summary>
        /// Adds the role row when the account lacks it and the Administrator box is checked, and
        /// removes it when the account holds it and the box is unchecked.
        /// </summary>
        private void saveSystemRole(int personnelID, int systemRoleID)
        {
            // The query is filtered on both the personnel ID and the role ID, joined with And, so
            // RowCount tells whether this account already holds this role. Example: the account
            // holds the role and the box is unchecked, so RowCount > 0 and the loaded row is
            // marked deleted and saved. When the account holds the role and the box is checked,
            // nothing is written.
            PersonnelSystemRoles personnelSystemRole = new PersonnelSystemRoles();
            personnelSystemRole.Where.Personnel_ID.Value = personnelID;
            personnelSystemRole.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelSystemRole.Where.SystemRole_ID.Value = systemRoleID;
            personnelSystemRole.Where.SystemRole_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelSystemRole.Where.SystemRole_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            personnelSystemRole.Query.Load();

            if (personnelSystemRole.RowCount == 0 && kryptonCheckBoxAdministrator.Checked)
            {
                personnelSystemRole.AddNew();
                personnelSystemRole.Personnel_ID = personnelID;
                personnelSystemRole.SystemRole_ID = systemRoleID;
                personnelSystemRole.Save();
            }
            else if (personnelSystemRole.RowCount > 0 && !kryptonCheckBoxAdministrator.Checked)
            {
                personnelSystemRole.MarkAsDeleted();
                personnelSystemRole.Save();
            }
        }

        private void viewLog()
        {
            SystemLogViewer systemLog = new SystemLogViewer();
            systemLog.ShowDialog();
        }

        private void addLogEntry(String logEntry)
        {
            // The default application user is set to "sysadmin" before the message is written
            // under the "Emergency Recovery" category.
            TelreRo.Common.BLL.SystemLog.SetDefaultAppUser("sysadmin");
            TelreRo.Common.BLL.SystemLog.LogMessage("Emergency Recovery", logEntry);
        }

        private void checkLogin() //throws DuplicateLoginNameException
        {
            // Looks up any personnel row whose login equals the typed text. A match that belongs
            // to the selected account is allowed, so keeping or re-entering an account's own login
            // passes.
            Personnel personnel = new Personnel();
            personnel.Query.AddResultColumn("PersonnelID");
            personnel.Query.AddResultColumn("LOGINNAME");
            personnel.Where.LOGINNAME.Value = textBoxLogin.Text;
            personnel.Where.LOGINNAME.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            if (personnel.Query.Load() == true)
            {
                if (personnel.PersonnelID != SelectedPersonnelID)
                {
                    throw new DuplicateLoginNameException("Duplicate Login");
                }
            }
        }

        /// <summary>
        /// Returns -1 while nothing is selected. Otherwise the bound PERSONNELID value is
        /// converted, e.g. a SelectedValue of 17 gives 17.
        /// </summary>
        private int SelectedPersonnelID
        {
            get
            {
                int personnelID = -1;

                if (comboBoxAccount.SelectedValue != null)
                {
                    personnelID = Convert.ToInt32(comboBoxAccount.SelectedValue);
                }

                return personnelID;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the components created with it, such as kryptonManager, and is disposed with the
        /// form.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The Administrator box starts checked. Save is the AcceptButton,
        /// so Enter saves. Close has DialogResult OK, so it closes through the FormClosing prompt.
        /// All three text boxes share textBox_TextChanged and have MaxLength 50, and both password
        /// boxes mask input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.groupBoxActions = new System.Windows.Forms.GroupBox();
            this.labelChanges = new System.Windows.Forms.Label();
            this.kryptonButtonViewLog = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonSaveChanges = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.groupBoxAccountInformation = new System.Windows.Forms.GroupBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxAdministrator = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxConfirmNewPassword = new System.Windows.Forms.TextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNewPassword = new System.Windows.Forms.TextBox();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.comboBoxAccount = new System.Windows.Forms.ComboBox();
            this.kryptonLabelAccount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeader = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.groupBoxActions.SuspendLayout();
            this.groupBoxAccountInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.groupBoxActions);
            this.kryptonPanel.Controls.Add(this.kryptonButtonClose);
            this.kryptonPanel.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonPanel.Controls.Add(this.groupBoxAccountInformation);
            this.kryptonPanel.Controls.Add(this.labelHeader);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel.Size = new System.Drawing.Size(495, 345);
            this.kryptonPanel.TabIndex = 0;
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxActions.Controls.Add(this.labelChanges);
            this.groupBoxActions.Controls.Add(this.kryptonButtonViewLog);
            this.groupBoxActions.Controls.Add(this.kryptonButtonSaveChanges);
            this.groupBoxActions.Location = new System.Drawing.Point(338, 76);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(142, 182);
            this.groupBoxActions.TabIndex = 4;
            this.groupBoxActions.TabStop = false;
            this.groupBoxActions.Text = "Actions";
            // 
            // labelChanges
            // 
            this.labelChanges.Location = new System.Drawing.Point(6, 109);
            this.labelChanges.Name = "labelChanges";
            this.labelChanges.Size = new System.Drawing.Size(130, 60);
            this.labelChanges.TabIndex = 6;
            this.labelChanges.Text = "Note: All changes will be logged.";
            // 
            // kryptonButtonViewLog
            // 
            this.kryptonButtonViewLog.AutoSize = true;
            this.kryptonButtonViewLog.Location = new System.Drawing.Point(25, 66);
            this.kryptonButtonViewLog.Name = "kryptonButtonViewLog";
            this.kryptonButtonViewLog.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonButtonViewLog.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonViewLog.TabIndex = 5;
            this.kryptonButtonViewLog.Text = "View Log";
            this.kryptonButtonViewLog.Values.ExtraText = "";
            this.kryptonButtonViewLog.Values.Image = null;
            this.kryptonButtonViewLog.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButtonViewLog.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButtonViewLog.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButtonViewLog.Values.Text = "View Log";
            this.kryptonButtonViewLog.Click += new System.EventHandler(this.kryptonButtonViewLog_Click);
            // 
            // kryptonButtonSaveChanges
            // 
            this.kryptonButtonSaveChanges.AutoSize = true;
            this.kryptonButtonSaveChanges.Location = new System.Drawing.Point(25, 35);
            this.kryptonButtonSaveChanges.Name = "kryptonButtonSaveChanges";
            this.kryptonButtonSaveChanges.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonButtonSaveChanges.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonSaveChanges.TabIndex = 4;
            this.kryptonButtonSaveChanges.Text = "Save Changes";
            this.kryptonButtonSaveChanges.Values.ExtraText = "";
            this.kryptonButtonSaveChanges.Values.Image = null;
            this.kryptonButtonSaveChanges.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButtonSaveChanges.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButtonSaveChanges.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButtonSaveChanges.Values.Text = "Save Changes";
            this.kryptonButtonSaveChanges.Click += new System.EventHandler(this.kryptonButtonSaveChanges_Click);
            // 
            // kryptonButtonClose
            // 
            this.kryptonButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonClose.AutoSize = true;
            this.kryptonButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.kryptonButtonClose.Location = new System.Drawing.Point(393, 308);
            this.kryptonButtonClose.Name = "kryptonButtonClose";
            this.kryptonButtonClose.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonButtonClose.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonClose.TabIndex = 3;
            this.kryptonButtonClose.Text = "Close";
            this.kryptonButtonClose.Values.ExtraText = "";
            this.kryptonButtonClose.Values.Image = null;
            this.kryptonButtonClose.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButtonClose.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButtonClose.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButtonClose.Values.Text = "Close";
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 301);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(492, 1);
            this.kryptonBorderEdge1.TabIndex = 2;
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // groupBoxAccountInformation
            // 
            this.groupBoxAccountInformation.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAccountInformation.Controls.Add(this.kryptonLabel4);
            this.groupBoxAccountInformation.Controls.Add(this.kryptonCheckBoxAdministrator);
            this.groupBoxAccountInformation.Controls.Add(this.kryptonLabel3);
            this.groupBoxAccountInformation.Controls.Add(this.textBoxConfirmNewPassword);
            this.groupBoxAccountInformation.Controls.Add(this.kryptonLabel2);
            this.groupBoxAccountInformation.Controls.Add(this.kryptonLabel1);
            this.groupBoxAccountInformation.Controls.Add(this.textBoxNewPassword);
            this.groupBoxAccountInformation.Controls.Add(this.textBoxLogin);
            this.groupBoxAccountInformation.Controls.Add(this.comboBoxAccount);
            this.groupBoxAccountInformation.Controls.Add(this.kryptonLabelAccount);
            this.groupBoxAccountInformation.Location = new System.Drawing.Point(12, 76);
            this.groupBoxAccountInformation.Name = "groupBoxAccountInformation";
            this.groupBoxAccountInformation.Size = new System.Drawing.Size(316, 182);
            this.groupBoxAccountInformation.TabIndex = 1;
            this.groupBoxAccountInformation.TabStop = false;
            this.groupBoxAccountInformation.Text = "Account Information";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 140);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel4.Size = new System.Drawing.Size(80, 16);
            this.kryptonLabel4.TabIndex = 9;
            this.kryptonLabel4.Text = "Administrator:";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "Administrator:";
            // 
            // kryptonCheckBoxAdministrator
            // 
            this.kryptonCheckBoxAdministrator.Checked = true;
            this.kryptonCheckBoxAdministrator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBoxAdministrator.Location = new System.Drawing.Point(117, 141);
            this.kryptonCheckBoxAdministrator.Name = "kryptonCheckBoxAdministrator";
            this.kryptonCheckBoxAdministrator.Size = new System.Drawing.Size(19, 13);
            this.kryptonCheckBoxAdministrator.TabIndex = 8;
            this.kryptonCheckBoxAdministrator.Values.ExtraText = "";
            this.kryptonCheckBoxAdministrator.Values.Image = null;
            this.kryptonCheckBoxAdministrator.Values.Text = "";
            this.kryptonCheckBoxAdministrator.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxAdministrator_CheckedChanged);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 114);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel3.Size = new System.Drawing.Size(106, 16);
            this.kryptonLabel3.TabIndex = 7;
            this.kryptonLabel3.Text = "Confirm Password:";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Confirm Password:";
            // 
            // textBoxConfirmNewPassword
            // 
            this.textBoxConfirmNewPassword.Location = new System.Drawing.Point(117, 114);
            this.textBoxConfirmNewPassword.MaxLength = 50;
            this.textBoxConfirmNewPassword.Name = "textBoxConfirmNewPassword";
            this.textBoxConfirmNewPassword.PasswordChar = '*';
            this.textBoxConfirmNewPassword.Size = new System.Drawing.Size(135, 20);
            this.textBoxConfirmNewPassword.TabIndex = 6;
            this.textBoxConfirmNewPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 62);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel2.Size = new System.Drawing.Size(41, 16);
            this.kryptonLabel2.TabIndex = 5;
            this.kryptonLabel2.Text = "Login:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Login:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(6, 88);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabel1.Size = new System.Drawing.Size(89, 16);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Text = "New Password:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "New Password:";
            // 
            // textBoxNewPassword
            // 
            this.textBoxNewPassword.Location = new System.Drawing.Point(117, 88);
            this.textBoxNewPassword.MaxLength = 50;
            this.textBoxNewPassword.Name = "textBoxNewPassword";
            this.textBoxNewPassword.PasswordChar = '*';
            this.textBoxNewPassword.Size = new System.Drawing.Size(135, 20);
            this.textBoxNewPassword.TabIndex = 3;
            this.textBoxNewPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Location = new System.Drawing.Point(117, 62);
            this.textBoxLogin.MaxLength = 50;
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Size = new System.Drawing.Size(135, 20);
            this.textBoxLogin.TabIndex = 2;
            this.textBoxLogin.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // comboBoxAccount
            // 
            this.comboBoxAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccount.FormattingEnabled = true;
            this.comboBoxAccount.Location = new System.Drawing.Point(117, 35);
            this.comboBoxAccount.Name = "comboBoxAccount";
            this.comboBoxAccount.Size = new System.Drawing.Size(193, 21);
            this.comboBoxAccount.TabIndex = 1;
            this.comboBoxAccount.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccount_SelectedIndexChanged);
            // 
            // kryptonLabelAccount
            // 
            this.kryptonLabelAccount.Location = new System.Drawing.Point(6, 35);
            this.kryptonLabelAccount.Name = "kryptonLabelAccount";
            this.kryptonLabelAccount.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonLabelAccount.Size = new System.Drawing.Size(89, 16);
            this.kryptonLabelAccount.TabIndex = 0;
            this.kryptonLabelAccount.Text = "Select Account:";
            this.kryptonLabelAccount.Values.ExtraText = "";
            this.kryptonLabelAccount.Values.Image = null;
            this.kryptonLabelAccount.Values.Text = "Select Account:";
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Padding = new System.Windows.Forms.Padding(5);
            this.labelHeader.Size = new System.Drawing.Size(495, 64);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "Use this form for emergency password recovery and account management if you have " +
    "lost access to all application system administrator accounts.";
            // 
            // EmergencyPasswordRecoveryForm
            // 
            this.AcceptButton = this.kryptonButtonSaveChanges;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 345);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmergencyPasswordRecoveryForm";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Emergency Password Recovery";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmergencyPasswordRecoveryForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.groupBoxActions.ResumeLayout(false);
            this.groupBoxActions.PerformLayout();
            this.groupBoxAccountInformation.ResumeLayout(false);
            this.groupBoxAccountInformation.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent, which must run before any handler or helper
        /// reads them.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonClose;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private System.Windows.Forms.GroupBox groupBoxAccountInformation;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.GroupBox groupBoxActions;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSaveChanges;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.ComboBox comboBoxAccount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelAccount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxAdministrator;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.TextBox textBoxConfirmNewPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TextBox textBoxNewPassword;
        private System.Windows.Forms.Label labelChanges;
    }
}
