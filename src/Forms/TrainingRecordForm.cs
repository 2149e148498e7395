/*
 * Edits one person's training transcript record: its completion date, course, course version,
 * status, score, hours, cost and notes, plus a link to its class session. The caller passes the
 * person's ID to the constructor, then assigns the status list, the course list and the
 * Transcript; setting the Transcript binds the controls to it and, for a record that already has a
 * transcript ID, looks up its class session to select the course, load that course's versions and
 * select the version. Edits go back to the Transcript through bindings that update on every
 * property change. Course, version and date changes are also raised as the form's own events. An
 * idle handler enables OK only while both a course and a version are chosen. The session link
 * opens the session editor and listens for its save and change notifications until the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.Properties;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// The OK and Cancel buttons, the panels, the title label and the header used below are
    /// inherited from ThreePanelFormBase.
    /// </summary>
    public class TrainingRecordForm : ThreePanelFormBase
    {

        /// <summary>
        /// event handlers
        /// </summary>
        public event EventHandler SelectedCourseChanged;
        /// <summary>
        /// Raised with the selected version number, boxed as an int, in the sender slot and null
        /// arguments, so handlers cast sender rather than treating it as this form.
        /// </summary>
        public event EventHandler SelectedVersionChanged;
        /// <summary>
        /// Raised with the picker's DateTime, time part included, as sender and null arguments.
        /// </summary>
        public event EventHandler SelectedDateChanged;
        #region local variables
        /// <summary>
        /// The Transcript under edit; bound controls write into it as their values change.
        /// </summary>
        private Transcript datasource;
        /// <summary>
        /// Backing fields for the three list properties below, whose setters also rebind the
        /// matching combo.
        /// </summary>
        private CourseSelectionValues coursesDataSource;
        private CourseDocumentVersions courseVersionsDataSource;
        private PickListValues statusDataSource;
        private FormMode mode;
        /// <summary>
        /// Holds an ID only after the PersonnelID setter has found a matching personnel record.
        /// </summary>
        private Int32 personnelid;
        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dateTimePickerCompletionDate;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxVersions;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxCourses;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelScore;
        private TelreRo.Common.Forms.Controls.KZTextBox textBoxScore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelStatus;
        private TelreRo.Common.Forms.Controls.KZTextBox kzTextBoxHours;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHours;
        private System.Windows.Forms.TextBox textBoxNotes;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStudentCost;
        private TelreRo.Common.Forms.Controls.KZNumericUpDown kryptonNumericUpDownStudentCost;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel kryptonLabelSessionID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCourseSearch;
        private KZStatusComboBox KZComboBoxColorStatus;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny2;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny3;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAnyGreen;
        private System.Windows.Forms.ImageList imageList1;
        #endregion

        #region form functions/properties
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="personnelID"></param>
        public TrainingRecordForm(Int32 personnelID)
        {
            // Must run first, because the handlers attached below need the controls that it
            // creates.
            InitializeComponent();

            // Application.Idle is static, so this subscription keeps the form reachable until
            // FormClosed removes it.
            Application.Idle += new EventHandler(Application_Idle);

            // Goes through the validating setter, so an unknown ID makes the constructor throw
            // ApplicationException.
            PersonnelID = personnelID;
            comboBoxCourses.SelectedIndexChanged += new EventHandler(comboBoxCourses_SelectedIndexChanged);
            this.Text = System.Windows.Forms.Application.ProductName;

            textBoxScore.ValidationFailed += new EventHandler(textBoxScore_ValidationFailed);
            kzTextBoxHours.ValidationFailed += new EventHandler(kzTextBoxHours_ValidationFailed);
            buttonOk.Click += new EventHandler(buttonOk_Click);
            kryptonLabelSessionID.Click += new EventHandler(kryptonLabelSessionID_Click);
            this.Shown += new EventHandler(TrainingRecordForm_Shown);
            KZComboBoxColorStatus.SelectedIndexChanged += new System.EventHandler(this.KZComboBoxColorStatus_SelectedIndexChanged);
            this.FormClosed += new FormClosedEventHandler(TrainingRecordForm_FormClosed);
           
           
        }

        /// <summary>
        /// Focus takes effect only once the form is visible, which is why it happens in Shown and
        /// not in the constructor.
        /// </summary>
        void TrainingRecordForm_Shown(object sender, EventArgs e)
        {
            this.dateTimePickerCompletionDate.Focus();
        }
        void TrainingRecordForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both events are reached through the type name, so they are static; without these
            // removals a closed form would keep receiving them. A new delegate removes a matching
            // earlier one because delegates compare by target and method, and removing one never
            // added does nothing.
            ClassSessions.ClassSessionSaved -= new EventHandler(ClassSessions_ClassSessionSaved);
            Transcript.TranscriptChanged -= new EventHandler(Transcript_TranscriptChanged);
            Application.Idle -= new EventHandler(Application_Idle);
        }
        #endregion
        #region events
        /// <summary>
        /// occurs when the OK button is clicked.  checks contents for some validation steps.
        /// to prevent bad data from being written to the DB.  if bad data is found, the form close operation
        /// is canceled (sets DialogResult to None)and the offending control is set to focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonOk_Click(object sender, EventArgs e)
        {
            double hours;
            // TryParse gives false for an empty string, so the IsNullOrEmpty test below lets a
            // blank Hours through: "2.5" passes, "" passes, "abc" stops the close. Score is not
            // checked here.
            bool checkHr = double.TryParse(this.Hours, out hours);
            if (!String.IsNullOrEmpty(this.Hours) && checkHr == false)
            {

                MessageBoxInformation.Show("Enter a numeric value for Hours or leave it blank.", "Invalid Hours");
                this.DialogResult = DialogResult.None;
                this.kzTextBoxHours.Focus();
                return;
            }
        }

        private void kryptonLabelSessionID_Click(object sender, EventArgs e)
        {
            // Opens the session editor in Edit mode for the session this transcript points to.
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, Datasource.ClassSession_ID);
            // These handlers stay attached until FormClosed removes them; a later click first
            // removes the ones it would add again.
            ClassSessions.ClassSessionSaved -= new EventHandler(ClassSessions_ClassSessionSaved);
            Transcript.TranscriptChanged -= new EventHandler(Transcript_TranscriptChanged);
            ClassSessions.ClassSessionSaved += new EventHandler(ClassSessions_ClassSessionSaved);
            Transcript.TranscriptChanged += new EventHandler(Transcript_TranscriptChanged);
            
        }

        void Transcript_TranscriptChanged(object sender, EventArgs e)
        {

            // The sender must be a Transcript; any other sender makes this cast throw.
            Transcript currentRecord = (Transcript)sender;
            
            // DataTable.Merge matches rows by primary key; without TranscriptID set as the key on
            // both tables, the incoming row would be appended instead of replacing the current
            // one.
            Datasource.DefaultView.Table.PrimaryKey = new DataColumn[] { Datasource.DefaultView.Table.Columns[Transcript.ColumnNames.TranscriptID] };
            currentRecord.DefaultView.Table.PrimaryKey = new DataColumn[] { currentRecord.DefaultView.Table.Columns[Transcript.ColumnNames.TranscriptID] };
            Datasource.DefaultView.Table.Merge(currentRecord.DefaultView.Table);
            // Score is copied by hand; the other controls below re-read their bindings so they
            // show the merged values.
            this.textBoxScore.Text = Datasource.Score.ToString();
            ReadValueFromDataSource(KZComboBoxColorStatus);
            ReadValueFromDataSource(dateTimePickerCompletionDate);
            ReadValueFromDataSource(kryptonNumericUpDownStudentCost);
            ReadValueFromDataSource(textBoxNotes);
            ReadValueFromDataSource(kzTextBoxHours);
        }

        /// <summary>
        /// Only the first binding is re-read, and a control with no binding is left as it is.
        /// </summary>
        void ReadValueFromDataSource(Control DataBoundControl)
        {
            if (DataBoundControl.DataBindings.Count > 0)
            {
                DataBoundControl.DataBindings[0].ReadValue();
            }
            
        }

        void ClassSessions_ClassSessionSaved(object sender, EventArgs e)
        {
            // The sender must be a ClassSessions; its course, version and hours are copied into
            // this form.
            ClassSessions savedSession = (ClassSessions)sender;
            comboBoxCourses.SelectedValue = savedSession.Course_ID;
            comboBoxVersions.SelectedValue = savedSession.CourseVersion;
            this.kzTextBoxHours.Text = savedSession.Hours.ToString();

        }

        void kzTextBoxHours_ValidationFailed(object sender, EventArgs e)
        {
            string msg = "Please enter only Numbers or Decimals in the Hours field, or leave the field empty.";
            string title = "Data Validation";
            MessageBoxInformation.Show(msg, title);
            // Returns focus so the user can correct the value straight away.
            kzTextBoxHours.Focus();
        }
        /// <summary>
        /// displays a message if the user tries to enter something other than a number or decimal
        /// there's probably some character enforcement that can be done with the control directly
        /// to handle this.  added this because there was no other indication to the user that
        /// a decimal was expected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void textBoxScore_ValidationFailed(object sender, EventArgs e)
        {
            string msg = "Please enter only Numbers or Decimals in the Score field, or leave the field empty.";
            string title = "Data Validation";
            MessageBoxInformation.Show(msg, title);
            this.textBoxScore.Focus();
        }
        /// <summary>
        /// fires when the application is idle to refresh the state of the OK button.  this prevents a popup
        /// from being closed while no course or version is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Application_Idle(object sender, EventArgs e)
        {
            // Both DBNull and null count as no selection. Because this runs on every idle cycle,
            // OK follows selection changes without any handler on the combos.
            if (comboBoxCourses.SelectedValue != DBNull.Value && comboBoxVersions.SelectedValue != DBNull.Value &&
                comboBoxCourses.SelectedValue != null && comboBoxVersions.SelectedValue != null)
            {
                buttonOk.Enabled = true;
            }
            else
            {
                buttonOk.Enabled = false;
            }


        }
        /// <summary>
        /// shows or hides fields when the selected status changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void KZComboBoxColorStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
          
            hideOrShowFieldsBasedOnStatus();
        }

        void TrainingRecordForm_Load(object sender, EventArgs e)
        {
            // Applies the visibility rule to whatever status is selected when the form first
            // loads.
            this.hideOrShowFieldsBasedOnStatus();
         }
        /// <summary>
        /// raises the SelectedCourseChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void comboBoxCourses_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected course ID is boxed as sender, matching how the version and date events
            // pass their values.
            if (SelectedCourseChanged != null && comboBoxCourses.SelectedValue != DBNull.Value)
            {
                SelectedCourseChanged(Convert.ToInt32(comboBoxCourses.SelectedValue), null);
            }
        }

        /// <summary>
        /// raises the SelectedDateChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dateTimePickerCompletionDate_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedDateChanged != null)
            {
                // Passes Value as it is, time included, unlike the CompletionDate property, which
                // strips the time.
                SelectedDateChanged(dateTimePickerCompletionDate.Value, null);
            }
        }
        /// <summary>
        /// raises the SelectedVersionChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void comboBoxVersions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedVersionChanged != null && comboBoxVersions.SelectedValue != DBNull.Value)
            {
                SelectedVersionChanged(Convert.ToInt32(comboBoxVersions.SelectedValue), null);
            }
        }
        /// <summary>
        /// shows the search form for courses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void kryptonButtonCourseSearch_Click(object sender, EventArgs e)
        {
            // Hands the course combo itself to the search presenter.
            SearchFormPresenter.SearchCoursesPickList(this.comboBoxCourses);
        }


        void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            // The help file is looked for next to the executable, opened at the Transcript page.
            TelreRo.Common.Utilities.OpenHelp(Application.StartupPath + "\\TrainingManagerUserGuide.chm", "Transcript.htm");
        }
        #endregion
        #region private functions
        /// <summary>
        /// shows or hides controls based on the selected status value
        /// </summary>
        private void hideOrShowFieldsBasedOnStatus()
        {
            // No selection reads as -1, which hides the fields. Only Complete and Failed show
            // Score and Hours.
            int statusID = KZComboBoxColorStatus.SelectedValue;
            // Example: Complete or Failed shows Score; any other status, or -1 for none, hides it.
            textBoxScore.Visible = statusID == (int)TrainingStatus.Complete || statusID == (int)TrainingStatus.Failed;
            labelScore.Visible = textBoxScore.Visible;
            if (!textBoxScore.Visible)
            {
                // Score is bound with OnPropertyChanged, so clearing the text here also passes the
                // change to the bound Score column.
                textBoxScore.Text = string.Empty;
            }

            // Hours shows and hides together with Score, but its text is not cleared when hidden.
            labelHours.Visible = textBoxScore.Visible;
            kzTextBoxHours.Visible = textBoxScore.Visible;
        }
        /// <summary>
        /// binds controls onto the TranscriptRecord object
        /// </summary>
        private void bindControls()
        {
            // formattingEnabled lets each binding convert between the column type and the control
            // property, and OnPropertyChanged writes on every change rather than on validation. A
            // property can hold only one binding, so a second call on the same controls would
            // throw; set Datasource once per form.
            this.dateTimePickerCompletionDate.DataBindings.Add("Value", Datasource, "CompletionDate", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBoxScore.DataBindings.Add("Text", Datasource, "Score", true, DataSourceUpdateMode.OnPropertyChanged);
            this.KZComboBoxColorStatus.DataBindings.Add("SelectedValue", Datasource, "Status_ID", true, DataSourceUpdateMode.OnPropertyChanged);
            this.textBoxNotes.DataBindings.Add("Text", Datasource, Transcript.ColumnNames.Notes, true, DataSourceUpdateMode.OnPropertyChanged);
            this.kryptonNumericUpDownStudentCost.DataBindings.Add("Value", Datasource, Transcript.ColumnNames.StudentCost, true, DataSourceUpdateMode.OnPropertyChanged);
            // Shows the session ID as the link text; the click handler reads the ID from
            // Datasource, not from this text.
            this.kryptonLabelSessionID.DataBindings.Add("Text", Datasource, Transcript.ColumnNames.ClassSession_ID, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// binds courses onto their courses in the combobox
        /// </summary>
        private void bindCourses()
        {
            // DisplayMember and ValueMember are set before DataSource so the combo binds once with
            // both members known.
            comboBoxCourses.DisplayMember = Courses.ColumnNames.CourseTitleAndNumberWithStatus;
            comboBoxCourses.ValueMember = Courses.ColumnNames.CourseID;
            comboBoxCourses.DataSource = CoursesDataSource.DefaultView;
        }
        /// <summary>
        /// binds course version history to a combobox
        /// </summary>
        private void bindCourseVersionHistory()
        {
            // Shows COURSEDOCVERSION but yields COURSEVERSION as the value that CourseVersion
            // reads and writes.
            comboBoxVersions.DisplayMember = CourseDocumentVersions.ColumnNames.COURSEDOCVERSION;
            comboBoxVersions.ValueMember = CourseDocumentVersions.ColumnNames.COURSEVERSION;
            comboBoxVersions.DataSource = CourseVersionsDataSource.DefaultView;
        }
        private void bindStatus()
        {
            KZComboBoxColorStatus.DisplayMember = PickListValues.ColumnNames.DisplayText;
            KZComboBoxColorStatus.ValueMember = PickListValues.ColumnNames.PickListValueID;
            // Status items yield PickListValueID as their value, which
            // hideOrShowFieldsBasedOnStatus compares with TrainingStatus.
            KZComboBoxColorStatus.DataSource = StatusDataSource.DefaultView;
        }
        /// <summary>
        /// if a course is selected from the search panel, the version combobox 
        /// should get the revision history datasource
        /// </summary>
        /// <param name="courseID"></param>
        private void bindCourseVersion(Int32 courseID)
        {
            // Loads every version row whose COURSE_ID equals courseID, sorted by version, and
            // assigns them through the property so the version combo is rebound.
            CourseDocumentVersions histories = new CourseDocumentVersions();
            histories.Where.COURSE_ID.Value = courseID;
            histories.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
            histories.Query.Load();
            histories.Sort = CourseDocumentVersions.ColumnNames.COURSEVERSION;
            this.CourseVersionsDataSource = histories;
        }
        #endregion
        #region public functions
        /// <summary>
        /// gets or sets the personnel id.
        /// </summary>
        public Int32 PersonnelID
        {
            get { return personnelid; }
            set
            {
                // An empty name from the lookup means no such person; on throw the stored ID stays
                // as it was.
                if (String.IsNullOrEmpty(Personnel.GetPersonnelNameAndNumberByID(value)))
                {
                    throw new ApplicationException("Personnel record not found.");
                }
                else
                {
                    personnelid = value;
                }
            }
        }
        /// <summary>
        /// gets or sets the CompletionDate value
        /// </summary>
        public DateTime CompletionDate
        {
            // Only the date is kept, so a pick of 14:30 on a day reads back as midnight of that
            // day.
            get { return dateTimePickerCompletionDate.Value.Date; }
            set { dateTimePickerCompletionDate.Value = value.Date; }
        }
        /// <summary>
        /// gets or sets the Score
        /// </summary>
        public string Score
        {
            get
            {
                return textBoxScore.Text.Length == 0 ? string.Empty : textBoxScore.Text;
            }
            set { textBoxScore.Text = value.ToString(); }
        }
        /// <summary>
        /// gets or sets the CourseID
        /// </summary>
        public Int32 CourseID
        {
            get
            {
                // No course, shown as DBNull, reads as -1.
                return comboBoxCourses.SelectedValue == DBNull.Value ? -1 : Convert.ToInt32(comboBoxCourses.SelectedValue);
            }
            set
            {
                // The lookup runs before the combo is touched, so an unknown course throws and
                // leaves the selection unchanged.
                if (String.IsNullOrEmpty(Courses.GetCourseNameAndNumberByID(value)))
                {
                    throw new ApplicationException("Course record not found.");
                }
                else
                {
                    comboBoxCourses.SelectedValue = value;
                }
            }
        }
        /// <summary>
        /// gets or sets the CourseVersion
        /// </summary>
        public Int32 CourseVersion
        {
            // Convert.ToInt32 throws on DBNull, so read this only once a version is selected, as
            // the idle check ensures before OK is enabled.
            get { return Convert.ToInt32(this.comboBoxVersions.SelectedValue); }
            set { this.comboBoxVersions.SelectedValue = value; }
        }
        /// <summary>
        /// gets or sets the Status
        /// </summary>
        public Int32 Status
        {
            // The status combo's SelectedValue is already an int, -1 when nothing is selected.
            get { return this.KZComboBoxColorStatus.SelectedValue; }
            set { KZComboBoxColorStatus.SelectedValue = value; }
        }
        /// <summary>
        /// gets or sets the StudentCost
        /// </summary>
        public decimal StudentCost
        {
            get { return kryptonNumericUpDownStudentCost.Value; }
            set { kryptonNumericUpDownStudentCost.Value = value; }
        }
        /// <summary>
        /// gets or sets the old value that was placed in the Notes field
        /// </summary>
        public string Notes
        {
            get { return textBoxNotes.Text; }
            set { textBoxNotes.Text = value; }
        }
        /// <summary>
        /// gets or sets the current form mode
        /// </summary>
        public FormMode Mode
        {
            get { return mode; }
            set { this.mode = value; }
        }
        /// <summary>
        /// gets or sets the TranscriptRecord object to edit
        /// </summary>
        public Transcript Datasource
        {
            get { return datasource; }
            set
            {
                // The field is set before binding because bindControls reads it through the
                // property.
                datasource = value;
                bindControls();

                //add guard clause for new transcript records that don't exist in the db
                if (!string.IsNullOrEmpty(value.s_TranscriptID))
                {
                    // Loads the class session named by the record's ClassSession_ID.
                    ClassSessions sessions = new ClassSessions();
                    sessions.Where.ClassSessionID.Value = Datasource.ClassSession_ID;
                    sessions.Where.ClassSessionID.Operator = WhereParameter.Operand.Equal;
                    sessions.Query.Load();
                    if (sessions.RowCount > 0)
                    {
                        // The order matters: the course is selected, then that course's versions
                        // are loaded, then the version is picked, since loading replaces the
                        // version list. Example: session course 12, version 3 selects 12, loads
                        // 12's versions, then selects 3. The CourseID setter throws if course 12
                        // cannot be found.
                        this.CourseID = sessions.Course_ID;
                        this.bindCourseVersion(this.CourseID);
                        this.CourseVersion = sessions.CourseVersion;
                    }
                }

            }
        }
        /// <summary>
        /// gets or sets the elapsedHours
        /// </summary>
        public String Hours
        {
            get
            {
                // Raw text, with no parsing; the OK handler checks that it is numeric.
                return kzTextBoxHours.Text;
            }
            set
            {
                kzTextBoxHours.Text = value;
            }
        }
        /// <summary>
        /// gets or sets the datasource for the courses combobox
        /// </summary>
        public CourseSelectionValues CoursesDataSource
        {
            get { return coursesDataSource; }
            set
            {
                coursesDataSource = value;
                // Each assignment rebinds the courses combo to the new list's DefaultView.
                bindCourses();
            }
        }
        /// <summary>
        /// gets or sets the datasource for the course versions combobox
        /// </summary>
        public CourseDocumentVersions CourseVersionsDataSource
        {
            get { return courseVersionsDataSource; }
            set
            {
                courseVersionsDataSource = value;
                // Each assignment rebinds the versions combo, replacing its items and selection.
                bindCourseVersionHistory();
            }
        }
        /// <summary>
        /// gets or sets the datasource for the statuses
        /// </summary>
        public PickListValues StatusDataSource
        {
            get { return statusDataSource; }
            set
            {
                statusDataSource = value;
                bindStatus();
                // Called after bindStatus, so it runs against the newly bound status items.
                KZComboBoxColorStatus.LoadColors();
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases components created with the container, including the two KZTextBoxes
                // and the image list.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and sets tab order and limits: Score up to 8 characters,
        /// Hours up to 7, Notes up to 2048, Cost from 0 to 999999 with 2 decimals. It also wires
        /// the version, date, help, search and Load handlers that the constructor does not attach,
        /// and it names three images in imageList1 green, yellow and red squares.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingRecordForm));
            this.comboBoxCourses = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.comboBoxVersions = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.dateTimePickerCompletionDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelScore = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxScore = new TelreRo.Common.Forms.Controls.KZTextBox(this.components);
            this.labelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonSpecAnyGreen = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kzTextBoxHours = new TelreRo.Common.Forms.Controls.KZTextBox(this.components);
            this.labelHours = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonNumericUpDownStudentCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
            this.kryptonLabelStudentCost = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelSessionID = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonButtonCourseSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecAny2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecAny3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.KZComboBoxColorStatus = new TelreRo.TrainingManager.Forms.KZStatusComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KZComboBoxColorStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(387, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the exampl" +
    "e.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "Ok";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(387, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = " Training Record";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.KZComboBoxColorStatus);
            this.panelMiddle.Controls.Add(this.kryptonButtonCourseSearch);
            this.panelMiddle.Controls.Add(this.kryptonLabelSessionID);
            this.panelMiddle.Controls.Add(this.kryptonLabel1);
            this.panelMiddle.Controls.Add(this.kryptonLabelStudentCost);
            this.panelMiddle.Controls.Add(this.kryptonNumericUpDownStudentCost);
            this.panelMiddle.Controls.Add(this.textBoxNotes);
            this.panelMiddle.Controls.Add(this.label4);
            this.panelMiddle.Controls.Add(this.kzTextBoxHours);
            this.panelMiddle.Controls.Add(this.labelHours);
            this.panelMiddle.Controls.Add(this.labelStatus);
            this.panelMiddle.Controls.Add(this.textBoxScore);
            this.panelMiddle.Controls.Add(this.labelScore);
            this.panelMiddle.Controls.Add(this.label2);
            this.panelMiddle.Controls.Add(this.label3);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Controls.Add(this.dateTimePickerCompletionDate);
            this.panelMiddle.Controls.Add(this.comboBoxVersions);
            this.panelMiddle.Controls.Add(this.comboBoxCourses);
            this.panelMiddle.Size = new System.Drawing.Size(387, 295);
            this.panelMiddle.TabIndex = 0;
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(209, 48);
            this.panelBottomLeft.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(209, 2);
            this.panel1.TabIndex = 1;
            // 
            // comboBoxCourses
            // 
            this.comboBoxCourses.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxCourses.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCourses.DropDownWidth = 304;
            this.comboBoxCourses.Location = new System.Drawing.Point(81, 61);
            this.comboBoxCourses.Name = "comboBoxCourses";
            this.comboBoxCourses.Size = new System.Drawing.Size(265, 20);
            this.comboBoxCourses.TabIndex = 1;
            // 
            // comboBoxVersions
            // 
            this.comboBoxVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersions.DropDownWidth = 123;
            this.comboBoxVersions.Location = new System.Drawing.Point(81, 88);
            this.comboBoxVersions.Name = "comboBoxVersions";
            this.comboBoxVersions.Size = new System.Drawing.Size(113, 20);
            this.comboBoxVersions.TabIndex = 3;
            this.comboBoxVersions.SelectedIndexChanged += new System.EventHandler(this.comboBoxVersions_SelectedIndexChanged);
            // 
            // dateTimePickerCompletionDate
            // 
            this.dateTimePickerCompletionDate.Location = new System.Drawing.Point(81, 35);
            this.dateTimePickerCompletionDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimePickerCompletionDate.Name = "dateTimePickerCompletionDate";
            this.dateTimePickerCompletionDate.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerCompletionDate.TabIndex = 0;
            this.dateTimePickerCompletionDate.ValueChanged += new System.EventHandler(this.dateTimePickerCompletionDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 6;
            this.label1.Values.Text = "Course:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 16);
            this.label3.TabIndex = 9;
            this.label3.Values.Text = "Date:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 10;
            this.label2.Values.Text = "Version:";
            // 
            // labelScore
            // 
            this.labelScore.Location = new System.Drawing.Point(12, 145);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(43, 16);
            this.labelScore.TabIndex = 11;
            this.labelScore.Values.Text = "Score:";
            // 
            // textBoxScore
            // 
            this.textBoxScore.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Decimal;
            this.textBoxScore.FocusColor = System.Drawing.Color.White;
            this.textBoxScore.Location = new System.Drawing.Point(81, 142);
            this.textBoxScore.MaxLength = 8;
            this.textBoxScore.Name = "textBoxScore";
            this.textBoxScore.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textBoxScore.PanelNumber = 0;
            this.textBoxScore.Size = new System.Drawing.Size(113, 20);
            this.textBoxScore.StatusBar = null;
            this.textBoxScore.StatusBarText = "";
            this.textBoxScore.TabIndex = 5;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 118);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(45, 16);
            this.labelStatus.TabIndex = 14;
            this.labelStatus.Values.Text = "Status:";
            // 
            // buttonSpecAnyGreen
            // 
            this.buttonSpecAnyGreen.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonSpecAnyGreen.UniqueName = "C6440B5229B14D1ADB8BF3330792CD8C";
            // 
            // kzTextBoxHours
            // 
            this.kzTextBoxHours.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Decimal;
            this.kzTextBoxHours.FocusColor = System.Drawing.Color.White;
            this.kzTextBoxHours.Location = new System.Drawing.Point(81, 168);
            this.kzTextBoxHours.MaxLength = 7;
            this.kzTextBoxHours.Name = "kzTextBoxHours";
            this.kzTextBoxHours.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.kzTextBoxHours.PanelNumber = 0;
            this.kzTextBoxHours.Size = new System.Drawing.Size(113, 20);
            this.kzTextBoxHours.StatusBar = null;
            this.kzTextBoxHours.StatusBarText = "";
            this.kzTextBoxHours.TabIndex = 6;
            // 
            // labelHours
            // 
            this.labelHours.Location = new System.Drawing.Point(12, 171);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(44, 16);
            this.labelHours.TabIndex = 15;
            this.labelHours.Values.Text = "Hours:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 16);
            this.label4.TabIndex = 16;
            this.label4.Values.Text = "Notes:";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.AcceptsReturn = true;
            this.textBoxNotes.Location = new System.Drawing.Point(81, 219);
            this.textBoxNotes.MaxLength = 2048;
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(294, 67);
            this.textBoxNotes.TabIndex = 8;
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(11, 14);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 11;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // kryptonNumericUpDownStudentCost
            // 
            this.kryptonNumericUpDownStudentCost.DecimalPlaces = 2;
            this.kryptonNumericUpDownStudentCost.Location = new System.Drawing.Point(81, 194);
            this.kryptonNumericUpDownStudentCost.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.kryptonNumericUpDownStudentCost.Name = "kryptonNumericUpDownStudentCost";
            this.kryptonNumericUpDownStudentCost.Size = new System.Drawing.Size(113, 19);
            this.kryptonNumericUpDownStudentCost.TabIndex = 7;
            // 
            // kryptonLabelStudentCost
            // 
            this.kryptonLabelStudentCost.Location = new System.Drawing.Point(12, 195);
            this.kryptonLabelStudentCost.Name = "kryptonLabelStudentCost";
            this.kryptonLabelStudentCost.Size = new System.Drawing.Size(37, 16);
            this.kryptonLabelStudentCost.TabIndex = 24;
            this.kryptonLabelStudentCost.Values.Text = "Cost:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 15);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 16);
            this.kryptonLabel1.TabIndex = 25;
            this.kryptonLabel1.Values.Text = "Session ID:";
            // 
            // kryptonLabelSessionID
            // 
            this.kryptonLabelSessionID.Location = new System.Drawing.Point(81, 15);
            this.kryptonLabelSessionID.Name = "kryptonLabelSessionID";
            this.kryptonLabelSessionID.Size = new System.Drawing.Size(10, 16);
            this.kryptonLabelSessionID.TabIndex = 26;
            this.kryptonLabelSessionID.Values.Text = " ";
            // 
            // kryptonButtonCourseSearch
            // 
            this.kryptonButtonCourseSearch.Location = new System.Drawing.Point(353, 60);
            this.kryptonButtonCourseSearch.Name = "kryptonButtonCourseSearch";
            this.kryptonButtonCourseSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonCourseSearch.TabIndex = 2;
            this.kryptonButtonCourseSearch.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.magnifier16;
            this.kryptonButtonCourseSearch.Values.Text = "";
            this.kryptonButtonCourseSearch.Click += new System.EventHandler(this.kryptonButtonCourseSearch_Click);
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.UniqueName = "938BBFBB4F614E864E83AD1AC56DB6BD";
            // 
            // buttonSpecAny2
            // 
            this.buttonSpecAny2.UniqueName = "945B9F3A853448EB61BF7D723AC50291";
            // 
            // buttonSpecAny3
            // 
            this.buttonSpecAny3.UniqueName = "806342417DDB4B1AC8BC2DC85B1C22D1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GreenSquare16.PNG");
            this.imageList1.Images.SetKeyName(1, "YellowSquare16.PNG");
            this.imageList1.Images.SetKeyName(2, "RedSquare16.PNG");
            // 
            // KZComboBoxColorStatus
            // 
            this.KZComboBoxColorStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KZComboBoxColorStatus.DropDownWidth = 123;
            this.KZComboBoxColorStatus.Location = new System.Drawing.Point(81, 115);
            this.KZComboBoxColorStatus.Name = "KZComboBoxColorStatus";
            this.KZComboBoxColorStatus.Size = new System.Drawing.Size(113, 20);
            this.KZComboBoxColorStatus.TabIndex = 4;
            // 
            // TrainingRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 395);
            this.Name = "TrainingRecordForm";
            this.Load += new System.EventHandler(this.TrainingRecordForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KZComboBoxColorStatus)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
