/*
 * Turns each mapped CSV record into a Transcript row and creates the ClassSessions row it belongs
 * to when none exists. The base importer calls CheckRecord and then, only if it returns null,
 * ImportRecord for the same record. The two methods share no state: ImportRecord repeats the
 * person, course, session and transcript lookups. Each lookup returns -1 when the query finds no
 * row, and the code relies on that in its checks.
 */
using System;
using System.Collections;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Imports training records. The person is found by personnel number, the course by course
    /// number, and the class session by course and start date (the completion date when no start
    /// date is given); a missing class session is created. A training record matches an existing
    /// one of the same person in the same class session.
    /// </summary>
    public class ClassSessionImporter : BusinessEntityImporterBase
    {
        /// <summary>
        /// The fields of TRANSCRIPTVIEW that can be imported. STATUS is the training status's name;
        /// without it a record is Complete.
        /// </summary>
        public static readonly string[] ImportColumns = new string[] {
            TranscriptView.ColumnNames.PERSONNELBARCODE,
            TranscriptView.ColumnNames.COURSENUMBER,
            TranscriptView.ColumnNames.STARTDATETIME,
            TranscriptView.ColumnNames.ENDDTATETIME,
            TranscriptView.ColumnNames.HOURS,
            TranscriptView.ColumnNames.STATUS,
            TranscriptView.ColumnNames.COMPLETIONDATE,
            TranscriptView.ColumnNames.SCORE,
            TranscriptView.ColumnNames.STUDENTCOST,
            TranscriptView.ColumnNames.NOTES };

        /// <summary>
        /// Only these fields are copied onto the Transcript by SetFields; the person, course,
        /// session and status are resolved from the other fields.
        /// </summary>
        private static readonly string[] transcriptColumns = new string[] {
            TranscriptView.ColumnNames.COMPLETIONDATE,
            TranscriptView.ColumnNames.SCORE,
            TranscriptView.ColumnNames.STUDENTCOST,
            TranscriptView.ColumnNames.NOTES };

        public ClassSessionImporter(bool overwrite) : base(overwrite)
        {
        }

        protected override string[] RequiredColumns
        {
            // Both are needed to find the person and course. No date is required here, because
            // sessionStart can fall back to the completion date.
            get { return new string[] { TranscriptView.ColumnNames.PERSONNELBARCODE, TranscriptView.ColumnNames.COURSENUMBER }; }
        }

        protected override string CheckRecord(Hashtable record)
        {
            string personnelNumber = Value(record, TranscriptView.ColumnNames.PERSONNELBARCODE);
            // The reasons below are checked in order and the first failure is returned, so a
            // record with several problems reports only one.
            int personID = findPerson(record);
            if (personID < 0)
            {
                return "There is no person with the personnel number '" + personnelNumber + "'.";
            }
            int courseID = findCourse(record);
            if (courseID < 0)
            {
                return "There is no course with the course number '" + Value(record, TranscriptView.ColumnNames.COURSENUMBER) + "'.";
            }
            if (!sessionStart(record).HasValue)
            {
                return "There is no valid start date or completion date.";
            }
            if (findStatus(record) < 0)
            {
                return "'" + Value(record, TranscriptView.ColumnNames.STATUS) + "' is not a training status.";
            }
            // If no session matches yet, findSession gives -1 and findTranscript searches with
            // that ID. CheckKey then turns a found transcript into a skip reason unless Overwrite
            // is set.
            return CheckKey("training record of personnel number", personnelNumber,
                findTranscript(personID, findSession(courseID, sessionStart(record).Value)));
        }

        protected override void ImportRecord(Hashtable record)
        {
            int personID = findPerson(record);
            int courseID = findCourse(record);
            DateTime start = sessionStart(record).Value;
            DateTime? end = DateValue(record, TranscriptView.ColumnNames.ENDDTATETIME);
            int sessionID = findSession(courseID, start);
            if (sessionID < 0)
            {
                ClassSessions session = new ClassSessions();
                session.AddNew();
                session.Course_ID = courseID;
                // Takes the highest version whose EffectiveDate is null or not after the start.
                // Failing that it takes the lowest version, and 1 when the course has no history
                // rows. Example: versions 2 and 3 both effective after the start give 2.
                session.CourseVersion = Convert.ToInt32(BusinessEntity.ExecuteScalar("SELECT COALESCE(MAX(CASE WHEN \"EffectiveDate\" IS NULL OR \"EffectiveDate\" <= @p1 THEN \"CourseVersion\" END), MIN(\"CourseVersion\"), 1) FROM \"CourseVersionHistory\" WHERE \"Course_ID\" = @p0", courseID, start));
                session.StartDateTime = start;
                // Without an end date the session ends at its start time.
                session.EndDateTime = end.HasValue ? end.Value : start;
                // HOURS goes through SetFields so that it is converted to the column's type; an
                // invalid value is logged and the field is left unset.
                SetFields(session, record, new string[] { TranscriptView.ColumnNames.HOURS });
                session.SetDefaultCosts();
                session.Save();
                // Read after Save, so it holds the saved row's key for the transcript below.
                sessionID = session.ClassSessionID;
            }

            Transcript transcript = new Transcript();
            // For a session created just above this is -1, so a new transcript is added.
            int transcriptID = findTranscript(personID, sessionID);
            if (transcriptID < 0)
            {
                transcript.AddNew();
                transcript.Personnel_ID = personID;
                transcript.Course_ID = courseID;
                transcript.ClassSession_ID = sessionID;
            }
            else
            {
                transcript.LoadByPrimaryKey(transcriptID);
            }
            // The status is set before SetFields so that the completion-date rule below sees both
            // the final status and the imported date.
            transcript.Status_ID = findStatus(record);
            SetFields(transcript, record, transcriptColumns);
            // A completion date is kept for Completed and Exempt records only.
            if (transcript.Status_ID != (int)TrainingStatus.Complete && transcript.Status_ID != PickListValues.TrainingStatusExempt)
            {
                transcript.SetColumnNull(Transcript.ColumnNames.CompletionDate);
            }
            else if (transcript.IsColumnNull(Transcript.ColumnNames.CompletionDate))
            {
                // Example: a Complete record with no COMPLETIONDATE and no end date gets the
                // session's start date.
                transcript.CompletionDate = end.HasValue ? end.Value : start;
            }
            transcript.Save();
        }

        private static int findPerson(Hashtable record)
        {
            return FindID("SELECT \"PersonnelID\" FROM \"Personnel\" WHERE \"PersonnelBarcode\" = @p0", Value(record, TranscriptView.ColumnNames.PERSONNELBARCODE));
        }

        private static int findCourse(Hashtable record)
        {
            return FindID("SELECT \"CourseID\" FROM \"Courses\" WHERE \"CourseNumber\" = @p0", Value(record, TranscriptView.ColumnNames.COURSENUMBER));
        }

        private static int findSession(int courseID, DateTime start)
        {
            // Exact equality on the start time. A date-only value parses to midnight, so it
            // matches only a session starting at midnight.
            return FindID("SELECT \"ClassSessionID\" FROM \"ClassSessions\" WHERE \"Course_ID\" = @p0 AND \"StartDateTime\" = @p1", courseID, start);
        }

        private static int findTranscript(int personID, int sessionID)
        {
            return FindID("SELECT \"TranscriptID\" FROM \"Transcript\" WHERE \"Personnel_ID\" = @p0 AND \"ClassSession_ID\" = @p1", personID, sessionID);
        }

        /// <summary>
        /// The training status named in the record, Complete when none is named, -1 for an
        /// unknown name.
        /// </summary>
        private static int findStatus(Hashtable record)
        {
            string status = Value(record, TranscriptView.ColumnNames.STATUS);
            if (status.Length == 0)
            {
                return (int)TrainingStatus.Complete;
            }
            // The name is compared case-insensitively, and -1 comes back when no row matches.
            return FindID("SELECT \"PickListValueID\" FROM \"PickListValues\" WHERE \"PickList_ID\" = 1 AND UPPER(\"DisplayText\") = UPPER(@p0)", status);
        }

        private static DateTime? sessionStart(Hashtable record)
        {
            DateTime? start = DateValue(record, TranscriptView.ColumnNames.STARTDATETIME);
            // The completion date stands in when the start date is empty or does not parse.
            return start.HasValue ? start : DateValue(record, TranscriptView.ColumnNames.COMPLETIONDATE);
        }
    }
}
