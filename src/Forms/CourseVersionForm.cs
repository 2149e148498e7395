#region Using Statements
using System;
using System.Windows.Forms;
#endregion

namespace TelreRo.TrainingManager.Forms {
   public partial class CourseVersionForm : TelreRo.Common.Forms.ThreePanelFormBase {
      // Declare a reference to our BLL Entity
      TelreRo.TrainingManager.BLL.CourseVersionHistory datasource;

      public CourseVersionForm() {
         InitializeComponent();

         // KeyPreview lets the form see F1 before the focused child control does.
         FormClosing += new FormClosingEventHandler(CourseVersionForm_FormClosing);
          KeyPreview = true;
          this.KeyDown += new KeyEventHandler(CourseVersionForm_KeyDown);
      }

        #region Private Methods
        // Bind our UI Controls to our BLL Entity Properties
      private void bindControls() {
            // Each binding is added again whenever DataSource is assigned. Assigning twice adds a
            // second binding for the same property, which can raise an error.
            this.textBoxDocumentNumber.DataBindings.Add("Text", this.DataSource, "DocumentNumber");
            this.textBoxDocumentTitle.DataBindings.Add("Text", this.DataSource, "DocumentTitle");
            this.textBoxDocumentVersion.DataBindings.Add("Text", this.DataSource, "DocumentVersion");
            this.kryptonCheckBoxRetrainingRequired.DataBindings.Add("Checked", this.DataSource, "RetrainingRequired");
            // The spinner allows values from its minimum up to 999999, with 1 as the designer
            // default. A stored version outside that range fails when it is pushed into Value.
            this.numericUpDownCourseVersion.DataBindings.Add("Value", this.DataSource, "CourseVersion");
            this.dateTimePickerEffectiveDate.DataBindings.Add("Value", this.DataSource, "EffectiveDate");
      }

      // Set our BLL Entity to an existing record to edit
      private void setDataSourceToEditRecord(int courseVersionID) {
            this.DataSource.Where.CourseVersionID.Value = courseVersionID;
            this.DataSource.Where.CourseVersionID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            // The Where clause must be set before Load, or the query would not filter by
            // CourseVersionID.
            this.DataSource.Query.Load();
      }

      // Set our BLL Entity to a new record to create
      private void setDataSourceForNewRecord(int courseID) {
            // AddNew must come before Course_ID is set so the value lands on the new row.
            // SetDefaultValues then runs against that row.
            this.DataSource.AddNew();
            this.DataSource.Course_ID = courseID;
            this.DataSource.SetDefaultValues(courseID);
        }
        #endregion

        #region Public Properties
        // Expose the Header text control as a public property
        public string HeaderText {
         get { return this.kryptonHeader1.Text; }
         set { this.kryptonHeader1.Text = value; }
      }

      // Expose the CourseVersion column as a public property
      public int CourseVersion {
         // The spinner's decimal value is truncated to int. With no decimal places set, it only
         // holds whole numbers.
         get { return Convert.ToInt32(this.numericUpDownCourseVersion.Value); }
         set { this.numericUpDownCourseVersion.Value = value; }
      }

      // Expose the EffectiveDate column as a public property
      public DateTime EffectiveDate {
         get { return this.dateTimePickerEffectiveDate.Value; }
         set { this.dateTimePickerEffectiveDate.Value = value; }
      }

      // Expose the RetrainingRequired column as a public property
      public bool RetrainingRequired {
         get { return this.kryptonCheckBoxRetrainingRequired.Checked; }
         set { this.kryptonCheckBoxRetrainingRequired.Checked = value; }
      }

      // Expose the DocumentNumber column as a public property
      public string DocumentNumber {
         get { return this.textBoxDocumentNumber.Text; }
         set { this.textBoxDocumentNumber.Text = value; }
      }

      // Expose the DocumentTitle column as a public property
      public string DocumentTitle {
         get { return this.textBoxDocumentTitle.Text; }
         set { this.textBoxDocumentTitle.Text = value; }
      }

      // Expose the DocumentVersion column as a public property
      public string DocumentVersion {
         get { return this.textBoxDocumentVersion.Text; }
         set { this.textBoxDocumentVersion.Text = value; }
        }
        #endregion

        #region Public Properties for Read Only Information
        public TelreRo.TrainingManager.BLL.CourseVersionHistory DataSource {
         get { return datasource; }
         set {
            datasource = value;
            bindControls();
         }
      }

      public string CourseNumber {
         get { return this.labelCourseNumber.Text; }
         set { this.labelCourseNumber.Text = value; }
      }

      public string CourseTitle {
         get { return this.labelCourseTitle.Text; }
         set { this.labelCourseTitle.Text = value; }
      }
        #endregion

        #region Public Properties required for the MVC's Controller
        public bool IsDirty {
         // Any row state other than Unchanged counts as dirty, so a row just added through AddNew
         // is dirty before the user types anything.
         get { return this.DataSource.RowState == System.Data.DataRowState.Unchanged ? false : true; }
         // The setter ignores its value. Any assignment, even true, calls RejectChanges on the
         // whole table.
         set { this.DataSource.DefaultView.Table.RejectChanges(); }
      }
        #endregion

        #region Public ShowDialog overloads
        public DialogResult ShowDialog(int courseID, int courseVersionID) {
            /* Create a new instance, even if we're updating. I don't want bad changes persisted,
             * so I am exposing the DataSource as a property. The controller will set the value of
             * this property, if necessary, to persist the data to the database via a reference to
             * the DataSource's BusinessEntity.
             */
            // The controls are bound once the row exists; a date picker cannot show the empty
            // date of an entity without rows.
            this.datasource = new TelreRo.TrainingManager.BLL.CourseVersionHistory();

            // A courseVersionID of -1 means add a new row for courseID. Any other value loads that
            // row, and courseID is not used.
            if (courseVersionID == -1) {
                this.setDataSourceForNewRecord(courseID);
                this.buttonOk.Text = "Add";
                this.kryptonHeader1.Text = "Add a new course version.";
         } else {
                this.setDataSourceToEditRecord(courseVersionID);
                this.buttonOk.Text = "Update";
                this.kryptonHeader1.Text = "Update the course version details.";
            }
            this.bindControls();

            return base.ShowDialog();
        }
        #endregion

        #region Button Events
        // Validate the child form control contents when OK or Accept buttons are clicked.
        private void buttonOk_Click(object sender, EventArgs e) {
            // Validate runs first so the focused control pushes its edit into the bound row before
            // OK closes the form. OK also skips the save prompt in FormClosing.
            this.Validate();
            this.DialogResult = DialogResult.OK;
        }

        // Cancel button sets the DialogResult to Cancel.
        private void buttonCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Form Events
        // Prompt the user to save unsaved changes when the form is closed
        // without being accepted.
        private void CourseVersionForm_FormClosing(object sender,
                                    FormClosingEventArgs e) {
            // Only a close that isn't already OK and has a changed row prompts. Setting e.Cancel
            // first keeps the form open when the user answers Cancel.
            if (IsDirty && this.DialogResult != DialogResult.OK) {
                e.Cancel = true;
                switch (MessageBox.Show("Do you want to save your changes?", Application.ProductName,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
                    // Cancel leaves e.Cancel true, so the form stays open with its edits.
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.No:
                        // Assigning IsDirty rejects the table's pending changes, whatever value is
                        // assigned. The form then closes with no changes kept.
                        IsDirty = false;
                        e.Cancel = false;
                        break;
                    case DialogResult.Yes:
                        // The form closes with OK, so the caller saves the changes.
                        this.DialogResult = DialogResult.OK;
                        e.Cancel = false;
                        break;
                }
            }
        }
        #endregion

        #region Keydown and Help Events
        private void CourseVersionForm_KeyDown(object sender, KeyEventArgs e) {
            // Only a bare F1 opens help. Adding a modifier such as Shift changes KeyData, so the
            // comparison fails.
            if (e.KeyData == Keys.F1) {
                Common.Utilities.OpenHelp(Application.StartupPath + "\\TrainingManagerUserGuide.chm", "Course_Version_History.htm");
            }
        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e) {
            Common.Utilities.OpenHelp(Application.StartupPath + "\\TrainingManagerUserGuide.chm", "Course_Version_History.htm");
        }
        #endregion
    }
}
