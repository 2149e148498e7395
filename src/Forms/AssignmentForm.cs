/*
 * Edits one training assignment row, a TrainingTemplateItems instance, in a dialog. The caller
 * sets the pick-list sources, Mode and DataSource, and each setter binds the matching controls.
 * bindControls binds combo boxes, radio buttons and numeric fields to the row's columns. It also
 * loads the assignment types from whatever AssignmentTypesDataSource holds at that moment, so that
 * table should be set first. An Application.Idle handler runs whenever the message queue empties.
 * It keeps Save enabled only while a course, a repeat unit and a scope value are selected, and it
 * reapplies the show/hide rules. Closing with OK validates the form and then raises
 * AssignmentSaved.
 */
using System;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using System.Data;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public partial class AssignmentForm : ThreePanelFormBase
    {
        #region Class Declarations

        /// <summary>
        /// Raised only from FormClosing when DialogResult is OK, after Validate has pushed the
        /// focused control's value into the row.
        /// </summary>
        public event EventHandler AssignmentSaved;
        /// <summary>
        /// Raised only for a user-committed course choice whose value isn't DBNull, so programmatic
        /// selection changes don't raise it.
        /// </summary>
        public event EventHandler SelectedCourseChanged;
        /// <summary>
        /// Raised on every index change of the scope combo, including changes made by the
        /// AssignmentType setter, with null event args.
        /// </summary>
        public event EventHandler AssignmentTypeChanged;

        private TrainingTemplateItems dataSource;
        private CourseSelectionValues courseDataSource;
        private PersonnelGroups personnelGroupsDataSource;
        private PersonnelSelectionValues personnelDataSource;
        private PickListValues jobRolesDataSource;
        private DataTable assignmentTypesDataSource;
        /// <summary>
        /// Read by the DataSource setter and by Load, so it must be assigned before DataSource for
        /// Edit mode to accept changes.
        /// </summary>
        private FormMode formMode;
        /// <summary>
        /// Extra dirty flag ORed with the row state, because the subgroup checkbox isn't bound to
        /// any column.
        /// </summary>
        private bool isdirty;
        #endregion

        #region Constructors
        /// <summary>
        /// SelectedIndex 0 selects "Immediately" before showOrHideFields runs, because that method
        /// calls SelectedItem.ToString() and would throw on a null selection. KeyPreview lets F1
        /// reach the form's KeyDown handler even when a child control has focus. The Idle
        /// subscription is removed again in Dispose.
        /// </summary>
        public AssignmentForm()
        {
            InitializeComponent(); 
            comboBoxTrainingIsDue.SelectedIndex = 0;
            Application.Idle += new EventHandler(Application_Idle);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(AssignmentForm_KeyDown);
            showOrHideFields();
        }

        /// <summary>
        /// Hides the grace period fields when training is due "Immediately" and shows the date
        /// picker only for "By Specific Date". For example, "By Hire Date" shows the grace period
        /// and "days from hire date" but keeps the picker hidden. The subgroup checkbox shows only
        /// while the scope text is "Group".
        /// </summary>
        private void showOrHideFields()
        {
            bool dueImmediately = comboBoxTrainingIsDue.SelectedItem.ToString() == "Immediately";
            kryptonLabelGracePeriod.Visible = kryptonNumericUpDownGracePeriod.Visible = kryptonLabelDays.Visible = !dueImmediately;
            kryptonDateTimePickerSpecificDate.Visible = comboBoxTrainingIsDue.SelectedItem.ToString() == "By Specific Date";
            kryptonCheckBoxSubgroups.Visible = AssignmentType == "Group";
        }
        #endregion

        private void bindControls()
        {
            bindAssignmentTypes();
            // The repeat count and unit are bound first: checking "Repeat every" copies them to
            // the row.
            numericUpDownRepeatValue.DataBindings.Add("Value", DataSource, "RecertificationValue");
            comboBoxRepeatFrequency.DataBindings.Add("SelectedItem", DataSource, "RecertificationUnit", true, DataSourceUpdateMode.OnPropertyChanged);
            radioButtonOneTimeOnly.DataBindings.Add("Checked", DataSource, "IsOneTimeRequirement");
            radioButtonRepeatEvery.DataBindings.Add("Checked", DataSource, "IsCalendarBased");
            radioButtonWhenVersionChanges.DataBindings.Add("Checked", DataSource, "IsVersionBased");
            comboBoxCourses.DataBindings.Add("SelectedValue", DataSource, "NullableCourseID", true, DataSourceUpdateMode.OnPropertyChanged);
            comboBoxReqTypeValues.DataBindings.Add("SelectedValue", DataSource, "NullableRecordID", true, DataSourceUpdateMode.OnPropertyChanged);
            // These two Enabled bindings follow the "Repeat every" radio, so the count and unit
            // are editable only while it is checked.
            numericUpDownRepeatValue.DataBindings.Add("Enabled", radioButtonRepeatEvery, "Checked");
            comboBoxRepeatFrequency.DataBindings.Add("Enabled", radioButtonRepeatEvery, "Checked");
            kryptonNumericUpDownGracePeriod.DataBindings.Add("Value", DataSource, "GracePeriodFromHireDate", true, DataSourceUpdateMode.OnPropertyChanged);
            // The date is bound before the due choice: choosing "By Specific Date" copies the
            // date to the row.
            kryptonDateTimePickerSpecificDate.DataBindings.Add("Value", DataSource, "InitialDueDate", true, DataSourceUpdateMode.OnPropertyChanged);
            comboBoxTrainingIsDue.DataBindings.Add("SelectedItem", DataSource, "InitialType", true, DataSourceUpdateMode.OnPropertyChanged);
            // When the row has no due date, the picker keeps the value the designer gave it.
            if (!DataSource.IsColumnNull("InitialDueDate"))
            {
                kryptonDateTimePickerSpecificDate.Value = DataSource.InitialDueDate;
            }
       
        }

        /// <summary>
        /// Binds through DefaultView. SelectedValue is CourseID, which is what the row's
        /// NullableCourseID binding reads and writes.
        /// </summary>
        private void bindCourses()
        {
            comboBoxCourses.DisplayMember = "CourseTitleAndNumberWithStatus";
            comboBoxCourses.ValueMember = "CourseID";
            comboBoxCourses.DataSource = CourseDataSource.DefaultView;
        }

       

        /// <summary>
        /// bindGroups, bindPersonnel and bindJobs all rebind the same scope combo, so whichever
        /// data source property is set last decides the list and label shown.
        /// </summary>
        private void bindGroups()
        {
            comboBoxReqTypeValues.DataSource = PersonnelGroupsDataSource.DefaultView;
            comboBoxReqTypeValues.DisplayMember = "PersonnelGroupName";
            comboBoxReqTypeValues.ValueMember = "PersonnelGroupID";
            kryptonLabelReqType.Text = "Group:";
        }

        private void bindPersonnel()
        {           
            // Refresh repaints the label immediately, before the list is rebound.
            kryptonLabelReqType.Text = "Personnel:";
            kryptonLabelReqType.Refresh();
            comboBoxReqTypeValues.DataSource = PersonnelDataSource.DefaultView;
            comboBoxReqTypeValues.DisplayMember = "PERSONNELNAMEANDNUMBERWITHSTATUS";
            comboBoxReqTypeValues.ValueMember = "PersonnelID";
        }

        private void bindJobs()
        {
            comboBoxReqTypeValues.DataSource = JobRolesDataSource.DefaultView;
            comboBoxReqTypeValues.DisplayMember = "DisplayText";
            comboBoxReqTypeValues.ValueMember = "PickListValueID";
            kryptonLabelReqType.Text = "Job Role:";
        }

        private void bindAssignmentTypes()
        {
            comboBoxAssignmentType.DataSource = AssignmentTypesDataSource;
            comboBoxAssignmentType.DisplayMember = "AssignmentTypeDisplay";
            comboBoxAssignmentType.ValueMember = "AssignmentTypeValue";
        }

        #region Properties

        /// <summary>
        /// True while the row is Added, Modified or Deleted, or while the flag is set. In Edit mode
        /// AcceptChanges leaves the row Unchanged, so picking a different course is what first
        /// makes it true.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return DataSource.RowState != DataRowState.Unchanged ||
                    isdirty;
            }
            set { isdirty = value; }
        }

        public FormMode Mode
        {
            get { return formMode; }
            set { formMode = value; }
        }
        
        public bool AssignmentTypeEnabled
        {
            get { return comboBoxAssignmentType.Enabled; }
            set { comboBoxAssignmentType.Enabled = value; }
        }

        public bool CourseSelectionEnabled
        {
            get { return comboBoxCourses.Enabled; }
            set
            {
                comboBoxCourses.Enabled = value;
                kryptonButtonCourseSearch.Enabled = value; 
            }
        }

        public bool PersonnelSelectionEnabled
        {
            get { return comboBoxReqTypeValues.Enabled; }
            set
            {
                comboBoxReqTypeValues.Enabled = value;
                kryptonButtonJobRoleGroupIndividualSearch.Enabled = value; 
            }
        }

        /// <summary>
        /// The getter returns column 1 of the selected DataRowView as text, or an empty string when
        /// nothing is selected. The setter maps text to fixed positions: "Job Role" to 0,
        /// "Individual" to 1, "Group" to 2, and any other text to Group. This relies on the row
        /// order of the assignment types table. The setter also writes TemplateType_ID, so
        /// DataSource must already be set.
        /// </summary>
        public string AssignmentType
        {
            get 
            {
                return comboBoxAssignmentType.SelectedItem == null ? string.Empty : ((DataRowView)comboBoxAssignmentType.SelectedItem)[1].ToString();
            }
            set
            {
                switch (value)
                {
                    case "Individual":
                        comboBoxAssignmentType.SelectedIndex = 1;
                        DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Personnel;
                        break;
                    case "Group":
                        comboBoxAssignmentType.SelectedIndex = 2;
                        DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Group;
                        break;
                    case "Job Role":
                        comboBoxAssignmentType.SelectedIndex = 0;
                        DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Job;
                        break;
                    default:
                        comboBoxAssignmentType.SelectedIndex = 2;
                        DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Group;
                        break;
                }
            }
        }

        public System.Windows.Forms.CheckState SubGroupsCheckboxState
        {
            get { return kryptonCheckBoxSubgroups.CheckState; }
            set { kryptonCheckBoxSubgroups.CheckState = value; }
        }

        /// <summary>
        /// Binds every control to the new row. In Edit mode AcceptChanges runs afterwards, so the
        /// writes made by binding itself don't count as edits.
        /// </summary>
        public TrainingTemplateItems DataSource
        {
            get { return dataSource; }
            set { dataSource = value;
                bindControls();
                if(Mode == FormMode.Edit)
                    DataSource.AcceptChanges();
            }
        }

        public PickListValues JobRolesDataSource
        {
            get { return jobRolesDataSource; }
            set { jobRolesDataSource = value;
            bindJobs();
            }
        }

        public PersonnelGroups PersonnelGroupsDataSource
        {
            get { return personnelGroupsDataSource; }
            set { personnelGroupsDataSource = value;
            bindGroups();
            }
        }

        /// <summary>
        /// Only the first non-null assignment is kept and bound; later assignments are ignored.
        /// </summary>
        public CourseSelectionValues CourseDataSource
        {
            get { return courseDataSource; }
            set { if (courseDataSource == null)
                {
            courseDataSource = value;
                bindCourses();
            }
            }
        }

        public PersonnelSelectionValues PersonnelDataSource
        {
            get { return personnelDataSource; }
            set { personnelDataSource = value;
            bindPersonnel();
            }
        }

        /// <summary>
        /// Only the first assignment is kept. Binding happens later in bindControls, not here.
        /// </summary>
        public DataTable AssignmentTypesDataSource
        {
            get { return assignmentTypesDataSource; }
            set
            {
                if (assignmentTypesDataSource == null)
                    assignmentTypesDataSource = value;
            }
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 when no value is selected (null) and throws InvalidCastException
        /// for DBNull.
        /// </summary>
        public int SelectedCourseID
        {
            get { return Convert.ToInt32(comboBoxCourses.SelectedValue); }
        }
        #endregion

        /// <summary>
        /// Each check compares a selection against both null and DBNull. The non-short-circuit
        /// &amp; evaluates every comparison, which is harmless because they are plain reference
        /// tests.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            buttonOk.Enabled = (comboBoxCourses.SelectedValue != DBNull.Value & comboBoxCourses.SelectedValue != null &
                comboBoxRepeatFrequency.SelectedItem != DBNull.Value & comboBoxRepeatFrequency.SelectedItem != null &
                comboBoxReqTypeValues.SelectedValue != DBNull.Value & comboBoxReqTypeValues.SelectedValue != null);
            showOrHideFields();
        }

        /// <summary>
        /// Validate commits any pending edit in the focused control to the row before subscribers
        /// handle AssignmentSaved.
        /// </summary>
        private void AssignmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Validate();
               

                if (AssignmentSaved != null)
                {
                    AssignmentSaved(this, e);
                }
            }
        }

        /// <summary>
        /// Applies only to new assignments. The checks run in the order personnel, group, job, so
        /// when several sources are set the job type wins.
        /// </summary>
        private void AssignmentForm_Load(object sender, EventArgs e)
        {
            if (Mode == FormMode.Add)
            {
                if (PersonnelDataSource != null)
                    DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Personnel;
                if (PersonnelGroupsDataSource != null)
                    DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Group;
                if (JobRolesDataSource != null)
                    DataSource.TemplateType_ID = (int)BLL.TrainingTemplateItems.AssignMentTypes.Job;
            }
        }

        /// <summary>
        /// The handler also fires when the radio is unchecked; only the checked case copies the
        /// current count and unit into the row.
        /// </summary>
        private void radioButtonRepeatEvery_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRepeatEvery.Checked)
            {
                DataSource.IsCalendarBased = true;
                DataSource.RecertificationUnit = comboBoxRepeatFrequency.SelectedItem.ToString();
                DataSource.RecertificationValue = (int)numericUpDownRepeatValue.Value;
            }
        }

        private void comboBoxCourses_SelectionChangeCommitted(object sender, EventArgs e)
        {
           if(comboBoxCourses.SelectedValue != DBNull.Value && SelectedCourseChanged != null)
               SelectedCourseChanged(this, e);
        }

        private void comboBoxAssignmentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AssignmentTypeChanged != null)
            AssignmentTypeChanged(this, null);
        }

        /// <summary>
        /// F1 opens the help file in the startup folder at the form's topic, independent of the
        /// help button's Program.OpenHelp route.
        /// </summary>
        private void AssignmentForm_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyData == Keys.F1)
                Common.Utilities.OpenHelp(Application.StartupPath + @"\TrainingManagerUserGuide.chm", @"Assignment_Form.htm");

        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp("Assignment_form.htm");
        }

        /// <summary>
        /// Choosing "By Specific Date" copies the picker's current date into the row even if the
        /// user never touches the picker.
        /// </summary>
        private void comboBoxTrainingIsDue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTrainingIsDue.SelectedItem.ToString() == "By Specific Date")
            {
                DataSource.InitialDueDate = kryptonDateTimePickerSpecificDate.Value;
            }
        }

        /// <summary>
        /// Once the user reaches Checked or Unchecked, ThreeState is turned off, so clicking can no
        /// longer cycle back to the Indeterminate state the designer starts with.
        /// </summary>
        private void kryptonCheckBoxSubgroups_CheckStateChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            if (kryptonCheckBoxSubgroups.CheckState != CheckState.Indeterminate)
                kryptonCheckBoxSubgroups.ThreeState = false;
        }

        /// <summary>
        /// Chooses the search dialog by the scope's display text. An empty or unknown scope does
        /// nothing.
        /// </summary>
        private void kryptonButtonJobRoleGroupIndividualSearch_Click(object sender, EventArgs e)
        {
            switch (AssignmentType)
            {
                case "Job Role":
                    searchJobRoles();
                    break;
                case "Individual":
                    searchPersonnel();
                    break;
                case "Group":
                    searchGroups();
                    break;
                default:
                    break;
            }
        }

        private void searchJobRoles()
        {
            Presenters.SearchFormPresenter.SearchJobRolesPickList(this.comboBoxReqTypeValues);
        }

        private void searchPersonnel()
        {
            Presenters.SearchFormPresenter.SearchPersonnelPickList(this.comboBoxReqTypeValues);
        }

        private void searchGroups()
        {
            Presenters.SearchFormPresenter.SearchHierarchicalPersonnelGroupsPickList(this.comboBoxReqTypeValues);
        }

        /// <summary>
        /// Hands the course combo to the presenter's course search.
        /// </summary>
        private void kryptonButtonCourseSearch_Click(object sender, EventArgs e)
        {
            Presenters.SearchFormPresenter.SearchCoursesPickList(comboBoxCourses);
        }
    }
}
