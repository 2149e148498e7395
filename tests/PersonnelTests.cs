/*
 * Tests the Personnel tab through the same form and presenter objects the program uses. Private
 * event handlers and fields are reached by reflection through ModalScript.Call and
 * ModalScript.Field, and any dialog they open is answered by a ModalScript step. Each test adds
 * its own people and groups through TestDatabase, then reads the result back from the view's grid
 * or from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls.Personnel;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// The Personnel tab: the main window is built and logged in as the program does it, so the
    /// personnel presenter is the one Program.CreatePresenters makes.
    /// </summary>
    public class PersonnelTests
    {
        /// <summary>
        /// Static, and reassigned by every constructor call, so View always refers to the current
        /// test's window.
        /// </summary>
        private static MainForm mainForm;

        public PersonnelTests()
        {
            TestDatabase.Open();
            mainForm = TestDatabase.MainView();
            UserAccount.Login("admin", "admin");
            // tabControlMain is read from a private field, and the Personnel tab is selected
            // before any test touches the view.
            TabControl tabs = ModalScript.Field<TabControl>(mainForm, "tabControlMain");
            tabs.SelectedTab = tabs.TabPages["tabPagePersonnel"];
        }

        private static PersonnelView View
        {
            get { return mainForm.PersonnelView; }
        }

        /// <summary>
        /// Reads DISPLAYNAME, formatted "Last, First" as the tests expect, from each bound row in
        /// grid order, so it reflects the view's current group, search and status filters.
        /// </summary>
        private static List<string> ListedNames()
        {
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in View.Grid.GridView.Rows)
            {
                names.Add(Convert.ToString(((DataRowView)row.DataBoundItem)["DISPLAYNAME"]));
            }
            return names;
        }

        /// <summary>
        /// Clears IsDirty before disposing, including forms whose save failed, so any unsaved
        /// changes are dropped with the form.
        /// </summary>
        private static void Close(PersonnelForm form)
        {
            form.IsDirty = false;
            form.Dispose();
        }

        private static PersonnelForm OpenForm(FormMode mode, int personnelID)
        {
            // With FormMode.New the ID is passed as -1, since no person exists yet.
            PersonnelForm form = PersonnelFormPresenter.CreatePersonnelForm(mode, personnelID);
            form.Show();
            return form;
        }

        [Fact]
        public void BrowseByGroupSearchFilterAndRefresh()
        {
            // Parent -1 puts the group at the top level, and the child group sits under it.
            int parent = TestDatabase.AddGroup("Browse Parent", -1);
            int child = TestDatabase.AddGroup("Browse Child", parent);
            TestDatabase.AddPerson("Ann", "Browse", parent);
            TestDatabase.AddPerson("Ben", "Browse", child);
            Personnel gone = TestDatabase.AddPerson("Cy", "Browse", child);
            // Cy is given status 6. The assertions below expect him to be left out of the default
            // list and to be the one person listed under the Inactive filter.
            gone.Status_ID = 6;
            gone.Save();
            // The view is refreshed so it loads the people just added.
            ModalScript.Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);

            View.PersonnelTreeView.SelectedGroupID = parent;
            // Selecting the parent group lists members of its child group too, so Ann and Ben both
            // show.
            Assert.Equal(new List<string> { "Browse, Ann", "Browse, Ben" }, ListedNames());

            View.SearchBox.Text = "Ben";
            Assert.Equal(new List<string> { "Browse, Ben" }, ListedNames());
            // The search box gets its default text back, which clears the name filter before the
            // status buttons are tried.
            View.SearchBox.Text = View.SearchBox.DefaultText;
            // Each status handler is called with its own button field as the sender.
            ModalScript.Call(View, "buttonSpecInactive_Click", ModalScript.Field<object>(View, "buttonSpecInactive"), EventArgs.Empty);
            Assert.Equal(new List<string> { "Browse, Cy" }, ListedNames());
            ModalScript.Call(View, "buttonSpecAll_Click", ModalScript.Field<object>(View, "buttonSpecAll"), EventArgs.Empty);
            Assert.Equal(3, ListedNames().Count);

            TestDatabase.AddPerson("Dee", "Browse", child);
            // Dee was added after the last load, so only a refresh takes the count from 3 to 4.
            ModalScript.Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            Assert.Equal(4, ListedNames().Count);
            // The view is switched back to the Active filter.
            ModalScript.Call(View, "buttonSpecActive_Click", ModalScript.Field<object>(View, "buttonSpecActive"), EventArgs.Empty);
        }

        [Fact]
        public void AddPersonWithNewGroupTypedInTheForm()
        {
            PersonnelForm form = OpenForm(FormMode.New, -1);
            ModalScript.Field<TextBox>(form, "textBoxFirstName").Text = "Jane";
            TextBox lastName = ModalScript.Field<TextBox>(form, "textBoxLastName");
            lastName.Text = "Richardson";
            // The login name is rebuilt here by the key handler; Jane Richardson is expected to
            // give "jrichard".
            ModalScript.Call(form, "updateLoginName", lastName, new KeyEventArgs(Keys.N));
            // The group name is typed rather than picked, so saving opens a PersonnelGroupForm,
            // and the single step accepts it with OK.
            form.PersonnelGroupText = "Typed Group";
            ModalScript.Play(delegate { Assert.True(PersonnelFormPresenter.SavePersonnelForm(form)); },
                delegate(Form groupForm) { ((PersonnelGroupForm)groupForm).DialogResult = DialogResult.OK; });
            Close(form);

            Personnel saved = new Personnel();
            saved.LoadByPrimaryKey(form.PersonnelID);
            Assert.Equal("jrichard", saved.LOGINNAME);
            // No personnel number was typed, yet the saved person is expected to get one.
            Assert.False(saved.IsColumnNull(Personnel.ColumnNames.PersonnelBarcode));
            Assert.Equal("Typed Group", PersonnelGroups.GetPersonnelGroupNameByID(saved.PersonnelGroup_ID));
        }

        [Fact]
        public void SaveAndCloseAPersonWithoutALoginNameClosesTheForm()
        {
            PersonnelForm form = OpenForm(FormMode.New, -1);
            ModalScript.Field<TextBox>(form, "textBoxFirstName").Text = "Boris";
            ModalScript.Field<TextBox>(form, "textBoxLastName").Text = "Kral";
            // The login name is cleared, so the person is saved without one and LOGINNAME stays
            // null.
            ModalScript.Field<TextBox>(form, "textBoxLoginName").Text = string.Empty;
            ModalScript.Play(delegate
            {
                ModalScript.Field<ToolStripButton>(form, "toolStripButtonSaveAndClosePersonnel").PerformClick();
                // DoEvents lets the close queued by Save and Close run before the IsDisposed
                // check. With no steps, any dialog shown here would fail the test.
                Application.DoEvents();
            });
            Assert.True(form.IsDisposed);
            Personnel saved = new Personnel();
            Assert.True(saved.LoadByPrimaryKey(form.PersonnelID));
            Assert.True(saved.IsColumnNull(Personnel.ColumnNames.LOGINNAME));
        }

        [Fact]
        public void SaveShowsTheMessageForADuplicatePersonnelNumber()
        {
            Personnel first = TestDatabase.AddPerson("Dup", "One", -1);
            PersonnelForm form = OpenForm(FormMode.New, -1);
            ModalScript.Field<TextBox>(form, "textBoxFirstName").Text = "Dup";
            // Manual numbering lets the typed number be used, so it collides with the first
            // person's barcode.
            ModalScript.Field<RadioButton>(form, "radioButtonManual").Checked = true;
            ModalScript.Field<TextBox>(form, "textBoxPersonnelNumber").Text = first.PersonnelBarcode;
            string caption = null;
            ModalScript.Play(delegate { Assert.False(PersonnelFormPresenter.SavePersonnelForm(form)); },
                delegate(Form box) { caption = box.Text; box.DialogResult = DialogResult.OK; });
            Assert.Equal("Duplicate personnel number", caption);
            Close(form);
        }

        [Fact]
        public void EditJobRolesAndStatusOfAPerson()
        {
            PickListValues role = new PickListValues();
            // A new job-role value is added to the job-role pick list so the form has a role to
            // tick.
            role.AddNew();
            role.PickList_ID = PickListValues.JobRolePickListID;
            role.DisplayText = "Welder";
            role.Save();
            Personnel person = TestDatabase.AddPerson("Job", "Roles", -1);

            PersonnelForm form = OpenForm(FormMode.Edit, person.PersonnelID);
            // IsMember is ticked only for the new role and cleared for all others, so the saved
            // summary is expected to be exactly "Welder".
            foreach (DataRowView row in form.JobRolesDataSource.DefaultView)
            {
                row["IsMember"] = Convert.ToInt32(row["PickListValueID"]) == role.PickListValueID;
            }
            ComboBox status = ModalScript.Field<ComboBox>(form.PersonnelGeneralControl, "comboBoxStatus");
            status.SelectedValue = 6;
            Assert.True(PersonnelFormPresenter.SavePersonnelForm(form));
            Close(form);

            PersonnelDataView saved = new PersonnelDataView(person.PersonnelID);
            Assert.Equal("Welder", saved.JOBROLESUMMARY);
            Assert.Equal(6, saved.PERSONNELSTATUSID);
        }

        [Fact]
        public void SetPasswordFromThePersonnelForm()
        {
            Personnel person = TestDatabase.AddPerson("Pass", "Word", -1);
            person.LOGINNAME = "pword";
            person.Save();
            PersonnelForm form = OpenForm(FormMode.Edit, person.PersonnelID);
            // Calling the button handler opens the password dialog. The step fills both boxes with
            // the same value and closes it with OK.
            ModalScript.Play(delegate { ModalScript.Call(form, "kryptonButtonSetPassword_Click", null, EventArgs.Empty); }, delegate(Form dialog)
            {
                ModalScript.Field<TextBox>(dialog, "textBoxPassword").Text = "secret";
                ModalScript.Field<TextBox>(dialog, "textBoxConfirmPassword").Text = "secret";
                dialog.DialogResult = DialogResult.OK;
            });
            Close(form);
            Assert.True(UserAccount.CheckLogin("pword", "secret"));
        }

        [Fact]
        public void DeleteSelectedPersonnel()
        {
            Personnel person = TestDatabase.AddPerson("Del", "Eted", -1);
            ModalScript.Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            // -1 is the group the person was added under, so the new row is in the grid.
            View.PersonnelTreeView.SelectedGroupID = -1;
            View.Grid.GridView.ClearSelection();
            foreach (DataGridViewRow row in View.Grid.GridView.Rows)
            {
                // Only this person's row is left selected, so the delete handler removes just that
                // one.
                row.Selected = Convert.ToInt32(((DataRowView)row.DataBoundItem)["PERSONNELID"]) == person.PersonnelID;
            }
            // The delete confirmation is answered Yes.
            ModalScript.Play(delegate { ModalScript.Call(View, "toolStripButtonDeletePersonnel_Click", null, EventArgs.Empty); }, ModalScript.Answer(DialogResult.Yes));
            Assert.False(new Personnel().LoadByPrimaryKey(person.PersonnelID));
            Assert.DoesNotContain("Eted, Del", ListedNames());
        }

        [Fact]
        public void AddEditMoveAndDeletePersonnelGroups()
        {
            int target = TestDatabase.AddGroup("Group Target", -1);
            ModalScript.Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            View.PersonnelTreeView.SelectedGroupID = -1;
            // The new group is created and then selected in the view, which is why
            // SelectedPersonnelGroupID returns its ID.
            ModalScript.Play(delegate { ModalScript.Call(View.PersonnelTreeView, "toolStripButtonNewPersonnelGroup_Click", null, EventArgs.Empty); },
                delegate(Form dialog) { ((PersonnelGroupForm)dialog).PersonnelGroupText = "Made Here"; dialog.DialogResult = DialogResult.OK; });
            int made = View.SelectedPersonnelGroupID;
            Assert.Equal("Made Here", PersonnelGroups.GetPersonnelGroupNameByID(made));

            // The edit dialog renames the selected group and moves it under the target group in
            // one step.
            ModalScript.Play(delegate { ModalScript.Call(View.PersonnelTreeView, "treeView1_EditItemClicked", null, EventArgs.Empty); }, delegate(Form dialog)
            {
                ((PersonnelGroupForm)dialog).PersonnelGroupText = "Renamed";
                ((PersonnelGroupForm)dialog).ParentPersonnelGroupID = target;
                dialog.DialogResult = DialogResult.OK;
            });
            PersonnelGroups group = new PersonnelGroups();
            group.LoadByPrimaryKey(made);
            Assert.Equal("Renamed", group.PersonnelGroupName);
            Assert.Equal(target, group.ParentPersonnelGroup_ID);

            TreeView tree = ModalScript.Field<TreeView>(View.PersonnelTreeView, "treeView1");
            ModalScript.Call(View.PersonnelTreeView, "treeView1_TreeViewNodeDropped", tree,
                new TelreRo.Common.Forms.TreeNodeDroppedEventArgs(tree.Nodes.Find(made.ToString(), true)[0], tree.Nodes[0]));
            group.LoadByPrimaryKey(made);
            Assert.Equal(-1, group.ParentPersonnelGroup_ID);

            // The view is refreshed so the moved group is found before it is selected for
            // deletion.
            ModalScript.Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            View.PersonnelTreeView.SelectedGroupID = made;
            ModalScript.Play(delegate { ModalScript.Call(View.PersonnelTreeView, "treeView1_DeleteItemClicked", null, EventArgs.Empty); }, ModalScript.Answer(DialogResult.Yes));
            // A deleted group's name lookup returns an empty string.
            Assert.Equal(string.Empty, PersonnelGroups.GetPersonnelGroupNameByID(made));
        }

        [Fact]
        public void UntickingSupervisorReassignsTheDirectReports()
        {
            Personnel boss = TestDatabase.AddPerson("Old", "Boss", -1);
            Personnel next = TestDatabase.AddPerson("New", "Boss", -1);
            Personnel report = TestDatabase.AddPerson("Direct", "Report", -1);
            report.SUPERVISOR_ID = boss.PersonnelID;
            report.Save();
            boss.IsSupervisor = true;
            // The boss is marked as a supervisor only after the report points at him, so unticking
            // it finds a direct report to move.
            boss.Save();

            PersonnelForm form = OpenForm(FormMode.Edit, boss.PersonnelID);
            // Unticking the box opens the reassignment dialog. The steps pick the new supervisor,
            // answer the confirmation with Yes and close the final message with OK, in that order.
            ModalScript.Play(delegate { ModalScript.Field<CheckBox>(form, "kryptonCheckBoxIsSupervisor").Checked = false; }, delegate(Form dialog)
            {
                ModalScript.Field<ComboBox>(dialog, "kryptonComboBoxToSupervisor").SelectedValue = next.PersonnelID;
                ModalScript.Call(dialog, "buttonOk_Click", null, EventArgs.Empty);
            }, ModalScript.Answer(DialogResult.Yes), ModalScript.Answer(DialogResult.OK));
            Close(form);

            // The old boss has no direct reports left, and the report now points at the new
            // supervisor.
            Assert.False(Personnel.HasDirectReports(boss.PersonnelID));
            report.LoadByPrimaryKey(report.PersonnelID);
            Assert.Equal(next.PersonnelID, report.SUPERVISOR_ID);
        }

        [Fact]
        public void TheLastSystemAdministratorKeepsTheRole()
        {
            PersonnelForm form = OpenForm(FormMode.Edit, 1);
            foreach (DataRowView row in form.SystemRolesDataSource.DefaultView)
            {
                // Every system role except System Administrator is ticked, so only that role is
                // removed from personnel 1.
                row["IsMember"] = Convert.ToInt32(row["PickListValueID"]) != TelreRo.TrainingManager.BLL.PersonnelSystemRoles.SystemAdministratorRoleID;
            }
            // Saving throws and leaves the data unchanged, so exactly one active system
            // administrator remains.
            Assert.Throws<CannotRemoveLastSystemAdministratorException>(delegate { form.PersonnelGeneralControl.SaveChanges(); });
            Close(form);
            Assert.True(Personnel.OnlyOneActiveSysAdminInDatabase());
        }

        [Fact]
        public void ASystemRoleNeedsASavedLogin()
        {
            Personnel person = TestDatabase.AddPerson("No", "Login", -1);
            PersonnelForm form = OpenForm(FormMode.Edit, person.PersonnelID);
            foreach (DataRowView row in form.SystemRolesDataSource.DefaultView)
            {
                // Only the Training Records Administrator role is ticked, for a person who has no
                // login name.
                row["IsMember"] = Convert.ToInt32(row["PickListValueID"]) == TelreRo.TrainingManager.BLL.PersonnelSystemRoles.TrainingRecordsAdministratorRoleID;
            }
            Assert.Throws<InvalidLoginNameException>(delegate { form.PersonnelGeneralControl.SaveChanges(); });
            Close(form);
        }
    }
}
