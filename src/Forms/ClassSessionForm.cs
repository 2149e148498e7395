/*
 * Edits one class session by copying its record into the boxes and back. The presenter first
 * supplies the lists for courses, versions, locations and trainers, then the session through
 * DataSource. Setting DataSource runs showValues at once, and the combo selections made there need
 * the lists and their ValueMembers bound first. The form saves and prints nothing itself: its
 * toolbar buttons and the course box only raise events. UpdateDataSource writes the boxes back
 * into the same record. Mode, from the base form, decides whether the course can be changed and
 * which title is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.UserControls.ClassSessions;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// One class session: its course, version, dates, hours, place, trainer, seats and costs above
    /// the list of its students. The presenter that opens it saves it and handles the student
    /// list's requests.
    /// </summary>
    public class ClassSessionForm : TrainingManagerFormBase
    {
        #region Events

        /// <summary>
        /// Raised by the toolbar buttons and the course box with this form as sender, and only when
        /// a handler is attached.
        /// </summary>
        public event EventHandler SaveAndCloseClicked;
        public event EventHandler PrintRosterClicked;
        public event EventHandler PrintBlankRosterClicked;
        public event EventHandler SelectedCourseChanged;

        #endregion

        #region Local Variables

        /// <summary>
        /// The record shown and edited. The same object is read by showValues and written by
        /// UpdateDataSource.
        /// </summary>
        private ClassSessions datasource;
        /// <summary>
        /// These four fields keep the lists bound to the combo boxes, so the getters return the
        /// very objects the boxes show.
        /// </summary>
        private CourseSelectionValues coursesDataSource;
        private CourseDocumentVersions courseVersionsDataSource;
        private PickListValues locationDataSource;
        private PersonnelSelectionValues trainerDataSource;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonSaveAndClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonPrintRoster;
        private ToolStripButton toolStripButtonPrintBlankRoster;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonHelp;
        private KryptonPanel kryptonPanelDetails;
        private KryptonLabel labelCourse;
        private KZComboBox comboBoxCourses;
        private KryptonLabel labelVersion;
        private KZComboBox comboBoxVersions;
        private KryptonLabel labelStart;
        private KryptonDateTimePicker dateTimePickerStart;
        private KryptonLabel labelEnd;
        private KryptonDateTimePicker dateTimePickerEnd;
        private KryptonLabel labelHours;
        private KZTextBox kzTextBoxHours;
        private KryptonLabel labelCapacity;
        private KZNumericUpDown numericUpDownCapacity;
        private KryptonLabel labelLocation;
        private KZComboBox comboBoxLocation;
        private KryptonLabel labelTrainer;
        private KZComboBox comboBoxTrainer;
        private KryptonLabel labelFixedCost;
        private KZNumericUpDown numericUpDownFixedCost;
        private KryptonLabel labelStudentCost;
        private KZNumericUpDown numericUpDownStudentCost;
        private KryptonLabel labelNotes;
        private TextBox textBoxNotes;
        private EnrolledStudents enrolledStudents1;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run first: it creates comboBoxCourses and kzTextBoxHours,
        /// which the next two lines subscribe to.
        /// </summary>
        public ClassSessionForm()
        {
            InitializeComponent();
            comboBoxCourses.SelectedIndexChanged += new EventHandler(comboBoxCourses_SelectedIndexChanged);
            kzTextBoxHours.ValidationFailed += new EventHandler(kzTextBoxHours_ValidationFailed);
        }

        #endregion

        #region Public Properties

        public ClassSessions DataSource
        {
            get { return datasource; }
            set
            {
                // The field is stored before showValues reads it back through DataSource. A null
                // value throws in showValues at its first member read.
                datasource = value;
                showValues();
            }
        }

        public CourseSelectionValues CoursesDataSource
        {
            get { return coursesDataSource; }
            set
            {
                coursesDataSource = value;
                // Display and value members are set before DataSource, so the box binds with them
                // already in place. A null list throws at value.DefaultView after the field is
                // already stored.
                comboBoxCourses.DisplayMember = Courses.ColumnNames.CourseTitleAndNumberWithStatus;
                comboBoxCourses.ValueMember = Courses.ColumnNames.CourseID;
                comboBoxCourses.DataSource = value.DefaultView;
            }
        }

        public CourseDocumentVersions CourseVersionsDataSource
        {
            get { return courseVersionsDataSource; }
            set
            {
                courseVersionsDataSource = value;
                // COURSEVERSION is the value that UpdateDataSource converts to int for
                // session.CourseVersion.
                comboBoxVersions.DisplayMember = CourseDocumentVersions.ColumnNames.COURSEDOCVERSION;
                comboBoxVersions.ValueMember = CourseDocumentVersions.ColumnNames.COURSEVERSION;
                comboBoxVersions.DataSource = value.DefaultView;
            }
        }

        public PickListValues LocationDataSource
        {
            get { return locationDataSource; }
            set
            {
                locationDataSource = value;
                comboBoxLocation.DisplayMember = PickListValues.ColumnNames.DisplayText;
                // PickListValueID becomes the session's Location_ID in UpdateDataSource.
                comboBoxLocation.ValueMember = PickListValues.ColumnNames.PickListValueID;
                comboBoxLocation.DataSource = value.DefaultView;
            }
        }

        public PersonnelSelectionValues TrainerDataSource
        {
            get { return trainerDataSource; }
            set
            {
                trainerDataSource = value;
                comboBoxTrainer.DisplayMember = PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBER;
                // PERSONNELID becomes the session's Trainer_ID in UpdateDataSource.
                comboBoxTrainer.ValueMember = PersonnelSelectionValues.ColumnNames.PERSONNELID;
                comboBoxTrainer.DataSource = value.DefaultView;
            }
        }

        public EnrolledStudents EnrolledStudentsControl
        {
            // Hands the presenter the student list itself. The form's only call into it is the
            // administrator switch.
            get { return enrolledStudents1; }
        }

        /// <summary>
        /// -1 while the session is not saved yet.
        /// </summary>
        public int ClassSessionID
        {
            // The text form is tested so that the typed key is read only once it has a value. For
            // example, "" gives -1, while "42" reads 42 from ClassSessionID.
            get { return string.IsNullOrEmpty(DataSource.s_ClassSessionID) ? -1 : DataSource.ClassSessionID; }
        }

        public int CourseID
        {
            // No selection (null) or a blank list row (DBNull) gives -1. Otherwise a selected
            // value such as 17 converts to 17.
            get { return comboBoxCourses.SelectedValue == null || comboBoxCourses.SelectedValue == DBNull.Value ? -1 : Convert.ToInt32(comboBoxCourses.SelectedValue); }
        }

        public string CourseTitle
        {
            // This is the shown text, that is, the course title column, not the ID.
            get { return comboBoxCourses.Text; }
        }

        public DateTime StartDate
        {
            get { return dateTimePickerStart.Value; }
        }

        public DateTime EndDate
        {
            get { return dateTimePickerEnd.Value; }
        }

        /// <summary>
        /// The seats of the session; -1 when not specified (0 in the box).
        /// </summary>
        public int Capacity
        {
            // The box takes whole numbers up to 100000. For example, 25 gives 25 and 0 gives -1.
            get { return numericUpDownCapacity.Value == 0 ? -1 : Convert.ToInt32(numericUpDownCapacity.Value); }
        }

        public decimal DefaultStudentCost
        {
            // The box allows two decimal places and a Maximum of 999999.
            get { return numericUpDownStudentCost.Value; }
        }

        public string Hours
        {
            // Trimmed, so padding spaces are not stored. An empty box gives "", which
            // UpdateDataSource writes to Hours as is.
            get { return kzTextBoxHours.Text.Trim(); }
        }

        #endregion

        #region Public Methods

        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            // One switch drives both the Save & Close button and the student list's own
            // administrator functions. The print and help buttons are not affected.
            this.toolStripButtonSaveAndClose.Enabled = allowTrainingRecordsAdminFunctions;
            this.enrolledStudents1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
        }

        /// <summary>
        /// Writes the boxes to the session record. A blank choice or box leaves its column null.
        /// </summary>
        public void UpdateDataSource()
        {
            ClassSessions session = this.DataSource;
            session.Course_ID = CourseID;
            // The version is converted with no blank check. Convert.ToInt32 turns null into 0 but
            // throws on DBNull.Value.
            session.CourseVersion = Convert.ToInt32(comboBoxVersions.SelectedValue);
            session.StartDateTime = dateTimePickerStart.Value;
            session.EndDateTime = dateTimePickerEnd.Value;
            session.Hours = Hours;
            // A null or DBNull location or trainer becomes a null column rather than 0. Otherwise
            // the selected ID, such as 5, is stored.
            if (comboBoxLocation.SelectedValue == null || comboBoxLocation.SelectedValue == DBNull.Value) session.SetColumnNull(ClassSessions.ColumnNames.Location_ID);
            else session.Location_ID = Convert.ToInt32(comboBoxLocation.SelectedValue);
            if (comboBoxTrainer.SelectedValue == null || comboBoxTrainer.SelectedValue == DBNull.Value) session.SetColumnNull(ClassSessions.ColumnNames.Trainer_ID);
            else session.Trainer_ID = Convert.ToInt32(comboBoxTrainer.SelectedValue);
            // Capacity is -1 only when the box shows 0, so 0 seats is stored as null, never as 0.
            if (Capacity == -1) session.SetColumnNull(ClassSessions.ColumnNames.Capacity);
            else session.Capacity = Capacity;
            // Both costs are always written. A box at 0 stores 0, not null.
            session.FixedCost = numericUpDownFixedCost.Value;
            session.DefaultStudentCost = numericUpDownStudentCost.Value;
            session.Notes = textBoxNotes.Text;
        }

        #endregion

        #region Private Methods

        private void showValues()
        {
            ClassSessions session = this.DataSource;
            // Course and version are selected by value, so a matching row is found only if its
            // list is already bound.
            comboBoxCourses.SelectedValue = session.Course_ID;
            comboBoxVersions.SelectedValue = session.CourseVersion;
            // A null date leaves the picker at the value it already held.
            if (!session.IsColumnNull(ClassSessions.ColumnNames.StartDateTime)) dateTimePickerStart.Value = session.StartDateTime;
            if (!session.IsColumnNull(ClassSessions.ColumnNames.EndDateTime)) dateTimePickerEnd.Value = session.EndDateTime;
            kzTextBoxHours.Text = session.Hours;
            // A null column selects DBNull.Value. The cast to object lets both branches of the
            // conditional share one type.
            comboBoxLocation.SelectedValue = session.IsColumnNull(ClassSessions.ColumnNames.Location_ID) ? (object)DBNull.Value : session.Location_ID;
            comboBoxTrainer.SelectedValue = session.IsColumnNull(ClassSessions.ColumnNames.Trainer_ID) ? (object)DBNull.Value : session.Trainer_ID;
            // A null capacity shows as 0, which Capacity turns into -1 and UpdateDataSource turns
            // back into null. An empty capacity therefore stays empty across a round trip.
            numericUpDownCapacity.Value = session.IsColumnNull(ClassSessions.ColumnNames.Capacity) ? 0 : session.Capacity;
            // The cost boxes have a Maximum of 999999 and two decimal places, set in
            // InitializeComponent.
            numericUpDownFixedCost.Value = session.FixedCost;
            numericUpDownStudentCost.Value = session.DefaultStudentCost;
            textBoxNotes.Text = session.Notes;
            // The course of a saved session is kept: its students' records are for that course.
            comboBoxCourses.Enabled = this.Mode == FormMode.New;
            // The title reads "New Class Session", or for a saved session, for example, "Class
            // Session 42".
            this.Text = this.Mode == FormMode.New ? "New Class Session" : "Class Session " + session.ClassSessionID.ToString();
        }

        #endregion

        #region Event Handlers

        private void comboBoxCourses_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a new session's course can be chosen; the versions then follow it.
            if (SelectedCourseChanged != null && this.Mode == FormMode.New && CourseID != -1)
            {
                // The -1 test skips changes that leave no course selected, so handlers only see a
                // real course ID.
                SelectedCourseChanged(this, e);
            }
        }

        /// <summary>
        /// The hours box admits only decimal keys. When its own validation still fails, the user is
        /// told and focus returns to the box.
        /// </summary>
        private void kzTextBoxHours_ValidationFailed(object sender, EventArgs e)
        {
            TelreRo.Common.Forms.MessageBoxInformation.Show("Please enter only Numbers or Decimals in the Hours field, or leave the field empty.", "Data Validation");
            kzTextBoxHours.Focus();
        }

        /// <summary>
        /// Each toolbar button only forwards its click to the attached handler, if there is one.
        /// </summary>
        private void toolStripButtonSaveAndClose_Click(object sender, EventArgs e)
        {
            if (SaveAndCloseClicked != null)
                SaveAndCloseClicked(this, e);
        }

        private void toolStripButtonPrintRoster_Click(object sender, EventArgs e)
        {
            if (PrintRosterClicked != null)
                PrintRosterClicked(this, e);
        }

        private void toolStripButtonPrintBlankRoster_Click(object sender, EventArgs e)
        {
            if (PrintBlankRosterClicked != null)
                PrintBlankRosterClicked(this, e);
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page of the student list, whatever part of the form is active.
            Program.OpenHelp("Enrolled_Students.htm");
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The student list is added to Controls first, so it is docked last and fills only the
        /// space left below the toolbar and the 200-pixel details panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSaveAndClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrintRoster = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrintBlankRoster = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.kryptonPanelDetails = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelCourse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxCourses = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.labelVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxVersions = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.labelStart = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimePickerStart = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.labelEnd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimePickerEnd = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.labelHours = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kzTextBoxHours = new TelreRo.Common.Forms.Controls.KZTextBox();
            this.labelCapacity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownCapacity = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
            this.labelLocation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxLocation = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.labelTrainer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTrainer = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.labelFixedCost = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownFixedCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
            this.labelStudentCost = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownStudentCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
            this.labelNotes = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.enrolledStudents1 = new TelreRo.TrainingManager.UserControls.ClassSessions.EnrolledStudents();
            this.toolStrip1.SuspendLayout();
            this.kryptonPanelDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSaveAndClose,
            this.toolStripSeparator1,
            this.toolStripButtonPrintRoster,
            this.toolStripButtonPrintBlankRoster,
            this.toolStripSeparator2,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonSaveAndClose
            // 
            this.toolStripButtonSaveAndClose.Image = global::TelreRo.TrainingManager.Properties.Resources.filesave16;
            this.toolStripButtonSaveAndClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveAndClose.Name = "toolStripButtonSaveAndClose";
            this.toolStripButtonSaveAndClose.Text = "Save && Close";
            this.toolStripButtonSaveAndClose.Click += new System.EventHandler(this.toolStripButtonSaveAndClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonPrintRoster
            // 
            this.toolStripButtonPrintRoster.Image = global::TelreRo.TrainingManager.Properties.Resources.preview16;
            this.toolStripButtonPrintRoster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintRoster.Name = "toolStripButtonPrintRoster";
            this.toolStripButtonPrintRoster.Text = "Print Roster";
            this.toolStripButtonPrintRoster.Click += new System.EventHandler(this.toolStripButtonPrintRoster_Click);
            // 
            // toolStripButtonPrintBlankRoster
            // 
            this.toolStripButtonPrintBlankRoster.Image = global::TelreRo.TrainingManager.Properties.Resources.preview16;
            this.toolStripButtonPrintBlankRoster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintBlankRoster.Name = "toolStripButtonPrintBlankRoster";
            this.toolStripButtonPrintBlankRoster.Text = "Print Blank Roster";
            this.toolStripButtonPrintBlankRoster.Click += new System.EventHandler(this.toolStripButtonPrintBlankRoster_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Text = "Help";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // kryptonPanelDetails
            // 
            this.kryptonPanelDetails.Controls.Add(this.labelCourse);
            this.kryptonPanelDetails.Controls.Add(this.comboBoxCourses);
            this.kryptonPanelDetails.Controls.Add(this.labelVersion);
            this.kryptonPanelDetails.Controls.Add(this.comboBoxVersions);
            this.kryptonPanelDetails.Controls.Add(this.labelStart);
            this.kryptonPanelDetails.Controls.Add(this.dateTimePickerStart);
            this.kryptonPanelDetails.Controls.Add(this.labelEnd);
            this.kryptonPanelDetails.Controls.Add(this.dateTimePickerEnd);
            this.kryptonPanelDetails.Controls.Add(this.labelHours);
            this.kryptonPanelDetails.Controls.Add(this.kzTextBoxHours);
            this.kryptonPanelDetails.Controls.Add(this.labelCapacity);
            this.kryptonPanelDetails.Controls.Add(this.numericUpDownCapacity);
            this.kryptonPanelDetails.Controls.Add(this.labelLocation);
            this.kryptonPanelDetails.Controls.Add(this.comboBoxLocation);
            this.kryptonPanelDetails.Controls.Add(this.labelTrainer);
            this.kryptonPanelDetails.Controls.Add(this.comboBoxTrainer);
            this.kryptonPanelDetails.Controls.Add(this.labelFixedCost);
            this.kryptonPanelDetails.Controls.Add(this.numericUpDownFixedCost);
            this.kryptonPanelDetails.Controls.Add(this.labelStudentCost);
            this.kryptonPanelDetails.Controls.Add(this.numericUpDownStudentCost);
            this.kryptonPanelDetails.Controls.Add(this.labelNotes);
            this.kryptonPanelDetails.Controls.Add(this.textBoxNotes);
            this.kryptonPanelDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanelDetails.Location = new System.Drawing.Point(0, 25);
            this.kryptonPanelDetails.Name = "kryptonPanelDetails";
            this.kryptonPanelDetails.Size = new System.Drawing.Size(640, 200);
            this.kryptonPanelDetails.TabIndex = 1;
            // 
            // labelCourse
            // 
            this.labelCourse.Location = new System.Drawing.Point(10, 12);
            this.labelCourse.Name = "labelCourse";
            this.labelCourse.Size = new System.Drawing.Size(90, 20);
            this.labelCourse.Values.Text = "Course:";
            // 
            // comboBoxCourses
            // 
            this.comboBoxCourses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCourses.Location = new System.Drawing.Point(105, 10);
            this.comboBoxCourses.Name = "comboBoxCourses";
            this.comboBoxCourses.Size = new System.Drawing.Size(310, 21);
            this.comboBoxCourses.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(430, 12);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(60, 20);
            this.labelVersion.Values.Text = "Version:";
            // 
            // comboBoxVersions
            // 
            this.comboBoxVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersions.Location = new System.Drawing.Point(495, 10);
            this.comboBoxVersions.Name = "comboBoxVersions";
            this.comboBoxVersions.Size = new System.Drawing.Size(130, 21);
            this.comboBoxVersions.TabIndex = 1;
            // 
            // labelStart
            // 
            this.labelStart.Location = new System.Drawing.Point(10, 42);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(90, 20);
            this.labelStart.Values.Text = "Start:";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "ddd dd MMM yyyy  HH:mm";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(105, 40);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(200, 21);
            this.dateTimePickerStart.TabIndex = 2;
            // 
            // labelEnd
            // 
            this.labelEnd.Location = new System.Drawing.Point(320, 42);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(40, 20);
            this.labelEnd.Values.Text = "End:";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "ddd dd MMM yyyy  HH:mm";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(365, 40);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(200, 21);
            this.dateTimePickerEnd.TabIndex = 3;
            // 
            // labelHours
            // 
            this.labelHours.Location = new System.Drawing.Point(10, 72);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(90, 20);
            this.labelHours.Values.Text = "Hours:";
            // 
            // kzTextBoxHours
            // 
            this.kzTextBoxHours.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Decimal;
            this.kzTextBoxHours.Location = new System.Drawing.Point(105, 70);
            this.kzTextBoxHours.Name = "kzTextBoxHours";
            this.kzTextBoxHours.Size = new System.Drawing.Size(80, 20);
            this.kzTextBoxHours.TabIndex = 4;
            // 
            // labelCapacity
            // 
            this.labelCapacity.Location = new System.Drawing.Point(320, 72);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(60, 20);
            this.labelCapacity.Values.Text = "Capacity:";
            // 
            // numericUpDownCapacity
            // 
            this.numericUpDownCapacity.Location = new System.Drawing.Point(385, 70);
            this.numericUpDownCapacity.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownCapacity.Name = "numericUpDownCapacity";
            this.numericUpDownCapacity.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownCapacity.TabIndex = 5;
            // 
            // labelLocation
            // 
            this.labelLocation.Location = new System.Drawing.Point(10, 102);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(90, 20);
            this.labelLocation.Values.Text = "Location:";
            // 
            // comboBoxLocation
            // 
            this.comboBoxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLocation.Location = new System.Drawing.Point(105, 100);
            this.comboBoxLocation.Name = "comboBoxLocation";
            this.comboBoxLocation.Size = new System.Drawing.Size(200, 21);
            this.comboBoxLocation.TabIndex = 6;
            // 
            // labelTrainer
            // 
            this.labelTrainer.Location = new System.Drawing.Point(320, 102);
            this.labelTrainer.Name = "labelTrainer";
            this.labelTrainer.Size = new System.Drawing.Size(60, 20);
            this.labelTrainer.Values.Text = "Trainer:";
            // 
            // comboBoxTrainer
            // 
            this.comboBoxTrainer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrainer.Location = new System.Drawing.Point(385, 100);
            this.comboBoxTrainer.Name = "comboBoxTrainer";
            this.comboBoxTrainer.Size = new System.Drawing.Size(240, 21);
            this.comboBoxTrainer.TabIndex = 7;
            // 
            // labelFixedCost
            // 
            this.labelFixedCost.Location = new System.Drawing.Point(10, 132);
            this.labelFixedCost.Name = "labelFixedCost";
            this.labelFixedCost.Size = new System.Drawing.Size(90, 20);
            this.labelFixedCost.Values.Text = "Fixed Cost:";
            // 
            // numericUpDownFixedCost
            // 
            this.numericUpDownFixedCost.DecimalPlaces = 2;
            this.numericUpDownFixedCost.Location = new System.Drawing.Point(105, 130);
            this.numericUpDownFixedCost.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numericUpDownFixedCost.Name = "numericUpDownFixedCost";
            this.numericUpDownFixedCost.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFixedCost.TabIndex = 8;
            // 
            // labelStudentCost
            // 
            this.labelStudentCost.Location = new System.Drawing.Point(240, 132);
            this.labelStudentCost.Name = "labelStudentCost";
            this.labelStudentCost.Size = new System.Drawing.Size(140, 20);
            this.labelStudentCost.Values.Text = "Default Student Cost:";
            // 
            // numericUpDownStudentCost
            // 
            this.numericUpDownStudentCost.DecimalPlaces = 2;
            this.numericUpDownStudentCost.Location = new System.Drawing.Point(385, 130);
            this.numericUpDownStudentCost.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numericUpDownStudentCost.Name = "numericUpDownStudentCost";
            this.numericUpDownStudentCost.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownStudentCost.TabIndex = 9;
            // 
            // labelNotes
            // 
            this.labelNotes.Location = new System.Drawing.Point(10, 162);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(90, 20);
            this.labelNotes.Values.Text = "Notes:";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Location = new System.Drawing.Point(105, 160);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(520, 34);
            this.textBoxNotes.TabIndex = 10;
            // 
            // enrolledStudents1
            // 
            this.enrolledStudents1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enrolledStudents1.Location = new System.Drawing.Point(0, 225);
            this.enrolledStudents1.Name = "enrolledStudents1";
            this.enrolledStudents1.Size = new System.Drawing.Size(640, 255);
            this.enrolledStudents1.TabIndex = 2;
            // 
            // ClassSessionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.enrolledStudents1);
            this.Controls.Add(this.kryptonPanelDetails);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ClassSessionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Class Session";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.kryptonPanelDetails.ResumeLayout(false);
            this.kryptonPanelDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
