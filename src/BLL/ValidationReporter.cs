/*
 * Runs a fixed list of Firebird queries, one per data check, against the database named by the
 * connection string, and writes what they return to a UTF-8 text file. The constructor only stores
 * its two arguments, and CreateValidationReport does all the work on one open connection. It runs
 * the checks in array order and writes, for each one, its title, one line per returned row and a
 * row count. Those counts are summed into the closing total, so a row that two checks return is
 * counted twice.
 */
using System;
using System.IO;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Writes a plain text report of the data that the web edition would reject: the rows that
    /// the clean-up of UpdateDataForWebEdition changes or deletes.
    /// </summary>
    public class ValidationReporter
    {
        /// <summary>
        /// Each check's title and the query that returns its rows.
        /// </summary>
        private static readonly string[,] checks = new string[,]
        {
            { "Personnel with a login name shorter than 3 characters or none",
              "SELECT \"PersonnelID\", \"LastName\", \"FirstName\", LOGINNAME FROM \"Personnel\" WHERE LOGINNAME IS NULL OR CHAR_LENGTH(LOGINNAME) < 3" },
            { "Personnel without a first name",
              "SELECT \"PersonnelID\", \"LastName\", \"PersonnelBarcode\" FROM \"Personnel\" WHERE \"FirstName\" IS NULL OR CHAR_LENGTH(\"FirstName\") < 1" },
            { "Personnel without a last name",
              "SELECT \"PersonnelID\", \"FirstName\", \"PersonnelBarcode\" FROM \"Personnel\" WHERE \"LastName\" IS NULL OR CHAR_LENGTH(\"LastName\") < 1" },
            { "Personnel numbers shorter than 3 characters",
              "SELECT \"PersonnelID\", \"LastName\", \"FirstName\", \"PersonnelBarcode\" FROM \"Personnel\" WHERE CHAR_LENGTH(\"PersonnelBarcode\") < 3" },
            { "E-mail addresses with leading or trailing spaces",
              "SELECT \"PersonnelID\", \"LastName\", \"FirstName\", \"EmailAddress\" FROM \"Personnel\" WHERE CHAR_LENGTH(\"EmailAddress\") <> CHAR_LENGTH(TRIM(\"EmailAddress\"))" },
            { "Course numbers shorter than 3 characters",
              "SELECT \"CourseID\", \"CourseTitle\", \"CourseNumber\" FROM \"Courses\" WHERE CHAR_LENGTH(\"CourseNumber\") < 3" },
            { "Course titles shorter than 3 characters or none",
              "SELECT \"CourseID\", \"CourseNumber\", \"CourseTitle\" FROM \"Courses\" WHERE \"CourseTitle\" IS NULL OR CHAR_LENGTH(\"CourseTitle\") < 3" },
            { "Course categories with leading or trailing spaces",
              "SELECT \"CourseCategoryID\", \"CourseCategoryName\" FROM \"CourseCategory\" WHERE CHAR_LENGTH(\"CourseCategoryName\") <> CHAR_LENGTH(TRIM(\"CourseCategoryName\"))" },
            { "Personnel groups with leading or trailing spaces",
              "SELECT \"PersonnelGroupID\", \"PersonnelGroupName\" FROM \"PersonnelGroups\" WHERE CHAR_LENGTH(\"PersonnelGroupName\") <> CHAR_LENGTH(TRIM(\"PersonnelGroupName\"))" },
            { "Class sessions without training records",
              "SELECT s.\"ClassSessionID\", c.\"CourseTitle\", s.\"StartDateTime\" FROM \"ClassSessions\" s JOIN \"Courses\" c ON c.\"CourseID\" = s.\"Course_ID\" "
              + "WHERE NOT EXISTS (SELECT 1 FROM \"Transcript\" t WHERE t.\"ClassSession_ID\" = s.\"ClassSessionID\")" },
            { "File attachments that are empty or larger than 100,000,000 bytes",
              "SELECT \"FileAttachmentID\", \"FileName\", OCTET_LENGTH(\"FileData\") AS \"Bytes\" FROM \"FileAttachments\" "
              + "WHERE OCTET_LENGTH(\"FileData\") = 0 OR OCTET_LENGTH(\"FileData\") > 100000000" }
        };

        /// <summary>
        /// This is opened only inside CreateValidationReport, so a bad connection string fails
        /// there and not when the reporter is built.
        /// </summary>
        private readonly string connectionString;
        private readonly FileInfo reportFile;

        /// <summary>
        /// Nothing is opened, created or checked here; both values are used as given when the
        /// report is written.
        /// </summary>
        public ValidationReporter(string connectionString, FileInfo reportFile)
        {
            this.connectionString = connectionString;
            this.reportFile = reportFile;
        }

        /// <summary>
        /// Writes the report file, replacing an earlier one. Values are shown in [brackets] so
        /// that spaces can be seen.
        /// </summary>
        public void CreateValidationReport()
        {
            // This creates the report's folder when it is missing and does nothing when it exists.
            // The StreamWriter below does not create folders, and because it is opened with append
            // false, an existing report is overwritten.
            reportFile.Directory.Create();
            int problems = 0;
            using (FbConnection connection = new FbConnection(connectionString))
            using (StreamWriter writer = new StreamWriter(reportFile.FullName, false, Encoding.UTF8))
            {
                connection.Open();
                // The stamp is local time in the current culture's format, unlike the query
                // results, which are written as returned.
                writer.WriteLine("Data validation report for the web edition, " + DateTime.Now.ToString());
                // GetLength(0) is the number of checks; column 0 of each holds the title and
                // column 1 the query.
                for (int i = 0; i < checks.GetLength(0); i++)
                {
                    writer.WriteLine();
                    writer.WriteLine(checks[i, 0] + ":");
                    using (FbCommand command = new FbCommand(checks[i, 1], connection))
                    using (FbDataReader reader = command.ExecuteReader())
                    {
                        int rows = 0;
                        while (reader.Read())
                        {
                            // Three spaces plus the space before each name indent every row by
                            // four, matching the count line. Convert.ToString turns a database
                            // null into an empty string, so a missing login name prints as
                            // LOGINNAME=[].
                            StringBuilder line = new StringBuilder("   ");
                            for (int column = 0; column < reader.FieldCount; column++)
                            {
                                line.Append(" " + reader.GetName(column) + "=[" + Convert.ToString(reader.GetValue(column)) + "]");
                            }
                            writer.WriteLine(line.ToString());
                            rows++;
                        }
                        // A check that returns no rows prints "none"; one that returns 2 rows
                        // prints "2 found".
                        writer.WriteLine(rows == 0 ? "    none" : "    " + rows.ToString() + " found");
                        problems += rows;
                    }
                }
                writer.WriteLine();
                // The total adds every check's rows: 2, 0 and 3 give "5 problems found."
                writer.WriteLine(problems == 0 ? "No problems found." : problems.ToString() + " problems found.");
            }
        }
    }
}
