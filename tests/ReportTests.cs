/*
 * Drives the report screen and the report classes against the shared test database. The screen
 * test picks a report and a personnel filter, opens the print preview with the Preview button, and
 * checks the preview's grid and filter label. The filter test builds a ReportData with every
 * filter set, then checks the filter line that each report prints.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls.Reports;
using Xunit;

namespace TrainingManager.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts with the shared database
        /// open and an admin login. Personnel.CurrentUser, used in both tests, depends on that
        /// login.
        /// </summary>
        public ReportTests()
        {
            TestDatabase.Open();
            UserAccount.Login("admin", "admin");
        }

        /// <summary>
        /// Clicks Preview and returns the preview window it opened.
        /// </summary>
        private static PrintPreviewFormEx preview(Control screen)
        {
            ((Button)screen.Controls.Find("kryptonButtonPreview", true)[0]).PerformClick();
            // The preview is taken as the last entry of Application.OpenForms. This relies on the
            // click having opened one new form and on that form being added last. Any other form
            // opened last would fail the cast with InvalidCastException.
            return (PrintPreviewFormEx)Application.OpenForms[Application.OpenForms.Count - 1];
        }

        /// <summary>
        /// Looks only at the direct children of parent, not at nested controls. Returns the first
        /// control of type T, or null when there is none.
        /// </summary>
        private static T child<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                {
                    return (T)control;
                }
            }
            return null;
        }

        [Fact]
        public void ScreenPreviewsTheChosenReportWithItsFilters()
        {
            using (Form mainWindow = new Form())
            {
                ReportUserControl screen = new ReportUserControl();
                mainWindow.Controls.Add(screen);
                mainWindow.Show();
                ListBox reports = (ListBox)screen.Controls.Find("listBoxReports", true)[0];
                // FindStringExact returns -1 when the text is missing, and a SelectedIndex of -1
                // clears the selection instead of throwing. A missing item therefore shows up
                // later, in the preview asserts, rather than here.
                reports.SelectedIndex = reports.FindStringExact("Personnel List");
                ComboBox personnel = (ComboBox)screen.Controls.Find("kryptonComboBoxPersonnel", true)[0];
                personnel.SelectedIndex = personnel.FindStringExact("Administrator, System (admin)");
                // Choosing Personnel List leaves the course combo box disabled.
                Assert.False(screen.Controls.Find("kryptonComboBoxCourse", true)[0].Enabled);

                PrintPreviewFormEx first = preview(screen);
                DataGridView rows = child<DataGridView>(first);
                Assert.Equal("Personnel List", first.Text);
                Assert.Equal("Filter: Personnel: Administrator, System (admin)", child<Label>(first).Text);
                Assert.Equal(1, rows.Rows.Count);
                // The single row must be the logged-in user's own personnel row, read from the
                // bound DataRowView by column name.
                Assert.Equal(Personnel.CurrentUser.PersonnelID, Convert.ToInt32(((DataRowView)rows.Rows[0].DataBoundItem)["PERSONNELID"]));

                // The same filters again: the kept data is shown, not loaded again.
                Assert.Same(rows.DataSource, child<DataGridView>(preview(screen)).DataSource);

                // Switching to all personnel must make the screen load new data, and with no
                // personnel filter the label is empty.
                personnel.SelectedIndex = personnel.FindStringExact("*All Personnel*");
                PrintPreviewFormEx all = preview(screen);
                Assert.NotSame(rows.DataSource, child<DataGridView>(all).DataSource);
                Assert.Equal(string.Empty, child<Label>(all).Text);
                // Walks OpenForms backwards because closing a form removes it from the collection,
                // which would shift the later indexes in a forward loop. This closes every preview
                // the three clicks opened.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    if (Application.OpenForms[i] is PrintPreviewFormEx)
                    {
                        Application.OpenForms[i].Close();
                    }
                }
            }
        }

        /// <summary>
        /// Creates one row for each lookup so that every filter ID has a name to show. The checks
        /// cover the transcript and audit trail, which put the dates first. The overdue report puts
        /// a days-to-expiration phrase in place of the dates. The audit trail keeps only the
        /// personnel name.
        /// </summary>
        [Fact]
        public void FilterLineNamesEachKindOfFilter()
        {
            CourseCategory category = new CourseCategory();
            category.AddNew();
            category.CourseCategoryName = "Safety";
            category.Save();
            PersonnelGroups group = new PersonnelGroups();
            group.AddNew();
            group.PersonnelGroupName = "Plant";
            group.Save();
            PickListValues jobRole = new PickListValues();
            jobRole.AddNew();
            jobRole.PickList_ID = PickListValues.JobRolePickListID;
            jobRole.DisplayText = "Welder";
            jobRole.Save();
            Courses course = new Courses();
            course.AddNew();
            course.CourseTitle = "Forklift";
            course.CourseNumber = "F-1";
            course.Status_ID = (int)Courses.Status.Active;
            course.Save();

            ReportData data = new ReportData("TranscriptReport");
            data.CourseID = course.CourseID;
            data.PersonnelID = Personnel.CurrentUser.PersonnelID;
            data.PersonnelGroupID = group.PersonnelGroupID;
            data.IncludeChildGroups = true;
            data.CourseCategoryID = category.CourseCategoryID;
            data.IncludeChildCategories = true;
            data.JobRoleID = jobRole.PickListValueID;
            data.BeginDate = new DateTime(2024, 1, 1);
            data.EndDate = new DateTime(2024, 12, 31);
            data.DaysToExpiration = 14;
            data.Build();
            string names = "Personnel: Administrator, System (admin), Job Role: Welder, Group: Plant + Subgroups, Course: Forklift (F-1), Category: Safety + Subcategories";
            // ToShortDateString follows the current culture, so the expected text matches whatever
            // culture the tests run under.
            string dates = "Begin: " + new DateTime(2024, 1, 1).ToShortDateString() + ", End: " + new DateTime(2024, 12, 31).ToShortDateString();

            TranscriptReport transcript = new TranscriptReport();
            transcript.CustomDataSource = data;
            Assert.Equal("Filter: " + dates + ", " + names, transcript.FilterLabel.Text);
            OverdueAndUpcomingStatusReport overdue = new OverdueAndUpcomingStatusReport();
            overdue.CustomDataSource = data;
            Assert.Equal("Filter: Status is Overdue or Expires within the next 14 days, " + names, overdue.FilterLabel.Text);
            AuditTrailReport auditTrail = new AuditTrailReport();
            auditTrail.CustomDataSource = data;
            Assert.Equal("Filter: " + dates + ", Personnel: Administrator, System (admin)", auditTrail.FilterLabel.Text);

            // With every ID at -1 and the begin date at DateTimePicker.MinimumDateTime, the label
            // becomes a single space, not an empty string, even though the end date is still set.
            data.CourseID = data.PersonnelID = data.PersonnelGroupID = data.CourseCategoryID = data.JobRoleID = -1;
            data.BeginDate = DateTimePicker.MinimumDateTime;
            // Build runs again after the filters change, before the data is handed back to the
            // report.
            data.Build();
            transcript.CustomDataSource = data;
            Assert.Equal(" ", transcript.FilterLabel.Text);
        }
    }
}
