/*
 * Maintenance form that builds a data validation report and, once the text box holds the expected
 * key, runs fixed SQL statements that pad, fill, trim or delete data. An idle handler re-reads the
 * text box on each idle pass and enables the three data-changing buttons only while it matches.
 * Each button handler calls its static helpers in a set order. Every helper sends one statement
 * through BLL.SchemaVersion.RunSqlCommand and shows any exception in a message box, so one failed
 * statement does not stop the ones after it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace TelreRo.TrainingManager.Forms
{
    public partial class UpdateDataForWebEdition : Form
    {
        /// <summary>
        /// The data-changing buttons are enabled only while the text box equals this string
        /// exactly, case included.
        /// </summary>
        private readonly string keyValue = "VALIDATION_KEY_PLACEHOLDER";
        /// <summary>
        /// Shown after each batch even when some statements raised errors, since each helper
        /// handles its own exception.
        /// </summary>
        private readonly string completionMessage = "SQL Execution Complete";

        #region Constructor
        public UpdateDataForWebEdition()
        {
            InitializeComponent();
            // The key is checked on idle rather than on TextChanged. Dispose in the designer part
            // removes this handler, because the static Application.Idle event would otherwise keep
            // the form reachable.
            Application.Idle += new EventHandler(Application_Idle);
            // Focus is set once the form is shown, because a control cannot take focus before its
            // form is visible.
            Shown += (sender, args) => {
                txtValidationKey.Focus(); 
            };
        }

        #endregion

        #region Button Events
        private void BtnViewValidationReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The report is written under a Logs folder inside the user's temp directory.
                FileInfo reportFile = new FileInfo(Path.GetTempPath() + @"\Logs\datavalidationlog.txt");
                BLL.ValidationReporter r = new BLL.ValidationReporter(TelreRo.Common.DAL.TelreRoDatabase.ConnectionString, reportFile);
                r.CreateValidationReport();
                try
                {
                    // Opens the file with whatever program the shell associates with it. A
                    // Win32Exception, such as when no program is associated, becomes a message
                    // that still gives the file's path.
                    Process.Start(reportFile.FullName);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    TelreRo.Common.Forms.MessageBoxInformation.Show("The report was written to " + reportFile.FullName + " but could not be opened: " + ex.Message, "Data Validation Report");
                }
            }
            finally
            {
                // Restores the cursor even when report creation throws. That exception is not
                // caught here and goes on to the caller.
                Cursor.Current = Cursors.Default;
            }
        }

        private void BtnRunSqlUpdates_Click(object sender, EventArgs e)
        {
            // Personnel numbers are padded before login names are filled, so a login copied from a
            // short number gets the padded value. For example, number "7" becomes "700", and a
            // null or two-letter login name then becomes "700".
            UpdateShortPersonnelNumbers();
            UpdateShortLoginNames();
            UpdateShortOrMissingFirstNames();
            UpdateShortOrMissingLastNames();
            // Course numbers are padded before titles are lengthened, because a short title gets
            // the number appended. For example, title "AB" with number "5" becomes number "500"
            // and then title "AB-500".
            UpdateShortCourseNumbers();
            UpdateShortCourseTitles();
            // Runs after the short-title step. char_length of a null title is null, so null titles
            // are not matched there and are set to Missing here instead.
            UpdateMissingCourseTitles();
            UpdateCourseCategoryWithSpaces();
            UpdatePersonnelGroupsWithSpaces();
            UpdateEmailAddressesWithSpaces();
            MessageBox.Show(completionMessage);
        }

        private void BtnDeleteSessionsWithNoRecords_Click(object sender, EventArgs e)
        {
            DeleteSessionsWithNoTrainingRecords();
            MessageBox.Show(completionMessage);
        }

        private void BtnDeleteLargeFileAttachments_Click(object sender, EventArgs e)
        {
            DeleteLargeFileAttachments();
            DeleteEmptyFileAttachments();
            MessageBox.Show(completionMessage);
        }
        #endregion

        #region Other Events
        private void Application_Idle(object sender, EventArgs e)
        {
            // Each idle pass compares the current text, so the buttons follow the box as the user
            // types.
            this.btnRunSqlUpdates.Enabled = txtValidationKey.Text == keyValue;
            this.btnDeleteSessionsWithNoRecords.Enabled = txtValidationKey.Text == keyValue;
            this.btnDeleteLargeFileAttachments.Enabled = txtValidationKey.Text == keyValue;
        }
        #endregion

        #region Update Methods
        private static void UpdateShortLoginNames()
        {
            try
            {
                // Login names shorter than three characters, or null, are replaced with the
                // PersonnelBarcode value of the same row.
                BLL.SchemaVersion.RunSqlCommand("UPDATE \"Personnel\" SET LOGINNAME = \"PersonnelBarcode\"WHERE char_length(loginname) < 3 OR char_length(loginname) is null;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateShortOrMissingFirstNames()
        {
            try
            {
                // char_length < 1 matches only the empty string and the null test covers missing
                // values; both become the literal Missing.
                BLL.SchemaVersion.RunSqlCommand("UPDATE \"Personnel\" SET \"FirstName\" = 'Missing' WHERE char_length(\"FirstName\") < 1 OR char_length(\"FirstName\") is null;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateShortOrMissingLastNames()
        {
            try
            {
                BLL.SchemaVersion.RunSqlCommand("UPDATE \"Personnel\" SET \"LastName\" = 'Missing' WHERE char_length(\"LastName\") < 1 OR char_length(\"LastName\") is null;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void DeleteSessionsWithNoTrainingRecords()
        {
            try
            {
                // Removes every class session that no Transcript row references through
                // ClassSession_ID; sessions with at least one record stay.
                BLL.SchemaVersion.RunSqlCommand("delete from \"ClassSessions\" where not exists (select \"Transcript\".\"ClassSession_ID\" from \"Transcript\" where \"Transcript\".\"ClassSession_ID\" = \"ClassSessions\".\"ClassSessionID\");");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void DeleteLargeFileAttachments()
        {
            try
            {
                // octet_length counts bytes, so the limit is 100,000,000 bytes. A 150,000,000-byte
                // file is deleted; one of exactly 100,000,000 bytes is kept.
                BLL.SchemaVersion.RunSqlCommand("DELETE from \"FileAttachments\" WHERE octet_length(\"FileData\") > 100000000;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void DeleteEmptyFileAttachments()
        {
            try
            {
                // Matches only attachments whose stored data is zero bytes long.
                BLL.SchemaVersion.RunSqlCommand("DELETE from \"FileAttachments\" WHERE octet_length(\"FileData\") = 0;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateShortCourseNumbers()
        {
            try
            {
                // Appends two zeros to course numbers of one or two characters, so "12" becomes
                // "1200". A null number has a null length and is left alone.
                BLL.SchemaVersion.RunSqlCommand("Update \"Courses\" set \"Courses\".\"CourseNumber\" =  \"Courses\".\"CourseNumber\" || '00' where char_length(\"Courses\".\"CourseNumber\") < 3;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateShortCourseTitles()
        {
            try
            {
                BLL.SchemaVersion.RunSqlCommand("Update \"Courses\" set \"Courses\".\"CourseTitle\" = \"Courses\".\"CourseTitle\" || '-' ||  \"Courses\".\"CourseNumber\" where char_length(\"Courses\".\"CourseTitle\") < 3;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateMissingCourseTitles()
        {
            try
            {
                BLL.SchemaVersion.RunSqlCommand("Update \"Courses\" set \"Courses\".\"CourseTitle\" = 'Missing' where \"Courses\".\"CourseTitle\" is null;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateShortPersonnelNumbers()
        {
            try
            {
                // Same padding as for course numbers, applied to PersonnelBarcode: "7" becomes
                // "700". This runs first in the batch so later steps see padded values.
                BLL.SchemaVersion.RunSqlCommand("Update \"Personnel\" set \"Personnel\".\"PersonnelBarcode\" =  \"Personnel\".\"PersonnelBarcode\" || '00' where char_length(\"Personnel\".\"PersonnelBarcode\") < 3;");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateCourseCategoryWithSpaces()
        {
            try
            {
                // TRIM with no options removes leading and trailing spaces from every row, not
                // only rows that have them; inner spaces stay.
                BLL.SchemaVersion.RunSqlCommand("UPDATE \"CourseCategory\" SET \"CourseCategory\".\"CourseCategoryName\" = TRIM(\"CourseCategory\".\"CourseCategoryName\");");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdatePersonnelGroupsWithSpaces()
        {
            try
            {
                BLL.SchemaVersion.RunSqlCommand("UPDATE \"PersonnelGroups\" SET \"PersonnelGroups\".\"PersonnelGroupName\" = TRIM(\"PersonnelGroups\".\"PersonnelGroupName\");");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        private static void UpdateEmailAddressesWithSpaces()
        {
            try
            {
                BLL.SchemaVersion.RunSqlCommand("UPDATE \"Personnel\" SET \"Personnel\".\"EmailAddress\" = TRIM(\"Personnel\".\"EmailAddress\");");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        #endregion
    }
}
