/*
 * Drives the class session window with one presenter that keeps no state for any form.
 * openClassSessionForm loads the session, or starts a new one dated today, and binds the lists and
 * the session. It then sets up the enrolled students grid and wires the form's events back to the
 * handlers here. Each handler finds its form through the event sender, so the same presenter
 * serves every open session window. Enrolling and printing a roster first pass a session with ID
 * -1 through saveClassSession, so the records and report rows that follow have a session to point
 * to. After each change to training records, the enrolled list is reloaded from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls.ClassSessions;
using TelreRo.TrainingManager.UserControls.Reports;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Opens the class session form beside the window that asked for it, saves the session, enrols
    /// and removes its students, sets their training status and prints its roster.
    /// </summary>
    public class ClassSessionFormPresenter
    {
        #region Private Fields

        /// <summary>
        /// The columns of a roster row that tell of the session, and those that tell of the student.
        /// </summary>
        private static readonly string[] rosterHeaderColumns = { ClassRosterView.ColumnNames.COURSETITLE, ClassRosterView.ColumnNames.COURSENUMBER,
            ClassRosterView.ColumnNames.COURSEVERSION, ClassRosterView.ColumnNames.STARTDATETIME, ClassRosterView.ColumnNames.ENDDATETIME,
            ClassRosterView.ColumnNames.LOCATION, ClassRosterView.ColumnNames.TRAINERNAME };
        /// <summary>
        /// clearColumns sets these to DBNull in every roster row when the student list is to be
        /// blank; CLASSSESSIONID is in neither array, so the row filter in showClassRoster still
        /// keeps the cleared rows.
        /// </summary>
        private static readonly string[] rosterStudentColumns = { ClassRosterView.ColumnNames.TRANSCRIPTID, ClassRosterView.ColumnNames.PERSONNELID,
            ClassRosterView.ColumnNames.DISPLAYNAME, ClassRosterView.ColumnNames.PERSONNELBARCODE, ClassRosterView.ColumnNames.PERSONNELSTATUS,
            ClassRosterView.ColumnNames.PERSONNELGROUPID, ClassRosterView.ColumnNames.PERSONNELGROUPNAME, ClassRosterView.ColumnNames.STATUSVALUE,
            ClassRosterView.ColumnNames.STATUS };

        #endregion

        #region Open Form

        /// <summary>
        /// Shows the session (classSessionID), or a new one, in a window of its own. The caller
        /// goes on at once and may listen for ClassSessions.ClassSessionSaved and
        /// Transcript.TranscriptChanged to follow what is saved there.
        /// </summary>
        public void openClassSessionForm(FormMode mode, int classSessionID)
        {
            // The handlers below treat a form.ClassSessionID of -1 as an unsaved session and save
            // it before enrolling or printing.
            ClassSessions session = new ClassSessions();
            if (mode == FormMode.New)
            {
                session.AddNew();
                // DateTime.Today has no time part, so both dates start at midnight of the current
                // day.
                session.StartDateTime = DateTime.Today;
                session.EndDateTime = DateTime.Today;
            }
            else if (!session.LoadByPrimaryKey(classSessionID))
            {
                // Edit mode with an ID that no longer loads stops here, before any form is built
                // or any handler attached.
                MessageBoxInformation.Show("The class session could not be found. It may have been deleted by another user.", "Record not found");
                return;
            }

            // The wait cursor covers the list queries and form setup; finally restores it even if
            // building the form throws, and Show returns at once, so the cursor does not stay on
            // while the user works.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ClassSessionForm form = new ClassSessionForm();
                form.Mode = mode;
                // The lists are bound before the session, so its values have items to select.
                form.CoursesDataSource = TrainingRecordFormPresenter.loadCourses(mode);
                // form_SelectedCourseChanged replaces this list each time the user picks another
                // course.
                form.CourseVersionsDataSource = loadCourseVersions(session.Course_ID);
                form.LocationDataSource = loadLocations();
                form.TrainerDataSource = loadTrainers(session);
                form.DataSource = session;
                // The grid's ID, item type and record type are set before SetColumns builds its
                // columns, and FillColumnsEvenly runs only after the data is bound.
                form.EnrolledStudentsControl.Grid.GridID = 5;
                form.EnrolledStudentsControl.Grid.GridItemType = "Student";
                form.EnrolledStudentsControl.Grid.RecordType = "EnrolledStudentsView";
                form.EnrolledStudentsControl.Grid.SetColumns();
                // The list is queried with the ID the form reports, the same ID that the enrol and
                // status handlers reload with.
                form.EnrolledStudentsControl.DataSource = loadEnrolledStudents(form.ClassSessionID);
                form.EnrolledStudentsControl.Grid.FillColumnsEvenly();
                // Administrator-only functions are turned on or off for the signed-in user.
                form.AllowTrainingRecordsAdministratorFunctions(BLL.Personnel.CurrentUser.IsTrainingRecordsAdministrator);

                // Handlers are attached before Show; each casts its sender back to the form or
                // walks up to it, so they work for any number of open session windows.
                form.SelectedCourseChanged += new EventHandler(form_SelectedCourseChanged);
                form.SaveAndCloseClicked += new EventHandler(form_SaveAndCloseClicked);
                form.PrintRosterClicked += new EventHandler(form_PrintRosterClicked);
                form.PrintBlankRosterClicked += new EventHandler(form_PrintBlankRosterClicked);
                form.EnrolledStudentsControl.AddStudent += new EventHandler(enrolledStudents_AddStudent);
                form.EnrolledStudentsControl.Grid.SetStatusClicked += new EnrolledStudentsGrid.SetStatusHandler(grid_SetStatusClicked);
                form.Show();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Load Lists

        /// <summary>
        /// Loads every version row whose COURSE_ID equals courseID and sorts the view by version
        /// for the drop-down; an ID that matches no course gives an empty list.
        /// </summary>
        private static CourseDocumentVersions loadCourseVersions(int courseID)
        {
            CourseDocumentVersions versions = new CourseDocumentVersions();
            versions.Where.COURSE_ID.Value = courseID;
            versions.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
            versions.Query.Load();
            versions.Sort = CourseDocumentVersions.ColumnNames.COURSEVERSION;
            return versions;
        }

        private static PickListValues loadLocations()
        {
            // Location pick list sorted by display text, plus one row with a null ID and empty
            // text so the user can leave the location unset.
            PickListValues locations = PickListValues.LoadPickList(PickListValues.LocationPickListID, PickListValues.ColumnNames.DisplayText + " ASC");
            DataRow newRow = locations.DefaultView.Table.NewRow();
            newRow[PickListValues.ColumnNames.PickListValueID] = DBNull.Value;
            newRow[PickListValues.ColumnNames.DisplayText] = string.Empty;
            locations.DefaultView.Table.Rows.Add(newRow);
            return locations;
        }

        /// <summary>
        /// The trainers, and the session's own trainer should that person no longer train.
        /// </summary>
        private static PersonnelSelectionValues loadTrainers(ClassSessions session)
        {
            PersonnelSelectionValues trainers = new PersonnelSelectionValues();
            trainers.LoadAll();
            DataRow newRow = trainers.DefaultView.Table.NewRow();
            newRow[PersonnelSelectionValues.ColumnNames.PERSONNELID] = DBNull.Value;
            newRow[PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBER] = string.Empty;
            trainers.DefaultView.Table.Rows.Add(newRow);
            // With no trainer, -1 is used so the filter text stays well formed. The filter keeps
            // trainers, the session's own trainer and the blank row, whose PERSONNELID is null.
            // For example, trainer 42 who no longer trains still appears, because the filter ends
            // with PERSONNELID = 42 OR PERSONNELID IS NULL.
            int trainerID = session.IsColumnNull(ClassSessions.ColumnNames.Trainer_ID) ? -1 : session.Trainer_ID;
            trainers.Filter = PersonnelSelectionValues.ColumnNames.ISTRAINER + " = true OR " + PersonnelSelectionValues.ColumnNames.PERSONNELID
                + " = " + trainerID.ToString() + " OR " + PersonnelSelectionValues.ColumnNames.PERSONNELID + " IS NULL";
            trainers.Sort = PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBER;
            return trainers;
        }

        /// <summary>
        /// Enrolled student rows of one session, sorted by last name and then first name; every
        /// handler that changes training records ends by rebinding the grid to a fresh call of
        /// this.
        /// </summary>
        private static EnrolledStudentsView loadEnrolledStudents(int classSessionID)
        {
            EnrolledStudentsView students = new EnrolledStudentsView();
            students.Where.CLASSSESSIONID.Value = classSessionID;
            students.Where.CLASSSESSIONID.Operator = WhereParameter.Operand.Equal;
            students.Query.Load();
            students.Sort = EnrolledStudentsView.ColumnNames.LASTNAME + ", " + EnrolledStudentsView.ColumnNames.FIRSTNAME;
            return students;
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes the form to the session and saves it, which raises ClassSessions.ClassSessionSaved.
        /// False, after a message, when the session could not be saved.
        /// </summary>
        private static bool saveClassSession(ClassSessionForm form)
        {
            // Validation of the child controls runs before Hours and CourseID are read.
            form.ValidateChildren();
            double hours;
            // Hours may be empty; any other text must parse as a double under the current culture.
            // For example, "1.5" passes, while "two" stops the save with a message.
            if (form.Hours.Length > 0 && !double.TryParse(form.Hours, out hours))
            {
                MessageBoxInformation.Show("Enter a numeric value for Hours or leave it blank.", "Invalid Hours");
                return false;
            }
            // -1 means no course is selected, and a session is not saved without one.
            if (form.CourseID == -1)
            {
                MessageBoxInformation.Show("Select the course of the class session.", "Missing course");
                return false;
            }
            try
            {
                // UpdateDataSource copies the form's values into the session before Save writes
                // it; only an access-denied error is caught here.
                form.UpdateDataSource();
                form.DataSource.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            return true;
        }

        #endregion

        #region Events From Class Session Form

        /// <summary>
        /// Each course change replaces the version list with the versions of the newly selected
        /// course.
        /// </summary>
        private void form_SelectedCourseChanged(object sender, EventArgs e)
        {
            ClassSessionForm form = (ClassSessionForm)sender;
            form.CourseVersionsDataSource = loadCourseVersions(form.CourseID);
        }

        /// <summary>
        /// When the save fails the form stays open, so the user's input is kept.
        /// </summary>
        private void form_SaveAndCloseClicked(object sender, EventArgs e)
        {
            ClassSessionForm form = (ClassSessionForm)sender;
            if (saveClassSession(form))
            {
                form.Close();
            }
        }

        /// <summary>
        /// The sender is the class session form. Students ticked in the dialog and not yet enrolled get a training record with the
        /// status Enrolled; enrolled students taken off the list lose theirs.
        /// </summary>
        private void enrolledStudents_AddStudent(object sender, EventArgs e)
        {
            // A cast with as, so a sender of any other type ends the handler without an error.
            ClassSessionForm form = sender as ClassSessionForm;
            if (form == null) return;

            // Enrolling adds training records, so the trial limit applies as for a new record.
            if (!Program.IsLicensed() && Program.TrialExceeded("Transcript")) return;
            // A new session is saved first, so its students have a session to belong to.
            if (form.ClassSessionID == -1 && !saveClassSession(form)) return;

            // The current enrolment is read again from the database rather than taken from the
            // grid, so the comparison below starts from what is stored.
            EnrolledStudentsView enrolled = loadEnrolledStudents(form.ClassSessionID);
            List<int> enrolledIDs = new List<int>();
            foreach (DataRow row in enrolled.DefaultView.Table.Rows)
            {
                enrolledIDs.Add(Convert.ToInt32(row[EnrolledStudentsView.ColumnNames.PERSONNELID]));
            }

            List<int> selectedIDs = new List<int>();
            // The dialog is disposed on every path out, including Cancel; selectedIDs keeps the
            // result after the dialog is gone.
            using (SelectStudents selectStudents = new SelectStudents())
            {
                selectStudents.CourseID = form.CourseID;
                selectStudents.CourseTitle = form.CourseTitle;
                selectStudents.CourseSession = form.StartDate.ToString("g") + " - " + form.EndDate.ToString("g");
                selectStudents.Capacity = form.Capacity;
                // The dialog edits this table in place; rows removed there can be left in the
                // Deleted state, which is why the loop after ShowDialog skips them, since reading
                // a deleted row's fields throws.
                selectStudents.StudentsToEnrollDataTable = enrolled.DefaultView.Table;
                // The enrolled students start on the selected side only.
                foreach (int personnelID in enrolledIDs)
                {
                    // Every row matching the ID is removed from the full list, so an enrolled
                    // student shows on one side only.
                    foreach (DataRow row in selectStudents.AllStudentsDataView.Table.Select("PERSONNELID = " + personnelID.ToString()))
                    {
                        selectStudents.AllStudentsDataView.Table.Rows.Remove(row);
                    }
                }
                // A capacity of -1 is never overbooked. Otherwise the session is overbooked only
                // when the enrolled count already exceeds the capacity: 12 enrolled for 10 places
                // sets it, while 10 of 10 does not.
                selectStudents.Overbooked = form.Capacity != -1 && enrolledIDs.Count > form.Capacity;

                // Cancel ends the handler with no records changed.
                if (selectStudents.ShowDialog(form) != DialogResult.OK) return;

                foreach (DataRow row in selectStudents.StudentsToEnrollDataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        selectedIDs.Add(Convert.ToInt32(row[EnrolledStudentsView.ColumnNames.PERSONNELID]));
                    }
                }
            }

            // Two passes over the difference between the lists: a student who is selected but not
            // enrolled gets a new record, and one who is enrolled but not selected loses theirs.
            // For example, enrolled {1,2} and selected {2,3} adds 3, removes 1 and leaves 2
            // untouched.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // All new records go into one object and are written by one Save; when no student
                // is new, nothing is written.
                Transcript newRecords = new Transcript();
                foreach (int personnelID in selectedIDs)
                {
                    if (enrolledIDs.Contains(personnelID)) continue;
                    newRecords.AddNew();
                    newRecords.Personnel_ID = personnelID;
                    newRecords.ClassSession_ID = form.ClassSessionID;
                    // The course is taken from the session's bound row, and each record starts
                    // with the form's default student cost.
                    newRecords.Course_ID = form.DataSource.Course_ID;
                    newRecords.Status_ID = (int)TrainingStatus.Enrolled;
                    newRecords.StudentCost = form.DefaultStudentCost;
                }
                if (newRecords.RowCount > 0) newRecords.Save();

                foreach (int personnelID in enrolledIDs)
                {
                    if (selectedIDs.Contains(personnelID)) continue;
                    // One query per removed student, matching both session and person; the
                    // RowCount check keeps the do-while, which always runs its body once, away
                    // from an empty result.
                    Transcript removed = new Transcript();
                    removed.Where.ClassSession_ID.Value = form.ClassSessionID;
                    removed.Where.ClassSession_ID.Operator = WhereParameter.Operand.Equal;
                    removed.Where.Personnel_ID.Value = personnelID;
                    removed.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;
                    removed.Query.Load();
                    if (removed.RowCount == 0) continue;
                    do
                    {
                        removed.MarkAsDeleted();
                    }
                    while (removed.MoveNext());
                    removed.Save();
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // An access-denied error stops the remaining changes; records already saved before
                // it stay saved.
                Authorization.DisplayAccessDeniedMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // The grid is reloaded after the try, so it also shows anything saved before an
            // access-denied error.
            form.EnrolledStudentsControl.DataSource = loadEnrolledStudents(form.ClassSessionID);
        }

        /// <summary>
        /// Saves the chosen status for each selected student's training record. The completion
        /// date is kept for Completed and Exempt only; an empty score is stored as null.
        /// </summary>
        private void grid_SetStatusClicked(object sender, SetStatusEventArgs e)
        {
            // Each ID is loaded on its own; an ID that no longer loads is skipped, and the rest
            // are still saved.
            foreach (int transcriptID in e.TranscriptIDs)
            {
                Transcript record = new Transcript();
                if (!record.LoadByPrimaryKey(transcriptID)) continue;
                record.Status_ID = e.StatusValue;
                if (e.StatusValue == (int)TrainingStatus.Complete || e.StatusValue == PickListValues.TrainingStatusExempt)
                {
                    // Only the date part is stored, so a completion date entered with a time of
                    // day loses its time; any other status clears the completion date.
                    record.CompletionDate = e.CompletionDate.Date;
                }
                else
                {
                    record.SetColumnNull(Transcript.ColumnNames.CompletionDate);
                }
                if (e.Score == String.Empty) record.SetColumnNull(Transcript.ColumnNames.Score);
                else record.Score = Convert.ToDecimal(e.Score);
                record.StudentCost = e.StudentCost;
                record.Notes = e.Notes;
                record.Save();
            }
            // The sender is a control inside the session form, so its top-level control is the
            // form whose grid is rebound.
            ClassSessionForm form = (ClassSessionForm)((Control)sender).TopLevelControl;
            form.EnrolledStudentsControl.DataSource = loadEnrolledStudents(e.ClassSessionID);
        }

        #endregion

        #region Class Roster

        /// <summary>
        /// The roster with as many extra blank rows as the user asks for this time; the default
        /// number is kept in the settings.
        /// </summary>
        private void form_PrintRosterClicked(object sender, EventArgs e)
        {
            ClassSessionForm form = (ClassSessionForm)sender;
            using (ClassRosterExtraRowsForm options = new ClassRosterExtraRowsForm())
            {
                if (options.ShowDialog(form) != DialogResult.OK) return;
                // Written only after OK, so Cancel leaves the stored default as it was.
                AppSettings.Default.ClassRosterExtraRows = options.ExtraRowsDefault;
                showClassRoster(form, options.ExtraRowsThisTime, false, false);
            }
        }

        /// <summary>
        /// A roster to fill in by hand: the session details and/or the student names left blank,
        /// with the default number of extra rows. The choices are kept in the settings.
        /// </summary>
        private void form_PrintBlankRosterClicked(object sender, EventArgs e)
        {
            ClassSessionForm form = (ClassSessionForm)sender;
            using (ClassRosterBlankForm options = new ClassRosterBlankForm())
            {
                if (options.ShowDialog(form) != DialogResult.OK) return;
                AppSettings.Default.ClassRosterBlankHeader = options.BlankHeader;
                AppSettings.Default.ClassRosterBlankStudentList = options.BlankStudentList;
                // Both choices are stored before printing; the number of extra rows is the stored
                // default that the other roster dialog sets.
                showClassRoster(form, AppSettings.Default.ClassRosterExtraRows, options.BlankHeader, options.BlankStudentList);
            }
        }

        /// <summary>
        /// Previews the "ClassSessionsDetailReport" rows of this session: the report data is
        /// filtered on the session's course and dates, then narrowed to the session itself.
        /// </summary>
        private static void showClassRoster(ClassSessionForm form, int extraRows, bool blankHeader, bool blankStudentList)
        {
            // A new session is saved first; if that save fails, no report is built.
            if (form.ClassSessionID == -1 && !saveClassSession(form)) return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ClassSessions session = form.DataSource;
                ReportData reportData = new ReportData("ClassSessionsDetailReport");
                // The course and the date range can match other sessions of the same course, and
                // the row filter below removes them.
                reportData.CourseID = session.Course_ID;
                reportData.PersonnelID = -1;
                reportData.PersonnelGroupID = -1;
                reportData.CourseCategoryID = -1;
                reportData.JobRoleID = -1;
                reportData.BeginDate = session.StartDateTime;
                reportData.EndDate = session.EndDateTime;
                reportData.Build();

                DataTable table = reportData.DefaultView.Table;
                // Columns that come from the query may be read-only or non-null; both limits are
                // lifted, so rows holding only two values can be added and columns can be cleared
                // to DBNull.
                foreach (DataColumn column in table.Columns)
                {
                    column.ReadOnly = false;
                    column.AllowDBNull = true;
                }
                // An extraRows of 0 adds none; each blank row carries the session ID, so it passes
                // the row filter below.
                for (int i = 0; i < extraRows; i++)
                {
                    DataRow row = table.NewRow();
                    row[ClassRosterView.ColumnNames.CLASSSESSIONID] = form.ClassSessionID;
                    // Sorted with the session's rows, so the blank rows come after the students.
                    row[ClassRosterView.ColumnNames.STARTDATETIME] = session.StartDateTime;
                    table.Rows.Add(row);
                }
                // Clearing runs over every row, the added ones included, and leaves
                // CLASSSESSIONID, so the filter still keeps them all.
                foreach (DataRow row in table.Rows)
                {
                    if (blankHeader) clearColumns(row, rosterHeaderColumns);
                    if (blankStudentList) clearColumns(row, rosterStudentColumns);
                }
                // The narrowing to this session comes last; for example, session 17 keeps only the
                // rows whose session ID column equals 17.
                reportData.DefaultView.RowFilter = ClassRosterView.ColumnNames.CLASSSESSIONID + " = " + form.ClassSessionID.ToString();

                ClassSessionsDetailReport report = new ClassSessionsDetailReport();
                report.CustomDataSource = reportData;
                if (blankHeader) report.FilterLabel.Text = " ";
                // Paper kind is set before the page size and before SizeControlsToFitWidth, which
                // works from the width set here.
                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                report.PageHeight = report.DefaultPageHeight;
                report.PageWidth = report.DefaultPageWidth;
                report.SizeControlsToFitWidth();

                ReportPrintTool printTool = new ReportPrintTool(report);
                printTool.PreviewForm.Text = "Class Roster";
                printTool.PreviewForm.SaveState = ReportUserControl.SaveReportState;
                // ShowPreview returns without waiting, so the preview form is disposed by this
                // handler when it closes.
                printTool.PreviewForm.FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);
                printTool.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets each named column of the row to DBNull; this relies on the AllowDBNull change made
        /// in showClassRoster.
        /// </summary>
        private static void clearColumns(DataRow row, string[] columnNames)
        {
            foreach (string columnName in columnNames)
            {
                row[columnName] = DBNull.Value;
            }
        }

        /// <summary>
        /// Disposes the preview form that raised the event once it has closed.
        /// </summary>
        private static void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Dispose();
        }

        #endregion
    }
}
