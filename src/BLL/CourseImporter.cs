/*
 * Maps imported records onto courses matched by course number. findCourse looks up the CourseID
 * that has the record's number. CheckRecord hands that ID, with the number, to CheckKey.
 * ImportRecord hands it, with a fresh Courses and ImportColumns, to SaveRecord.
 */
using System;
using System.Collections;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Imports courses; a course is matched by course number. A new course gets version 1.
    /// </summary>
    public class CourseImporter : BusinessEntityImporterBase
    {
        /// <summary>
        /// The fields of COURSESVIEW that can be imported.
        /// </summary>
        public static readonly string[] ImportColumns = new string[] {
            CourseGridView.ColumnNames.COURSENUMBER,
            CourseGridView.ColumnNames.COURSETITLE,
            CourseGridView.ColumnNames.CREDITS,
            CourseGridView.ColumnNames.DEFAULTSTUDENTCOST,
            CourseGridView.ColumnNames.DEFAULTFIXEDCOST };

        public CourseImporter(bool overwrite) : base(overwrite)
        {
        }

        protected override string[] RequiredColumns
        {
            // The course number is the only column required because it is the only field used to
            // match a record to a course.
            get { return new string[] { CourseGridView.ColumnNames.COURSENUMBER }; }
        }

        protected override string CheckRecord(Hashtable record)
        {
            return CheckKey("course number", Value(record, CourseGridView.ColumnNames.COURSENUMBER), findCourse(record));
        }

        protected override void ImportRecord(Hashtable record)
        {
            SaveRecord(new Courses(), findCourse(record), record, ImportColumns);
        }

        /// <summary>
        /// This lookup runs separately in CheckRecord and again in ImportRecord, so each step
        /// queries the database afresh.
        /// </summary>
        private static int findCourse(Hashtable record)
        {
            return FindID("SELECT \"CourseID\" FROM \"Courses\" WHERE \"CourseNumber\" = @p0", Value(record, CourseGridView.ColumnNames.COURSENUMBER));
        }
    }
}
