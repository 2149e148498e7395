using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// The course catalogue tab, driven through the main window as the program builds it.
    /// </summary>
    public class CourseCatalogTests
    {
        private static MainForm mainForm;
        private static Timer dialogTimer;

        public CourseCatalogTests()
        {
            TestDatabase.Open();
            mainForm = TestDatabase.MainView();
            UserAccount.Login("admin", "admin");
            // A course form an earlier test left open would take part in this one.
            foreach (CourseForm form in courseForms())
            {
                form.IsDirty = false;
                form.Close();
            }
            Application.DoEvents();
        }

        private static CourseCatalogView view
        {
            get { return mainForm.CourseCatalogView; }
        }

        private static KZTreeView tree
        {
            get { return find<KZTreeView>(view, "treeView1"); }
        }

        private static T find<T>(Control parent, string name) where T : class
        {
            return parent.Controls.Find(name, true)[0] as T;
        }

        private static void click(Control parent, string toolStrip, string item)
        {
            find<ToolStrip>(parent, toolStrip).Items[item].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Calls a method the program calls on input, such as a control's OnDragDrop.
        /// </summary>
        private static void call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            Application.DoEvents();
        }

        /// <summary>
        /// Handles the modal dialogs that open next, one action each, in order. The queue left
        /// holds the actions whose dialog never opened.
        /// </summary>
        private static Queue<Action<Form>> onDialogs(params Action<Form>[] actions)
        {
            Queue<Action<Form>> pending = new Queue<Action<Form>>(actions);
            List<Form> handled = new List<Form>();
            if (dialogTimer != null)
            {
                dialogTimer.Dispose();
            }
            Timer timer = new Timer();
            dialogTimer = timer;
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && !handled.Contains(form))
                    {
                        handled.Add(form);
                        pending.Dequeue()(form);
                        if (pending.Count == 0)
                        {
                            timer.Dispose();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            return pending;
        }

        private static Action<Form> answer(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }

        private static Action<Form> accept(Action<Form> fill)
        {
            return delegate(Form form)
            {
                fill(form);
                find<Button>(form, "buttonOk").PerformClick();
            };
        }

        private static int addCategory(string name, int parentID)
        {
            CourseCategoryForm form = new CourseCategoryForm();
            form.CourseCategoryText = name;
            form.ParentCourseCategoryID = parentID;
            return CourseCatalogPresenter.AddCourseCategory(form);
        }

        private static int addCourse(string title, int categoryID)
        {
            Courses course = new Courses();
            course.AddNew();
            course.CourseTitle = title;
            course.AutoBarcode = true;
            course.CourseCategory_ID = categoryID;
            course.Save();
            return course.CourseID;
        }

        /// <summary>
        /// A new course in a category of its own, listed and selected.
        /// </summary>
        private static int listedCourse(string title)
        {
            int category = addCategory(title + " Category", -1);
            int course = addCourse(title, category);
            showCategory(category);
            selectCourse(title);
            return course;
        }

        private static void showCategory(int categoryID)
        {
            tree.SelectedNode = tree.Nodes[0];
            tree.SelectedNode = tree.Nodes.Find(categoryID.ToString(), true)[0];
            Application.DoEvents();
        }

        private static List<string> listedTitles()
        {
            List<string> titles = new List<string>();
            foreach (DataGridViewRow row in view.Grid.GridView.Rows)
            {
                titles.Add(Convert.ToString(((DataRowView)row.DataBoundItem)["COURSETITLE"]));
            }
            return titles;
        }

        private static List<string> titles(params string[] courseTitles)
        {
            return new List<string>(courseTitles);
        }

        private static void selectCourse(string title)
        {
            foreach (DataGridViewRow row in view.Grid.GridView.Rows)
            {
                row.Selected = Convert.ToString(((DataRowView)row.DataBoundItem)["COURSETITLE"]) == title;
            }
        }

        private static Courses loadCourse(int courseID)
        {
            Courses course = new Courses();
            course.LoadByPrimaryKey(courseID);
            return course;
        }

        private static List<CourseForm> courseForms()
        {
            List<CourseForm> forms = new List<CourseForm>();
            foreach (Form form in Application.OpenForms)
            {
                if (form is CourseForm)
                {
                    forms.Add((CourseForm)form);
                }
            }
            return forms;
        }

        private static CourseForm editSelectedCourse()
        {
            click(view, "toolStrip1", "toolStripButtonEditCourse");
            return courseForms()[0];
        }

        private static CourseForm newCourse(string title)
        {
            click(view, "toolStrip1", "toolStripButtonNewCourse");
            CourseForm form = courseForms()[0];
            find<TextBox>(form, "textBoxCourseName").Text = title;
            return form;
        }

        private static void saveAndClose(CourseForm form)
        {
            click(form, "toolStrip1", "toolStripButtonSave");
        }

        private static void drop(object data, int categoryID)
        {
            Rectangle bounds = tree.Nodes.Find(categoryID.ToString(), true)[0].Bounds;
            Point point = tree.PointToScreen(new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2));
            call(tree, "OnDragDrop", new DragEventArgs(new DataObject(data), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        private static void renameInTree(TreeNode node, string label)
        {
            node.BeginEdit();
            foreach (Control editBox in tree.Controls)
            {
                editBox.Text = label;
            }
            node.EndEdit(false);
            Application.DoEvents();
        }

        private static object field(string table, string column, string keyColumn, object key)
        {
            return BusinessEntity.ExecuteScalar("SELECT " + column + " FROM \"" + table + "\" WHERE \"" + keyColumn + "\" = @p0", key);
        }

        private static int count(string table, string keyColumn, object key)
        {
            return Convert.ToInt32(field(table, "COUNT(*)", keyColumn, key));
        }

        private static int parentOf(int categoryID)
        {
            return Convert.ToInt32(field("CourseCategory", "\"ParentCourseCategory_ID\"", "CourseCategoryID", categoryID));
        }

        /// <summary>
        /// A training record and an assignment of the course, for the admin account.
        /// </summary>
        private static void addRecords(int courseID)
        {
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"Transcript\" (\"Personnel_ID\", \"Course_ID\", \"Status_ID\") VALUES (1, @p0, 2)", courseID);
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"TrainingTemplateItems\" (\"TemplateType_ID\", \"Record_ID\", \"Course_ID\") VALUES (4, 1, @p0)", courseID);
        }

        [Fact]
        public void CategoryShowsItsCoursesAndSubcategoriesWithTheRowCount()
        {
            int parent = addCategory("Browse Parent", -1);
            addCourse("Browse A", parent);
            addCourse("Browse B", addCategory("Browse Child", parent));
            showCategory(parent);
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Equal("Browse Parent", view.RightHeader.Text);
            Assert.Equal(titles("Browse A", "Browse B"), listedTitles());
            Assert.Equal("2 records", find<StatusStrip>(mainForm, "statusStripMain").Items["toolStripStatusLabelRowCount"].Text);
        }

        [Fact]
        public void SearchNarrowsTheList()
        {
            int category = addCategory("Search Category", -1);
            addCourse("Search Welding", category);
            addCourse("Search Painting", category);
            showCategory(category);
            view.SearchBox.Text = "Weld";
            Assert.Equal(titles("Search Welding"), listedTitles());
            view.SearchBox.Text = string.Empty;
        }

        [Fact]
        public void ActiveInactiveAndAllFilters()
        {
            int category = addCategory("Filter Category", -1);
            addCourse("Filter Active", category);
            Courses inactive = loadCourse(addCourse("Filter Inactive", category));
            inactive.Status_ID = (int)Courses.Status.Deactivated;
            inactive.Save();
            showCategory(category);
            Assert.Equal(titles("Filter Active"), listedTitles());
            KryptonHeader header = find<KryptonHeader>(view, "kryptonHeaderRightPane");
            call(header.ButtonSpecs[1], "PerformClick");
            Assert.Equal(titles("Filter Inactive"), listedTitles());
            call(header.ButtonSpecs[2], "PerformClick");
            Assert.Equal(2, listedTitles().Count);
            call(header.ButtonSpecs[0], "PerformClick");
        }

        [Fact]
        public void RefreshShowsCoursesAddedElsewhere()
        {
            int category = addCategory("Refresh Category", -1);
            showCategory(category);
            addCourse("Refresh Course", category);
            Assert.Empty(listedTitles());
            click(view, "toolStrip1", "toolStripButtonRefresh");
            Assert.Equal(titles("Refresh Course"), listedTitles());
        }

        [Fact]
        public void SortByCategoryIsRemembered()
        {
            listedCourse("Sort Course");
            foreach (DataGridViewColumn column in view.Grid.GridView.Columns)
            {
                if (column.HeaderText == "Category")
                {
                    view.Grid.GridView.Sort(column, System.ComponentModel.ListSortDirection.Descending);
                }
            }
            Assert.Equal("[CATEGORYNAME] DESC", AppSettings.Default.SortExpressionCourses);
        }

        [Fact]
        public void NewCategoryFromTheToolbarAndTheContextMenu()
        {
            onDialogs(accept(delegate(Form form) { ((CourseCategoryForm)form).CourseCategoryText = "Toolbar Category"; }));
            click(view.CourseTreeView, "toolStrip2", "toolStripButtonNewCourseCategory");
            int parent = Convert.ToInt32(tree.SelectedNode.Tag);
            onDialogs(accept(delegate(Form form) { ((CourseCategoryForm)form).CourseCategoryText = "Menu Category"; }));
            call(tree.ContextMenuStrip.Items[0], "PerformClick");
            Assert.Equal("Toolbar Category", CourseCategory.GetCourseCategoryNameByID(parent));
            Assert.Equal("Menu Category", tree.SelectedNode.Text);
            Assert.Equal(parent, parentOf(Convert.ToInt32(tree.SelectedNode.Tag)));
        }

        [Fact]
        public void EditCategoryNameAndParent()
        {
            int parent = addCategory("Edit Parent", -1);
            int category = addCategory("Edit Me", -1);
            onDialogs(accept(delegate(Form form)
            {
                ((CourseCategoryForm)form).CourseCategoryText = "Edited";
                ((CourseCategoryForm)form).ParentCourseCategoryID = parent;
            }));
            call(tree.ContextMenuStrip.Items[1], "PerformClick");
            Assert.Equal("Edited", CourseCategory.GetCourseCategoryNameByID(category));
            Assert.Equal(parent, parentOf(category));
            Assert.Equal("Edit Parent", tree.SelectedNode.Parent.Text);
        }

        [Fact]
        public void RenameCategoryInTheTree()
        {
            int category = addCategory("Rename Me", -1);
            renameInTree(tree.SelectedNode, "Renamed");
            Assert.Equal("Renamed", CourseCategory.GetCourseCategoryNameByID(category));
        }

        [Fact]
        public void DeleteCategoryWithItsCourses()
        {
            int course = listedCourse("Category Delete");
            int category = loadCourse(course).CourseCategory_ID;
            Queue<Action<Form>> pending = onDialogs(answer(DialogResult.Yes));
            call(tree.ContextMenuStrip.Items[2], "PerformClick");
            Assert.Empty(pending);
            Assert.Equal(0, loadCourse(course).RowCount);
            Assert.Equal(string.Empty, CourseCategory.GetCourseCategoryNameByID(category));
            Assert.Empty(tree.Nodes.Find(category.ToString(), true));
        }

        [Fact]
        public void DragCategoryUnderAnother()
        {
            int target = addCategory("Drag Target", -1);
            int moved = addCategory("Drag Moved", -1);
            drop(tree.Nodes.Find(moved.ToString(), true)[0], target);
            Assert.Equal(target, parentOf(moved));
        }

        [Fact]
        public void DragCourseRowsOntoACategory()
        {
            int source = addCategory("Rows Source", -1);
            int target = addCategory("Rows Target", -1);
            int first = addCourse("Rows One", source);
            int second = addCourse("Rows Two", source);
            showCategory(source);
            view.Grid.GridView.SelectAll();
            drop(view.Grid.GridView.SelectedRows, target);
            Assert.Equal(target, loadCourse(first).CourseCategory_ID);
            Assert.Equal(target, loadCourse(second).CourseCategory_ID);
        }

        [Fact]
        public void NewCourseIsSavedWithItsFirstVersionAndListed()
        {
            int category = addCategory("New Course Category", -1);
            CourseForm form = newCourse("Crane Operation");
            find<TextBox>(form, "textBoxCourseCredits").Text = "3";
            saveAndClose(form);
            Assert.False(form.Visible);
            Courses saved = loadCourse(form.DataSource.CourseID);
            Assert.Equal("Crane Operation", saved.CourseTitle);
            Assert.Equal(category, saved.CourseCategory_ID);
            Assert.Equal("3", saved.Credits);
            Assert.False(String.IsNullOrEmpty(saved.CourseNumber));
            Assert.Equal(1, count("CourseVersionHistory", "Course_ID", saved.CourseID));
            Assert.Contains("Crane Operation", listedTitles());
        }

        [Fact]
        public void EnterOpensTheCourseAndSaveUpdatesItsRow()
        {
            int course = listedCourse("Enter Course");
            call(view.Grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            CourseForm form = courseForms()[0];
            Assert.Equal(course, form.DataSource.CourseID);
            find<TextBox>(form, "textBoxCourseName").Text = "Enter Course Renamed";
            saveAndClose(form);
            Assert.Equal("Enter Course Renamed", loadCourse(course).CourseTitle);
            Assert.Equal(titles("Enter Course Renamed"), listedTitles());
        }

        [Fact]
        public void ClosingWithChangesAsksToSave()
        {
            int course = listedCourse("Prompt Course");
            CourseForm form = editSelectedCourse();
            find<TextBox>(form, "textBoxCourseName").Text = "Prompt Course Changed";
            Queue<Action<Form>> pending = onDialogs(answer(DialogResult.Yes));
            form.Close();
            Application.DoEvents();
            Assert.Empty(pending);
            Assert.False(form.Visible);
            Assert.Equal("Prompt Course Changed", loadCourse(course).CourseTitle);
        }

        [Fact]
        public void TypedNewCategoryIsCreatedFromTheCourseForm()
        {
            tree.SelectedNode = tree.Nodes[0];
            CourseForm form = newCourse("Typed Category Course");
            KZComboBox combo = find<KZComboBox>(form, "comboBoxCourseCategory");
            combo.Text = "Typed Category";
            Queue<Action<Form>> pending = onDialogs(accept(delegate(Form dialog) { }));
            call(combo, "OnValidated", EventArgs.Empty);
            Assert.Empty(pending);
            saveAndClose(form);
            Assert.Equal("Typed Category", CourseCategory.GetCourseCategoryNameByID(form.DataSource.CourseCategory_ID));
        }

        [Fact]
        public void SearchDialogsPickCategoryAndTrainer()
        {
            int category = addCategory("Searched Category", -1);
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"Personnel\" (\"FirstName\", \"LastName\", \"PersonnelBarcode\", \"IsTrainer\") VALUES ('Tess', 'Trainer', 'T-1', TRUE)");
            CourseForm form = newCourse("Searched Course");
            onDialogs(accept(delegate(Form dialog)
            {
                KZTreeView categories = find<KZTreeView>(dialog, "treeViewItems");
                categories.SelectedNode = categories.Nodes.Find(category.ToString(), true)[0];
            }));
            find<Button>(form, "kryptonButtonCourseCategorySearch").PerformClick();
            onDialogs(accept(delegate(Form dialog)
            {
                find<TextBox>(dialog, "textBoxSearch").Text = "Tess";
                find<ListBox>(dialog, "listBoxItems").SelectedIndex = 0;
            }));
            find<Button>(form, "kryptonButtonSearchTrainers").PerformClick();
            saveAndClose(form);
            Assert.Equal(category, form.DataSource.CourseCategory_ID);
            Assert.Equal(field("Personnel", "\"PersonnelID\"", "PersonnelBarcode", "T-1"), form.DataSource.DefaultTrainer_ID);
        }

        [Fact]
        public void FilesAreAttachedAndRemovedWithTheCourse()
        {
            int course = listedCourse("Attach Course");
            string file = Path.Combine(Path.GetTempPath(), "issue5-attachment.txt");
            File.WriteAllText(file, "notes");
            CourseForm form = editSelectedCourse();
            call(find<ListBox>(form, "listBoxFiles"), "OnDragDrop",
                new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.True(form.IsDirty);
            saveAndClose(form);
            Assert.Equal("issue5-attachment.txt", field("FileAttachments", "\"FileName\"", "Course_ID", course));
            form = editSelectedCourse();
            find<ListBox>(form, "listBoxFiles").SelectedIndex = 0;
            click(form.FileAttachmentsControl, "toolStrip1", "toolStripButtonRemove");
            saveAndClose(form);
            Assert.Equal(0, count("FileAttachments", "Course_ID", course));
        }

        [Fact]
        public void AssignmentsTabListsTheCourseAssignments()
        {
            addRecords(listedCourse("Assigned Course"));
            CourseForm form = editSelectedCourse();
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Equal("Administrator, System", form.TrainingPlanControl.Grid.GridView.Rows[0].Cells[0].Value);
            Assert.Equal("Assignments (1)", find<TabPage>(form, "tabPageAssignments").Text);
        }

        private static CourseForm withVersions(string title, int versions)
        {
            int course = listedCourse(title);
            for (int version = 2; version <= versions; version++)
            {
                TelreRo.TrainingManager.BLL.CourseVersionHistory history = new TelreRo.TrainingManager.BLL.CourseVersionHistory();
                history.AddNew();
                history.Course_ID = course;
                history.SetDefaultValues(course);
                history.Save();
            }
            return editSelectedCourse();
        }

        private static void clickVersions(CourseForm form, string button)
        {
            click(form.VersionHistoryControl, "toolStrip1", button);
        }

        [Fact]
        public void VersionsAreAddedEditedAndDeleted()
        {
            CourseForm form = withVersions("Versions", 1);
            DataGridView grid = form.VersionHistoryControl.Grid.GridView;
            onDialogs(accept(delegate(Form dialog) { find<TextBox>(dialog, "textBoxDocumentTitle").Text = "Manual B"; }));
            clickVersions(form, "toolStripButtonNewVersion");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Manual B", field("CourseVersionHistory", "MAX(\"DocumentTitle\")", "Course_ID", form.DataSource.CourseID));
            grid.Rows[0].Selected = true;
            grid.Rows[1].Selected = false;
            onDialogs(accept(delegate(Form dialog) { find<TextBox>(dialog, "textBoxDocumentNumber").Text = "DOC-7"; }));
            clickVersions(form, "toolStripButtonEditVersion");
            Assert.Equal("DOC-7", field("CourseVersionHistory", "MAX(\"DocumentNumber\")", "Course_ID", form.DataSource.CourseID));
            grid.Rows[0].Selected = false;
            grid.Rows[1].Selected = true;
            onDialogs(answer(DialogResult.Yes));
            clickVersions(form, "toolStripButtonDeleteVersion");
            Assert.Equal(1, count("CourseVersionHistory", "Course_ID", form.DataSource.CourseID));
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void CourseWithoutRecordsIsDeleted()
        {
            int course = listedCourse("Plain Delete");
            onDialogs(answer(DialogResult.Yes));
            click(view, "toolStrip1", "toolStripButtonDeleteCourse");
            Assert.Equal(0, loadCourse(course).RowCount);
            Assert.Empty(listedTitles());
        }

        [Fact]
        public void CourseWithRecordsIsInactivatedInstead()
        {
            int course = listedCourse("Keep Records");
            addRecords(course);
            Queue<Action<Form>> pending = onDialogs(answer(DialogResult.No), answer(DialogResult.Yes));
            click(view, "toolStrip1", "toolStripButtonDeleteCourse");
            Assert.Empty(pending);
            Assert.Equal((int)Courses.Status.Deactivated, loadCourse(course).Status_ID);
            Assert.Equal(1, count("Transcript", "Course_ID", course));
            Assert.Equal(0, count("TrainingTemplateItems", "Course_ID", course));
        }

        [Fact]
        public void ExportCoursesToACsvFile()
        {
            addCourse("Exported Course", -1);
            string file = Path.Combine(Path.GetTempPath(), "issue5-courses.csv");
            File.Delete(file);
            Queue<Action<Form>> pending = onDialogs(accept(delegate(Form dialog)
            {
                ((ExportForm)dialog).FileName = file;
                CheckedListBox columns = find<CheckedListBox>(dialog, "checkedListBoxColumns");
                for (int i = 0; i < columns.Items.Count; i++)
                {
                    columns.SetItemChecked(i, (string)columns.Items[i] == "COURSETITLE");
                }
            }), answer(DialogResult.OK));
            click(view, "toolStrip1", "toolStripButtonExportCourses");
            Assert.Empty(pending);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("\"COURSETITLE\"", lines[0].Trim('\uFEFF'));
            Assert.Contains("\"Exported Course\"", lines);
        }

        [Fact]
        public void ShowColumnsHidesAndOrdersColumns()
        {
            onDialogs(accept(delegate(Form dialog)
            {
                CheckedListBox columns = find<CheckedListBox>(dialog, "checkedListBoxColumns");
                columns.SetItemChecked(columns.Items.IndexOf("Default Trainer"), false);
                columns.SelectedIndex = columns.Items.IndexOf("Status");
                find<Button>(dialog, "buttonUp").PerformClick();
            }));
            call(view.Grid.GridView.ContextMenuStrip.Items["selectColumnsToolStripMenuItem"], "PerformClick");
            List<string> headers = new List<string>();
            foreach (DataGridViewColumn column in view.Grid.GridView.Columns)
            {
                headers.Add(column.HeaderText);
            }
            Assert.DoesNotContain("Default Trainer", headers);
            Assert.True(headers.IndexOf("Status") < headers.IndexOf("Category"));
            Assert.False(Convert.ToBoolean(field("UserGridColumns", "\"Visible\"", "ColumnName", "Default Trainer")));
        }

        [Fact]
        public void CategoryCannotMoveUnderItsOwnChild()
        {
            int parent = addCategory("Loop Parent", -1);
            int child = addCategory("Loop Child", parent);
            showCategory(parent);
            Queue<Action<Form>> pending = onDialogs(accept(delegate(Form dialog) { ((CourseCategoryForm)dialog).ParentCourseCategoryID = child; }),
                answer(DialogResult.OK));
            call(tree.ContextMenuStrip.Items[1], "PerformClick");
            Assert.Empty(pending);
            Assert.Equal(-1, parentOf(parent));
        }

        [Fact]
        public void TopCategoryIsNeitherRenamedNorDeleted()
        {
            tree.SelectedNode = tree.Nodes[0];
            Queue<Action<Form>> pending = onDialogs(answer(DialogResult.OK), answer(DialogResult.OK));
            call(tree.ContextMenuStrip.Items[2], "PerformClick");
            renameInTree(tree.Nodes[0], "Renamed Top");
            Assert.Empty(pending);
            Assert.Equal("All Categories", tree.Nodes[0].Text);
        }

        [Fact]
        public void TheLastVersionIsKept()
        {
            CourseForm form = withVersions("Version Last", 2);
            form.VersionHistoryControl.Grid.GridView.SelectAll();
            Queue<Action<Form>> pending = onDialogs(answer(DialogResult.OK));
            clickVersions(form, "toolStripButtonDeleteVersion");
            Assert.Empty(pending);
            Assert.Equal(2, count("CourseVersionHistory", "Course_ID", form.DataSource.CourseID));
        }

    }
}
