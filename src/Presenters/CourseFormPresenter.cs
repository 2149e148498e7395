/*
 * Connects the course catalogue to course editing. The constructor subscribes to the catalogue's
 * New, Edit and click events, and each of these opens a course form bound to a new or loaded
 * Courses row. The form handlers are static and find their form through the sender, so several
 * course forms can be open at once. Saving writes the course first and then its attachments under
 * the course's ID. Adding a version to a new course saves the course first, and each saved or
 * deleted version refreshes the version history grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Opens the course form from the course catalogue (New, Edit, double click or Enter) and
    /// saves what it edits: the course with its file attachments, new categories typed into it,
    /// and its versions.
    /// </summary>
    class CourseFormPresenter
    {
        /// <summary>
        /// Pick list of course statuses, loaded sorted by its sort value.
        /// </summary>
        private const int CourseStatusPickListID = 6;

        /// <summary>
        /// Field and header of each column of the version history grid.
        /// </summary>
        private static readonly string[] versionColumns = {
            BLL.CourseVersionHistory.ColumnNames.CourseVersion, "Version",
            BLL.CourseVersionHistory.ColumnNames.EffectiveDate, "Effective Date",
            BLL.CourseVersionHistory.ColumnNames.RetrainingRequired, "Retraining Required",
            BLL.CourseVersionHistory.ColumnNames.DocumentNumber, "Document Number",
            BLL.CourseVersionHistory.ColumnNames.DocumentTitle, "Document Title",
            BLL.CourseVersionHistory.ColumnNames.DocumentVersion, "Document Version" };

        /// <summary>
        /// The catalogue whose selected grid row the Edit button opens.
        /// </summary>
        private CourseCatalogView courseCatalogView;

        /// <summary>
        /// Handlers are attached once here: New opens an empty course, while Edit and a click open
        /// the chosen one.
        /// </summary>
        public CourseFormPresenter(CourseCatalogView view)
        {
            courseCatalogView = view;
            courseCatalogView.NewCourseClicked += new EventHandler(courseCatalogView_NewCourseClicked);
            courseCatalogView.EditCourseClicked += new EventHandler(courseCatalogView_EditCourseClicked);
            courseCatalogView.CourseClicked += new EventHandler(courseCatalogView_CourseClicked);
        }

        #region Catalogue events

        private void courseCatalogView_NewCourseClicked(object sender, EventArgs e)
        {
            openCourseForm(FormMode.New, -1);
        }

        private void courseCatalogView_EditCourseClicked(object sender, EventArgs e)
        {
            // Edit acts only when exactly one row is selected; the row's bound DataRowView is
            // passed as the sender, just as the click event passes it.
            if (courseCatalogView.Grid.GridView.SelectedRows.Count == 1)
            {
                courseCatalogView_CourseClicked(courseCatalogView.Grid.GridView.SelectedRows[0].DataBoundItem, e);
            }
        }

        private void courseCatalogView_CourseClicked(object sender, EventArgs e)
        {
            // The sender is the row's DataRowView, and its COURSEID column gives the course to
            // open.
            openCourseForm(FormMode.Edit, Convert.ToInt32(((DataRowView)sender)["COURSEID"]));
        }

        #endregion

        #region Open the form

        private static void openCourseForm(FormMode mode, int courseID)
        {
            Courses course = new Courses();
            if (mode == FormMode.New)
            {
                course.AddNew();
                // A new course has AutoBarcode on and starts in the category selected in the
                // catalogue.
                course.AutoBarcode = true;
                course.CourseCategory_ID = CourseCatalogPresenter.SelectedCourseCategoryID;
            }
            else if (!course.LoadByPrimaryKey(courseID))
            {
                // Edit of a course that no longer loads stops before any form is built.
                MessageBoxInformation.Show("The course could not be found. It may have been deleted by another user.", "Course not found");
                return;
            }

            CourseForm form = new CourseForm();
            form.Mode = mode;
            form.Text = (mode == FormMode.New ? "New Course" : course.CourseTitle);
            // The lists are bound before the course, so its values have items to select.
            form.CourseCategoryDataSource = loadCategories();
            // Statuses are sorted by their sort value and locations by display text; no blank
            // location row is added here.
            form.CourseStatusDataSource = PickListValues.LoadPickList(CourseStatusPickListID, PickListValues.ColumnNames.SortValue);
            form.LocationDataSource = PickListValues.LoadPickList(PickListValues.LocationPickListID, PickListValues.ColumnNames.DisplayText);
            PersonnelSelectionValues trainers = new PersonnelSelectionValues();
            trainers.LoadAll();
            // Trainers, and the course's own default trainer should that person no longer train.
            trainers.Filter = PersonnelSelectionValues.ColumnNames.ISTRAINER + " = true OR " + PersonnelSelectionValues.ColumnNames.PERSONNELID
                + " = " + (course.NullableDefaultTrainerID.HasValue ? course.NullableDefaultTrainerID.Value : -1).ToString();
            trainers.Sort = PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBER;
            form.TrainerDataSource = trainers;
            form.DataSource = course;

            // Training plan assignments are queried with courseID as passed, which is -1 for a new
            // course.
            RequiredCoursesAllDistinct assignments = new RequiredCoursesAllDistinct();
            assignments.Where.COURSEID.Value = courseID;
            assignments.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
            assignments.Query.Load();
            form.TrainingPlanDataSource = assignments;

            // Attachments are tied to the course ID, which for a new course stays -1 until
            // saveCourse sets the saved ID.
            form.FileAttachmentsControl.RecordType = "Course";
            form.FileAttachmentsControl.RecordNumber = courseID;

            DataGridView versionGrid = form.VersionHistoryControl.Grid.GridView;
            // Reads the array in pairs, field then header; the retraining column becomes a check
            // box and the rest become text. For example, i = 4 gives the RetrainingRequired field
            // with the header "Retraining Required" as a check box column.
            for (int i = 0; i < versionColumns.Length; i += 2)
            {
                DataGridViewColumn column = (versionColumns[i] == BLL.CourseVersionHistory.ColumnNames.RetrainingRequired ?
                    (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn());
                column.DataPropertyName = versionColumns[i];
                column.HeaderText = versionColumns[i + 1];
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                versionGrid.Columns.Add(column);
            }
            // A new course has no versions yet, so the history is filled only in Edit mode.
            if (mode == FormMode.Edit)
            {
                form.RefreshCourseVersionHistoryDataSource();
            }

            form.AllowTrainingRecordsAdministratorFunctions(BLL.Personnel.CurrentUser.IsTrainingRecordsAdministrator);

            form.SaveAndCloseClicked += new EventHandler(form_SaveAndCloseClicked);
            form.CourseSaved += new EventHandler(form_CourseSaved);
            form.NewCourseCategoryEntered += new EventHandler(form_NewCourseCategoryEntered);
            form.VersionHistoryControl.NewCourseVersionClicked += new EventHandler(versionHistory_NewCourseVersionClicked);
            form.VersionHistoryControl.EditCourseVersionClicked += new EventHandler(versionHistory_EditCourseVersionClicked);
            form.VersionHistoryControl.DeleteCourseVersionClicked += new EventHandler(versionHistory_DeleteCourseVersionClicked);
            form.Show();
            foreach (Binding binding in courseBindings(form))
            {
                // Once the form shows the course, only what the user changes reaches it (Mono
                // writes every value back when a control loses focus), and an empty combo box
                // leaves its nullable property null rather than DBNull.
                binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                binding.DataSourceNullValue = null;
            }
        }

        /// <summary>
        /// The bindings of every control bound to the course, taken from the form's BindingContext;
        /// they are adjusted when the form opens and again when it closes after a save.
        /// </summary>
        private static BindingsCollection courseBindings(CourseForm form)
        {
            return form.BindingContext[form.DataSource].Bindings;
        }

        /// <summary>
        /// All categories sorted by name; the list is reloaded after a new category is added, so
        /// that category can be selected.
        /// </summary>
        private static CourseCategory loadCategories()
        {
            CourseCategory categories = new CourseCategory();
            categories.LoadAll();
            categories.Sort = CourseCategory.ColumnNames.CourseCategoryName;
            return categories;
        }

        #endregion

        #region Course form events

        private static void form_SaveAndCloseClicked(object sender, EventArgs e)
        {
            CourseForm form = (CourseForm)sender;
            // The event args say whether to close; without CloseAfterSave, the course is saved and
            // the form stays open.
            if (saveCourse(form) && ((CourseSaveEventArgs)e).CloseAfterSave)
            {
                // The closing form no longer writes to the saved course. It is closed once the
                // current event is over, as the save may come from its own closing prompt.
                foreach (Binding binding in courseBindings(form))
                {
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                }
                form.BeginInvoke(new MethodInvoker(form.Close));
            }
        }

        /// <summary>
        /// Saves the course and its attachments; false, after telling the user, when they could
        /// not be saved.
        /// </summary>
        private static bool saveCourse(CourseForm form)
        {
            try
            {
                // The course is saved first so that a new course has its CourseID for the
                // attachments; for example, a new course given ID 58 saves its attachments with
                // record number 58.
                form.DataSource.Save();
                form.FileAttachmentsControl.RecordNumber = form.DataSource.CourseID;
                form.FileAttachmentsControl.SaveChanges();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            catch (FbException ex)
            {
                // Any Firebird error is reported as a possible duplicate course number, with the
                // server's message added.
                MessageBoxInformation.Show("The course could not be saved. Please check that its course number is not used by another course." +
                    Environment.NewLine + Environment.NewLine + ex.Message, "Course not saved");
                return false;
            }
            // Reached only after a successful save: the form is marked clean, switches to Edit and
            // takes the course title as its caption.
            form.IsDirty = false;
            form.Mode = FormMode.Edit;
            form.Text = form.DataSource.CourseTitle;
            return true;
        }

        private static void form_CourseSaved(object sender, EventArgs e)
        {
            // The sender is the saved Courses row; the catalogue updates its row for that ID and
            // category.
            Courses course = (Courses)sender;
            CourseCatalogPresenter.UpdateRowByDbKey(course.CourseID, course.CourseCategory_ID);
        }

        private static void form_NewCourseCategoryEntered(object sender, EventArgs e)
        {
            // Opens the category dialog filled with the typed text. Cancel, or an add that returns
            // -1, clears the text; otherwise the list is reloaded and the new category is
            // selected.
            CourseForm form = (CourseForm)sender;
            using (CourseCategoryForm categoryForm = new CourseCategoryForm())
            {
                categoryForm.CourseCategoryText = form.CourseCategoryText;
                int categoryID = -1;
                if (categoryForm.ShowDialog(form) == DialogResult.OK)
                {
                    categoryID = CourseCatalogPresenter.AddCourseCategory(categoryForm);
                }
                if (categoryID == -1)
                {
                    form.CourseCategoryText = string.Empty;
                    return;
                }
                // The list is rebound before the value is set, so the new ID has an item to
                // select; the text is then put back.
                form.CourseCategoryDataSource = loadCategories();
                form.SetCourseCategoryValue(categoryID);
                form.CourseCategoryText = categoryForm.CourseCategoryText;
            }
        }

        #endregion

        #region Course version events

        private static void versionHistory_NewCourseVersionClicked(object sender, EventArgs e)
        {
            CourseForm form = (CourseForm)sender;
            // A version belongs to a saved course, so a new course is saved first.
            if (form.DataSource.RowState == DataRowState.Added && !saveCourse(form))
            {
                return;
            }
            editCourseVersion(form, -1);
        }

        private static void versionHistory_EditCourseVersionClicked(object sender, EventArgs e)
        {
            // The sender is the grid row: its top-level control is the course form, and its bound
            // row holds the version ID.
            DataGridViewRow row = (DataGridViewRow)sender;
            editCourseVersion((CourseForm)row.DataGridView.TopLevelControl,
                Convert.ToInt32(((DataRowView)row.DataBoundItem)[BLL.CourseVersionHistory.ColumnNames.CourseVersionID]));
        }

        /// <summary>
        /// The New handler passes -1 for courseVersionID, while Edit passes the chosen version's
        /// ID; Cancel returns without saving or refreshing.
        /// </summary>
        private static void editCourseVersion(CourseForm form, int courseVersionID)
        {
            using (CourseVersionForm versionForm = new CourseVersionForm())
            {
                versionForm.CourseTitle = form.DataSource.CourseTitle;
                versionForm.CourseNumber = form.DataSource.CourseNumber;
                if (versionForm.ShowDialog(form.DataSource.CourseID, courseVersionID) != DialogResult.OK)
                {
                    return;
                }
                // OK pressed with Enter leaves the value being edited in its control.
                foreach (Binding binding in versionForm.BindingContext[versionForm.DataSource].Bindings)
                {
                    binding.WriteValue();
                }
                try
                {
                    versionForm.DataSource.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    return;
                }
                catch (FbException)
                {
                    // Any Firebird error here is reported as a duplicate version number for this
                    // course.
                    MessageBoxInformation.Show("The course already has a version " + versionForm.CourseVersion + ". Please enter another version number.", "Version not saved");
                    return;
                }
            }
            // The grid is refreshed only after a successful save, since every failure path returns
            // first.
            form.RefreshCourseVersionHistoryDataSource();
        }

        private static void versionHistory_DeleteCourseVersionClicked(object sender, EventArgs e)
        {
            // The sender is the collection of selected rows; the first row leads to the form, so
            // the collection must hold at least one row.
            DataGridViewSelectedRowCollection rows = (DataGridViewSelectedRowCollection)sender;
            CourseForm form = (CourseForm)rows[0].DataGridView.TopLevelControl;
            if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected course version(s)?", "Confirm delete") != DialogResult.Yes)
            {
                return;
            }
            // One query gets a where parameter for each selected row, joined by OR, so all chosen
            // versions load together; for example, versions 3 and 7 load the rows with ID 3 or ID
            // 7.
            BLL.CourseVersionHistory versions = new BLL.CourseVersionHistory();
            foreach (DataGridViewRow row in rows)
            {
                WhereParameter versionParameter = versions.Where.TearOff.CourseVersionID;
                versionParameter.Value = ((DataRowView)row.DataBoundItem)[BLL.CourseVersionHistory.ColumnNames.CourseVersionID];
                versionParameter.Operator = WhereParameter.Operand.Equal;
                versionParameter.Conjuction = WhereParameter.Conj.Or;
            }
            // When no row loads, nothing is deleted and the grid is still refreshed.
            if (versions.Query.Load())
            {
                do
                {
                    versions.MarkAsDeleted();
                }
                while (versions.MoveNext());
                try
                {
                    // All the marked rows are deleted by one Save; an access-denied error returns
                    // before the grid is refreshed.
                    versions.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    return;
                }
            }
            form.RefreshCourseVersionHistoryDataSource();
        }

        #endregion
    }
}
