/*
 * Exercises the course catalogue tab of the real main window, driving each test through the same
 * toolbars, context menus, dialogs and overridden event methods a user would trigger, then
 * checking both the screen and the database. The constructor opens the test database, builds the
 * main window, logs in and selects the catalogue tab. It then closes any course form still open,
 * because helpers such as editSelectedCourse take the first open CourseForm. Helpers create
 * categories and courses, select tree nodes and grid rows, and read rows back with scalar SQL
 * queries. Dialog-raising steps run inside ModalScript.Play, with the scripted responses listed
 * after the action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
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
        /// <summary>
        /// Static, but reassigned in the constructor, which xUnit runs once for every test.
        /// </summary>
        private static MainForm mainForm;

        /// <summary>
        /// Sets up the window for each test: catalogue tab selected and no course forms left open.
        /// </summary>
        public CourseCatalogTests()
        {
            TestDatabase.Open();
            mainForm = TestDatabase.MainView();
            UserAccount.Login("admin", "admin");
            TabControl tabs = ModalScript.Field<TabControl>(mainForm, "tabControlMain");
            // The catalogue tab is selected so the view's tree and grid are the active page before
            // any test touches them.
            tabs.SelectedTab = tabs.TabPages["tabPageCourseCatalog"];
            // A course form an earlier test left open would take part in this one.
            foreach (CourseForm form in courseForms())
            {
                // IsDirty is cleared first so Close does not raise the save prompt that
                // ClosingWithChangesAsksToSave shows for a changed form.
                form.IsDirty = false;
                form.Close();
            }
            // Lets the closes and the tab change finish before the test starts.
            Application.DoEvents();
        }

        private static CourseCatalogView view
        {
            get { return mainForm.CourseCatalogView; }
        }

        /// <summary>
        /// Looked up by control name on every access rather than cached.
        /// </summary>
        private static KZTreeView tree
        {
            get { return ModalScript.Find<KZTreeView>(view, "treeView1"); }
        }

        /// <summary>
        /// Clicks a toolbar item by name, then pumps messages so its handlers have run before the
        /// caller asserts.
        /// </summary>
        private static void click(Control parent, string toolStrip, string item)
        {
            ModalScript.Find<ToolStrip>(parent, toolStrip).Items[item].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Calls a method the program calls on input, such as a control's OnDragDrop.
        /// </summary>
        private static void call(object target, string method, params object[] args)
        {
            ModalScript.Call(target, method, args);
            Application.DoEvents();
        }

        /// <summary>
        /// Saves a category through the presenter using an unshown form, and returns the new ID. A
        /// parentID of -1 makes it top-level: CategoryCannotMoveUnderItsOwnChild expects -1 back
        /// from parentOf. Several tests rely on the new node then being selected in the tree.
        /// </summary>
        private static int addCategory(string name, int parentID)
        {
            CourseCategoryForm form = new CourseCategoryForm();
            form.CourseCategoryText = name;
            form.ParentCourseCategoryID = parentID;
            return CourseCatalogPresenter.AddCourseCategory(form);
        }

        /// <summary>
        /// A new course in a category of its own, listed and selected.
        /// </summary>
        private static int listedCourse(string title)
        {
            // The category name is derived from the title, so "Sort Course" goes into "Sort Course
            // Category". The course is then the only one listed.
            int category = addCategory(title + " Category", -1);
            int course = TestDatabase.AddCourse(title, category);
            showCategory(category);
            // Selecting the row lets the edit and delete toolbar buttons act on this course.
            selectCourse(title);
            return course;
        }

        private static void showCategory(int categoryID)
        {
            // The root is selected first, so setting the target is a change of selection even when
            // that node was already selected.
            tree.SelectedNode = tree.Nodes[0];
            // Tree nodes are keyed by the category ID as a string, searched at every depth.
            // Indexing [0] throws if the category is not in the tree.
            tree.SelectedNode = tree.Nodes.Find(categoryID.ToString(), true)[0];
            Application.DoEvents();
        }

        /// <summary>
        /// Titles in grid display order, read from each row's bound DataRowView. Convert.ToString
        /// turns a DBNull title into an empty string.
        /// </summary>
        private static List<string> listedTitles()
        {
            List<string> titles = new List<string>();
            foreach (DataGridViewRow row in view.Grid.GridView.Rows)
            {
                titles.Add(Convert.ToString(((DataRowView)row.DataBoundItem)["COURSETITLE"]));
            }
            return titles;
        }

        /// <summary>
        /// Builds the expected list for Assert.Equal, which compares element by element, so order
        /// matters.
        /// </summary>
        private static List<string> titles(params string[] courseTitles)
        {
            return new List<string>(courseTitles);
        }

        private static void selectCourse(string title)
        {
            foreach (DataGridViewRow row in view.Grid.GridView.Rows)
            {
                // Every row is assigned, so any earlier selection is cleared. Rows with a
                // duplicate title are all selected.
                row.Selected = Convert.ToString(((DataRowView)row.DataBoundItem)["COURSETITLE"]) == title;
            }
        }

        /// <summary>
        /// For a missing ID nothing is loaded, and the delete tests read RowCount 0 from that.
        /// </summary>
        private static Courses loadCourse(int courseID)
        {
            Courses course = new Courses();
            course.LoadByPrimaryKey(courseID);
            return course;
        }

        private static List<CourseForm> courseForms()
        {
            List<CourseForm> forms = new List<CourseForm>();
            // Forms come back in Application.OpenForms order. Callers take [0], which relies on
            // the constructor having closed older course forms.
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

        /// <summary>
        /// Only the title box is filled. The course takes its category from the node selected in
        /// the tree, which NewCourseIsSavedWithItsFirstVersionAndListed checks.
        /// </summary>
        private static CourseForm newCourse(string title)
        {
            click(view, "toolStrip1", "toolStripButtonNewCourse");
            CourseForm form = courseForms()[0];
            ModalScript.Find<TextBox>(form, "textBoxCourseName").Text = title;
            return form;
        }

        /// <summary>
        /// The save button alone ends editing: NewCourseIsSavedWithItsFirstVersionAndListed asserts
        /// the form is no longer visible afterwards.
        /// </summary>
        private static void saveAndClose(CourseForm form)
        {
            click(form, "toolStrip1", "toolStripButtonSave");
        }

        /// <summary>
        /// Delivers a drop onto a category node by calling the tree's OnDragDrop directly. The data
        /// is a tree node or a selected-rows collection.
        /// </summary>
        private static void drop(object data, int categoryID)
        {
            Rectangle bounds = tree.Nodes.Find(categoryID.ToString(), true)[0].Bounds;
            // DragEventArgs carries screen coordinates, so the node's centre is converted from
            // client space. Bounds at Left 20, Width 80, Top 40, Height 16 give client point (60,
            // 48) before PointToScreen.
            Point point = tree.PointToScreen(new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2));
            call(tree, "OnDragDrop", new DragEventArgs(new DataObject(data), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        private static void renameInTree(TreeNode node, string label)
        {
            // Opens label editing, then writes the new label into every child control the tree has
            // at that moment.
            node.BeginEdit();
            foreach (Control editBox in tree.Controls)
            {
                editBox.Text = label;
            }
            // Passing false ends the edit without cancelling it, so the written label is
            // committed.
            node.EndEdit(false);
            Application.DoEvents();
        }

        private static object field(string table, string column, string keyColumn, object key)
        {
            // Table, key column and column are pasted into the statement text, and only the key is
            // passed as the parameter @p0. Callers therefore quote identifiers themselves, or pass
            // an expression such as COUNT(*) or MAX("DocumentTitle") as the column.
            return BusinessEntity.ExecuteScalar("SELECT " + column + " FROM \"" + table + "\" WHERE \"" + keyColumn + "\" = @p0", key);
        }

        private static int count(string table, string keyColumn, object key)
        {
            return Convert.ToInt32(field(table, "COUNT(*)", keyColumn, key));
        }

        private static int parentOf(int categoryID)
        {
            // Reads the stored parent of a category; top-level categories hold -1.
            return Convert.ToInt32(field("CourseCategory", "\"ParentCourseCategory_ID\"", "CourseCategoryID", categoryID));
        }

        /// <summary>
        /// A training record and an assignment of the course, for the admin account.
        /// </summary>
        private static void addRecords(int courseID)
        {
            // Both rows use Personnel_ID or Record_ID 1, which
            // AssignmentsTabListsTheCourseAssignments expects to display as "Administrator,
            // System".
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"Transcript\" (\"Personnel_ID\", \"Course_ID\", \"Status_ID\") VALUES (1, @p0, 2)", courseID);
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"TrainingTemplateItems\" (\"TemplateType_ID\", \"Record_ID\", \"Course_ID\") VALUES (4, 1, @p0)", courseID);
        }

        [Fact]
        public void CategoryShowsItsCoursesAndSubcategoriesWithTheRowCount()
        {
            // The second course sits in a child category, so the parent's list is expected to
            // include courses of its subcategories.
            int parent = addCategory("Browse Parent", -1);
            TestDatabase.AddCourse("Browse A", parent);
            TestDatabase.AddCourse("Browse B", addCategory("Browse Child", parent));
            showCategory(parent);
            // Idle processing is raised before the header and the status-bar row count are read.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Equal("Browse Parent", view.RightHeader.Text);
            Assert.Equal(titles("Browse A", "Browse B"), listedTitles());
            Assert.Equal("2 records", ModalScript.Find<StatusStrip>(mainForm, "statusStripMain").Items["toolStripStatusLabelRowCount"].Text);
        }

        [Fact]
        public void SearchNarrowsTheList()
        {
            int category = addCategory("Search Category", -1);
            TestDatabase.AddCourse("Search Welding", category);
            TestDatabase.AddCourse("Search Painting", category);
            showCategory(category);
            // Setting the text alone is expected to filter the grid; no search button is clicked.
            view.SearchBox.Text = "Weld";
            Assert.Equal(titles("Search Welding"), listedTitles());
            // Clears the search so the grid is no longer filtered once the test ends.
            view.SearchBox.Text = string.Empty;
        }

        [Fact]
        public void ActiveInactiveAndAllFilters()
        {
            int category = addCategory("Filter Category", -1);
            TestDatabase.AddCourse("Filter Active", category);
            Courses inactive = loadCourse(TestDatabase.AddCourse("Filter Inactive", category));
            // A deactivated course is hidden by the default filter, as the next assertion checks.
            inactive.Status_ID = (int)Courses.Status.Deactivated;
            inactive.Save();
            showCategory(category);
            Assert.Equal(titles("Filter Active"), listedTitles());
            KryptonHeader header = ModalScript.Find<KryptonHeader>(view, "kryptonHeaderRightPane");
            // Header button 1 shows only inactive courses and button 2 shows all. Button 0,
            // clicked last, restores the active-only list the view starts with.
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
            // Added straight to the database, so the open list does not show it until Refresh is
            // clicked.
            TestDatabase.AddCourse("Refresh Course", category);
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
                    // Sorting the Category column is expected to be stored in the application
                    // settings as a sort expression.
                    view.Grid.GridView.Sort(column, System.ComponentModel.ListSortDirection.Descending);
                }
            }
            Assert.Equal("[CATEGORYNAME] DESC", AppSettings.Default.SortExpressionCourses);
        }

        [Fact]
        public void NewCategoryFromTheToolbarAndTheContextMenu()
        {
            // The toolbar creates a category and leaves it selected. Its ID is then taken from the
            // node's Tag as the expected parent.
            ModalScript.Play(delegate { click(view.CourseTreeView, "toolStrip2", "toolStripButtonNewCourseCategory"); },
                ModalScript.Accept(delegate(Form form) { ((CourseCategoryForm)form).CourseCategoryText = "Toolbar Category"; }));
            int parent = Convert.ToInt32(tree.SelectedNode.Tag);
            // Context-menu item 0 adds a child under the selected node, so "Menu Category" is
            // expected to land under "Toolbar Category".
            ModalScript.Play(delegate { call(tree.ContextMenuStrip.Items[0], "PerformClick"); },
                ModalScript.Accept(delegate(Form form) { ((CourseCategoryForm)form).CourseCategoryText = "Menu Category"; }));
            Assert.Equal("Toolbar Category", CourseCategory.GetCourseCategoryNameByID(parent));
            Assert.Equal("Menu Category", tree.SelectedNode.Text);
            Assert.Equal(parent, parentOf(Convert.ToInt32(tree.SelectedNode.Tag)));
        }

        [Fact]
        public void EditCategoryNameAndParent()
        {
            int parent = addCategory("Edit Parent", -1);
            int category = addCategory("Edit Me", -1);
            // Context-menu item 1 edits the selected node, which is "Edit Me" because addCategory
            // leaves the new category selected.
            ModalScript.Play(delegate { call(tree.ContextMenuStrip.Items[1], "PerformClick"); }, ModalScript.Accept(delegate(Form form)
            {
                ((CourseCategoryForm)form).CourseCategoryText = "Edited";
                ((CourseCategoryForm)form).ParentCourseCategoryID = parent;
            }));
            Assert.Equal("Edited", CourseCategory.GetCourseCategoryNameByID(category));
            Assert.Equal(parent, parentOf(category));
            // The edited node is expected to be re-placed in the tree under its new parent.
            Assert.Equal("Edit Parent", tree.SelectedNode.Parent.Text);
        }

        [Fact]
        public void RenameCategoryInTheTree()
        {
            int category = addCategory("Rename Me", -1);
            // Renames the node addCategory just selected, then checks the database rather than the
            // node text.
            renameInTree(tree.SelectedNode, "Renamed");
            Assert.Equal("Renamed", CourseCategory.GetCourseCategoryNameByID(category));
        }

        [Fact]
        public void DeleteCategoryWithItsCourses()
        {
            int course = listedCourse("Category Delete");
            int category = loadCourse(course).CourseCategory_ID;
            // Context-menu item 2 deletes the selected category, confirmed with Yes. Its courses
            // are expected to be deleted with it.
            ModalScript.Play(delegate { call(tree.ContextMenuStrip.Items[2], "PerformClick"); }, ModalScript.Answer(DialogResult.Yes));
            Assert.Equal(0, loadCourse(course).RowCount);
            // GetCourseCategoryNameByID is expected to give an empty string for an ID that no
            // longer exists.
            Assert.Equal(string.Empty, CourseCategory.GetCourseCategoryNameByID(category));
            Assert.Empty(tree.Nodes.Find(category.ToString(), true));
        }

        [Fact]
        public void DragCategoryUnderAnother()
        {
            int target = addCategory("Drag Target", -1);
            int moved = addCategory("Drag Moved", -1);
            // The dragged data is the tree node itself, dropped onto the target's node.
            drop(tree.Nodes.Find(moved.ToString(), true)[0], target);
            Assert.Equal(target, parentOf(moved));
        }

        [Fact]
        public void DragCourseRowsOntoACategory()
        {
            int source = addCategory("Rows Source", -1);
            int target = addCategory("Rows Target", -1);
            int first = TestDatabase.AddCourse("Rows One", source);
            int second = TestDatabase.AddCourse("Rows Two", source);
            showCategory(source);
            // Both rows are selected, and the SelectedRows collection is the drag data, so one
            // drop moves every selected course.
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
            ModalScript.Find<TextBox>(form, "textBoxCourseCredits").Text = "3";
            saveAndClose(form);
            Assert.False(form.Visible);
            Courses saved = loadCourse(form.DataSource.CourseID);
            Assert.Equal("Crane Operation", saved.CourseTitle);
            Assert.Equal(category, saved.CourseCategory_ID);
            Assert.Equal("3", saved.Credits);
            // The course number is not typed in, so a non-empty value means one was generated on
            // save.
            Assert.False(String.IsNullOrEmpty(saved.CourseNumber));
            // Saving a new course is expected to create exactly one version history row.
            Assert.Equal(1, count("CourseVersionHistory", "Course_ID", saved.CourseID));
            Assert.Contains("Crane Operation", listedTitles());
        }

        [Fact]
        public void EnterOpensTheCourseAndSaveUpdatesItsRow()
        {
            int course = listedCourse("Enter Course");
            // Enter on the grid opens the selected row, checked by comparing the form's course ID.
            call(view.Grid.GridView, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            CourseForm form = courseForms()[0];
            Assert.Equal(course, form.DataSource.CourseID);
            ModalScript.Find<TextBox>(form, "textBoxCourseName").Text = "Enter Course Renamed";
            saveAndClose(form);
            Assert.Equal("Enter Course Renamed", loadCourse(course).CourseTitle);
            // The title is expected to change in the open list without a Refresh.
            Assert.Equal(titles("Enter Course Renamed"), listedTitles());
        }

        [Fact]
        public void ClosingWithChangesAsksToSave()
        {
            int course = listedCourse("Prompt Course");
            CourseForm form = editSelectedCourse();
            ModalScript.Find<TextBox>(form, "textBoxCourseName").Text = "Prompt Course Changed";
            // Closing the changed form raises a save prompt; answering Yes saves the new title and
            // closes the form.
            ModalScript.Play(delegate
            {
                form.Close();
                Application.DoEvents();
            }, ModalScript.Answer(DialogResult.Yes));
            Assert.False(form.Visible);
            Assert.Equal("Prompt Course Changed", loadCourse(course).CourseTitle);
        }

        [Fact]
        public void TypedNewCategoryIsCreatedFromTheCourseForm()
        {
            // With the root selected the form has no preset category, so the typed name is the
            // only category source.
            tree.SelectedNode = tree.Nodes[0];
            CourseForm form = newCourse("Typed Category Course");
            KZComboBox combo = ModalScript.Find<KZComboBox>(form, "comboBoxCourseCategory");
            combo.Text = "Typed Category";
            // Validating a name that matches no category opens a dialog, accepted as shown. Saving
            // then stores the course under a new category with that name.
            ModalScript.Play(delegate { call(combo, "OnValidated", EventArgs.Empty); }, ModalScript.Accept(delegate(Form dialog) { }));
            saveAndClose(form);
            Assert.Equal("Typed Category", CourseCategory.GetCourseCategoryNameByID(form.DataSource.CourseCategory_ID));
        }

        [Fact]
        public void SearchDialogsPickCategoryAndTrainer()
        {
            int category = addCategory("Searched Category", -1);
            // A trainer whose barcode T-1 is used below to look up its generated PersonnelID.
            BusinessEntity.ExecuteNonQuery("INSERT INTO \"Personnel\" (\"FirstName\", \"LastName\", \"PersonnelBarcode\", \"IsTrainer\") VALUES ('Tess', 'Trainer', 'T-1', TRUE)");
            CourseForm form = newCourse("Searched Course");
            ModalScript.Play(delegate { ModalScript.Find<Button>(form, "kryptonButtonCourseCategorySearch").PerformClick(); }, ModalScript.Accept(delegate(Form dialog)
            {
                KZTreeView categories = ModalScript.Find<KZTreeView>(dialog, "treeViewItems");
                // Picks the category in the search dialog's own tree, keyed by ID like the main
                // tree.
                categories.SelectedNode = categories.Nodes.Find(category.ToString(), true)[0];
            }));
            ModalScript.Play(delegate { ModalScript.Find<Button>(form, "kryptonButtonSearchTrainers").PerformClick(); }, ModalScript.Accept(delegate(Form dialog)
            {
                // Typing narrows the trainer list; the first remaining item is then chosen.
                ModalScript.Find<TextBox>(dialog, "textBoxSearch").Text = "Tess";
                ModalScript.Find<ListBox>(dialog, "listBoxItems").SelectedIndex = 0;
            }));
            saveAndClose(form);
            Assert.Equal(category, form.DataSource.CourseCategory_ID);
            // DefaultTrainer_ID is compared with the ID read by barcode, not with a fixed number.
            Assert.Equal(field("Personnel", "\"PersonnelID\"", "PersonnelBarcode", "T-1"), form.DataSource.DefaultTrainer_ID);
        }

        [Fact]
        public void FilesAreAttachedAndRemovedWithTheCourse()
        {
            int course = listedCourse("Attach Course");
            string file = Path.Combine(Path.GetTempPath(), "CourseCatalogTests-attachment.txt");
            File.WriteAllText(file, "notes");
            CourseForm form = editSelectedCourse();
            // A file drop on the attachment list is delivered as a FileDrop data object holding
            // one path.
            call(ModalScript.Find<ListBox>(form, "listBoxFiles"), "OnDragDrop",
                new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.True(form.IsDirty);
            saveAndClose(form);
            // Only the file name is stored, without the temp-folder path.
            Assert.Equal("CourseCatalogTests-attachment.txt", field("FileAttachments", "\"FileName\"", "Course_ID", course));
            form = editSelectedCourse();
            ModalScript.Find<ListBox>(form, "listBoxFiles").SelectedIndex = 0;
            // Removing the attachment takes effect in the database only after the save that
            // follows.
            click(form.FileAttachmentsControl, "toolStrip1", "toolStripButtonRemove");
            saveAndClose(form);
            Assert.Equal(0, count("FileAttachments", "Course_ID", course));
        }

        [Fact]
        public void AssignmentsTabListsTheCourseAssignments()
        {
            addRecords(listedCourse("Assigned Course"));
            CourseForm form = editSelectedCourse();
            // Idle processing is raised so the assignments grid and tab caption are filled before
            // they are read.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Equal("Administrator, System", form.TrainingPlanControl.Grid.GridView.Rows[0].Cells[0].Value);
            Assert.Equal("Assignments (1)", ModalScript.Find<TabPage>(form, "tabPageAssignments").Text);
            Assert.Equal(1, form.TrainingPlanDataSource.RowCount);
        }

        /// <summary>
        /// Opens a course with the given number of version rows. The course from listedCourse
        /// already has one version, so the loop adds versions - 1 more: 3 adds two, 1 adds none.
        /// </summary>
        private static CourseForm withVersions(string title, int versions)
        {
            int course = listedCourse(title);
            for (int version = 2; version <= versions; version++)
            {
                TelreRo.TrainingManager.BLL.CourseVersionHistory history = new TelreRo.TrainingManager.BLL.CourseVersionHistory();
                history.AddNew();
                history.Course_ID = course;
                // SetDefaultValues is called after Course_ID is set and before Save.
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
            // A version added through the dialog should appear in the open grid as the second row.
            ModalScript.Play(delegate { clickVersions(form, "toolStripButtonNewVersion"); },
                ModalScript.Accept(delegate(Form dialog) { ModalScript.Find<TextBox>(dialog, "textBoxDocumentTitle").Text = "Manual B"; }));
            Assert.Equal(2, grid.Rows.Count);
            // MAX is used only to read back one title from the course's several rows.
            Assert.Equal("Manual B", field("CourseVersionHistory", "MAX(\"DocumentTitle\")", "Course_ID", form.DataSource.CourseID));
            // Selection is set on both rows explicitly so that edit acts on the first row and
            // delete on the second.
            grid.Rows[0].Selected = true;
            grid.Rows[1].Selected = false;
            ModalScript.Play(delegate { clickVersions(form, "toolStripButtonEditVersion"); },
                ModalScript.Accept(delegate(Form dialog) { ModalScript.Find<TextBox>(dialog, "textBoxDocumentNumber").Text = "DOC-7"; }));
            Assert.Equal("DOC-7", field("CourseVersionHistory", "MAX(\"DocumentNumber\")", "Course_ID", form.DataSource.CourseID));
            grid.Rows[0].Selected = false;
            grid.Rows[1].Selected = true;
            // Deleting one of two versions, confirmed with Yes, leaves one row in the database, in
            // the grid and in its data source.
            ModalScript.Play(delegate { clickVersions(form, "toolStripButtonDeleteVersion"); }, ModalScript.Answer(DialogResult.Yes));
            Assert.Equal(1, count("CourseVersionHistory", "Course_ID", form.DataSource.CourseID));
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(1, form.VersionHistoryControl.DataSource.RowCount);
        }

        [Fact]
        public void CourseWithoutRecordsIsDeleted()
        {
            int course = listedCourse("Plain Delete");
            // A course with no records is removed outright after a Yes.
            ModalScript.Play(delegate { click(view, "toolStrip1", "toolStripButtonDeleteCourse"); }, ModalScript.Answer(DialogResult.Yes));
            Assert.Equal(0, loadCourse(course).RowCount);
            Assert.Empty(listedTitles());
        }

        [Fact]
        public void CourseWithRecordsIsInactivatedInstead()
        {
            int course = listedCourse("Keep Records");
            addRecords(course);
            // For a course with records, the first dialog is answered No and the second Yes. The
            // expected result is a deactivated course whose transcript row is kept and whose
            // template item is removed.
            ModalScript.Play(delegate { click(view, "toolStrip1", "toolStripButtonDeleteCourse"); },
                ModalScript.Answer(DialogResult.No), ModalScript.Answer(DialogResult.Yes));
            Assert.Equal((int)Courses.Status.Deactivated, loadCourse(course).Status_ID);
            Assert.Equal(1, count("Transcript", "Course_ID", course));
            Assert.Equal(0, count("TrainingTemplateItems", "Course_ID", course));
        }

        [Fact]
        public void ExportCoursesToACsvFile()
        {
            // Added without a category (-1); the export is still expected to include it.
            TestDatabase.AddCourse("Exported Course", -1);
            string file = Path.Combine(Path.GetTempPath(), "CourseCatalogTests-courses.csv");
            // Deleting any earlier export first means the assertions read only this run's file.
            File.Delete(file);
            ModalScript.Play(delegate { click(view, "toolStrip1", "toolStripButtonExportCourses"); }, ModalScript.Accept(delegate(Form dialog)
            {
                ((ExportForm)dialog).FileName = file;
                CheckedListBox columns = ModalScript.Find<CheckedListBox>(dialog, "checkedListBoxColumns");
                for (int i = 0; i < columns.Items.Count; i++)
                {
                    // Only COURSETITLE is left checked, so the header line holds that single
                    // quoted column.
                    columns.SetItemChecked(i, (string)columns.Items[i] == "COURSETITLE");
                }
            }), ModalScript.Answer(DialogResult.OK));
            string[] lines = File.ReadAllLines(file);
            // The first line is trimmed of a byte-order mark before comparison, since the writer
            // may emit one.
            Assert.Equal("\"COURSETITLE\"", lines[0].Trim('\uFEFF'));
            Assert.Contains("\"Exported Course\"", lines);
        }

        [Fact]
        public void ShowColumnsHidesAndOrdersColumns()
        {
            ModalScript.Play(delegate { call(view.Grid.GridView.ContextMenuStrip.Items["selectColumnsToolStripMenuItem"], "PerformClick"); }, ModalScript.Accept(delegate(Form dialog)
            {
                CheckedListBox columns = ModalScript.Find<CheckedListBox>(dialog, "checkedListBoxColumns");
                // Items are found by the caption shown in the dialog. "Status" is moved up once,
                // which is expected to put it before "Category".
                columns.SetItemChecked(columns.Items.IndexOf("Default Trainer"), false);
                columns.SelectedIndex = columns.Items.IndexOf("Status");
                ModalScript.Find<Button>(dialog, "buttonUp").PerformClick();
            }));
            List<string> headers = new List<string>();
            foreach (DataGridViewColumn column in view.Grid.GridView.Columns)
            {
                headers.Add(column.HeaderText);
            }
            Assert.DoesNotContain("Default Trainer", headers);
            Assert.True(headers.IndexOf("Status") < headers.IndexOf("Category"));
            // The hidden column is expected to be stored per column name in UserGridColumns with
            // Visible false.
            Assert.False(Convert.ToBoolean(field("UserGridColumns", "\"Visible\"", "ColumnName", "Default Trainer")));
        }

        [Fact]
        public void CategoryCannotMoveUnderItsOwnChild()
        {
            int parent = addCategory("Loop Parent", -1);
            int child = addCategory("Loop Child", parent);
            showCategory(parent);
            // Setting the category's own child as its parent is refused with a message, answered
            // OK, and the stored parent stays -1.
            ModalScript.Play(delegate { call(tree.ContextMenuStrip.Items[1], "PerformClick"); },
                ModalScript.Accept(delegate(Form dialog) { ((CourseCategoryForm)dialog).ParentCourseCategoryID = child; }), ModalScript.Answer(DialogResult.OK));
            Assert.Equal(-1, parentOf(parent));
        }

        [Fact]
        public void TopCategoryIsNeitherRenamedNorDeleted()
        {
            tree.SelectedNode = tree.Nodes[0];
            ModalScript.Play(delegate
            {
                // Delete and rename are both tried on the root; each is expected to raise one
                // message, answered OK in turn.
                call(tree.ContextMenuStrip.Items[2], "PerformClick");
                renameInTree(tree.Nodes[0], "Renamed Top");
            }, ModalScript.Answer(DialogResult.OK), ModalScript.Answer(DialogResult.OK));
            Assert.Equal("All Categories", tree.Nodes[0].Text);
        }

        [Fact]
        public void TheLastVersionIsKept()
        {
            CourseForm form = withVersions("Version Last", 2);
            form.VersionHistoryControl.Grid.GridView.SelectAll();
            // Deleting both versions of a two-version course is refused with a message, and both
            // rows remain.
            ModalScript.Play(delegate { clickVersions(form, "toolStripButtonDeleteVersion"); }, ModalScript.Answer(DialogResult.OK));
            Assert.Equal(2, count("CourseVersionHistory", "Course_ID", form.DataSource.CourseID));
        }

    }
}
