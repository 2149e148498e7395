/*
 * Exercises training records through the program's own forms. Tests open a person's personnel form
 * on its Transcript tab, or a class session form, and answer the modal dialogs these raise with
 * ModalScript handlers. Each handler takes one modal window in turn, and script.Captions records
 * each window's caption. The helpers create courses, sessions and enrolments straight through the
 * business objects, so each test starts from rows it made itself. Most tests share one database
 * and look only at rows tied to their own IDs. The trial limit test works in a fresh database and
 * switches back at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DevExpress.XtraPrinting.Preview;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls.ClassSessions;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// Training records on a person's Transcript tab and the class session they belong to, driven
    /// through the personnel form, the training record form and the class session form as the
    /// program joins them.
    /// </summary>
    public class TrainingRecordTests
    {
        /// <summary>
        /// Static, so it keeps growing across every test in the run and keeps course titles
        /// distinct in the shared database. The export test reads it back to learn its own course's
        /// title.
        /// </summary>
        private static int counter;

        public TrainingRecordTests()
        {
            // MainView opens the shared database on every call but creates and shows the main
            // window only the first time in the run.
            TestDatabase.MainView();
            UserAccount.Login("admin", "admin");
        }

        #region Helpers

        private static int AddPerson(string last)
        {
            // -1 leaves the person without a group. Every person gets the same first name, so only
            // the last name tells them apart; the roster test expects a display name of "Roster,
            // Tr".
            return TestDatabase.AddPerson("Tr", last, -1).PersonnelID;
        }

        /// <summary>
        /// An active course (saving gives it version 1) with a default student cost of 40.
        /// </summary>
        private static int AddCourse()
        {
            Courses course = new Courses();
            course.AddNew();
            course.CourseTitle = "Record Course " + (++counter).ToString();
            course.AutoBarcode = true;
            // Both new enrolments in AddAndRemoveStudentsThroughSelectStudents are expected to
            // carry this cost of 40.
            course.DefaultStudentCost = 40;
            course.Save();
            return course.CourseID;
        }

        private static int AddSession(int courseID, int capacity)
        {
            ClassSessions session = new ClassSessions();
            session.AddNew();
            session.Course_ID = courseID;
            session.CourseVersion = 1;
            // Every session falls on the same day. Tests that mark records complete or exempt
            // expect that day as the completion date.
            session.StartDateTime = new DateTime(2026, 3, 2, 9, 0, 0);
            session.EndDateTime = new DateTime(2026, 3, 2, 17, 0, 0);
            // Most tests pass 0. AddAndRemoveStudentsThroughSelectStudents passes 1, so that two
            // enrolled students exceed it and the overbooked label shows.
            session.Capacity = capacity;
            session.SetDefaultCosts();
            session.Save();
            return session.ClassSessionID;
        }

        /// <summary>
        /// Writes an Enrolled record straight to the database, bypassing the training record form,
        /// so a test can start with a known record in place.
        /// </summary>
        private static int Enrol(int personnelID, int sessionID, int courseID)
        {
            Transcript record = new Transcript();
            record.AddNew();
            record.Personnel_ID = personnelID;
            record.ClassSession_ID = sessionID;
            record.Course_ID = courseID;
            record.Status_ID = (int)TrainingStatus.Enrolled;
            record.Save();
            return record.TranscriptID;
        }

        /// <summary>
        /// Loads a fresh copy from the database, so asserts see what was saved rather than an
        /// object a form held. When the ID no longer exists, RowCount is 0, which the delete test
        /// relies on.
        /// </summary>
        private static Transcript Record(int transcriptID)
        {
            Transcript record = new Transcript();
            record.LoadByPrimaryKey(transcriptID);
            return record;
        }

        private static int Count(string sql, params object[] values)
        {
            // The values fill the @p0, @p1 parameters in order. Convert.ToInt32 turns the scalar
            // COUNT result into an int.
            return Convert.ToInt32(BusinessEntity.ExecuteScalar(sql, values));
        }

        private static PersonnelForm OpenPerson(int personnelID)
        {
            PersonnelForm form = PersonnelFormPresenter.CreatePersonnelForm(FormMode.Edit, personnelID);
            form.Show();
            TabControl tabs = ModalScript.Field<TabControl>(form, "tabControlPersonnel");
            // The form is shown before the Transcript tab is selected. Tests then reach the
            // transcript grid through form.TranscriptControl.
            tabs.SelectedTab = ModalScript.Field<TabPage>(form, "tabPageTranscript");
            return form;
        }

        private static void Close(Form form)
        {
            PersonnelForm personnelForm = form as PersonnelForm;
            if (personnelForm != null)
            {
                // IsDirty is cleared before Dispose so the personnel form goes away as unchanged.
                // Forms of any other type are only disposed.
                personnelForm.IsDirty = false;
            }
            form.Dispose();
        }

        private static T OpenForm<T>() where T : Form
        {
            // Returns the first open form of type T in OpenForms order, or null when there is
            // none. The session link test relies on the null to show that the session form closed.
            foreach (Form form in Application.OpenForms)
            {
                if (form is T)
                {
                    return (T)form;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the training record form: course, version 1, status, date and the given texts.
        /// </summary>
        private static void Fill(Form form, int courseID, int status, DateTime date, string score, string hours)
        {
            TrainingRecordForm record = (TrainingRecordForm)form;
            // Course and version are chosen through the combo boxes' SelectedValue, which matches
            // against their bound values, so courseID must be one the form lists.
            ModalScript.Field<KZComboBox>(record, "comboBoxCourses").SelectedValue = courseID;
            ModalScript.Field<KZComboBox>(record, "comboBoxVersions").SelectedValue = 1;
            record.Status = status;
            record.CompletionDate = date;
            record.Score = score;
            record.Hours = hours;
            // OK is enabled on the next idle pass once a course and version are chosen.
            Application.RaiseIdle(EventArgs.Empty);
        }

        private static void Press(Form form, string button)
        {
            // A WinForms Button only acts on PerformClick when it can be selected, so the button
            // must already be visible and enabled. This is why Fill raises an idle pass first.
            ModalScript.Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// The class session form of the session, opened through the program's presenter.
        /// </summary>
        private static ClassSessionForm OpenSession(int sessionID)
        {
            // The presenter does not hand the form back, so it is found again in OpenForms. If
            // another ClassSessionForm were still open, the first one found would be returned.
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, sessionID);
            return OpenForm<ClassSessionForm>();
        }

        private static DataView Preview()
        {
            // The DataView behind the preview grid is taken before the window closes. Closing it
            // here stops a later OpenForm call from finding a stale preview.
            PrintPreviewFormEx preview = OpenForm<PrintPreviewFormEx>();
            DataView rows = (DataView)ModalScript.Field<DataGridView>(preview, "gridRows").DataSource;
            preview.Close();
            return rows;
        }

        #endregion

        #region Transcript tab

        /// <summary>
        /// A record saved with no session chosen gets a session of its own. The test checks that
        /// this session belongs to the chosen course and holds the hours typed on the form.
        /// </summary>
        [Fact]
        public void NewRecordCreatesItsSessionAndIsListed()
        {
            int course = AddCourse();
            PersonnelForm form = OpenPerson(AddPerson("New"));
            // The handler receives the training record form once the New button opens it modally.
            // Because the click blocks until that dialog closes, the asserts below run only after
            // the save.
            ModalScript script = new ModalScript(delegate(Form record)
            {
                Fill(record, course, (int)TrainingStatus.Complete, new DateTime(2026, 4, 7), "90", "2.5");
                Press(record, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate { ModalScript.Field<ToolStripButton>(form.TranscriptControl, "toolStripButtonNewTranscriptEntry").PerformClick(); });
            }

            Assert.Equal(1, form.TranscriptControl.Grid.GridView.Rows.Count);
            DataRowView row = (DataRowView)form.TranscriptControl.Grid.GridView.Rows[0].DataBoundItem;
            Transcript saved = Record(Convert.ToInt32(row["TRANSCRIPTID"]));
            Assert.Equal(new DateTime(2026, 4, 7), saved.CompletionDate);
            // Score is stored as a decimal, so the typed "90" is compared as 90m.
            Assert.Equal(90m, saved.Score);
            ClassSessions session = new ClassSessions();
            session.LoadByPrimaryKey(saved.ClassSession_ID);
            Assert.Equal(course, session.Course_ID);
            // Hours are kept on the session rather than on the record, and kept as text.
            Assert.Equal("2.5", session.Hours);
            Close(form);
        }

        [Fact]
        public void EnterOnARecordEditsIt()
        {
            int course = AddCourse();
            int person = AddPerson("Edit");
            int transcript = Enrol(person, AddSession(course, 0), course);
            PersonnelForm form = OpenPerson(person);
            ModalScript script = new ModalScript(delegate(Form record)
            {
                ((TrainingRecordForm)record).Status = (int)TrainingStatus.Failed;
                ((TrainingRecordForm)record).Score = "40";
                Press(record, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate
                {
                    form.TranscriptControl.Grid.GridView.Rows[0].Selected = true;
                    // The grid's KeyDown handler is called by name with Enter, as a key press
                    // would reach it. The selected row decides which record opens.
                    ModalScript.Call(form.TranscriptControl.Grid, "kryptonDataGridView1_KeyDown", form.TranscriptControl.Grid.GridView, new KeyEventArgs(Keys.Enter));
                });
            }

            Assert.Equal((int)TrainingStatus.Failed, Record(transcript).Status_ID);
            // The grid row is refreshed after the dialog closes and shows the status as text.
            Assert.Equal("Failed", ((DataRowView)form.TranscriptControl.Grid.GridView.Rows[0].DataBoundItem)["STATUS"]);
            Close(form);
        }

        [Fact]
        public void DeleteKeyDeletesTheRecordAfterAsking()
        {
            int course = AddCourse();
            int person = AddPerson("Delete");
            int transcript = Enrol(person, AddSession(course, 0), course);
            PersonnelForm form = OpenPerson(person);
            using (ModalScript script = new ModalScript(ModalScript.Answer(DialogResult.Yes)))
            {
                script.Run(delegate
                {
                    form.TranscriptControl.Grid.GridView.Rows[0].Selected = true;
                    Application.DoEvents();
                    ModalScript.Call(form.TranscriptControl.Grid, "kryptonDataGridView1_KeyDown", form.TranscriptControl.Grid.GridView, new KeyEventArgs(Keys.Delete));
                });
                // The Yes answer goes to the confirmation box, whose caption is checked here.
                Assert.Equal("Confirm delete", script.Captions[0]);
            }

            // RowCount of 0 after loading by key shows the row was removed from the database, not
            // just from the grid.
            Assert.Equal(0, Record(transcript).RowCount);
            Assert.Equal(0, form.TranscriptControl.Grid.GridView.Rows.Count);
            Close(form);
        }

        [Fact]
        public void PreviewShowsTheTranscriptOrTellsThereIsNone()
        {
            int course = AddCourse();
            int person = AddPerson("Preview");
            PersonnelForm form = OpenPerson(person);
            ToolStripButton preview = ModalScript.Field<ToolStripButton>(form.TranscriptControl, "toolStripButtonPreviewTranscriptReport");
            // With no records, the preview button shows a message box instead of a preview, and OK
            // dismisses it.
            using (ModalScript script = new ModalScript(ModalScript.Answer(DialogResult.OK)))
            {
                script.Run(delegate { preview.PerformClick(); });
                Assert.Equal("No data", script.Captions[0]);
            }
            Close(form);

            Enrol(person, AddSession(course, 0), course);
            form = OpenPerson(person);
            // Once the person has a record, the button opens the preview without a modal step. It
            // is clicked directly, and the preview is found afterwards through Preview.
            ModalScript.Field<ToolStripButton>(form.TranscriptControl, "toolStripButtonPreviewTranscriptReport").PerformClick();
            DataView rows = Preview();
            Assert.Single(rows);
            Assert.Equal(person, Convert.ToInt32(rows[0]["PERSONNELID"]));
            Close(form);
        }

        [Fact]
        public void ExportWritesTheTranscriptToACsvFile()
        {
            int course = AddCourse();
            int person = AddPerson("Export");
            Enrol(person, AddSession(course, 0), course);
            PersonnelForm form = OpenPerson(person);
            string file = Path.Combine(Path.GetTempPath(), "TrainingManagerTests-" + Guid.NewGuid().ToString("N") + ".csv");
            // The handler fills in the save dialog. It types the file name into the visible
            // editable combo box, then clicks the button whose text, with mnemonic ampersands
            // removed, is Save.
            ModalScript script = new ModalScript(delegate(Form dialog)
            {
                foreach (Control control in dialog.Controls)
                {
                    if (control is ComboBox && control.Visible && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        control.Text = file;
                    }
                }
                foreach (Control control in dialog.Controls)
                {
                    if (control is Button && control.Text.Replace("&", string.Empty) == "Save")
                    {
                        ((Button)control).PerformClick();
                    }
                }
            });
            using (script)
            {
                script.Run(delegate { ModalScript.Field<ToolStripButton>(form.TranscriptControl, "toolStripButtonExportTranscript").PerformClick(); });
            }

            string text = File.ReadAllText(file);
            // Values are written inside double quotes, so the header and the course title are
            // matched with their quotes.
            Assert.Contains("\"COURSETITLE\"", text);
            // counter still holds the number AddCourse gave this test's course.
            Assert.Contains("\"Record Course " + counter.ToString() + "\"", text);
            File.Delete(file);
            Close(form);
        }

        #endregion

        #region Class session

        /// <summary>
        /// From inside the open training record form, the session link opens the class session
        /// form. Saving that form must update the hours the record form shows while it is still
        /// open.
        /// </summary>
        [Fact]
        public void SessionLinkOpensTheSessionAndItsSaveRefreshesTheRecord()
        {
            int course = AddCourse();
            int person = AddPerson("Link");
            int session = AddSession(course, 0);
            int transcript = Enrol(person, session, course);
            PersonnelForm form = OpenPerson(person);
            string hoursShown = null;
            ModalScript script = new ModalScript(delegate(Form record)
            {
                ModalScript.Click(ModalScript.Field<KryptonLinkLabel>(record, "kryptonLabelSessionID"));
                ClassSessionForm sessionForm = OpenForm<ClassSessionForm>();
                Assert.Equal(session, sessionForm.ClassSessionID);
                Assert.Equal(1, sessionForm.EnrolledStudentsControl.Grid.GridView.Rows.Count);
                ModalScript.Field<KZTextBox>(sessionForm, "kzTextBoxHours").Text = "6";
                ModalScript.Field<TextBox>(sessionForm, "textBoxNotes").Text = "Bring boots";
                ModalScript.Field<ToolStripButton>(sessionForm, "toolStripButtonSaveAndClose").PerformClick();
                // Read after Save and Close, so it shows whether the record form picked up the
                // session's new hours of 6.
                hoursShown = ((TrainingRecordForm)record).Hours;
                ((TrainingRecordForm)record).Status = (int)TrainingStatus.Complete;
                Press(record, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate { TrainingRecordFormPresenter.openTrainingRecordForm(form, FormMode.Edit, transcript); });
            }

            Assert.Equal("6", hoursShown);
            // Save and Close closed the session form, so no ClassSessionForm is left open.
            Assert.Null(OpenForm<ClassSessionForm>());
            ClassSessions saved = new ClassSessions();
            saved.LoadByPrimaryKey(session);
            Assert.Equal("Bring boots", saved.Notes);
            // Editing the session through the link leaves the record on the same session.
            Assert.Equal(session, Record(transcript).ClassSession_ID);
            Close(form);
        }

        [Fact]
        public void AddAndRemoveStudentsThroughSelectStudents()
        {
            int course = AddCourse();
            int session = AddSession(course, 1);
            int leaving = AddPerson("Leaving");
            int searched = AddPerson("Searched");
            int assigned = AddPerson("Assigned");
            int inactive = AddPerson("Inactive");
            // Gives this person Status_ID 6. The test then checks that, once removed from the
            // session, they do not come back into the available list.
            BusinessEntity.ExecuteNonQuery("UPDATE \"Personnel\" SET \"Status_ID\" = 6 WHERE \"PersonnelID\" = @p0", inactive);
            // A template item of type 4 ties the course to this person. The All Assigned menu item
            // called later adds exactly this person.
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"TrainingTemplateItems\" (\"TemplateType_ID\", \"Record_ID\", \"Course_ID\") VALUES (4, @p0, @p1)", assigned, course);
            Enrol(leaving, session, course);
            Enrol(inactive, session, course);
            ClassSessionForm sessionForm = OpenSession(session);
            bool overbooked = false;
            List<int> availableAfterAdd = new List<int>();
            ModalScript script = new ModalScript(delegate(Form dialog)
            {
                SelectStudents select = (SelectStudents)dialog;
                DataGridView selected = ModalScript.Field<TelreRo.TrainingManager.UserControls.GridBase>(select, "gridBaseSelectedStudents").GridView;
                DataGridView all = ModalScript.Field<TelreRo.TrainingManager.UserControls.GridBase>(select, "gridBaseStudents").GridView;
                selected.SelectAll();
                // Removes both enrolled people, leaving the selected list empty.
                ModalScript.Field<KryptonButton>(select, "kryptonButtonRemoveSelected").PerformClick();
                ModalScript.Field<TelreRo.Common.Forms.TextSearchBox>(select, "textBoxStudentSearch").Text = "Searched";
                all.Rows[0].Selected = true;
                // The search filters the available grid so that its first row is the searched
                // person, who is then added.
                ModalScript.Field<KryptonButton>(select, "kryptonButtonAddSelected").PerformClick();
                // Each person is on one side only, whatever the search shows; a removed inactive
                // person stays hidden.
                ModalScript.Field<TelreRo.Common.Forms.TextSearchBox>(select, "textBoxStudentSearch").Text = string.Empty;
                foreach (DataGridViewRow row in all.Rows)
                {
                    availableAfterAdd.Add(Convert.ToInt32(((DataRowView)row.DataBoundItem)["PERSONNELID"]));
                }
                // The All Assigned handler adds the assigned person. With the searched person,
                // that makes two students against a capacity of 1, so the overbooked label must be
                // visible.
                ModalScript.Call(select, "kryptonContextMenuItemAllAssigned_Click", null, EventArgs.Empty);
                overbooked = ModalScript.Field<Label>(select, "labelOverbooked").Visible;
                Press(select, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate { ModalScript.Field<ToolStripButton>(sessionForm.EnrolledStudentsControl, "toolStripButtonAddStudent").PerformClick(); });
            }

            Assert.True(overbooked);
            Assert.Contains(leaving, availableAfterAdd);
            Assert.DoesNotContain(inactive, availableAfterAdd);
            Assert.DoesNotContain(searched, availableAfterAdd);
            // The removed person's record is deleted, not just given another status.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM \"Transcript\" WHERE \"ClassSession_ID\" = @p0 AND \"Personnel_ID\" = @p1", session, leaving));
            // Both added people get new records with Status_ID 0 and the course's default cost of
            // 40.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM \"Transcript\" WHERE \"ClassSession_ID\" = @p0 AND \"Status_ID\" = 0 AND \"StudentCost\" = 40", session));
            Assert.Equal(2, sessionForm.EnrolledStudentsControl.Grid.GridView.Rows.Count);
            Assert.Equal(2, sessionForm.EnrolledStudentsControl.DataSource.RowCount);
            // An idle pass is raised before reading the header, as Fill does for the OK button.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Equal("Confirmed Seats: 2", ModalScript.Field<KryptonHeader>(sessionForm.EnrolledStudentsControl, "kryptonHeader1").Values.Description);
            sessionForm.Close();
        }

        [Fact]
        public void SetStatusSavesEachSelectedStudentsRecord()
        {
            int course = AddCourse();
            int session = AddSession(course, 0);
            int first = Enrol(AddPerson("StatusA"), session, course);
            int second = Enrol(AddPerson("StatusB"), session, course);
            ClassSessionForm sessionForm = OpenSession(session);
            ModalScript script = new ModalScript(delegate(Form dialog)
            {
                ((CompletionDateForm)dialog).Score = "75";
                Press(dialog, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate
                {
                    ModalScript.Call(sessionForm.EnrolledStudentsControl, "toolStripButtonSelectAll_Click", null, EventArgs.Empty);
                    // Select All is called through its handler. Then the main part of the split
                    // button is pressed, which asks for completion details once and applies them
                    // to each selected record.
                    ModalScript.Field<ToolStripSplitButton>(sessionForm.EnrolledStudentsControl, "toolStripSplitButton1").PerformButtonClick();
                });
            }

            foreach (int transcript in new int[] { first, second })
            {
                Transcript record = Record(transcript);
                Assert.Equal((int)TrainingStatus.Complete, record.Status_ID);
                Assert.Equal(new DateTime(2026, 3, 2), record.CompletionDate);
                Assert.Equal(75m, record.Score);
            }
            // The grid shows the Complete status as the text "Completed".
            Assert.Equal("Completed", ((DataRowView)sessionForm.EnrolledStudentsControl.Grid.GridView.Rows[0].DataBoundItem)["STATUS"]);
            sessionForm.Close();
        }

        [Fact]
        public void RosterPrintsTheStudentsWithExtraRowsAndKeepsTheDefault()
        {
            int course = AddCourse();
            int session = AddSession(course, 0);
            Enrol(AddPerson("Roster"), session, course);
            ClassSessionForm sessionForm = OpenSession(session);
            // The extra-rows default is an application setting shared with later tests, so it is
            // saved here and put back at the end.
            int keptDefault = AppSettings.Default.ClassRosterExtraRows;
            ModalScript script = new ModalScript(delegate(Form dialog)
            {
                ModalScript.Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownExtraRowsDefault").Value = 4;
                // The preview must use the one-off value. One student plus 2 extra rows makes 3
                // rows, while the new default of 4 is only stored.
                ModalScript.Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownExtraRowsThisTime").Value = 2;
                Press(dialog, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate { ModalScript.Field<ToolStripButton>(sessionForm, "toolStripButtonPrintRoster").PerformClick(); });
            }

            DataView rows = Preview();
            Assert.Equal(3, rows.Count);
            Assert.Equal("Roster, Tr", rows[0]["DISPLAYNAME"]);
            // The default typed in the dialog was written to the settings.
            Assert.Equal(4, AppSettings.Default.ClassRosterExtraRows);
            AppSettings.Default.ClassRosterExtraRows = keptDefault;
            sessionForm.Close();
        }

        [Fact]
        public void BlankRosterLeavesTheHeaderAndNamesEmpty()
        {
            int course = AddCourse();
            int session = AddSession(course, 0);
            Enrol(AddPerson("Blank"), session, course);
            ClassSessionForm sessionForm = OpenSession(session);
            ModalScript script = new ModalScript(delegate(Form dialog)
            {
                ModalScript.Field<KryptonCheckBox>(dialog, "kryptonCheckBoxBlankHeader").Checked = true;
                ModalScript.Field<KryptonCheckBox>(dialog, "kryptonCheckBoxBlankStudentList").Checked = true;
                Press(dialog, "buttonOk");
            });
            using (script)
            {
                script.Run(delegate { ModalScript.Field<ToolStripButton>(sessionForm, "toolStripButtonPrintBlankRoster").PerformClick(); });
            }

            DataView rows = Preview();
            // The blank roster keeps one row per enrolled student plus the default number of extra
            // rows. There is one student here.
            Assert.Equal(1 + AppSettings.Default.ClassRosterExtraRows, rows.Count);
            foreach (DataRowView row in rows)
            {
                // Names and course title come through as DBNull, so the printed header and name
                // column are empty.
                Assert.Equal(DBNull.Value, row["DISPLAYNAME"]);
                Assert.Equal(DBNull.Value, row["COURSETITLE"]);
            }
            sessionForm.Close();
        }

        #endregion

        #region Rules

        [Fact]
        public void CompletionDateIsKeptForCompletedAndExemptOnly()
        {
            int course = AddCourse();
            int session = AddSession(course, 0);
            int exempt = Enrol(AddPerson("Exempt"), session, course);
            int cancelled = Enrol(AddPerson("Cancelled"), session, course);
            ClassSessionForm sessionForm = OpenSession(session);
            foreach (int transcript in new int[] { exempt, cancelled })
            {
                DataGridView grid = sessionForm.EnrolledStudentsControl.Grid.GridView;
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Selects only the row of the record being changed, matched by TRANSCRIPTID,
                    // so each status menu applies to one student.
                    row.Selected = Convert.ToInt32(((DataRowView)row.DataBoundItem)["TRANSCRIPTID"]) == transcript;
                }
                string item = transcript == exempt ? "exemptToolStripMenuItem_Click" : "cancelledToolStripMenuItem_Click";
                // Each menu item opens a dialog that is accepted with OK as it stands.
                using (ModalScript script = new ModalScript(delegate(Form dialog) { Press(dialog, "buttonOk"); }))
                {
                    script.Run(delegate { ModalScript.Call(sessionForm.EnrolledStudentsControl, item, null, EventArgs.Empty); });
                }
            }
            sessionForm.Close();

            Assert.Equal(new DateTime(2026, 3, 2), Record(exempt).CompletionDate);
            // Exempt keeps the session's day as its completion date, while Cancelled leaves the
            // column null.
            Assert.True(Record(cancelled).IsColumnNull(Transcript.ColumnNames.CompletionDate));

            int person = AddPerson("Enrolled");
            PersonnelForm form = OpenPerson(person);
            using (ModalScript script = new ModalScript(delegate(Form record)
            {
                // A date is entered on the form, but an Enrolled record must be saved without one.
                Fill(record, course, (int)TrainingStatus.Enrolled, new DateTime(2026, 3, 2), string.Empty, string.Empty);
                Press(record, "buttonOk");
            }))
            {
                script.Run(delegate { TrainingRecordFormPresenter.openTrainingRecordForm(form, FormMode.New, -1); });
            }
            Transcript enrolled = new Transcript();
            enrolled.Where.Personnel_ID.Value = person;
            enrolled.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;
            // Queried by person because the form gives no record ID back. The person is new, so
            // this is their only record.
            enrolled.Query.Load();
            Assert.True(enrolled.IsColumnNull(Transcript.ColumnNames.CompletionDate));
            // With a session of the course already in place, the new record joins it instead of
            // getting a session of its own.
            Assert.Equal(session, enrolled.ClassSession_ID);
            Close(form);
        }

        [Fact]
        public void ScoreAndHoursMustBeNumbers()
        {
            int course = AddCourse();
            PersonnelForm form = OpenPerson(AddPerson("Checks"));
            bool keptOpen = false;
            ModalScript script = new ModalScript(
                delegate(Form record)
                {
                    Fill(record, course, (int)TrainingStatus.Complete, new DateTime(2026, 5, 5), "80", "two");
                    Press(record, "buttonOk");
                    // Non-numeric hours make OK show a message box and keep the form open.
                    keptOpen = record.Visible;
                    ((TrainingRecordForm)record).Hours = string.Empty;
                    ModalScript.Field<KZTextBox>(record, "textBoxScore").Text = "8x";
                    // The text box's OnValidating is then called directly on a score that is not a
                    // number, which raises the third window.
                    ModalScript.Call(ModalScript.Field<KZTextBox>(record, "textBoxScore"), "OnValidating", new System.ComponentModel.CancelEventArgs());
                    ModalScript.Field<KZTextBox>(record, "textBoxScore").Text = string.Empty;
                    // Setting DialogResult on a modal form closes it without saving.
                    record.DialogResult = DialogResult.Cancel;
                },
                ModalScript.Answer(DialogResult.OK),
                ModalScript.Answer(DialogResult.OK));
            using (script)
            {
                script.Run(delegate { TrainingRecordFormPresenter.openTrainingRecordForm(form, FormMode.New, -1); });
                // Captions[0] is the record form itself; the two message boxes follow in the order
                // they appeared.
                Assert.Equal("Invalid Hours", script.Captions[1]);
                Assert.Equal("Data Validation", script.Captions[2]);
            }
            Assert.True(keptOpen);
            // Nothing was saved, so the transcript grid stays empty.
            Assert.Equal(0, form.TranscriptControl.Grid.GridView.Rows.Count);
            Close(form);
        }

        [Fact]
        public void TrialLimitRefusesANewRecordButAllowsAnEdit()
        {
            // A fresh database makes the record count start from zero. The finally block reopens
            // the shared database for the tests that follow.
            TestDatabase.Create();
            try
            {
                int course = AddCourse();
                int person = AddPerson("Trial");
                int session = AddSession(course, 0);
                int transcript = Enrol(person, session, course);
                // The loop runs for i from 1 to 99, adding 99 rows in one statement. With the
                // record made by Enrol, the table holds 100.
                BusinessEntity.ExecuteNonQuery("EXECUTE BLOCK AS DECLARE i INTEGER = 1; BEGIN WHILE (i < 100) DO BEGIN "
                    + "INSERT INTO \"Transcript\" (\"Personnel_ID\", \"Course_ID\", \"Status_ID\") VALUES (" + person.ToString() + ", " + course.ToString() + ", 0); i = i + 1; END END");
                PersonnelForm form = OpenPerson(person);
                using (ModalScript script = new ModalScript(ModalScript.Answer(DialogResult.OK)))
                {
                    script.Run(delegate { ModalScript.Field<ToolStripButton>(form.TranscriptControl, "toolStripButtonNewTranscriptEntry").PerformClick(); });
                    // At 100 records, the New button shows only the trial-limit message, answered
                    // with OK, and no record form opens.
                    Assert.Equal("Trial Limit Reached", script.Captions[0]);
                }
                // The count is still 100, so nothing was added.
                Assert.Equal(100, Count("SELECT COUNT(*) FROM \"Transcript\""));

                using (ModalScript script = new ModalScript(delegate(Form record)
                {
                    ((TrainingRecordForm)record).Notes = "Edited in trial";
                    Press(record, "buttonOk");
                }))
                {
                    // Editing an existing record is still allowed at the limit.
                    script.Run(delegate { TrainingRecordFormPresenter.openTrainingRecordForm(form, FormMode.Edit, transcript); });
                }
                Assert.Equal("Edited in trial", Record(transcript).Notes);
                Close(form);
            }
            finally
            {
                TestDatabase.Open();
            }
        }

        #endregion
    }
}
