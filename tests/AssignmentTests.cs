/*
 * Drives the training-assignment screens through their own controls and handlers, then checks the
 * grids and the saved TrainingTemplateItems rows. Each test builds its courses, groups, people and
 * assignments through TestDatabase and the business objects, then acts on the Assign Training tab
 * of the main window or on a person's Assignments tab. Windows that open modally are answered by
 * `run`, which hands its steps to a ModalScript and reports the first failure once the job and the
 * script are both done. Helpers call handlers by name with `call`, which pumps the message queue
 * after each one. Because the handlers that hang off Application.Idle never fire under DoEvents,
 * tests call them directly where enabled state, visibility or counts depend on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DevExpress.XtraPrinting.Preview;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.Personnel;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// Training assignments: the Assign Training tab of the main window and the Assignments tab
    /// of a person's form, driven as the program joins them.
    /// </summary>
    public class AssignmentTests
    {
        /// <summary>
        /// Flags for reaching the non-public instance Application_Idle that GridBase declares, used
        /// in the personal-form test.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Static so the static helpers and the `view` property can reach it. The constructor
        /// assigns it again for every test.
        /// </summary>
        private static MainForm mainForm;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every one. It logs
        /// in, shows the Assign Training tab and presses the All button, so each test starts on the
        /// same tab with the same filter on the shared view.
        /// </summary>
        public AssignmentTests()
        {
            mainForm = TestDatabase.MainView();
            UserAccount.Login("admin", "admin");
            TabControl tabs = ModalScript.Field<TabControl>(mainForm, "tabControlMain");
            tabs.SelectedTab = tabs.TabPages["tabPageAssignTraining"];
            // Pumps the messages that switching tabs posts before the view's handler is invoked.
            Application.DoEvents();
            call(view, "buttonSpecAll_Click", ModalScript.Field<object>(view, "buttonSpecAll"), EventArgs.Empty);
        }

        private static AssignTrainingView view
        {
            get { return mainForm.AssignTrainingView; }
        }

        /// <summary>
        /// Runs a handler by name through ModalScript, then pumps messages so whatever the handler
        /// posted is handled before the test's next step.
        /// </summary>
        private static void call(object owner, string method, params object[] args)
        {
            ModalScript.Call(owner, method, args);
            Application.DoEvents();
        }

        /// <summary>
        /// Searches every control named toolStrip1 under the parent, nested ones included, and
        /// clicks the first item with the given key. If no strip holds that item, it throws
        /// ArgumentException with the item name.
        /// </summary>
        private static void click(Control parent, string item)
        {
            foreach (Control toolStrip in parent.Controls.Find("toolStrip1", true))
            {
                if (((ToolStrip)toolStrip).Items.ContainsKey(item))
                {
                    // The toolbar enables its buttons when the program goes idle.
                    Application.DoEvents();
                    // OnClick is raised the same way a user's click raises it, so the handlers
                    // tied to the button run.
                    call(((ToolStrip)toolStrip).Items[item], "OnClick", EventArgs.Empty);
                    return;
                }
            }
            throw new ArgumentException(item);
        }

        /// <summary>
        /// Runs the job, answering the modal windows it opens with the steps. A step that fails
        /// cancels its window, and its error is the test's.
        /// </summary>
        private static void run(Action job, params Action<Form>[] steps)
        {
            // Only the first error is kept. Step errors happen inside script.Run, so they come
            // before any error from Run itself, and any error from Dispose comes last.
            Exception error = null;
            Action<Form>[] guarded = new Action<Form>[steps.Length];
            for (int i = 0; i < steps.Length; i++)
            {
                // The step is copied into a local so each wrapper keeps its own delegate rather
                // than sharing the loop variable.
                Action<Form> step = steps[i];
                guarded[i] = delegate(Form form)
                {
                    try
                    {
                        step(form);
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        // Cancelling ends that window's modal loop, so the job can return and the
                        // error can surface instead of the test hanging.
                        form.DialogResult = DialogResult.Cancel;
                    }
                };
            }
            ModalScript script = new ModalScript(guarded);
            try
            {
                script.Run(job);
            }
            catch (Exception ex)
            {
                error = error ?? ex;
            }
            try
            {
                // Dispose is kept in its own try so that a failure here is still reported, even
                // after Run or a step has already failed.
                script.Dispose();
            }
            catch (Exception ex)
            {
                error = error ?? ex;
            }
            if (error != null)
            {
                // Everything caught is wrapped as the inner exception, so the test fails with the
                // root cause attached.
                throw new Exception("A step failed", error);
            }
        }

        /// <summary>
        /// Fills the assignment form and saves it.
        /// </summary>
        private static Action<Form> save(Action<AssignmentForm> fill)
        {
            // The returned step first runs the caller's fill, then the form's idle handler, which
            // decides whether Save is enabled. The assert catches an incomplete form before the
            // click, where it would otherwise be a silent no-op.
            return delegate(Form form)
            {
                fill((AssignmentForm)form);
                // What the form does when the program goes idle: Save is enabled when complete.
                call(form, "Application_Idle", null, EventArgs.Empty);
                Button ok = ModalScript.Find<Button>(form, "buttonOk");
                Assert.True(ok.Enabled);
                ok.PerformClick();
            };
        }

        private static void choose(Form form, string comboBox, object value)
        {
            // Sets the combo by bound value rather than by index, so it does not depend on the
            // order of the list.
            ModalScript.Find<ComboBox>(form, comboBox).SelectedValue = value;
        }

        private static void check(Form form, string radioButton)
        {
            ModalScript.Find<RadioButton>(form, radioButton).Checked = true;
        }

        private static int addCourse(string title)
        {
            return TestDatabase.AddCourse(title, -1);
        }

        private static int addPerson(string last, int groupID)
        {
            return TestDatabase.AddPerson("Al", last, groupID).PersonnelID;
        }

        /// <summary>
        /// Writes an assignment straight to the database with fixed defaults: a one-time
        /// requirement, recertification of 1 Years, due Immediately. Tests that need other values
        /// load the row and change them afterwards. The grids do not show it until they are
        /// refreshed or reloaded.
        /// </summary>
        private static int assign(TrainingTemplateItems.AssignMentTypes type, int recordID, int courseID, bool includeSubgroups)
        {
            TrainingTemplateItems item = new TrainingTemplateItems();
            item.AddNew();
            item.TemplateType_ID = (int)type;
            item.Record_ID = recordID;
            item.Course_ID = courseID;
            item.IncludeSubgroups = includeSubgroups;
            item.IsOneTimeRequirement = true;
            item.RecertificationValue = 1;
            item.RecertificationUnit = "Years";
            item.InitialType = "Immediately";
            item.Save();
            // The key is read after Save, which is where the row gets its new ID.
            return item.TrainingTemplateItemID;
        }

        private static TrainingTemplateItems load(int templateItemID)
        {
            TrainingTemplateItems item = new TrainingTemplateItems();
            // When no row has the key, RowCount is 0. The delete tests check this.
            item.LoadByPrimaryKey(templateItemID);
            return item;
        }

        /// <summary>
        /// The TRAININGTEMPLATEITEMIDs of the rows a grid shows.
        /// </summary>
        private static List<int> listed(GridBase grid)
        {
            // The IDs come back in the grid's current display order, so the result reflects both
            // the filter and the sort.
            List<int> ids = new List<int>();
            foreach (DataGridViewRow row in grid.GridView.Rows)
            {
                ids.Add(Convert.ToInt32(((DataRowView)row.DataBoundItem)["TRAININGTEMPLATEITEMID"]));
            }
            return ids;
        }

        private static void select(GridBase grid, int templateItemID)
        {
            grid.GridView.ClearSelection();
            // If the ID is not shown, IndexOf gives -1 and indexing the rows throws, so selecting
            // a missing row fails the test at this point.
            grid.GridView.Rows[listed(grid).IndexOf(templateItemID)].Selected = true;
        }

        private static void refresh()
        {
            // Reloads the Assign Training grid so that rows written by `assign` or
            // `load(...).Save()` appear in it.
            call(view, "toolStripButton1_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// A person's form as the Personnel tab opens it, on its Assignments tab.
        /// </summary>
        private static PersonnelForm personForm(int personnelID)
        {
            // The form opens in Edit mode for an existing person and is shown modelessly, so the
            // test can keep driving it. Switching to tabPageTrainingPlan and pumping messages lets
            // the Assignments grid load before the test reads it.
            PersonnelForm form = PersonnelFormPresenter.CreatePersonnelForm(FormMode.Edit, personnelID);
            form.Show();
            TabControl tabs = ModalScript.Find<TabControl>(form, "tabControlPersonnel");
            tabs.SelectedTab = tabs.TabPages["tabPageTrainingPlan"];
            Application.DoEvents();
            return form;
        }

        private static void close(PersonnelForm form)
        {
            // IsDirty is cleared before Dispose, so the form closes as unchanged whatever the test
            // typed into it.
            form.IsDirty = false;
            form.Dispose();
        }

        [Fact]
        public void TheTabListsFiltersCountsAndMergesAssignments()
        {
            int course = addCourse("Browse Course");
            int group = TestDatabase.AddGroup("Browse Group", -1);
            int person = addPerson("Browse", -1);
            int groupItem = assign(TrainingTemplateItems.AssignMentTypes.Group, group, course, false);
            int personItem = assign(TrainingTemplateItems.AssignMentTypes.Personnel, person, course, false);
            refresh();
            // Assert.Subset(superset, subset) passes when both new IDs appear among the listed
            // rows, whatever other tests have added.
            Assert.Subset(new HashSet<int>(listed(view.Grid)), new HashSet<int> { groupItem, personItem });

            // The Group filter, with this group's ID as the value, narrows the grid to exactly the
            // group assignment, and the main window's status label then reads the singular "1
            // record".
            call(view, "buttonSpecGroup_Click", ModalScript.Field<object>(view, "buttonSpecGroup"), EventArgs.Empty);
            ModalScript.Field<ToolStripComboBox>(view, "toolStripComboBoxFilterValue").ComboBox.SelectedValue = group;
            Application.DoEvents();
            Assert.Equal(new List<int> { groupItem }, listed(view.Grid));
            Assert.Equal("1 record", ModalScript.Field<ToolStripStatusLabel>(mainForm, "toolStripStatusLabelRowCount").Text);
            call(view, "buttonSpecIndividual_Click", ModalScript.Field<object>(view, "buttonSpecIndividual"), EventArgs.Empty);
            // The Individual filter, set to this person, leaves only the personal assignment.
            ModalScript.Field<ToolStripComboBox>(view, "toolStripComboBoxFilterValue").ComboBox.SelectedValue = person;
            Application.DoEvents();
            Assert.Equal(new List<int> { personItem }, listed(view.Grid));

            // Saved and deleted elsewhere: taken in when the tab is shown again.
            TabControl tabs = ModalScript.Field<TabControl>(mainForm, "tabControlMain");
            // The changes below are made while another tab is shown, so only the return to Assign
            // Training can bring them into the grid.
            tabs.SelectedTab = tabs.TabPages["tabPagePersonnel"];
            Application.DoEvents();
            int laterItem = assign(TrainingTemplateItems.AssignMentTypes.Personnel, person, addCourse("Browse Later"), false);
            TrainingTemplateItems gone = load(personItem);
            gone.MarkAsDeleted();
            gone.Save();
            tabs.SelectedTab = tabs.TabPages["tabPageAssignTraining"];
            // What the view does when the program goes idle (DoEvents does not raise Idle).
            call(view, "Application_Idle", null, EventArgs.Empty);
            // The Individual filter on this person is still set. The grid drops the deleted
            // personItem and gains laterItem, which shows the view reloads on return instead of
            // keeping its old rows.
            Assert.Equal(new List<int> { laterItem }, listed(view.Grid));
        }

        [Fact]
        public void NewAssignmentFromTheTabIsSavedWithItsChoices()
        {
            int course = addCourse("New From Tab");
            int group = TestDatabase.AddGroup("New Tab Group", -1);
            // The steps answer the windows in the order they open: first the assignment form, then
            // the course search it opens while its own step is still running.
            run(delegate { click(view, "toolStripButtonNewAssignment"); },
                save(delegate(AssignmentForm form)
                {
                    // Index 2 of the assignment-type list is the one whose value list takes this
                    // group's ID. Messages are pumped so the value combo is refilled before choose
                    // sets it.
                    ModalScript.Find<ComboBox>(form, "comboBoxAssignmentType").SelectedIndex = 2;
                    Application.DoEvents();
                    // Opens the course search modally inside this step. The second step below
                    // picks the course, so the form has a course before the remaining fields are
                    // filled.
                    ModalScript.Click(ModalScript.Find<Control>(form, "kryptonButtonCourseSearch"));
                    choose(form, "comboBoxReqTypeValues", group);
                    form.SubGroupsCheckboxState = CheckState.Checked;
                    check(form, "radioButtonRepeatEvery");
                    ModalScript.Find<KryptonNumericUpDown>(form, "numericUpDownRepeatValue").Value = 6;
                    ModalScript.Find<ComboBox>(form, "comboBoxRepeatFrequency").SelectedItem = "Months";
                    ModalScript.Find<ComboBox>(form, "comboBoxTrainingIsDue").SelectedItem = "By Specific Date";
                    // The date box shows when the program goes idle.
                    call(form, "Application_Idle", null, EventArgs.Empty);
                    ModalScript.Find<KryptonDateTimePicker>(form, "kryptonDateTimePickerSpecificDate").Value = new DateTime(2030, 5, 1);
                }),
                delegate(Form search)
                {
                    // Typing the title narrows the list, so index 0 is this test's course.
                    ModalScript.Find<TextBox>(search, "textBoxSearch").Text = "New From Tab";
                    ModalScript.Find<ListBox>(search, "listBoxItems").SelectedIndex = 0;
                    ModalScript.Find<Button>(search, "buttonOk").PerformClick();
                });
            // The newest row for this course is the one just saved, because the course is new to
            // this test.
            int templateItemID = Convert.ToInt32(BusinessEntity.ExecuteScalar("SELECT MAX(\"TrainingTemplateItemID\") FROM \"TrainingTemplateItems\" WHERE \"Course_ID\" = @p0", course));
            TrainingTemplateItems saved = load(templateItemID);
            Assert.Equal((int)TrainingTemplateItems.AssignMentTypes.Group, saved.TemplateType_ID);
            Assert.Equal(group, saved.Record_ID);
            Assert.True(saved.IncludeSubgroups);
            // Choosing "Repeat every" is stored as IsCalendarBased. The 6 and "Months" become the
            // recertification value and unit.
            Assert.True(saved.IsCalendarBased);
            Assert.Equal(6, saved.RecertificationValue);
            Assert.Equal("Months", saved.RecertificationUnit);
            Assert.Equal("By Specific Date", saved.InitialType);
            // Only the date part is compared, so any time of day the picker adds does not matter.
            Assert.Equal(new DateTime(2030, 5, 1), saved.InitialDueDate.Date);
            Assert.Contains(templateItemID, listed(view.Grid));
        }

        [Fact]
        public void NewIndividualAssignmentFromAPersonsForm()
        {
            int course = addCourse("Plan New Course");
            // A person not saved yet is saved first.
            PersonnelForm form = PersonnelFormPresenter.CreatePersonnelForm(FormMode.New, -1);
            form.Show();
            ModalScript.Find<TextBox>(form, "textBoxFirstName").Text = "Al";
            ModalScript.Find<TextBox>(form, "textBoxLastName").Text = "Plan New";
            TabControl tabs = ModalScript.Find<TabControl>(form, "tabControlPersonnel");
            tabs.SelectedTab = tabs.TabPages["tabPageTrainingPlan"];
            Application.DoEvents();
            run(delegate { click(form.TrainingPlanControl, "toolStripButtonNewPlanEntry"); },
                save(delegate(AssignmentForm assignment)
                {
                    // On a person's form the type is fixed to Individual and the person cannot be
                    // changed, so only the course is chosen.
                    Assert.False(assignment.AssignmentTypeEnabled);
                    Assert.False(assignment.PersonnelSelectionEnabled);
                    Assert.Equal("Individual", assignment.AssignmentType);
                    choose(assignment, "comboBoxCourses", course);
                }));
            // The person's Assignments grid shows the new row without a reload, with REQNAME built
            // as "Last, First".
            DataRowView row = (DataRowView)form.TrainingPlanControl.Grid.GridView.Rows[0].DataBoundItem;
            Assert.Equal(1, form.TrainingPlanControl.Grid.GridView.Rows.Count);
            Assert.Equal(course, Convert.ToInt32(row["COURSEID"]));
            Assert.Equal("Individual", Convert.ToString(row["REQTYPE"]).Trim());
            Assert.Equal(form.PersonnelID, Convert.ToInt32(row["PERSONNELID"]));
            Assert.Equal("Plan New, Al", Convert.ToString(row["REQNAME"]));
            // The tab tells the count when the program goes idle.
            typeof(GridBase).GetMethod("Application_Idle", Members).Invoke(form.TrainingPlanControl.Grid, new object[] { null, EventArgs.Empty });
            call(form.TrainingPlanControl, "Application_Idle", null, EventArgs.Empty);
            Assert.Equal("Assignments (1)", ModalScript.Find<TabControl>(form, "tabControlPersonnel").TabPages["tabPageTrainingPlan"].Text);
            close(form);
        }

        [Fact]
        public void AnInactivePersonGetsNoNewAssignment()
        {
            Personnel person = new Personnel();
            person.LoadByPrimaryKey(addPerson("Plan Inactive", -1));
            // The person is saved with status 6. The click on New then shows a message instead of
            // the assignment form.
            person.Status_ID = 6;
            person.Save();
            PersonnelForm form = personForm(person.PersonnelID);
            string caption = null;
            run(delegate { click(form.TrainingPlanControl, "toolStripButtonNewPlanEntry"); },
                delegate(Form box) { caption = box.Text; box.DialogResult = DialogResult.OK; });
            Assert.Equal("Inactive Personnel", caption);
            Assert.Equal(0, Convert.ToInt32(BusinessEntity.ExecuteScalar("SELECT COUNT(*) FROM \"TrainingTemplateItems\" WHERE \"Record_ID\" = @p0 AND \"TemplateType_ID\" = 4", person.PersonnelID)));
            close(form);
        }

        [Fact]
        public void OnlyIndividualAssignmentsAreEditedAndDeletedFromAPerson()
        {
            int group = TestDatabase.AddGroup("Plan Edit Group", -1);
            // The person belongs to the group, so the group's assignment also shows on the
            // person's grid next to their own.
            int person = addPerson("Plan Edit", group);
            int groupItem = assign(TrainingTemplateItems.AssignMentTypes.Group, group, addCourse("Plan Group Course"), false);
            int personItem = assign(TrainingTemplateItems.AssignMentTypes.Personnel, person, addCourse("Plan Own Course"), false);
            PersonnelForm form = personForm(person);
            GridBase grid = form.TrainingPlanControl.Grid;
            List<string> captions = new List<string>();
            // Each window it answers adds its caption to the list and replies Yes.
            Action<Form> answer = delegate(Form box) { captions.Add(box.Text); box.DialogResult = DialogResult.Yes; };

            select(grid, groupItem);
            run(delegate { call(grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Enter)); }, answer);
            // Delete on a group row opens two windows: a confirmation, then a refusal. That is why
            // two answers are passed. The group row still exists afterwards.
            run(delegate { call(grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Delete)); }, answer, answer);
            Assert.Equal(new List<string> { "Edit option not available", "Confirm delete", "Delete option not available" }, captions);
            Assert.Equal(1, load(groupItem).RowCount);

            select(grid, personItem);
            // Enter on the person's own row opens the assignment form with the person locked.
            // Switching to "Repeat every" must be saved as IsCalendarBased.
            run(delegate { call(grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Enter)); },
                save(delegate(AssignmentForm assignment)
                {
                    Assert.False(assignment.PersonnelSelectionEnabled);
                    check(assignment, "radioButtonRepeatEvery");
                }));
            Assert.True(load(personItem).IsCalendarBased);
            select(grid, personItem);
            // This time the Yes removes the row from the table and from the grid, leaving only the
            // group row.
            run(delegate { call(grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Delete)); }, ModalScript.Answer(DialogResult.Yes));
            Assert.Equal(0, load(personItem).RowCount);
            Assert.Equal(new List<int> { groupItem }, listed(grid));
            close(form);
        }

        [Fact]
        public void PreviewShowsThePersonsRequiredTrainingWithItsStatus()
        {
            int person = addPerson("Plan Report", -1);
            assign(TrainingTemplateItems.AssignMentTypes.Personnel, person, addCourse("Plan Report Course"), false);
            PersonnelForm form = personForm(person);
            // The print button opens its preview without a modal loop, so it is called directly
            // rather than through run.
            click(form.TrainingPlanControl, "toolStripButtonPrintTrainingPlan");
            // The preview is taken as the most recently opened form, and its first control is the
            // grid whose rows the report holds.
            PrintPreviewFormEx preview = (PrintPreviewFormEx)Application.OpenForms[Application.OpenForms.Count - 1];
            DataGridView rows = (DataGridView)preview.Controls[0];
            Assert.Equal(1, rows.Rows.Count);
            // The course has no completion record, so its status is "Due".
            Assert.Equal("Due", ((DataRowView)rows.Rows[0].DataBoundItem)["Status"]);
            Assert.Equal("Plan Report Course", ((DataRowView)rows.Rows[0].DataBoundItem)["COURSENAME"]);
            preview.Close();
            close(form);
        }

        [Fact]
        public void ExportWritesAPersonsAssignmentsToACsvFile()
        {
            int person = addPerson("Plan Export", -1);
            assign(TrainingTemplateItems.AssignMentTypes.Personnel, person, addCourse("Plan Exported Course"), false);
            PersonnelForm form = personForm(person);
            string file = Path.Combine(Path.GetTempPath(), "AssignmentTests-plan.csv");
            // Deleting any earlier file makes sure the lines read back were written by this run.
            File.Delete(file);
            run(delegate { click(form.TrainingPlanControl, "toolStripButtonExport"); },
                delegate(Form dialog)
                {
                    // The file dialog: its file name box, then Save.
                    foreach (Control control in dialog.Controls)
                    {
                        // The file-name box is the combo whose text ends in .csv without a
                        // wildcard, which tells it apart from the file-type filter, whose text
                        // contains a "*".
                        if (control is ComboBox && control.Text.EndsWith(".csv") && !control.Text.Contains("*"))
                        {
                            control.Text = file;
                        }
                    }
                    foreach (Control control in dialog.Controls)
                    {
                        if (control is Button && control.Text == "Save")
                        {
                            ((Button)control).PerformClick();
                        }
                    }
                });
            // The form is closed before the file is read. The two lines are a header and the one
            // assignment, with the course title quoted.
            close(form);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Contains("\"Plan Exported Course\"", lines[1]);
        }

        [Fact]
        public void AGroupAssignmentReachesSubgroupMembersOnlyWhenAsked()
        {
            int parent = TestDatabase.AddGroup("Reach Parent", -1);
            int member = addPerson("Reach Member", parent);
            int subgroupMember = addPerson("Reach Subgroup", TestDatabase.AddGroup("Reach Child", parent));
            int templateItemID = assign(TrainingTemplateItems.AssignMentTypes.Group, parent, addCourse("Reach Course"), false);
            // With IncludeSubgroups false, the parent group's assignment is required for its
            // direct member but not for the member of the child group.
            Assert.True(new RequiredCourses_All().LoadByPersonnelID(member, true));
            Assert.False(new RequiredCourses_All().LoadByPersonnelID(subgroupMember, true));

            refresh();
            select(view.Grid, templateItemID);
            run(delegate { call(view.Grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Enter)); },
                save(delegate(AssignmentForm form)
                {
                    // The form opens showing the stored unchecked state. Checking it and saving
                    // makes the same assignment reach the subgroup member too, while the direct
                    // member keeps it.
                    Assert.Equal(CheckState.Unchecked, form.SubGroupsCheckboxState);
                    form.SubGroupsCheckboxState = CheckState.Checked;
                }));
            Assert.True(new RequiredCourses_All().LoadByPersonnelID(subgroupMember, true));
            Assert.True(new RequiredCourses_All().LoadByPersonnelID(member, true));
        }

        [Fact]
        public void StatusAndExpirationFollowTheRecordsAndTheRecurrence()
        {
            int person = addPerson("Status", -1);
            // The three courses are yearly, two-yearly and not done. For a completion 400 days
            // ago, the yearly course expired about 35 days ago, while the two-yearly one expires
            // in about 330 days.
            DateTime completed = DateTime.Today.AddDays(-400);
            int[] courses = { addCourse("Status Yearly"), addCourse("Status Two Yearly"), addCourse("Status Not Done") };
            for (int i = 0; i < courses.Length; i++)
            {
                TrainingTemplateItems item = load(assign(TrainingTemplateItems.AssignMentTypes.Personnel, person, courses[i], false));
                item.IsCalendarBased = true;
                // The recertification value is i + 1, so the first course repeats every 1 year and
                // the second every 2. The unit stays the "Years" that assign sets.
                item.RecertificationValue = i + 1;
                item.Save();
            }
            for (int i = 0; i < 2; i++)
            {
                // Completion records are written only for the first two courses, so the third has
                // none.
                BusinessEntity.ExecuteNonQuery("INSERT INTO \"Transcript\" (\"Personnel_ID\", \"Course_ID\", \"Status_ID\", \"CompletionDate\") VALUES (@p0, @p1, 2, @p2)", person, courses[i], completed);
            }
            RequiredCoursesAllWithRequiredVersion plan = new RequiredCoursesAllWithRequiredVersion(person);
            // Status and EXPIRATIONDATE are filled in by this call. The rows are then keyed by
            // COURSEID, so the asserts do not depend on row order.
            plan.UpdateForStatusReport();
            Dictionary<int, DataRow> rows = new Dictionary<int, DataRow>();
            foreach (DataRow row in plan.DefaultView.Table.Rows)
            {
                rows[Convert.ToInt32(row["COURSEID"])] = row;
            }
            Assert.Equal("Overdue", rows[courses[0]]["Status"]);
            Assert.Equal(completed.AddYears(1), rows[courses[0]]["EXPIRATIONDATE"]);
            Assert.Equal("Current", rows[courses[1]]["Status"]);
            Assert.Equal(completed.AddYears(2), rows[courses[1]]["EXPIRATIONDATE"]);
            Assert.Equal("Due", rows[courses[2]]["Status"]);
            // A course never completed is "Due", with today as its expiration date.
            Assert.Equal(DateTime.Today, rows[courses[2]]["EXPIRATIONDATE"]);
        }

        [Fact]
        public void EnterEditsTheAssignmentAndItsRowFollows()
        {
            int templateItemID = assign(TrainingTemplateItems.AssignMentTypes.Group, TestDatabase.AddGroup("Edit Group", -1), addCourse("Edit Course"), false);
            TrainingTemplateItems item = load(templateItemID);
            // A specific due date is stored first, so the test can show that editing the
            // recurrence leaves it unchanged.
            item.InitialType = "By Specific Date";
            item.InitialDueDate = new DateTime(2031, 2, 3);
            item.Save();
            refresh();
            select(view.Grid, templateItemID);
            run(delegate { call(view.Grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Enter)); },
                save(delegate(AssignmentForm form)
                {
                    Assert.Equal("Group", form.AssignmentType);
                    // "When version changes" is saved as IsVersionBased. The grid row's RECURRENCE
                    // text changes to match without a refresh.
                    check(form, "radioButtonWhenVersionChanges");
                }));
            Assert.True(load(templateItemID).IsVersionBased);
            Assert.Equal(new DateTime(2031, 2, 3), load(templateItemID).InitialDueDate.Date);
            DataRowView row = (DataRowView)view.Grid.GridView.Rows[listed(view.Grid).IndexOf(templateItemID)].DataBoundItem;
            Assert.Equal("When version changes", row["RECURRENCE"]);
        }

        [Fact]
        public void DeleteRemovesTheSelectedAssignments()
        {
            int templateItemID = assign(TrainingTemplateItems.AssignMentTypes.Group, TestDatabase.AddGroup("Delete Group", -1), addCourse("Delete Course"), false);
            refresh();
            select(view.Grid, templateItemID);
            // The toolbar Delete acts on the selected rows after a Yes to its confirmation.
            run(delegate { click(view, "toolStripButtonDeleteAssignment"); }, ModalScript.Answer(DialogResult.Yes));
            Assert.Equal(0, load(templateItemID).RowCount);
            Assert.DoesNotContain(templateItemID, listed(view.Grid));
        }

        [Fact]
        public void ExportWritesTheAssignmentsToACsvFile()
        {
            int templateItemID = assign(TrainingTemplateItems.AssignMentTypes.Group, TestDatabase.AddGroup("Export Group", -1), addCourse("Exported Assignment"), false);
            refresh();
            select(view.Grid, templateItemID);
            string file = Path.Combine(Path.GetTempPath(), "AssignmentTests-assignments.csv");
            File.Delete(file);
            run(delegate { click(view, "toolStripButtonExportAssignments"); },
                delegate(Form dialog)
                {
                    ((ExportForm)dialog).FileName = file;
                    CheckedListBox columns = ModalScript.Find<CheckedListBox>(dialog, "checkedListBoxColumns");
                    for (int i = 0; i < columns.Items.Count; i++)
                    {
                        // Only COURSENAME and REQNAME are left checked. The asserted line holds
                        // the group name and then the course title, each quoted.
                        columns.SetItemChecked(i, (string)columns.Items[i] == "COURSENAME" || (string)columns.Items[i] == "REQNAME");
                    }
                    ModalScript.Find<Button>(dialog, "buttonOk").PerformClick();
                },
                ModalScript.Answer(DialogResult.OK));
            Assert.Contains("\"Export Group\",\"Exported Assignment\"", File.ReadAllLines(file));
        }
    }
}
