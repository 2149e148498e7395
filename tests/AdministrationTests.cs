/*
 * Exercises the administration windows under the main window's Tools menu against the test
 * database by setting controls, clicking buttons and answering dialogs. xUnit builds a new
 * instance for each test, so the constructor opens the database and logs in as admin before every
 * test. openFromMenu clicks a menu item inside ModalScript.Play and hands over step delegates,
 * which deal in turn with the window that opens and the dialogs that follow; typeText and
 * ModalScript.Answer supply the common steps. Data is set up through the entity classes or
 * parameterised SQL and checked by reading rows back with BusinessEntity.ExecuteScalar. Tests that
 * write the shared logo and report-options files run inside keepingSharedFiles, which puts those
 * files back afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// Options, audit trail, selection fields, the web-edition clean-up and help, opened from the
    /// main window's Tools menu; a ModalScript answers the dialogs that come up.
    /// </summary>
    public class AdministrationTests
    {
        /// <summary>
        /// Runs before every test because xUnit makes a new instance per test. Every test therefore
        /// starts logged in with the admin's rights, unless it logs in again as the refused-rights
        /// test does.
        /// </summary>
        public AdministrationTests()
        {
            TestDatabase.Open();
            UserAccount.Login("admin", "admin");
        }

        #region Options

        [Fact]
        public void OptionsOkSavesTheEmailTemplateLogoAndReportChoices()
        {
            // The 20 by 10 PNG is picked as the logo. The OK press should copy it into the shared
            // folder as CompanyLogo.png.
            string logo = saveTestLogo();
            keepingSharedFiles(delegate(string folder)
            {
                openFromMenu("optionsToolStripMenuItem", delegate(Form f)
                {
                    Options options = (Options)f;
                    options.SelectTab("tabPageEmailTemplate");
                    ModalScript.Find<EmailTemplateControl>(f, "emailTemplate1").Subject = "Options test subject";
                    options.reportOptions1.SelectedHeader = "Options test header";
                    // LogoChanged is set together with LogoName here and in saveReportOptions, so
                    // that the chosen file is taken as a new logo.
                    options.logoControl1.LogoName = logo;
                    options.logoControl1.LogoChanged = true;
                    f.AcceptButton.PerformClick();
                });

                // The subject is read back from the EmailTemplates table, and the logo and header
                // from the files in the shared folder. These three checks prove that one OK press
                // stored all three choices.
                Assert.Equal("Options test subject", templateSubject());
                Assert.True(File.Exists(Path.Combine(folder, "CompanyLogo.png")));
                Assert.Contains("Header=Options test header", File.ReadAllText(Path.Combine(folder, "ReportOptions.txt")));
            });
        }

        [Fact]
        public void OptionsOkIsRefusedForAUserWithoutTheRight()
        {
            // A personnel record with a login name, then a password for it, gives a second user to
            // log in as. Nothing in the test grants it rights, and the assertions expect it to
            // lack the Options right.
            Personnel trainee = new Personnel();
            trainee.AddNew();
            trainee.FirstName = "Tess";
            trainee.LastName = "Trainee";
            trainee.PersonnelBarcode = "ADM-T1";
            trainee.LOGINNAME = "admtrainee";
            trainee.Save();
            UserAccount.SetPassword("admtrainee", "trainee");
            UserAccount.Login("admtrainee", "trainee");
            // The subject is taken before the attempt so it can be compared afterwards. An
            // unchanged value shows the refused OK saved nothing to the database.
            string subject = templateSubject();
            bool toggleEnabled = true;
            string message = null;

            keepingSharedFiles(delegate(string folder)
            {
                // Deleting the options file first means its absence afterwards shows OK wrote
                // nothing. keepingSharedFiles restores the file when the body ends.
                File.Delete(Path.Combine(folder, "ReportOptions.txt"));
                // The first step records whether the audit-trail toggle was enabled for this user
                // and then tries to save new values. The second step takes the refusal dialog,
                // keeps its Text and closes it with OK.
                openFromMenu("optionsToolStripMenuItem", delegate(Form f)
                {
                    // The toggle is read while the form is still open, because the asserts run
                    // after the form has gone.
                    toggleEnabled = ModalScript.Find<Control>(f, "kryptonButtonToggleAuditTrailOnOff").Enabled;
                    ModalScript.Find<EmailTemplateControl>(f, "emailTemplate1").Subject = "Trainee subject";
                    ((Options)f).reportOptions1.SelectedHeader = "Trainee header";
                    f.AcceptButton.PerformClick();
                }, delegate(Form f) { message = f.Text; f.DialogResult = DialogResult.OK; });

                Assert.Equal("Access denied", message);
                Assert.Equal(subject, templateSubject());
                Assert.False(File.Exists(Path.Combine(folder, "ReportOptions.txt")));
                Assert.False(toggleEnabled);
            });
        }

        [Fact]
        public void TheOptionsHelpButtonTellsThatTheUserGuideIsMissing()
        {
            string message = null;
            // The message brought up by the Help click goes to the second step, which records its
            // Text. The first step then cancels the Options form so that Play can return.
            openFromMenu("optionsToolStripMenuItem", delegate(Form f)
            {
                click(f, "kryptonButtonHelp");
                f.DialogResult = DialogResult.Cancel;
            }, delegate(Form f) { message = f.Text; f.DialogResult = DialogResult.OK; });

            Assert.Equal("User guide not found", message);
        }

        [Fact]
        public void ReportsShowTheHeaderFooterAndLogoChosenInOptions()
        {
            string logo = saveTestLogo();
            keepingSharedFiles(delegate(string folder)
            {
                // Header, footer and logo are saved through the Options form as a user would save
                // them. The report is then built the way the Reports tab builds it, so it reads
                // those saved choices.
                saveReportOptions("Acme Training Dept", "Page footer ACME", true, logo);
                PersonnelListReport report = personnelListReport();
                Assert.Equal("Acme Training Dept", report.HeaderLabel.Text);
                Assert.Equal("Page footer ACME", report.FooterLabel.Text);
                // The picture's size matches the 20 by 10 bitmap from saveTestLogo, which shows
                // the chosen logo file is the one shown.
                Assert.Equal(new Size(20, 10), report.LogoPicture.Image.Size);

                // With an empty header and footer, the logo off and no new logo, the report leaves
                // out its header label, footer label and logo picture altogether. So they are
                // null, not blank.
                saveReportOptions(string.Empty, string.Empty, false, null);
                report = personnelListReport();
                Assert.Null(report.HeaderLabel);
                Assert.Null(report.FooterLabel);
                Assert.Null(report.LogoPicture);
            });
        }

        [Fact]
        public void EmergencyRecoveryAsksToSaveOnlyAfterAnEditAndStaysOpenOnlyWhenTheSaveFails()
        {
            // A form that was only shown and never edited closes at once. It is disposed even
            // though Play was given no steps, so no question was asked.
            EmergencyPasswordRecoveryForm untouched = new EmergencyPasswordRecoveryForm();
            untouched.Show();
            ModalScript.Play(delegate { untouched.Close(); });
            Assert.True(untouched.IsDisposed);

            EmergencyPasswordRecoveryForm edited = new EmergencyPasswordRecoveryForm();
            edited.Show();
            // Editing the new-password box marks the form as changed, so closing it now asks
            // whether to save.
            ModalScript.Find<TextBox>(edited, "textBoxNewPassword").Text = "mismatch";
            // Yes answers the save question and OK dismisses the message of the failed save. The
            // form must then still be open.
            ModalScript.Play(delegate { edited.Close(); }, ModalScript.Answer(DialogResult.Yes), ModalScript.Answer(DialogResult.OK));
            Assert.False(edited.IsDisposed);
            // Answering No to the same question discards the edit, and this time the close goes
            // through.
            ModalScript.Play(delegate { edited.Close(); }, ModalScript.Answer(DialogResult.No));
            Assert.True(edited.IsDisposed);
        }

        #endregion

        #region Audit trail

        [Fact]
        public void TheAuditTrailIsTurnedOffAndOnAndWritesOnlyWhileOn()
        {
            // Both counts start at -1 so that a step that never ran fails its assert. With -1,
            // writtenWhileOff is not 0 and writtenWhileOn is not above 0.
            int writtenWhileOff = -1;
            int writtenWhileOn = -1;
            string status = null;
            openFromMenu("optionsToolStripMenuItem", delegate(Form f)
            {
                ((Options)f).SelectTab("tabPageAuditTrail");
                // Each click of the toggle asks for confirmation, and the two Yes answers handle
                // the two clicks in order. The first click must switch the trail off, because the
                // counts expect nothing written after it and both checks at the end expect ON.
                click(f, "kryptonButtonToggleAuditTrailOnOff");
                int total = AuditTrailLog.GetTotalRecordCount();
                // newList saves a pick list and its values through the entity classes. The change
                // in the total record count around it measures what that save wrote to the audit
                // trail.
                newList("Audit off list");
                writtenWhileOff = AuditTrailLog.GetTotalRecordCount() - total;
                click(f, "kryptonButtonToggleAuditTrailOnOff");
                total = AuditTrailLog.GetTotalRecordCount();
                newList("Audit on list");
                writtenWhileOn = AuditTrailLog.GetTotalRecordCount() - total;
                status = ModalScript.Find<Control>(f, "labelLogStatus").Text;
                f.DialogResult = DialogResult.Cancel;
            }, ModalScript.Answer(DialogResult.Yes), ModalScript.Answer(DialogResult.Yes));

            Assert.Equal(0, writtenWhileOff);
            Assert.True(writtenWhileOn > 0);
            Assert.Equal("ON", status);
            Assert.Equal("ON", AuditTrailLog.CurrentStatus);
        }

        [Fact]
        public void TheAuditEntriesOfADateRangeAreDeleted()
        {
            // The list saved here makes sure today's range holds audit entries before the delete
            // runs, so the later zero count means something.
            newList("Audited list");
            string total = null;
            openFromMenu("optionsToolStripMenuItem", delegate(Form f)
            {
                ((Options)f).SelectTab("tabPageAuditTrail");
                // The delete uses the date range the form starts with and is confirmed with Yes.
                // The test then expects every entry from today to be gone.
                click(f, "kryptonButtonDeleteEntries");
                total = ModalScript.Find<Control>(f, "kryptonWrapLabelTotal").Text;
                f.DialogResult = DialogResult.Cancel;
            }, ModalScript.Answer(DialogResult.Yes));

            // The range covers today's whole day, from 00:00:00 up to 23:59:59, because one day is
            // added and one second taken away.
            Assert.Equal(0, AuditTrailLog.GetRecordCount(DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1)));
            // The label must be refreshed after the delete to show the remaining total. It is
            // compared with the count read straight from the log.
            Assert.Equal("Total: " + AuditTrailLog.GetTotalRecordCount().ToString(), total);
        }

        [Fact]
        public void AFromDateAfterTheToDateIsRefused()
        {
            newList("Kept audited list");
            int count = AuditTrailLog.GetTotalRecordCount();
            bool warningShown = false;
            string message = null;
            openFromMenu("optionsToolStripMenuItem", delegate(Form f)
            {
                ((Options)f).SelectTab("tabPageAuditTrail");
                // A from-date two days ahead lies after the default to-date. Setting it should
                // show the date warning at once, before any button is pressed.
                ModalScript.Find<DateTimePicker>(f, "kryptonDateTimePickerFromDate").Value = DateTime.Today.AddDays(2);
                warningShown = ModalScript.Find<Control>(f, "kryptonWrapLabelDateStatus").Visible;
                // The delete is refused with a message that the second step captures. The
                // unchanged total below proves nothing was removed.
                click(f, "kryptonButtonDeleteEntries");
                f.DialogResult = DialogResult.Cancel;
            }, delegate(Form f) { message = f.Text; f.DialogResult = DialogResult.OK; });

            Assert.True(warningShown);
            Assert.Equal("Wrong date settings", message);
            Assert.Equal(count, AuditTrailLog.GetTotalRecordCount());
        }

        #endregion

        #region Selection fields

        [Fact]
        public void APickListIsAddedRenamedAndDeleted()
        {
            // The designer hides the pick-list buttons, so their handlers are run.
            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                // Add asks for a name, answered by typeText with "Shift Pattern". Edit then asks
                // for a new name, answered with "Shift Patterns", so the list added just before is
                // the one renamed.
                ModalScript.Call(f, "buttonAddSelectionField_Click", null, EventArgs.Empty);
                ModalScript.Call(f, "buttonEditSelectionField_Click", null, EventArgs.Empty);
                f.DialogResult = DialogResult.Cancel;
            }, typeText("Shift Pattern"), typeText("Shift Patterns"));
            // Only the renamed name is looked up. Finding an ID above 0 means the add and the
            // rename were both saved.
            int id = pickListID("Shift Patterns");
            Assert.True(id > 0);

            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                selectItem(f, "listViewPickLists", "Shift Patterns");
                // No answer step is passed, so this delete is expected to need no confirmation
                // dialog.
                ModalScript.Call(f, "buttonDeleteSelectionField_Click", null, EventArgs.Empty);
                f.DialogResult = DialogResult.Cancel;
            });
            // pickListID gives 0 when no list has that name, so 0 shows the delete reached the
            // database.
            Assert.Equal(0, pickListID("Shift Patterns"));
        }

        [Fact]
        public void AValueIsAddedAtTheEndOfItsList()
        {
            int list = newList("Add list", "First", "Second");
            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                selectItem(f, "listViewPickLists", "Add list");
                // The new value gets typed in through the SelectionFieldValue dialog, where
                // typeText fills textBoxValue.
                click(f, "buttonAddSelectionValue");
                f.DialogResult = DialogResult.Cancel;
            }, typeText("Third"));

            // newList gave First and Second the sort values 0 and 1. The new value must sort after
            // them, which gives "First, Second, Third".
            Assert.Equal("First, Second, Third", valuesOf(list));
        }

        [Fact]
        public void AValueNotInUseIsEditedAfterAPlainQuestion()
        {
            int list = newList("Edit list", "Old text");
            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                selectItem(f, "listViewPickLists", "Edit list");
                selectItem(f, "listViewSelectionValues", "Old text");
                click(f, "buttonEditSelectionValue");
                f.DialogResult = DialogResult.Cancel;
            }, typeText("New text"), ModalScript.Answer(DialogResult.Yes));

            Assert.Equal("New text", valuesOf(list));
        }

        [Fact]
        public void AClassificationInUseAsksBeforeItChanges()
        {
            // The value is added to pick list 2 and then found under the Classification list in
            // the form. A personnel record pointing at it through Classification_ID makes it in
            // use.
            int value = newValue(2, "Welders", 0);
            Personnel welder = new Personnel();
            welder.AddNew();
            welder.LastName = "Welder";
            welder.PersonnelBarcode = "ADM-W1";
            welder.Classification_ID = value;
            welder.Save();
            string warning = null;
            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                selectItem(f, "listViewPickLists", "Classification");
                selectItem(f, "listViewSelectionValues", "Welders");
                click(f, "buttonEditSelectionValue");
                f.DialogResult = DialogResult.Cancel;
            }, typeText("Welding staff"), delegate(Form f) { warning = ((ConfirmRecordDelete)f).HeaderText; f.DialogResult = DialogResult.Cancel; });

            // The count in the warning is 1, because the welder saved above is the only record
            // using this classification.
            Assert.StartsWith("There are 1 personnel records with the Classification: Welders.", warning);
            Assert.Equal("Welders", valueText(value));
        }

        [Fact]
        public void ADeletedJobRoleLeavesItsPeopleAndRaisesJobRolesChanged()
        {
            int value = newValue(PickListValues.JobRolePickListID, "Riveter", 0);
            Personnel riveter = new Personnel();
            riveter.AddNew();
            riveter.LastName = "Riveter";
            riveter.PersonnelBarcode = "ADM-R1";
            riveter.Save();
            PersonnelJobFunctions role = new PersonnelJobFunctions();
            role.AddNew();
            // A PersonnelJobFunctions row ties the riveter to the new job role. After the delete,
            // that row should be gone even though the person stays.
            role.Personnel_ID = riveter.PersonnelID;
            role.JobFunction_ID = value;
            role.Save();
            int raised = 0;
            EventHandler jobRolesChanged = delegate { raised++; };
            // JobRolesChanged is a static event. It is unsubscribed in the finally block so that
            // this counter does not stay attached and count raises from other tests.
            SelectionFieldsManager.JobRolesChanged += jobRolesChanged;
            try
            {
                openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
                {
                    selectItem(f, "listViewPickLists", "Job Role");
                    selectItem(f, "listViewSelectionValues", "Riveter");
                    click(f, "buttonDeleteSelectionValue");
                    f.DialogResult = DialogResult.Cancel;
                }, ModalScript.Answer(DialogResult.Yes));
            }
            finally
            {
                SelectionFieldsManager.JobRolesChanged -= jobRolesChanged;
            }

            // Once the row is deleted, the query finds nothing, and Convert.ToString turns the
            // missing result into an empty string.
            Assert.Equal(string.Empty, valueText(value));
            Assert.Equal(0, Convert.ToInt32(BusinessEntity.ExecuteScalar("SELECT COUNT(*) FROM \"PersonnelJobFunctions\" WHERE \"Personnel_ID\" = @p0", riveter.PersonnelID)));
            // Exactly one raise is expected for the single delete.
            Assert.Equal(1, raised);
        }

        [Fact]
        public void AValueIsMovedUp()
        {
            int list = newList("Move list", "A", "B", "C");
            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                selectItem(f, "listViewPickLists", "Move list");
                selectItem(f, "listViewSelectionValues", "C");
                click(f, "buttonMoveSelectionValueUp");
                f.DialogResult = DialogResult.Cancel;
            });

            // C starts last, with sort value 2. One move up swaps it with B, giving "A, C, B".
            Assert.Equal("A, C, B", valuesOf(list));
        }

        [Fact]
        public void AListIsSortedAlphabetically()
        {
            int list = newList("Sort list", "Pear", "Apple", "Fig");
            openFromMenu("selectionFieldsToolStripMenuItem", delegate(Form f)
            {
                selectItem(f, "listViewPickLists", "Sort list");
                click(f, "kryptonButtonSort");
                f.DialogResult = DialogResult.Cancel;
            }, ModalScript.Answer(DialogResult.Yes));

            // The sort is confirmed with Yes. The sort values are then rewritten so the values
            // read back in alphabetical order.
            Assert.Equal("Apple, Fig, Pear", valuesOf(list));
        }

        #endregion

        #region Update data for web edition

        [Fact]
        public void TheValidationReportListsTheDataTheWebEditionRejects()
        {
            // The person has a two-character personnel number and an e-mail address with spaces at
            // both ends. The report is expected to quote both values in brackets.
            insertPerson("V1", " v1@web.test ");
            FileInfo report = new FileInfo(Path.Combine(Path.Combine(Path.GetTempPath(), "AdministrationTests"), "datavalidationlog.txt"));

            new ValidationReporter(TelreRoDatabase.ConnectionString, report).CreateValidationReport();

            string text = File.ReadAllText(report.FullName);
            Assert.Contains("PersonnelBarcode=[V1]", text);
            Assert.Contains("EmailAddress=[ v1@web.test ]", text);
        }

        [Fact]
        public void TheCleanUpUpdatesFixShortAndMissingValues()
        {
            int person = insertPerson("U1", " u1@web.test ");
            // The course is inserted with a two-letter title and a two-character number. The
            // clean-up is expected to change both.
            int course = Convert.ToInt32(BusinessEntity.ExecuteScalar("INSERT INTO \"Courses\" (\"CourseTitle\", \"CourseNumber\", \"DateCreated\", \"DateUpdated\") "
                + "VALUES ('AB', 'U2', @p0, @p0) RETURNING \"CourseID\"", DateTime.UtcNow));

            runWebEditionButton("btnRunSqlUpdates");

            // Firebird's || gives NULL if any part is NULL. Matching the whole string therefore
            // also proves that no field was left empty. "U1" becomes "U100" as both number and
            // login name, the missing first name becomes "Missing", and the e-mail address is
            // trimmed.
            Assert.Equal("U100|U100|Missing|u1@web.test", Convert.ToString(BusinessEntity.ExecuteScalar(
                "SELECT \"PersonnelBarcode\" || '|' || LOGINNAME || '|' || \"FirstName\" || '|' || \"EmailAddress\" FROM \"Personnel\" WHERE \"PersonnelID\" = @p0", person)));
            // The short course number "U2" becomes "U200", and the short title "AB" has the new
            // number added after a hyphen, giving "AB-U200".
            Assert.Equal("U200|AB-U200", Convert.ToString(BusinessEntity.ExecuteScalar(
                "SELECT \"CourseNumber\" || '|' || \"CourseTitle\" FROM \"Courses\" WHERE \"CourseID\" = @p0", course)));
        }

        [Fact]
        public void SessionsWithoutTrainingRecordsAreDeleted()
        {
            int person = insertPerson("S1", null);
            int course = Convert.ToInt32(BusinessEntity.ExecuteScalar("INSERT INTO \"Courses\" (\"CourseTitle\", \"CourseNumber\", \"DateCreated\", \"DateUpdated\") "
                + "VALUES ('Sessions course', 'ADM-S', @p0, @p0) RETURNING \"CourseID\"", DateTime.UtcNow));
            string insertSession = "INSERT INTO \"ClassSessions\" (\"Course_ID\", \"CourseVersion\") VALUES (@p0, 1) RETURNING \"ClassSessionID\"";
            // Two sessions are made for the same course, and only the second gets a Transcript row
            // below. The button should remove just the one without records.
            int empty = Convert.ToInt32(BusinessEntity.ExecuteScalar(insertSession, course));
            int attended = Convert.ToInt32(BusinessEntity.ExecuteScalar(insertSession, course));
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"Transcript\" (\"Personnel_ID\", \"Course_ID\", \"ClassSession_ID\", \"Status_ID\") VALUES (@p0, @p1, @p2, 0)",
                person, course, attended);

            runWebEditionButton("btnDeleteSessionsWithNoRecords");

            // LIST joins the remaining IDs with commas. A result equal to the attended ID alone
            // shows that the empty session was deleted and the attended one kept.
            Assert.Equal(attended.ToString(), Convert.ToString(BusinessEntity.ExecuteScalar(
                "SELECT LIST(\"ClassSessionID\") FROM \"ClassSessions\" WHERE \"ClassSessionID\" IN (@p0, @p1)", empty, attended)));
        }

        [Fact]
        public void EmptyFileAttachmentsAreDeleted()
        {
            string insert = "INSERT INTO \"FileAttachments\" (\"FileName\", \"FileData\") VALUES (@p0, @p1)";
            BusinessEntity.ExecuteNonQuery(insert, "adm-empty.txt", new byte[0]);
            BusinessEntity.ExecuteNonQuery(insert, "adm-kept.txt", new byte[] { 1, 2, 3 });

            // Despite the button's name, the test expects it to remove the zero-length attachment
            // and keep the three-byte one.
            runWebEditionButton("btnDeleteLargeFileAttachments");

            // STARTING WITH 'adm-' limits the check to the two rows this test inserted.
            Assert.Equal("adm-kept.txt", Convert.ToString(BusinessEntity.ExecuteScalar(
                "SELECT LIST(\"FileName\") FROM \"FileAttachments\" WHERE \"FileName\" STARTING WITH 'adm-'")));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Opens the Tools menu item of the main window; the steps answer its dialogs.
        /// </summary>
        private static void openFromMenu(string menuItemName, params Action<Form>[] steps)
        {
            // The menu item is read by name from the main view and clicked inside Play. The window
            // it opens and any dialogs after it then go to the steps in turn, instead of waiting
            // for a user.
            ModalScript.Play(delegate
            {
                ModalScript.Field<ToolStripItem>(TestDatabase.MainView(), menuItemName).PerformClick();
            }, steps);
        }

        /// <summary>
        /// Types the text into the dialog's text box and presses OK.
        /// </summary>
        private static Action<Form> typeText(string text)
        {
            // Controls.Find searches nested containers as well. If no box of that name exists,
            // nothing is typed, but OK is still pressed.
            return delegate(Form f)
            {
                foreach (Control control in f.Controls.Find(f is SelectionFieldValue ? "textBoxValue" : "textBoxName", true))
                {
                    control.Text = text;
                }
                f.AcceptButton.PerformClick();
            };
        }

        private static void runWebEditionButton(string buttonName)
        {
            // The first step copies the form's own keyValue field into the key box, which supplies
            // the validation key the form expects. The second step presses the wanted button and
            // cancels, and the last answers the dialog with OK.
            openFromMenu("updateDataForWebEditionToolStripMenuItem", delegate(Form f)
            {
                ModalScript.Find<TextBox>(f, "txtValidationKey").Text = ModalScript.Field<string>(f, "keyValue");
            }, delegate(Form f)
            {
                click(f, buttonName);
                f.DialogResult = DialogResult.Cancel;
            }, ModalScript.Answer(DialogResult.OK));
        }

        private static void click(Form f, string buttonName)
        {
            ModalScript.Find<Button>(f, buttonName).PerformClick();
        }

        /// <summary>
        /// Selects the item, followed by the idle pass that enables the buttons for it.
        /// </summary>
        private static void selectItem(Form f, string listViewName, string text)
        {
            // The match is on the last sub-item, which is the item's own text when there is a
            // single column. Every item is assigned, so any other selection is cleared and only
            // the matching item stays selected.
            foreach (ListViewItem item in ModalScript.Find<ListView>(f, listViewName).Items)
            {
                item.Selected = item.SubItems[item.SubItems.Count - 1].Text == text;
            }
            // The form's buttons are enabled in its idle handler. Without this call, the clicks
            // that follow would hit buttons that are still disabled.
            Application.RaiseIdle(EventArgs.Empty);
        }

        /// <summary>
        /// Runs the body with the shared folder that the company logo and report options are
        /// stored in, and puts the files that Options writes there back afterwards.
        /// </summary>
        private static void keepingSharedFiles(Action<string> body)
        {
            // The shared folder lives under CommonApplicationData, so tests on the same machine
            // see the same two files. They are saved before the body runs.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TrainingManager");
            string[] files = new string[] { Path.Combine(folder, "CompanyLogo.png"), Path.Combine(folder, "ReportOptions.txt") };
            byte[][] contents = new byte[files.Length][];
            for (int i = 0; i < files.Length; i++)
            {
                // A file that does not exist yet is recorded as null, so the finally block can
                // delete whatever the body created.
                contents[i] = File.Exists(files[i]) ? File.ReadAllBytes(files[i]) : null;
            }
            try
            {
                // The body runs inside try so that the restore below happens even when an
                // assertion throws.
                body(folder);
            }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                {
                    if (contents[i] == null)
                    {
                        // The file was absent before, so any file the body wrote is removed.
                        // File.Delete does not throw when the file is missing, which covers bodies
                        // that never wrote it.
                        File.Delete(files[i]);
                    }
                    else
                    {
                        File.WriteAllBytes(files[i], contents[i]);
                    }
                }
            }
        }

        /// <summary>
        /// A 20 by 10 PNG to pick as the company logo.
        /// </summary>
        private static string saveTestLogo()
        {
            // The file is overwritten on each call at a fixed path in the temp folder. The using
            // block disposes the bitmap after it has been saved.
            string logo = Path.Combine(Path.GetTempPath(), "AdministrationTestsLogo.png");
            using (Bitmap image = new Bitmap(20, 10))
            {
                image.Save(logo, ImageFormat.Png);
            }
            return logo;
        }

        /// <summary>
        /// Chooses the report header, footer and logo on the Options pages and presses OK.
        /// </summary>
        private static void saveReportOptions(string header, string footer, bool showLogo, string logo)
        {
            openFromMenu("optionsToolStripMenuItem", delegate(Form f)
            {
                Options options = (Options)f;
                options.SelectTab("tabPageReports");
                options.reportOptions1.SelectedHeader = header;
                options.reportOptions1.SelectedFooter = footer;
                options.reportOptions1.ShowLogo = showLogo;
                // With no logo passed, the logo control is left alone, so only ShowLogo decides
                // whether a logo appears.
                if (logo != null)
                {
                    options.logoControl1.LogoName = logo;
                    options.logoControl1.LogoChanged = true;
                }
                f.AcceptButton.PerformClick();
            });
        }

        /// <summary>
        /// The Personnel List report built as the Reports tab builds it.
        /// </summary>
        private static PersonnelListReport personnelListReport()
        {
            ReportData data = new ReportData("PersonnelListReport");
            // The data is built before the report gets it as CustomDataSource. The report is
            // returned without being rendered, so callers look at its header, footer and logo
            // controls directly.
            data.Build();
            PersonnelListReport report = new PersonnelListReport();
            report.CustomDataSource = data;
            return report;
        }

        private static string templateSubject()
        {
            // The subject is read from the Training Notification template, and the Options tests
            // set it through the e-mail template tab. A missing row reads as an empty string
            // through Convert.ToString.
            return Convert.ToString(BusinessEntity.ExecuteScalar("SELECT \"Subject\" FROM \"EmailTemplates\" WHERE \"TemplateName\" = @p0", "Training Notification"));
        }

        /// <summary>
        /// Adds a pick list the user may edit, with the values in this order.
        /// </summary>
        private static int newList(string name, params string[] values)
        {
            PickList list = new PickList();
            list.AddNew();
            list.PickListName = name;
            list.Save();
            // Sort values follow the order of the arguments, 0 to n-1. For example, ("Pear",
            // "Apple", "Fig") is stored as 0, 1 and 2.
            for (int i = 0; i < values.Length; i++)
            {
                newValue(list.PickListID, values[i], i);
            }
            return list.PickListID;
        }

        private static int newValue(int pickListID, string text, int sortValue)
        {
            PickListValues value = new PickListValues();
            value.AddNew();
            value.PickList_ID = pickListID;
            value.DisplayText = text;
            value.SortValue = sortValue;
            value.Save();
            return value.PickListValueID;
        }

        private static string valuesOf(int pickListID)
        {
            // The values are joined with ", " from a derived table ordered by SortValue. The
            // result is one string such as "A, B, C" that the tests compare as a whole.
            return Convert.ToString(BusinessEntity.ExecuteScalar("SELECT LIST(\"DisplayText\", ', ') FROM (SELECT \"DisplayText\" FROM \"PickListValues\" "
                + "WHERE \"PickList_ID\" = @p0 ORDER BY \"SortValue\")", pickListID));
        }

        private static string valueText(int pickListValueID)
        {
            return Convert.ToString(BusinessEntity.ExecuteScalar("SELECT \"DisplayText\" FROM \"PickListValues\" WHERE \"PickListValueID\" = @p0", pickListValueID));
        }

        private static int pickListID(string name)
        {
            // COALESCE turns the MAX of no rows into 0, which is the "not found" answer. If
            // several lists share the name, the highest ID is returned.
            return Convert.ToInt32(BusinessEntity.ExecuteScalar("SELECT COALESCE(MAX(\"PickListID\"), 0) FROM \"PickList\" WHERE \"PickListName\" = @p0", name));
        }

        /// <summary>
        /// A person with a short personnel number, no login name and no first name.
        /// </summary>
        private static int insertPerson(string number, string emailAddress)
        {
            // The new PersonnelID comes back through RETURNING. The e-mail address may be null,
            // which inserts a person with no address.
            return Convert.ToInt32(BusinessEntity.ExecuteScalar("INSERT INTO \"Personnel\" (\"LastName\", \"PersonnelBarcode\", \"EmailAddress\", \"Status_ID\") "
                + "VALUES ('Webcheck', @p0, @p1, 5) RETURNING \"PersonnelID\"", number, emailAddress));
        }

        #endregion
    }
}
