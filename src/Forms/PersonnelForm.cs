/*
 * Hosts the editing window for one personnel record. The caller assigns a Personnel object and the
 * lookup lists through the DataSource properties, which bind the header fields and pass the rest
 * to the General, Transcript, Assignments and Attachments tab controls. Saving is mostly left to
 * subscribers: the form raises SaveAndCloseClicked, PersonnelSaved, NewPersonnelGroupEntered and
 * AssignmentsTabLayout and lets them act, except the password dialog, which saves the record
 * directly. Dirtiness combines the record's row state, a local flag set by attachment changes and
 * the attachment control's own state, and FormClosing uses it to offer a save before the window
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.Personnel;
using TelreRo.TrainingManager.Presenters;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.Forms
{
    public partial class PersonnelForm : TrainingManagerFormBase
    {
        /// <summary>
        /// Each data source is stored when assigned so that getters and later rebinding can reach
        /// it; the grids and combo boxes are bound to each one's DefaultView rather than to the
        /// object itself.
        /// </summary>
        private Personnel datasource;
        private PersonnelGroups personnelgroupsdatasource;
        private BLL.SelectionFields.PersonnelSelectionValues supervisordatasource;
        private TranscriptView transcriptDataSource;
        private RequiredCourses_All trainingPlanDataSource;
        private bool trainingPlanLoaded;

        /// <summary>
        /// Covers changes that the record's row state cannot show, such as attachments added or
        /// removed; IsDirty ORs it with the row state and the attachment control's flag.
        /// </summary>
        private bool isdirty = false; // used to support allowing the user to save changes on close

        public event EventHandler SaveAndCloseClicked;
        public event EventHandler PersonnelSaved;
        public event EventHandler NewPersonnelGroupEntered;
        public event EventHandler AssignmentsTabLayout;

        /// <summary>
        /// On failure the Win32 call returns IntPtr.Zero, and SetLastError lets the error code be
        /// read through Marshal.GetLastWin32Error.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        public PersonnelForm()
        {
            // The rich edit library is loaded before InitializeComponent creates any controls. The
            // return value is not checked; where there is no kernel32 (Mono on Linux) nothing is loaded.
            try
            {
                LoadLibrary("riched20");
            }
            catch (DllNotFoundException)
            {
            }
            this.InitializeComponent();
            // Binds Enabled to the Manual radio button, so the personnel number can be typed only
            // while Manual is checked and is greyed out under Automatic.
            this.textBoxPersonnelNumber.DataBindings.Add("Enabled", this.radioButtonManual, "Checked");
            this.Shown += new EventHandler(PersonnelForm_Shown);
            // Key-up on either name box rebuilds the suggested login name, so it follows every
            // keystroke.
            this.textBoxFirstName.KeyUp += new KeyEventHandler(updateLoginName);
            this.textBoxLastName.KeyUp += new KeyEventHandler(updateLoginName);
            // FileAttachments reads through personnelAttachments1, so these subscriptions only
            // work after InitializeComponent has created that control.
            FileAttachments.FileAdded += new EventHandler(FileAttachments_FileAdded);
            FileAttachments.FileRemoved += new EventHandler(FileAttachments_FileRemoved);
            this.kryptonCheckBoxIsSupervisor.CheckedChanged += new EventHandler(kryptonCheckBoxIsSupervisor_CheckedChanged);

            // With KeyPreview on, the form's KeyDown sees F1 even while a child control has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(PersonnelForm_KeyDown);

            this.tabPageTranscript.Layout += new LayoutEventHandler(tabPageTranscript_Layout);
            this.tabPageTrainingPlan.Layout += new LayoutEventHandler(tabPageTrainingPlan_Layout);

            // assign the tab pages to the user controls
            FileAttachments.TabPageControl = tabPageAttachments;
            personnelTrainingPlan1.TabPageControl = tabPageTrainingPlan;
            personnelTranscript1.TabPageControl = tabPageTranscript;
        }

        /// <summary>
        /// Builds a login name from the first letter of the first name plus up to seven letters of
        /// the last name, lower-cased with spaces removed, and writes it to the record and the text
        /// box. Example: "John" and "Smithson" give "j" + "smithso" = "jsmithso".
        /// </summary>
        private void updateLoginName(object sender, KeyEventArgs e)
        {
            // Login name generation only runs while the box is enabled, which
            // AllowSystemAdministratorFunctions controls, and only for new records, so an existing
            // login name is never overwritten.
            if (!textBoxLoginName.Enabled) return;
            if (this.Mode == FormMode.New)
            {
                if (this.textBoxFirstName.Text.Length > 0)
                    this.DataSource.LOGINNAME = this.textBoxFirstName.Text.Substring(0, 1).ToLower().Replace(" ", string.Empty);
                else
                    this.DataSource.LOGINNAME = string.Empty;

                // The last name is cut to seven characters before spaces are removed, so inner
                // spaces shorten the result: "Van Der Berg" becomes "Van Der" and then "vander".
                // An empty last name adds nothing.
                if (this.textBoxLastName.Text.Length > 7)
                    this.DataSource.LOGINNAME += this.textBoxLastName.Text.Substring(0, 7).ToLower().Trim().Replace(" ", string.Empty);
                else
                    this.DataSource.LOGINNAME += textBoxLastName.Text.Substring(0, textBoxLastName.Text.Length).ToLower().Trim().Replace(" ", string.Empty);
                textBoxLoginName.Text = DataSource.LOGINNAME;
            }
        }
            
        /// <summary>
        /// Puts the cursor in the first name box only when creating a record; in edit mode focus
        /// stays where the form places it.
        /// </summary>
        private void PersonnelForm_Shown(object sender, EventArgs e)
        {
            if (this.Mode == FormMode.New)
                this.textBoxFirstName.Focus();
        }

        private void personnelTrainingPlan1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The form does not save here; it only raises the event so a subscriber can save and
        /// close.
        /// </summary>
        private void toolStripButtonSaveAndClosePersonnel_Click(object sender, EventArgs e)
        {
            if (this.SaveAndCloseClicked != null)
                this.SaveAndCloseClicked(this, e);
        }

        public PictureNavigator PersonPictureNavigator
        {
            get { return pictureNavigator1; }
        }

        public FileAttachments FileAttachments
        {
            get { return personnelAttachments1.FileAttachmentsControl; }
        }

        public string PersonnelNumber
        {
            get { return this.textBoxPersonnelNumber.Text; }
        }

        public bool TrainingPlanLoaded
        {
            get { return this.trainingPlanLoaded; }
            set { this.trainingPlanLoaded = value; }
        }

        /// <summary>
        /// Turns on or off the password button and the login name box together, and passes the same
        /// setting to the General tab for system role editing.
        /// </summary>
        public void AllowSystemAdministratorFunctions(bool allowSysAdminFunctions)
        {
            this.kryptonButtonSetPassword.Enabled = allowSysAdminFunctions;
            this.textBoxLoginName.Enabled = allowSysAdminFunctions;
            this.PersonnelGeneralControl.AllowSystemRolesChange(allowSysAdminFunctions);
        }

        /// <summary>
        /// Disabling this also disables Save &amp; Close, so a user without training-records rights
        /// cannot trigger a save from the toolbar.
        /// </summary>
        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            this.toolStripButtonSaveAndClosePersonnel.Enabled = allowTrainingRecordsAdminFunctions;
            this.personnelTrainingPlan1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
            this.personnelTranscript1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
        }

        /// <summary>
        /// Bindings are added, never cleared, and each call adds a new set. The personnel group and
        /// supervisor combo boxes bind SelectedValue to nullable ID columns, so an empty selection
        /// can be stored. The two radio buttons bind to the paired AutoBarcode and NotAutoBarcode
        /// columns.
        /// </summary>
        private void bindControls()
        {
            this.textBoxFirstName.DataBindings.Add("Text", DataSource, "FirstName");
            this.textBoxLastName.DataBindings.Add("Text", DataSource, "LastName");
            this.textBoxPersonnelNumber.DataBindings.Add("Text", DataSource, "PersonnelBarcode");
            this.textBoxPhoneNumber.DataBindings.Add("Text", DataSource, "PhoneNumber");
            this.textBoxEmailAddress.DataBindings.Add("Text", DataSource, "EmailAddress");

            this.comboBoxPersonnelGroup.DataBindings.Add("SelectedValue", DataSource, "NullablePersonnelGroupID");
            this.comboBoxSupervisor.DataBindings.Add("SelectedValue", DataSource, "NullableSupervisorID");

            this.textBoxLoginName.DataBindings.Add("Text", DataSource, "LoginName");
            this.radioButtonAutomatic.DataBindings.Add("Checked", DataSource, "AutoBarcode");
            this.radioButtonManual.DataBindings.Add("Checked", DataSource, "NotAutoBarcode");

            this.kryptonCheckBoxIsTrainer.DataBindings.Add("Checked", DataSource, "IsTrainer");
            this.kryptonCheckBoxIsSupervisor.DataBindings.Add("Checked", DataSource, "IsSupervisor");
            this.kryptonCheckBoxExcludeFromRequiredTraining.DataBindings.Add("Checked", DataSource, "ExcludeFromAssignments");
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the list shows group names
        /// with group IDs as values as soon as it is bound.
        /// </summary>
        private void bindPersonnelGroups()
        {
            this.comboBoxPersonnelGroup.DisplayMember = "PersonnelGroupName";
            this.comboBoxPersonnelGroup.ValueMember = "PersonnelGroupID";
            this.comboBoxPersonnelGroup.DataSource = PersonnelGroupDataSource.DefaultView;
        }

        private void bindSupervisor()
        {
            this.comboBoxSupervisor.DisplayMember = "PersonnelNameAndNumber";
            this.comboBoxSupervisor.ValueMember = "PersonnelID";
            this.comboBoxSupervisor.DataSource = SupervisorDataSource.DefaultView;
        }

        private void bindJobRoles()
        {
            this.personnelGeneral1.JobRolesDataSource = this.JobRolesDataSource;
        }

        /// <summary>
        /// Reads straight from the bound record, so DataSource must be assigned before this is
        /// used.
        /// </summary>
        public int PersonnelID
        {
            get { return DataSource.PersonnelID; }
        }

        public Personnel DataSource
        {
            get
            {
                return this.datasource;
            }
            // A null assignment is ignored and the previous record stays bound. Otherwise the
            // header controls are bound, the General tab gets the same record, and the record's
            // PersonnelSaved event is relayed through this form.
            set
            {
                if (value == null)
                    return;

                this.datasource = value;
                this.bindControls();
                this.personnelGeneral1.DataSource = this.DataSource;
                value.PersonnelSaved += new EventHandler(DataSource_PersonnelSaved);
            }
        }

        public PickListValues JobRolesDataSource
        {
            get { return personnelGeneral1.JobRolesDataSource; }
            set { personnelGeneral1.JobRolesDataSource = value; }
        }

        public PickListValues SystemRolesDataSource
        {
            get { return personnelGeneral1.SystemRolesDataSource; }
            set { personnelGeneral1.SystemRolesDataSource = value; }
        }

        public PersonnelTranscript TranscriptControl
        {
            get { return this.personnelTranscript1; }
        }

        public PersonnelTrainingPlan TrainingPlanControl
        {
            get { return this.personnelTrainingPlan1; }
        }

        public PersonnelGeneral PersonnelGeneralControl
        {
            get { return this.personnelGeneral1; }
        }

        public TranscriptView TranscriptDataSource
        {
            get { return this.transcriptDataSource; }
            // Unlike the group and supervisor setters, null is not ignored here, because
            // DefaultView is read from value.
            set
            {
                this.transcriptDataSource = value;
                this.personnelTranscript1.Grid.GridView.DataSource = value.DefaultView;
            }
        }

        public RequiredCourses_All TrainingPlanDataSource
        {
            get { return this.trainingPlanDataSource; }
            set
            {
                this.trainingPlanDataSource = value;
                this.personnelTrainingPlan1.Grid.GridView.DataSource = value.DefaultView;
            }
        }

        public PersonnelGroups PersonnelGroupDataSource
        {
            get { return this.personnelgroupsdatasource; }
            set
            {
                if (value == null)
                    return;
                this.personnelgroupsdatasource = value;
                this.bindPersonnelGroups();
            }
        }

        public BLL.SelectionFields.PersonnelSelectionValues SupervisorDataSource
        {
            get { return this.supervisordatasource; }
            set
            {
                if (value == null)
                    return;
                this.supervisordatasource = value;
                this.bindSupervisor();
            }
        }

        public PickListValues PersonnelStatusDataSource
        {
            get { return personnelGeneral1.PersonnelStatusDataSource; }
            set { personnelGeneral1.PersonnelStatusDataSource = value; }
        }

        public ClassificationView PersonnelClassificationDataSource
        {
            get { return personnelGeneral1.PersonnelClassificationDataSource; }
            set { personnelGeneral1.PersonnelClassificationDataSource = value; }
        }

        private void DataSource_PersonnelSaved(object sender, EventArgs e)
        {
            if (PersonnelSaved != null)
                PersonnelSaved(sender, e);
        }

        /// <summary>
        /// Convert.ToInt32 turns a null SelectedValue into 0, so 0 is returned when no group is
        /// selected.
        /// </summary>
        public int SelectedPersonnelGroupID
        {
            get { return System.Convert.ToInt32(this.comboBoxPersonnelGroup.SelectedValue); }
        }

        /// <summary>
        /// Runs on every layout of the Transcript tab, such as a resize, so the grid columns are
        /// spread evenly again each time.
        /// </summary>
        private void tabPageTranscript_Layout(object sender, LayoutEventArgs e)
        {
            this.TranscriptControl.Grid.FillColumnsEvenly();
        }

        /// <summary>
        /// The Assignments tab layout is only relayed as AssignmentsTabLayout; this form does no
        /// sizing for that grid itself.
        /// </summary>
        private void tabPageTrainingPlan_Layout(object sender, LayoutEventArgs e)
        {
            if (AssignmentsTabLayout != null)
                AssignmentsTabLayout(this, e);
        }

        private void radioButtonAutomatic_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButtonManual_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Save stores the whole record, so it can fail because of other pending edits as well as
        /// the password. Each handled exception shows a message and, except for an invalid login
        /// name, focuses the field to correct. Exceptions not listed here pass to the caller.
        /// </summary>
        private void kryptonButtonSetPassword_Click(object sender, EventArgs e)
        {
            try
            {
                using (SetPasswordForm frm = new SetPasswordForm())
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog supplies only a hash, which is stored on the record before it
                        // is saved.
                        this.DataSource.PASSWORDHASH = frm.PasswordHash;
                        this.DataSource.Save();
                    }
            }
            catch (InvalidPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number already exists.  Please enter a unique personnel number.", "Duplicate personnel number");
                this.textBoxPersonnelNumber.Focus();
            }
            catch (DuplicateLoginNameException)
            {
                MessageBoxInformation.Show("The login name already exists.  Please enter a unique login name.", "Duplicate login name.");
                this.textBoxLoginName.Focus();
            }        
            catch (MissingFirstAndLastNameException)
            {
                MessageBoxInformation.Show("The first and last name have not been entered.  Please enter a first or last name.", "Missing first and last name.");
                this.textBoxFirstName.Focus();
            }
            catch (MissingPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number has not been entered.  Please enter a personnel number or set it to Automatic.", "Missing personnel number.");
                this.textBoxPersonnelNumber.Focus();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
            catch (InvalidLoginNameException)
            {
                MessageBoxInformation.Show("Please enter a valid login name.", "Invalid login name.");
            }
        }

        /// <summary>
        /// Typed text that matches no list item leaves SelectedValue null. That is treated as a new
        /// group name and reported with null event args; a handler can read the text through
        /// PersonnelGroupText and store the new ID with SetPersonnelGroupValue.
        /// </summary>
        private void comboBoxPersonnelGroup_Validated(object sender, EventArgs e)
        {
            Common.Forms.Controls.KZComboBox cb = (Common.Forms.Controls.KZComboBox)sender;
            if (cb.Text.Length > 0 &&
                cb.SelectedValue == null)
            {
                if (this.NewPersonnelGroupEntered != null)
                    this.NewPersonnelGroupEntered(this, null);
            }
        }

        public string PersonnelGroupText
        {
            get { return this.comboBoxPersonnelGroup.Text; }
            set { this.comboBoxPersonnelGroup.Text = value; }
        }

        public void SetPersonnelGroupValue(int groupID)
        {
            this.DataSource.PersonnelGroup_ID = groupID;
        }

        /// <summary>
        /// Closing is cancelled first, then allowed again only on No. Yes raises
        /// SaveAndCloseClicked and keeps this close attempt cancelled. Cancel, or any other result,
        /// leaves the form open. A clean form closes without asking.
        /// </summary>
        private void PersonnelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsDirty)
            {
                e.Cancel = true;
                DialogResult r = MessageBox.Show("Do you want to save your changes?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (r)
                {
                    case DialogResult.Yes:
                        if (SaveAndCloseClicked != null)
                            SaveAndCloseClicked(this, null);
                        return;
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.No:
                        break;
                    default:
                        return;
                }

                // Setting IsDirty to false rejects the pending row changes, so choosing No
                // discards the edits before the form closes.
                IsDirty = false;
                e.Cancel = false;
            }
        }

        public bool IsDirty
        {
            get
            {
                // A DataRowState other than Unchanged covers Added and Modified, so a new, unsaved
                // record counts as dirty even before any edit.
                return (this.DataSource.RowState != System.Data.DataRowState.Unchanged ||
                        this.isdirty ||
                        this.FileAttachments.ContainsUpdatedFiles);
            }
            set
            {
                this.isdirty = value;
                // Clearing the flag also rolls back every pending change in the table behind the
                // record's DefaultView, not just the flag.
                if (!value)
                    this.DataSource.DefaultView.Table.RejectChanges();
            }
        }

        private void FileAttachments_FileRemoved(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        private void FileAttachments_FileAdded(object sender, EventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Only unchecking Supervisor on an existing record whose person has direct reports opens
        /// the reassignment dialog; checking it, new records and people without reports return at
        /// once.
        /// </summary>
        private void kryptonCheckBoxIsSupervisor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (((KryptonCheckBox)sender).Checked == true)
                    return;

                if (Mode != FormMode.Edit)
                    return;

                if (!Personnel.HasDirectReports(this.PersonnelID))
                    return;

                using (ReassignDirectReportsForm frm = new ReassignDirectReportsForm())
                {
                    frm.BindSelectionFields();
                    frm.SelectedSupervisorFrom = this.PersonnelID;
                    // The wait cursor is reset before the modal dialog so the user is not shown a
                    // busy cursor while choosing.
                    Cursor.Current = Cursors.Default;
                    // If the dialog is not accepted, the box is checked again so the person stays
                    // a supervisor. That assignment raises this handler again, which returns at
                    // the first test because the box is now checked.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Personnel.ReassignDirectReports(frm.SelectedSupervisorFrom, frm.SelectedSupervisorTo);
                        MessageBoxInformation.Show("The direct reports have been reassigned.", "Reassignment complete.");
                    }
                    else
                    {
                        ((KryptonCheckBox)sender).Checked = true;
                        if (frm.Cancelled)
                            MessageBoxInformation.Show("No changes have been made.", "Operation cancelled.");
                    }
                }
            }
            finally
            {
                // Runs on every path, including the early returns, so the wait cursor never stays
                // on.
                Cursor.Current = Cursors.Default;
            }
        }
        private void PersonnelForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only plain F1 opens help; Shift+F1 or Ctrl+F1 does
            // not match.
            if (e.KeyData == Keys.F1)
                Program.OpenHelp("Personnel_Form.htm");
        }

        /// <summary>
        /// Opens the same help page as F1.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Program.OpenHelp("Personnel_Form.htm");
        }

        private void kryptonButtonSupervisorSearch_Click(object sender, EventArgs e)
        {
            // The combo box itself is passed to the search, not a value taken from it.
            SearchFormPresenter.SearchPersonnelPickList(comboBoxSupervisor);
        }

        private void kryptonButtonGroupSearch_Click(object sender, EventArgs e)
        {
            SearchFormPresenter.SearchHierarchicalPersonnelGroupsPickList(comboBoxPersonnelGroup);
        }
    }
}
