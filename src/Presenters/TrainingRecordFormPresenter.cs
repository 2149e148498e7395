/*
 * Presenter that opens the training record dialog for one person and saves the result as a
 * Transcript row tied to a ClassSessions row. State lives in static fields, so the dialog, the
 * owning personnel form and the original session ID are shared by every handler.
 * openTrainingRecordForm saves an unsaved person first, fills the combo boxes, binds the record,
 * wires the course, date and version events, and shows the dialog modally. On OK, it finds or
 * creates a session that matches the course, version and completion day, then copies the dialog's
 * fields into the transcript.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.Common.Forms;


// Presenter
namespace TelreRo.TrainingManager.Presenters {
    #region TrainingRecordFormPresenter

    /// <summary>
    /// Only the constructor and the personnel transcript handlers are instance members; everything
    /// the dialog needs is static.
    /// </summary>
    class TrainingRecordFormPresenter {

        #region Private Fields

        /// <summary>
        /// Course list last bound to the dialog; it is replaced each time the course combo box is
        /// filled.
        /// </summary>
        private static TelreRo.TrainingManager.BLL.SelectionFields.CourseSelectionValues courses;
        /// <summary>
        /// Versions for the currently selected course; rebuilt on every course change.
        /// </summary>
        private static CourseDocumentVersions courseVersions;
        private static TelreRo.TrainingManager.UserControls.Personnel.PersonnelTranscript personneltranscript; 
        private static TelreRo.TrainingManager.Forms.TrainingRecordForm trainingRecordForm;
        private static TelreRo.TrainingManager.Forms.PersonnelForm personnelForm;
        /// <summary>
        /// Session the record pointed at when it was opened in Edit mode. It is used to choose
        /// among several sessions that end on the same day.
        /// </summary>
        private static Int32 originalClassSessionID;


        #endregion

        #region Constructors

        private TrainingRecordFormPresenter() { }

        /// <summary>
        /// Stores the control in a static field, so the last instance created is the one kept.
        /// </summary>
        public TrainingRecordFormPresenter(TelreRo.TrainingManager.UserControls.Personnel.PersonnelTranscript personnelTranscript) 
        {
            // Constructor used by the Personnel Training Transcript.

            personneltranscript = personnelTranscript;
        }

        #endregion

        #region Private Methods

        #region DatabindContral Values

        private static void bindControlValues(TelreRo.TrainingManager.Forms.TrainingRecordForm trainingRecordForm, Int32 recordID)
        {
            TelreRo.TrainingManager.BLL.Transcript record = new TelreRo.TrainingManager.BLL.Transcript();
            // New mode starts an empty row. Otherwise the row is loaded by ID, and a missing row
            // throws an ApplicationException whose text openTrainingRecordForm matches to show a
            // message and reload the grid.
            if (trainingRecordForm.Mode == FormMode.New) record.AddNew();
            else {
                record.Where.TranscriptID.Value = recordID;
                record.Where.TranscriptID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                record.Query.Load();
                if (record.RowCount == 0) {
                    throw new ApplicationException("Transcript record not found");
                }
            }
            trainingRecordForm.Datasource = record;
        }

        /// <summary>
        /// Returns the session's end time, or today's date when the session no longer exists.
        /// </summary>
        private static DateTime ClassSessionEndDate(Int32 ClassSessionID)
        {

            TelreRo.TrainingManager.BLL.ClassSessions classSession = new TelreRo.TrainingManager.BLL.ClassSessions();
            classSession.LoadByPrimaryKey(ClassSessionID);
            if (classSession.RowCount > 0)
            {
                return classSession.EndDateTime;
            }
            else
            {
                return DateTime.Today;
            }
        }

        private static void bindComboBoxSelections(TelreRo.TrainingManager.Forms.TrainingRecordForm trainingRecordForm)
        {
            bindCourseComboBox(trainingRecordForm);
            bindTrainingStatusComboBox(trainingRecordForm);
        }

        private static void bindTrainingStatusComboBox(TelreRo.TrainingManager.Forms.TrainingRecordForm trainingRecordForm){
            trainingRecordForm.StatusDataSource = PickListValues.GetTrainingStatusList();
        }

        private static void bindCourseComboBox(TrainingRecordForm trainingRecordForm)
        {
            // The course list depends on the mode, so it is rebuilt for each dialog rather than
            // reused from the static field.
            courses = loadCourses(trainingRecordForm.Mode);
            trainingRecordForm.CoursesDataSource = courses;
        }

        /// <summary>
        /// Edit mode loads all courses, so a record pointing at an inactive course can still show
        /// it. New mode offers only active courses. The class session and assignment forms offer
        /// the same list.
        /// </summary>
        internal static TelreRo.TrainingManager.BLL.SelectionFields.CourseSelectionValues loadCourses(FormMode mode)
        {
            TelreRo.TrainingManager.BLL.SelectionFields.CourseSelectionValues courses = new TelreRo.TrainingManager.BLL.SelectionFields.CourseSelectionValues();
            if (mode == FormMode.Edit) courses.LoadAll();
            else courses.LoadActive();
            courses.AddStatusAndSortColumns();
            // Adds a row with a null CourseID and empty text so the combo box offers a blank
            // entry; the sort below places it like any other row.
            DataRow newRow = courses.DefaultView.Table.NewRow();
            newRow["CourseID"] = DBNull.Value;
            newRow["CourseTitleAndNumberWithStatus"] = string.Empty;
            courses.DefaultView.Table.Rows.Add(newRow);
            // SortColumn comes from AddStatusAndSortColumns; rows with the same value are ordered
            // by their display text.
            courses.Sort = "SortColumn, CourseTitleAndNumberWithStatus";
            return courses;
        }


        #endregion

        #region Open/Close Form

        public static void openTrainingRecordForm(TelreRo.TrainingManager.Forms.PersonnelForm personForm, FormMode mode, Int32 recordID)
        {
            // Stored statically so the personnel transcript handlers can reopen the dialog later.
            personnelForm = personForm;

            // Validate pushes pending edits in the focused control through validation before the
            // row state is read.
            personForm.Validate();
            
            // New records are refused when the program is unlicensed and the trial limit for
            // transcripts is reached; edits are still allowed.
            if (mode == FormMode.New && !Program.IsLicensed() && Program.TrialExceeded("Transcript")) return;

            // A person not yet in the database is saved first, because the dialog is built from
            // personForm.PersonnelID. Each validation exception shows its message and returns
            // without opening the dialog. An access-denied exception is ignored, and the dialog
            // still opens.
            if (personForm.DataSource.RowState == DataRowState.Added)
            {
                try
                {
                    personForm.DataSource.Save();
                }
                catch (InvalidPersonnelNumberException)
                {
                    MessageBoxInformation.Show("The personnel number already exists.  Please enter a unique personnel number.", "Duplicate personnel number");
                    return;
                }
                catch (DuplicateLoginNameException)
                {
                    MessageBoxInformation.Show("The login name already exists.  Please enter a unique login name to continue.", "Duplicate login name.");
                    return;
                }
                catch (MissingFirstAndLastNameException)
                {
                    MessageBoxInformation.Show("The first and last name have not been entered.  Please enter a first or last name.", "Missing first and last name.");
                    return; 
                }
                catch (MissingPersonnelNumberException)
                {
                    MessageBoxInformation.Show("The personnel number has not been entered.  Please enter a personnel number, or set it to Automatic.", "Missing Personnel Number.");
                    return;
                }
                catch (InvalidLoginNameException)
                {
                    String messStr = "Invalid login name.";
                    MessageBoxInformation.Show("Please enter a valid login name.", messStr);
                    return;
                }
                catch (TrainingRecordAccessDeniedException) { }
            }

            Cursor.Current = Cursors.WaitCursor;
            try{
                trainingRecordForm = new TelreRo.TrainingManager.Forms.TrainingRecordForm(personForm.PersonnelID);
                trainingRecordForm.Mode = mode;
                bindComboBoxSelections(trainingRecordForm);
                bindControlValues(trainingRecordForm, recordID);

                if (mode == FormMode.Edit)
                {
                    // Remembered so that getRelatedClassSession can return this same session when
                    // several match the day.
                    originalClassSessionID = trainingRecordForm.Datasource.ClassSession_ID;
                }

                // Completion date is stored only for Complete or Exempt. For other statuses, the
                // session end date is shown instead.
                if (mode == FormMode.Edit && trainingRecordForm.Datasource.Status_ID != (int)TrainingStatus.Complete && trainingRecordForm.Datasource.Status_ID != TelreRo.TrainingManager.BLL.PickListValues.TrainingStatusExempt && trainingRecordForm.Datasource.IsColumnNull("ClassSession_ID") == false)
                {
                    trainingRecordForm.CompletionDate = ClassSessionEndDate(trainingRecordForm.Datasource.ClassSession_ID);
                }

                if (mode == FormMode.Edit)
                {
                    // Hours are read from the session that matches course, version and completion
                    // date; no session is created by this lookup.
                    trainingRecordForm.Hours = GetTrainingHours();
                }


                // Course changes reload the versions and reset the student cost. Date and version
                // changes re-read the hours.
                trainingRecordForm.SelectedCourseChanged += new EventHandler(trainingRecordForm_SelectedCourseChanged);
                trainingRecordForm.SelectedDateChanged += new EventHandler(trainingRecordForm_SelectedDateChanged);
                trainingRecordForm.SelectedVersionChanged += new EventHandler(trainingRecordForm_SelectedVersionChanged);


                #region ShowForm

                // Nothing is saved when the dialog is cancelled.
                if (trainingRecordForm.ShowDialog() == DialogResult.OK)
                {


                    // Passing true creates and saves a session when none matches, so the
                    // transcript has a session to point at even on a new date.
                    ClassSessions classSession = getRelatedClassSession(true);
                    // An ID of -1 gives a new row. An existing ID is reloaded, and zero rows mean
                    // the record was deleted after the dialog opened.
                    TelreRo.TrainingManager.BLL.Transcript transcriptRecord = getTranscriptRecord(recordID);
                    if (transcriptRecord.RowCount == 0)
                    {
                        MessageBoxInformation.Show("The transcript record could not be found. The student may have been removed from the class session.", "Missing transcript");
                        return;
                    }

                    transcriptRecord.Course_ID = classSession.Course_ID;
                    transcriptRecord.ClassSession_ID = classSession.ClassSessionID;

                    // Only Complete and Exempt keep a completion date, stored without its time of
                    // day; every other status clears it.
                    if(trainingRecordForm.Status == (int)TrainingStatus.Complete || trainingRecordForm.Status == TelreRo.TrainingManager.BLL.PickListValues.TrainingStatusExempt)
                    {
                        transcriptRecord.CompletionDate = trainingRecordForm.CompletionDate.Date;
                    }
                    else
                    {
                        transcriptRecord.SetColumnNull("CompletionDate");
                    }

                    // Hours belong to the session row, so for Complete or Failed the dialog's
                    // value is written to the session and saved at once, before the transcript.
                    if(trainingRecordForm.Status == (int)TrainingStatus.Complete || trainingRecordForm.Status == (int)TrainingStatus.Failed)
                    {
                        classSession.Hours = trainingRecordForm.Hours;
                        classSession.Save();

                    }

                    transcriptRecord.Personnel_ID = trainingRecordForm.PersonnelID;
                    transcriptRecord.Status_ID = trainingRecordForm.Status;
                    transcriptRecord.StudentCost = trainingRecordForm.StudentCost;
                    transcriptRecord.Notes = trainingRecordForm.Notes;
                    // An empty score text is stored as null; any other text is converted to a
                    // decimal.
                    if (trainingRecordForm.Score == String.Empty) transcriptRecord.SetColumnNull("Score");
                    else transcriptRecord.Score = Convert.ToDecimal(trainingRecordForm.Score);
                    transcriptRecord.Save();
                }
                #endregion
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
            catch (ApplicationException appException)
            {
                // The handling is chosen by searching the message text, so these phrases must
                // match the text used where the exception is thrown. Only the transcript case
                // reloads the grid.
                if (appException.Message.Contains("Transcript record not found"))
                {
                    MessageBoxInformation.Show("The Transcript record could not be found. It may have been deleted by another user. The data grid will be refreshed.", "Record not found");
                    personForm.TranscriptControl.LoadGridData();
                }
                if (appException.Message.Contains("Personnel record not found"))
                {
                    MessageBoxInformation.Show("The Personnel record could not be found. It may have been deleted by another user.", "Record not found");
                }
                if (appException.Message.Contains("Course record not found"))
                {
                    MessageBoxInformation.Show("The Course record could not be found. It may have been deleted by another user.", "Record not found");
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // The dialog is disposed here whether it closed normally or an exception was
                // caught.
                if (trainingRecordForm != null) trainingRecordForm.Dispose();
            }
        }


        #endregion
        private static TelreRo.TrainingManager.BLL.Transcript getTranscriptRecord(Int32 transcriptID)
        {
            // -1 is the ID the New handler passes, and it yields an unsaved new row.
            if (transcriptID == -1)
            {
                TelreRo.TrainingManager.BLL.Transcript NewTranscriptRecord = new TelreRo.TrainingManager.BLL.Transcript();
                NewTranscriptRecord.AddNew();
                return NewTranscriptRecord;
            }
            else
            {
                TelreRo.TrainingManager.BLL.Transcript ExistingTranscriptRecord = new TelreRo.TrainingManager.BLL.Transcript();
                ExistingTranscriptRecord.LoadByPrimaryKey(transcriptID);
                return ExistingTranscriptRecord;
            }
        }
        private static TelreRo.TrainingManager.BLL.ClassSessions getRelatedClassSession(Boolean AutoCreateSession)
        {
            TelreRo.TrainingManager.BLL.ClassSessions classSessions = new TelreRo.TrainingManager.BLL.ClassSessions();
            classSessions.Where.Course_ID.Value = trainingRecordForm.CourseID;
            classSessions.Where.Course_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            classSessions.Where.Course_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            classSessions.Where.CourseVersion.Value = trainingRecordForm.CourseVersion;
            classSessions.Where.CourseVersion.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            classSessions.Where.CourseVersion.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            classSessions.Where.EndDateTime.BetweenBeginValue = trainingRecordForm.CompletionDate;
            // Covers one day from CompletionDate: 24 hours minus one tick. A midnight date matches
            // end times up to 23:59:59.9999999 that day but not midnight of the next day.
            classSessions.Where.EndDateTime.BetweenEndValue = trainingRecordForm.CompletionDate.AddHours(24).Subtract(new TimeSpan(1));
            classSessions.Where.EndDateTime.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Between;
            classSessions.Query.Load();


            // A single match is used directly.
            if (classSessions.RowCount == 1) return classSessions;
            if (classSessions.RowCount > 1)
            {
                // With several matches, the rows are walked to find the session the record had
                // when it was opened. If none is that session, the loop ends and the collection is
                // returned without creating a new one.
                do
                {
                    if (classSessions.ClassSessionID == originalClassSessionID) return classSessions;
                } while (classSessions.MoveNext());
            }
            // With no match and auto-create on, a session starting and ending at the completion
            // date is created with default costs and saved. With auto-create off, the empty
            // collection is returned.
            if (classSessions.RowCount == 0 & AutoCreateSession)
            {
                classSessions.AddNew();
                classSessions.StartDateTime = trainingRecordForm.CompletionDate;
                classSessions.EndDateTime = trainingRecordForm.CompletionDate;
                classSessions.Course_ID = trainingRecordForm.CourseID;
                classSessions.CourseVersion = trainingRecordForm.CourseVersion;
                classSessions.SetDefaultCosts();
                classSessions.Save();
            }
            return classSessions;
        }
        /// <summary>
        /// Does nothing while no course is selected (-1) or when the status is anything other than
        /// Complete.
        /// </summary>
        private static void SetTrainingHours()
        {

            if (trainingRecordForm.CourseID == -1) return;
            if (trainingRecordForm.Status == (int)TrainingStatus.Complete)
            {
                trainingRecordForm.Hours = GetTrainingHours();
            }
        }

        private static string GetTrainingHours()
        {
            TelreRo.TrainingManager.BLL.ClassSessions classSession = getRelatedClassSession(false);
            // When no session matches, an empty string is returned, so the hours box is cleared.
            if (classSession.RowCount > 0) return classSession.Hours.ToString();
            return string.Empty;
        }

        #endregion  

        // Event Handlers
        #region Events From Personnel Form

        private void personnelTranscript_EditTrainingRecordClicked(object sender, EventArgs e)
        {
            // The sender carries the transcript ID. personnelForm must already have been set by an
            // earlier openTrainingRecordForm call.
            openTrainingRecordForm(personnelForm, FormMode.Edit,Convert.ToInt32(sender));
        }
        private void personnelTranscript_NewTrainingRecordClicked(object sender, EventArgs e)
        {
            openTrainingRecordForm(personnelForm, FormMode.New, -1);
        }

        #endregion

        #region Events From Student Records Form
        private static void trainingRecordForm_SelectedCourseChanged(object sender,EventArgs e)
        {
            courseVersions = new CourseDocumentVersions();
            courseVersions.Query.FlushWhereParameters();

            // The sender is the selected course ID.
            courseVersions.Where.COURSE_ID.Value = Convert.ToInt32(sender);
            courseVersions.Where.COURSE_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            courseVersions.Query.Load();
            courseVersions.Sort = "COURSEVERSION";
            trainingRecordForm.CourseVersionsDataSource = courseVersions;
            // Sets the student cost to the course's default whenever a course is chosen; the cost
            // is left unchanged if the course is not found.
            setDefaultCosts(Convert.ToInt32(sender));
            
            if (trainingRecordForm.Datasource.RowCount > 0)
            {
                // s_ClassSession_ID is the string form of the column, and it is empty when the
                // record has no session. With a session, the version and hours come from that
                // session. Without one, the hours are looked up by course, version and date.
                if (string.IsNullOrEmpty(trainingRecordForm.Datasource.s_ClassSession_ID) == false)
                {
                    TelreRo.TrainingManager.BLL.ClassSessions classSession = new ClassSessions();
                    classSession.LoadByPrimaryKey(trainingRecordForm.Datasource.ClassSession_ID);
                    if (classSession.RowCount > 0)
                    {
                        trainingRecordForm.CourseVersion = classSession.CourseVersion;
                        trainingRecordForm.Hours = classSession.Hours.ToString();
                    }
                }
                else
                {
                    SetTrainingHours();
                }
            }
        }

        private static void setDefaultCosts(Int32 CourseID)
        {
            TelreRo.TrainingManager.BLL.Courses course = new Courses();
            Boolean found = course.LoadByPrimaryKey(CourseID);
            if (found)
            {
                trainingRecordForm.StudentCost = course.DefaultStudentCost;
            }        
        }

        private static void trainingRecordForm_SelectedVersionChanged(object sender, EventArgs e)
        {
            // The version is part of the session lookup, so changing it re-reads the hours.
            SetTrainingHours();
        }

        private static void trainingRecordForm_SelectedDateChanged(object sender, EventArgs e)
        {
            // The completion date sets the day searched for a session, so changing it re-reads the
            // hours.
            SetTrainingHours();
        }
        #endregion
    }
    #endregion
}
