using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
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
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        private static MainForm mainForm;

        public PersonnelTests()
        {
            TestDatabase.Open();
            mainForm = TestDatabase.MainView();
            UserAccount.Login("admin", "admin");
            TabControl tabs = Field<TabControl>(mainForm, "tabControlMain");
            tabs.SelectedTab = tabs.TabPages["tabPagePersonnel"];
        }

        private static PersonnelView View
        {
            get { return mainForm.PersonnelView; }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Hidden).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Hidden).Invoke(owner, args);
        }

        /// <summary>
        /// Answers the modal windows that open next, in order, from a timer.
        /// </summary>
        private static void Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Form handled = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible)
                    {
                        top = form;
                    }
                }
                if (top == null || top == handled)
                {
                    return;
                }
                handled = top;
                // Run after the tick, so that a window the step opens gets ticks of its own.
                top.BeginInvoke(queue.Dequeue(), top);
                if (queue.Count == 0)
                {
                    timer.Stop();
                }
            };
            timer.Start();
        }

        private static Action<Form> Reply(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }

        private static Personnel AddPerson(string first, string last, int groupID)
        {
            Personnel person = new Personnel();
            person.AddNew();
            person.FirstName = first;
            person.LastName = last;
            person.AutoBarcode = true;
            if (groupID > 0)
            {
                person.PersonnelGroup_ID = groupID;
            }
            person.Save();
            return person;
        }

        private static int AddGroup(string name, int parentID)
        {
            PersonnelGroups group = new PersonnelGroups();
            group.AddNew();
            group.PersonnelGroupName = name;
            group.ParentPersonnelGroup_ID = parentID;
            group.Save();
            return group.PersonnelGroupID;
        }

        private static List<string> ListedNames()
        {
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in View.Grid.GridView.Rows)
            {
                names.Add(Convert.ToString(((DataRowView)row.DataBoundItem)["DISPLAYNAME"]));
            }
            return names;
        }

        private static void Close(PersonnelForm form)
        {
            form.IsDirty = false;
            form.Dispose();
        }

        private static PersonnelForm OpenForm(FormMode mode, int personnelID)
        {
            PersonnelForm form = PersonnelFormPresenter.CreatePersonnelForm(mode, personnelID);
            form.Show();
            return form;
        }

        [Fact]
        public void BrowseByGroupSearchFilterAndRefresh()
        {
            int parent = AddGroup("Browse Parent", -1);
            int child = AddGroup("Browse Child", parent);
            AddPerson("Ann", "Browse", parent);
            AddPerson("Ben", "Browse", child);
            Personnel gone = AddPerson("Cy", "Browse", child);
            gone.Status_ID = 6;
            gone.Save();
            Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);

            View.PersonnelTreeView.SelectedGroupID = parent;
            Assert.Equal(new List<string> { "Browse, Ann", "Browse, Ben" }, ListedNames());

            View.SearchBox.Text = "Ben";
            Assert.Equal(new List<string> { "Browse, Ben" }, ListedNames());
            View.SearchBox.Text = View.SearchBox.DefaultText;
            Call(View, "buttonSpecInactive_Click", Field<object>(View, "buttonSpecInactive"), EventArgs.Empty);
            Assert.Equal(new List<string> { "Browse, Cy" }, ListedNames());
            Call(View, "buttonSpecAll_Click", Field<object>(View, "buttonSpecAll"), EventArgs.Empty);
            Assert.Equal(3, ListedNames().Count);

            AddPerson("Dee", "Browse", child);
            Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            Assert.Equal(4, ListedNames().Count);
            Call(View, "buttonSpecActive_Click", Field<object>(View, "buttonSpecActive"), EventArgs.Empty);
        }

        [Fact]
        public void AddPersonWithNewGroupTypedInTheForm()
        {
            PersonnelForm form = OpenForm(FormMode.New, -1);
            Field<TextBox>(form, "textBoxFirstName").Text = "Jane";
            TextBox lastName = Field<TextBox>(form, "textBoxLastName");
            lastName.Text = "Richardson";
            Call(form, "updateLoginName", lastName, new KeyEventArgs(Keys.N));
            form.PersonnelGroupText = "Typed Group";
            Answer(delegate(Form groupForm) { ((PersonnelGroupForm)groupForm).DialogResult = DialogResult.OK; });

            Assert.True(PersonnelFormPresenter.SavePersonnelForm(form));
            Close(form);

            Personnel saved = new Personnel();
            saved.LoadByPrimaryKey(form.PersonnelID);
            Assert.Equal("jrichard", saved.LOGINNAME);
            Assert.False(saved.IsColumnNull(Personnel.ColumnNames.PersonnelBarcode));
            Assert.Equal("Typed Group", PersonnelGroups.GetPersonnelGroupNameByID(saved.PersonnelGroup_ID));
        }

        [Fact]
        public void SaveShowsTheMessageForADuplicatePersonnelNumber()
        {
            Personnel first = AddPerson("Dup", "One", -1);
            PersonnelForm form = OpenForm(FormMode.New, -1);
            Field<TextBox>(form, "textBoxFirstName").Text = "Dup";
            Field<RadioButton>(form, "radioButtonManual").Checked = true;
            Field<TextBox>(form, "textBoxPersonnelNumber").Text = first.PersonnelBarcode;
            string caption = null;
            Answer(delegate(Form box) { caption = box.Text; box.DialogResult = DialogResult.OK; });

            Assert.False(PersonnelFormPresenter.SavePersonnelForm(form));
            Assert.Equal("Duplicate personnel number", caption);
            Close(form);
        }

        [Fact]
        public void EditJobRolesAndStatusOfAPerson()
        {
            PickListValues role = new PickListValues();
            role.AddNew();
            role.PickList_ID = 3;
            role.DisplayText = "Welder";
            role.Save();
            Personnel person = AddPerson("Job", "Roles", -1);

            PersonnelForm form = OpenForm(FormMode.Edit, person.PersonnelID);
            foreach (DataRowView row in form.JobRolesDataSource.DefaultView)
            {
                row["IsMember"] = Convert.ToInt32(row["PickListValueID"]) == role.PickListValueID;
            }
            ComboBox status = Field<ComboBox>(form.PersonnelGeneralControl, "comboBoxStatus");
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
            Personnel person = AddPerson("Pass", "Word", -1);
            person.LOGINNAME = "pword";
            person.Save();
            PersonnelForm form = OpenForm(FormMode.Edit, person.PersonnelID);
            Answer(delegate(Form dialog)
            {
                Field<TextBox>(dialog, "textBoxPassword").Text = "secret";
                Field<TextBox>(dialog, "textBoxConfirmPassword").Text = "secret";
                dialog.DialogResult = DialogResult.OK;
            });

            Call(form, "kryptonButtonSetPassword_Click", null, EventArgs.Empty);
            Close(form);
            Assert.True(UserAccount.CheckLogin("pword", "secret"));
        }

        [Fact]
        public void DeleteSelectedPersonnel()
        {
            Personnel person = AddPerson("Del", "Eted", -1);
            Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            View.PersonnelTreeView.SelectedGroupID = -1;
            View.Grid.GridView.ClearSelection();
            foreach (DataGridViewRow row in View.Grid.GridView.Rows)
            {
                row.Selected = Convert.ToInt32(((DataRowView)row.DataBoundItem)["PERSONNELID"]) == person.PersonnelID;
            }
            Answer(Reply(DialogResult.Yes));

            Call(View, "toolStripButtonDeletePersonnel_Click", null, EventArgs.Empty);
            Assert.False(new Personnel().LoadByPrimaryKey(person.PersonnelID));
            Assert.DoesNotContain("Eted, Del", ListedNames());
        }

        [Fact]
        public void AddEditMoveAndDeletePersonnelGroups()
        {
            int target = AddGroup("Group Target", -1);
            Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            View.PersonnelTreeView.SelectedGroupID = -1;
            Answer(delegate(Form dialog) { ((PersonnelGroupForm)dialog).PersonnelGroupText = "Made Here"; dialog.DialogResult = DialogResult.OK; });
            Call(View.PersonnelTreeView, "toolStripButtonNewPersonnelGroup_Click", null, EventArgs.Empty);
            int made = View.SelectedPersonnelGroupID;
            Assert.Equal("Made Here", PersonnelGroups.GetPersonnelGroupNameByID(made));

            Answer(delegate(Form dialog)
            {
                ((PersonnelGroupForm)dialog).PersonnelGroupText = "Renamed";
                ((PersonnelGroupForm)dialog).ParentPersonnelGroupID = target;
                dialog.DialogResult = DialogResult.OK;
            });
            Call(View.PersonnelTreeView, "treeView1_EditItemClicked", null, EventArgs.Empty);
            PersonnelGroups group = new PersonnelGroups();
            group.LoadByPrimaryKey(made);
            Assert.Equal("Renamed", group.PersonnelGroupName);
            Assert.Equal(target, group.ParentPersonnelGroup_ID);

            TreeView tree = Field<TreeView>(View.PersonnelTreeView, "treeView1");
            Call(View.PersonnelTreeView, "treeView1_TreeViewNodeDropped", tree,
                new TelreRo.Common.Forms.TreeNodeDroppedEventArgs(tree.Nodes.Find(made.ToString(), true)[0], tree.Nodes[0]));
            group.LoadByPrimaryKey(made);
            Assert.Equal(-1, group.ParentPersonnelGroup_ID);

            Call(View, "toolStripButtonRefresh_Click", null, EventArgs.Empty);
            View.PersonnelTreeView.SelectedGroupID = made;
            Answer(Reply(DialogResult.Yes));
            Call(View.PersonnelTreeView, "treeView1_DeleteItemClicked", null, EventArgs.Empty);
            Assert.Equal(string.Empty, PersonnelGroups.GetPersonnelGroupNameByID(made));
        }

        [Fact]
        public void UntickingSupervisorReassignsTheDirectReports()
        {
            Personnel boss = AddPerson("Old", "Boss", -1);
            Personnel next = AddPerson("New", "Boss", -1);
            Personnel report = AddPerson("Direct", "Report", -1);
            report.SUPERVISOR_ID = boss.PersonnelID;
            report.Save();
            boss.IsSupervisor = true;
            boss.Save();

            PersonnelForm form = OpenForm(FormMode.Edit, boss.PersonnelID);
            Answer(delegate(Form dialog)
            {
                Field<ComboBox>(dialog, "kryptonComboBoxToSupervisor").SelectedValue = next.PersonnelID;
                Call(dialog, "buttonOk_Click", null, EventArgs.Empty);
            }, Reply(DialogResult.Yes), Reply(DialogResult.OK));
            Field<CheckBox>(form, "kryptonCheckBoxIsSupervisor").Checked = false;
            Close(form);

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
                row["IsMember"] = Convert.ToInt32(row["PickListValueID"]) != 19;
            }
            Assert.Throws<CannotRemoveLastSystemAdministratorException>(delegate { form.PersonnelGeneralControl.SaveChanges(); });
            Close(form);
            Assert.True(Personnel.OnlyOneActiveSysAdminInDatabase());
        }

        [Fact]
        public void ASystemRoleNeedsASavedLogin()
        {
            Personnel person = AddPerson("No", "Login", -1);
            PersonnelForm form = OpenForm(FormMode.Edit, person.PersonnelID);
            foreach (DataRowView row in form.SystemRolesDataSource.DefaultView)
            {
                row["IsMember"] = Convert.ToInt32(row["PickListValueID"]) == 20;
            }
            Assert.Throws<InvalidLoginNameException>(delegate { form.PersonnelGeneralControl.SaveChanges(); });
            Close(form);
        }
    }
}
