/*
 * Edits one course record. Setting DataSource binds the title, number, category, status, trainer,
 * location, credits, notes and cost controls to a Courses object, and each pick-list property
 * fills the combo box it feeds. The form saves nothing itself: Save & Close, and "Yes" in the
 * closing prompt, only raise SaveAndCloseClicked, and a listener does the saving. IsDirty combines
 * the bound row's state, a flag set when attachments are added or removed, and the attachment
 * control's own updated-file check. The static Courses.CourseSaved event is relayed through
 * CourseSaved, and the designer-side Dispose unsubscribes it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls.Assignments;
using TelreRo.TrainingManager.UserControls.CourseCatalog;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager.Forms
{
	public partial class CourseForm : TrainingManagerFormBase
	{
		#region Event Declarations

		/// <summary>
		/// Raised with a CourseSaveEventArgs by the Save &amp; Close button and by the "Yes" answer
		/// when closing; the handler must both save and close the form.
		/// </summary>
		public event EventHandler SaveAndCloseClicked;
		/// <summary>
		/// Re-raises the static Courses.CourseSaved event, keeping its original sender and
		/// arguments.
		/// </summary>
		public event EventHandler CourseSaved;

		/// <summary>
		/// Raised with null arguments when the category combo is left holding text that matches no
		/// list item; the typed text is readable through CourseCategoryText.
		/// </summary>
		public event EventHandler NewCourseCategoryEntered;

		#endregion

		#region Fields

		private Courses datasource;
		private CourseCategory courseCategoryDatasource;
		private PickListValues courseStatusDatasource;
		private PersonnelSelectionValues trainerDataSource;
		private PickListValues locationDatasource;
		private RequiredCoursesAllDistinct trainingPlanDatasource;

		/// <summary>
		/// Set true by the attachment add and remove handlers; it is only one of the three inputs
		/// that IsDirty reads.
		/// </summary>
		private bool isdirty;

		#endregion

		#region Constructors
		public CourseForm()
		{
			// The riched20 library is loaded before InitializeComponent so it is present before
			// the notes RichTextBox is created; there is no such library (nor kernel32) on Unix.
			IntPtr LibHandle = Environment.OSVersion.Platform == PlatformID.Unix ? IntPtr.Zero : LoadLibrary("riched20");
			// The handlers wired below use controls created here, so InitializeComponent must run
			// first.
			InitializeComponent();
			this.FileAttachmentsControl.FileAdded += new System.EventHandler(this.FileAttachmentsControl_FileAdded);
			this.FileAttachmentsControl.FileRemoved += new System.EventHandler(this.FileAttachmentsControl_FileRemoved);
			this.textBoxCourseCredits.ValidationFailed += new System.EventHandler(this.textBoxCourseCredits_ValidationFailed);
			// KeyPreview lets the form see F1 before the focused control gets the key.
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CourseForm_KeyDown);
			richTextBox1.TextChanged += new EventHandler(richTextBox1_TextChanged);

			this.Load += new EventHandler(CourseForm_Load);

			// Each tab's user control is handed the tab page that hosts it.
			this.FileAttachmentsControl.TabPageControl = tabPageFileAttachments;
			assignmentsForCourse1.TabPageControl = tabPageAssignments;
			VersionHistoryControl.TabPageControl = tabPageCourseVersionHistory;

		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Every binding reads DataSource, so this runs from that property's setter. Setting
		/// DataSource a second time would add a second binding for the same control properties,
		/// which WinForms rejects with an ArgumentException.
		/// </summary>
		private void bindControls()
		{
			textBoxCourseName.DataBindings.Add("Text", DataSource, _Courses.ColumnNames.CourseTitle);
			textBoxCourseNumber.DataBindings.Add("Text", DataSource, _Courses.ColumnNames.CourseNumber);
			comboBoxCourseCategory.DataBindings.Add("SelectedValue", DataSource, "NullableCourseCategoryID");
			// The two radio buttons are bound to opposite course properties, so exactly one of
			// them shows as checked for a given record.
			radioButtonAutomatic.DataBindings.Add("Checked", DataSource, "AutoBarcode");
			radioButtonManual.DataBindings.Add("Checked", DataSource, "NotAutoBarcode");
			comboBoxDefaultTrainer.DataBindings.Add("SelectedValue", DataSource, "NullableDefaultTrainerID");
			comboBoxCourseStatus.DataBindings.Add("SelectedValue", DataSource, "NullableStatus_ID");
			comboBoxDefaultLocation.DataBindings.Add("SelectedValue", DataSource, "NullableLocationID");
			// This binding goes to the Manual radio button, not to the course: the number box is
			// editable only while Manual is checked.
			textBoxCourseNumber.DataBindings.Add("Enabled", this.radioButtonManual, "Checked");
			richTextBox1.DataBindings.Add("Text", DataSource, _Courses.ColumnNames.Notes);
			textBoxCourseCredits.DataBindings.Add("Text", DataSource, _Courses.ColumnNames.Credits);
			kryptonNumericUpDownDefaultStudentCost.DataBindings.Add("Value", DataSource, _Courses.ColumnNames.DefaultStudentCost);
			kryptonNumericUpDownDefaultFixedCost.DataBindings.Add("Value", DataSource, _Courses.ColumnNames.DefaultFixedCost);
		}

		private void bindLocations()
		{
			// DisplayMember and ValueMember are set before DataSource so the list is built with
			// them. The value member is the ID that the SelectedValue binding in bindControls
			// writes to the course.
			comboBoxDefaultLocation.DisplayMember = _PickListValues.ColumnNames.DisplayText;
			comboBoxDefaultLocation.ValueMember = _PickListValues.ColumnNames.PickListValueID;
			comboBoxDefaultLocation.DataSource = LocationDataSource.DefaultView;
		}

		private void bindCourseStatus()
		{
			comboBoxCourseStatus.DisplayMember = _PickListValues.ColumnNames.DisplayText;
			comboBoxCourseStatus.ValueMember = _PickListValues.ColumnNames.PickListValueID;
			comboBoxCourseStatus.DataSource = this.CourseStatusDataSource.DefaultView;
			// The status combo needs the ID field name before LoadColors runs.
			this.comboBoxCourseStatus.PickListValueFieldName = PickListValues.ColumnNames.PickListValueID;
			this.comboBoxCourseStatus.LoadColors();
		}

		private void bindCourseCategories()
		{
			comboBoxCourseCategory.DisplayMember = _CourseCategory.ColumnNames.CourseCategoryName;
			comboBoxCourseCategory.ValueMember = _CourseCategory.ColumnNames.CourseCategoryID;
			comboBoxCourseCategory.DataSource = this.CourseCategoryDataSource.DefaultView;
		}

		private void bindTrainers()
		{
			// A literal column name, unlike the ColumnNames constants used for the other members.
			this.comboBoxDefaultTrainer.DisplayMember = "PersonnelNameAndNumber";
			this.comboBoxDefaultTrainer.ValueMember = _Personnel.ColumnNames.PersonnelID;
			this.comboBoxDefaultTrainer.DataSource = TrainerDataSource.DefaultView;
		}
		#endregion

		#region Public Properties

		public Courses DataSource
		{
			get
			{
				return datasource;
			}
			set
			{
				datasource = value;
				bindControls();
				// This subscribes to a static event; the Dispose override in the designer file
				// removes the handler.
				Courses.CourseSaved += new EventHandler(Courses_CourseSaved);
			}
		}

		public RequiredCoursesAllDistinct TrainingPlanDataSource
		{
			get
			{
				return trainingPlanDatasource;
			}
			set
			{
				trainingPlanDatasource = value;
				// The value is dereferenced right away, so a null training plan throws here.
				this.assignmentsForCourse1.Grid.GridView.DataSource = value.DefaultView;
			}
		}

		public AssignmentsForCourse TrainingPlanControl
		{
			get
			{
				return this.assignmentsForCourse1;
			}
		}

		public PickListValues LocationDataSource
		{
			get
			{
				return locationDatasource;
			}
			set
			{
				locationDatasource = value;
				bindLocations();
			}
		}

		public CourseCategory CourseCategoryDataSource
		{
			get { return courseCategoryDatasource; }
			set
			{
				courseCategoryDatasource = value;
				bindCourseCategories();
			}
		}

		public PickListValues CourseStatusDataSource
		{
			get
			{
				return courseStatusDatasource;
			}
			set
			{
				courseStatusDatasource = value;
				bindCourseStatus();
			}
		}

		public PersonnelSelectionValues TrainerDataSource
		{
			get
			{
				return trainerDataSource;
			}
			set
			{
				trainerDataSource = value;
				bindTrainers();
			}
		}

		public TelreRo.TrainingManager.BLL.CourseVersionHistory CourseVersionDataSource
		{
			get
			{
				return courseVersionHistory1.DataSource;
			}
			set
			{
				courseVersionHistory1.DataSource = value;
			}
		}

		public TelreRo.TrainingManager.UserControls.FileAttachments FileAttachmentsControl
		{
			get
			{
				return this.fileAttachments1;
			}
		}

		public string CourseCategoryText
		{
			get { return this.comboBoxCourseCategory.Text; }
			set { this.comboBoxCourseCategory.Text = value; }
		}

		public bool IsDirty
		{
			get
			{
				// The form is dirty if any one of three holds. For example, an unchanged course
				// becomes dirty once a file is added, because FileAdded sets the flag.
				return (DataSource.RowState != DataRowState.Unchanged || isdirty ||
					this.FileAttachmentsControl.ContainsUpdatedFiles);
			}
			set
			{
				isdirty = value;
				// Clearing the flag also discards pending edits by calling RejectChanges on the
				// whole table behind the view; setting it to true leaves the data alone.
				if (value == false)
				{
					DataSource.DefaultView.Table.RejectChanges();
				}
			}
		}

		public TelreRo.TrainingManager.UserControls.CourseCatalog.CourseVersionHistory VersionHistoryControl
		{
			get
			{
				return this.courseVersionHistory1;
			}
		}
		#endregion

		#region Public Methods
		public void SetCourseCategoryValue(int categoryID)
		{
			// This writes to the course record, not to the combo box.
			this.DataSource.CourseCategory_ID = categoryID;
		}

		public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
		{
			this.toolStripButtonSave.Enabled = allowTrainingRecordsAdminFunctions;
			courseVersionHistory1.AllowTrainingRecordsAdministratorFunctions(allowTrainingRecordsAdminFunctions);
		}

		public void RefreshCourseVersionHistoryDataSource()
		{
			// Loads the history rows whose Course_ID equals the current course's ID, then replaces
			// the version tab's data source with them.
			TelreRo.TrainingManager.BLL.CourseVersionHistory history = new TelreRo.TrainingManager.BLL.CourseVersionHistory();
			history.Where.Course_ID.Value = this.DataSource.CourseID;
			history.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
			history.Query.Load();
			this.CourseVersionDataSource = history;
		}

		#endregion

		#region Event Handlers

		private void CourseForm_Load(object sender, EventArgs e)
		{
			tabPageNotes.Show();
			tabPageCourseVersionHistory.Show();
		}

		// Added this method so the number of notes lines would appear on the tab

		void richTextBox1_TextChanged(object sender, EventArgs e)
		{
			// The line count is passed to the tab caption helper; for example, three lines of
			// notes pass 3.
			Utilities.AddNumberToTabPageText(tabPageNotes, richTextBox1.Lines.Length);
		}

		// This event will display an error message telling the
		// user to enter only Numbers or Decimals when the entry
		// in the Course Credits field fails validation.
		void textBoxCourseCredits_ValidationFailed(object sender, EventArgs e)
		{
			string message = "Please enter only Numbers or Decimals in the Course Credits field, or leave the field empty.";
			string caption = "Data Validation";
			MessageBoxInformation.Show(message, caption);
			// Focus goes back to the credits field so the user can correct the entry.
			this.textBoxCourseCredits.Focus();

		}

		private void toolStripButtonSave_Click(object sender, EventArgs e)
		{
			// give the value to the databinding so they don
			// see the new assigned value when the validate coursenumber
			this.textBoxCourseName.Focus();

			if (SaveAndCloseClicked != null)
			{
				// A new CourseSaveEventArgs is sent rather than EventArgs.Empty, so handlers can
				// cast to it.
				SaveAndCloseClicked(this, new CourseSaveEventArgs());
			}
		}

		private void Courses_CourseSaved(object sender, EventArgs e)
		{
			if (CourseSaved != null)
			{
				CourseSaved(sender, e);
			}
		}

		private void comboBoxCourseCategory_Validated(object sender, EventArgs e)
		{
			KZComboBox courseCategoryComboBox = (KZComboBox)sender;
			// Text with no SelectedValue means the user typed a name that is not in the list. An
			// empty combo never raises the event.
			if (courseCategoryComboBox.Text.Length > 0 && courseCategoryComboBox.SelectedValue == null)
			{
				if (NewCourseCategoryEntered != null)
				{
					NewCourseCategoryEntered(this, null);
				}
			}
		}

		private void CourseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.IsDirty)
			{
				// Cancel is set first, so both Cancel and Yes keep the form open. With Yes,
				// closing is left to the SaveAndCloseClicked handler.
				e.Cancel = true;
				string appName = Application.ProductName;
				string message = "Do you want to save your changes?";
				DialogResult result = MessageBox.Show(message, appName,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				switch (result)
				{
					case DialogResult.Yes:
						this.SaveAndCloseClicked?.Invoke(this, new CourseSaveEventArgs());
						break;

					case DialogResult.No:
						// Resetting IsDirty rejects the row's unsaved edits before the close is
						// allowed.
						this.IsDirty = false;
						e.Cancel = false;
						break;

					case DialogResult.Cancel:
						break;
				}
			}
		}

		private void FileAttachmentsControl_FileRemoved(object sender, EventArgs e)
		{
			this.IsDirty = true;

		}

		private void FileAttachmentsControl_FileAdded(object sender, EventArgs e)
		{
			this.IsDirty = true;
		}

		private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// The clicked link text is handed to the default browser.
			DefaultBrowser.Open(e.LinkText);
		}

		private void CourseForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData must equal F1 exactly, so F1 pressed with a modifier such as Shift does not
			// open help.
			if (e.KeyData == System.Windows.Forms.Keys.F1)
			{
				Program.OpenHelp("Course_Form.htm");
			}
		}

		private void toolStripButtonHelp_Click(object sender, EventArgs e)
		{
			Program.OpenHelp("Course_Form.htm");
		}

        private void kryptonButtonCourseCategorySearch_Click(object sender, EventArgs e)
        {
            // The search presenter is given the combo box itself, so the search result lands
            // directly in it.
            SearchFormPresenter.SearchHierarchicalCourseCategoryPickList(this.comboBoxCourseCategory);
        }

        private void kryptonButtonSearchTrainers_Click(object sender, EventArgs e)
        {
            SearchFormPresenter.SearchPersonnelPickList(this.comboBoxDefaultTrainer);
        }

        private void kryptonButtonSearchLocations_Click(object sender, EventArgs e)
        {
            SearchFormPresenter.SearchLocationsPickList(this.comboBoxDefaultLocation);
        }
        #endregion
    }
}
