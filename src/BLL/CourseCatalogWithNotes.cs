using System;
using System.Collections;
using System.Data;
using System.Text;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The course catalogue with the course notes (view COURSECATALOGWITHNOTES), for the course
    /// catalogue report. The view gives NOTES as the bytes of the UTF-8 text.
    /// </summary>
    public class CourseCatalogWithNotes : DAL._COURSECATALOGWITHNOTES
    {
        /// <summary>
        /// The column AddCourseDocVersion adds.
        /// </summary>
        private const string CourseDocVersionColumn = "COURSEDOCVERSION";

        /// <summary>
        /// Replaces the loaded NOTES bytes by the text they hold, in a text column of the same
        /// name and place.
        /// </summary>
        public void ConvertNotesFromBlobsToStrings()
        {
            DataTable table = DefaultView.Table;
            if (!table.Columns.Contains(ColumnNames.NOTES) || table.Columns[ColumnNames.NOTES].DataType == typeof(string))
            {
                return;
            }
            DataColumn blobColumn = table.Columns[ColumnNames.NOTES];
            int ordinal = blobColumn.Ordinal;
            blobColumn.ColumnName = ColumnNames.NOTES + "_BLOB";
            DataColumn textColumn = table.Columns.Add(ColumnNames.NOTES, typeof(string));
            textColumn.SetOrdinal(ordinal);
            foreach (DataRow row in table.Rows)
            {
                byte[] notes = row[blobColumn] as byte[];
                if (notes != null)
                {
                    row[textColumn] = Encoding.UTF8.GetString(notes);
                }
            }
            table.Columns.Remove(blobColumn);
            table.AcceptChanges();
        }

        /// <summary>
        /// Adds COURSEDOCVERSION, the latest version of each course with its document version
        /// (as in COURSEDOCUMENTVERSIONS, e.g. "2 - Rev B").
        /// </summary>
        public void AddCourseDocVersion()
        {
            DataTable table = DefaultView.Table;
            if (table.Columns.Contains(CourseDocVersionColumn) || !table.Columns.Contains(ColumnNames.COURSEID))
            {
                return;
            }

            // CourseID -> the row of its highest version.
            Hashtable latestVersions = new Hashtable();
            CourseDocumentVersions versions = new CourseDocumentVersions();
            versions.LoadAll();
            foreach (DataRow version in versions.DefaultView.Table.Rows)
            {
                int courseID = Convert.ToInt32(version[CourseDocumentVersions.ColumnNames.COURSE_ID]);
                DataRow latest = (DataRow)latestVersions[courseID];
                if (latest == null || Convert.ToInt32(version[CourseDocumentVersions.ColumnNames.COURSEVERSION])
                    > Convert.ToInt32(latest[CourseDocumentVersions.ColumnNames.COURSEVERSION]))
                {
                    latestVersions[courseID] = version;
                }
            }

            table.Columns.Add(CourseDocVersionColumn, typeof(string));
            foreach (DataRow row in table.Rows)
            {
                DataRow latest = (DataRow)latestVersions[Convert.ToInt32(row[ColumnNames.COURSEID])];
                if (latest != null)
                {
                    row[CourseDocVersionColumn] = latest[CourseDocumentVersions.ColumnNames.COURSEDOCVERSION];
                }
            }
            table.AcceptChanges();
        }
    }
}
