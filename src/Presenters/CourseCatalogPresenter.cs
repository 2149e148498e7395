/*
 * Runs the course catalog screen: a tree of course categories beside a grid of the courses in the
 * chosen category, with search, status filter, sorting, export and course and category edits. All
 * state is static and shared, and only the constructor assigns the view, so it must run before any
 * static member here is used. A category selection flows into LoadCourseCatalogList, then
 * filterByCategoryID (database query, sort, new binding source), then filterResults (in-memory
 * search and status filter on that binding source). Course deletes pass through a chain of
 * confirmations that can end in deletion, in inactivation or in nothing. The grid's sort
 * expression is kept in application settings across sessions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.Common.DAL;
using TelreRo.Common;
using TelreRo.Common.Presenters;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.DataBindingExtensions;
using KZDataInterface;
using System.Collections;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    class CourseCatalogPresenter
    {
        /// <summary>
        /// Courses loaded for the current category; replaced with a new object on each
        /// filterByCategoryID call and read again when the user sorts.
        /// </summary>
        private static CourseGridView courses;
        private static CourseCatalogView courseCatalogView;
        /// <summary>
        /// Rebuilt by setBindingSource on every category load; row removal, row updates and the row
        /// count shown in the main view all work through it.
        /// </summary>
        private static BindingSource bindingSource;
        private static CurrencyManager currencyManager;

        /// <summary>
        /// Wires every view event before filling the tree, so the first node selection can already
        /// reach the selection handler.
        /// </summary>
        public CourseCatalogPresenter()
        {
            courseCatalogView = Program.MainView.CourseCatalogView;

            // Grid identity values are set before SetColumns so the grid can pick its columns for
            // course records.
            courseCatalogView.Grid.GridID = 0;
            courseCatalogView.Grid.GridItemType = "Course";
            courseCatalogView.Grid.RecordType = "CoursesView";

            courseCatalogView.Grid.SetColumns();

            courseCatalogView.SelectedCourseCategoryChanged += new EventHandler(CourseCatalogView_SelectedCourseCategoryChanged);
            courseCatalogView.CourseCatalogRowCountChanged += new EventHandler(CourseCatalogView_CourseCatalogRowCountChanged);
            courseCatalogView.DeleteCourseClicked += new EventHandler(courseCatalogView_DeleteCourseClicked);
            // The grid's own delete command and the view's delete button share one handler, so
            // both act on the selected grid rows.
            courseCatalogView.Grid.DeleteItemClicked += new EventHandler(courseCatalogView_DeleteCourseClicked);
            courseCatalogView.ExportCoursesClicked += new EventHandler(courseCatalogView_ExportCoursesClicked);
            courseCatalogView.CourseTreeView.NewCourseCategoryClicked += new EventHandler(courseCatalogView_NewCourseCategoryClicked);
            courseCatalogView.CourseTreeView.EditCourseCategoryClicked += new EventHandler(courseCatalogView_EditCourseCategoryClicked);
            courseCatalogView.CourseTreeView.DeleteCourseCategoryClicked += new EventHandler(courseCatalogView_DeleteCourseCategoryClicked);
            courseCatalogView.Grid.BeginSearchRequested += new EventHandler(Grid_BeginSearchRequested);
            courseCatalogView.NewFilterSelected += new EventHandler(courseCatalogView_NewFilterSelected);
            courseCatalogView.CourseTreeView.LabelEdited += new EventHandler(CourseTreeView_LabelEdited);

            courseCatalogView.Grid.GridView.Sorted += new EventHandler(GridView_Sorted);
            courseCatalogView.RefreshClicked += new EventHandler(courseCatalogView_RefreshClicked);
            courseCatalogView.VisibleChanged += new EventHandler(courseCatalogView_VisibleChanged);

            // Loaded before the first category load so that filterByCategoryID can apply the saved
            // sort.
            sortExpression = AppSettings.Default.SortExpressionCourses;

            fillTreeView();

            courseCatalogView.CourseTreeView.SelectFirstNode();
        }

        /// <summary>
        /// After an import the category set may have changed, so the tree is rebuilt first and then
        /// the list is asked to show category -1.
        /// </summary>
        private static void importProcess1_ImportCompleted(object sender, EventArgs e)
        {
            fillTreeView();
            LoadCourseCatalogList(-1);
        }

        private void GridView_Sorted(object sender, EventArgs e)
        {
            // Remember sort expression when it's changed
            if (courses != null)
            {
                sortExpression = courses.Sort;
                AppSettings.Default.SortExpressionCourses = sortExpression;
            }
        }

        private void courseCatalogView_NewFilterSelected(object sender, EventArgs e)
        {
            filterResults();
        }

        private void Grid_BeginSearchRequested(object sender, EventArgs e)
        {
            courseCatalogView.SearchBox.Focus();
        }

        private void courseCatalogView_DeleteCourseCategoryClicked(object sender, EventArgs e)
        {
            // Category -1 is the tree's top-level node, which this handler refuses to delete.
            int CategoryID = courseCatalogView.SelectedCategoryID;
            if (CategoryID == -1)
            {
                MessageBoxInformation.Show("The top-level category cannot be deleted.", "Cannot delete");
                return;
            }
            Hashtable childCourses;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The child course lookup can be slow, so the wait cursor covers it and finally
                // restores the cursor even if the lookup throws.
                childCourses = Courses.GetChildCourses(courseCatalogView.SelectedCategoryID, true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // With no courses in the category a plain yes/no is enough; otherwise the course
            // delete flow runs first.
            if (childCourses.Count == 0)
            {
                if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected course category?", "Confirm delete") == System.Windows.Forms.DialogResult.Yes)
                {
                    DeleteCourseCategory(courseCatalogView.SelectedCategoryID);
                }
                return;
            }
            // confirmDeleteCourses returns true only when the courses were really deleted, so a
            // user who cancels or only inactivates the courses keeps the category.
            if (confirmDeleteCourses(childCourses))
            {
                DeleteCourseCategory(courseCatalogView.SelectedCategoryID);
            }
        }

        /// <summary>
        /// Deletes one category row and removes its node from the tree; the finally block restores
        /// the cursor even on the access-denied early return.
        /// </summary>
        private static void DeleteCourseCategory(int CategoryID)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CourseCategory category = new CourseCategory();
                category.LoadByPrimaryKey(CategoryID);
                // If the row is already gone, nothing is saved, but the tree node is still removed
                // so the tree matches the database.
                if (category.RowCount > 0)
                {
                    category.MarkAsDeleted();
                    try
                    {
                        category.Save();
                    }
                    catch (TrainingRecordAccessDeniedException)
                    {
                        Authorization.DisplayAccessDeniedMessage();
                        // Returning here keeps the tree node, because the category was not
                        // deleted.
                        return;
                    }
                }
                // The node is found by the selected category's id as text, which is how the tree
                // names its nodes.
                courseCatalogView.CourseTreeView.RemoveByNodeName(courseCatalogView.SelectedCategoryID.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public static int SelectedCourseCategoryID
        {
            get
            {
                return courseCatalogView.SelectedCategoryID;
            }
        }

        /// <summary>
        /// The event arguments are cast to NodeLabelEditEventArgs, so this handler only works with
        /// the tree's label-edit events.
        /// </summary>
        private void CourseTreeView_LabelEdited(object sender, EventArgs e)
        {
            NodeLabelEditEventArgs labelArgs = (NodeLabelEditEventArgs)e;
            try
            {
                if (courseCatalogView.SelectedCategoryID == -1)
                {
                    MessageBoxInformation.Show("The top-level category cannot be renamed.", "Cannot rename");
                    // Cancelling the edit makes the tree keep the old text of the top-level node.
                    labelArgs.CancelEdit = true;
                    return;
                }
                // A null label means there is no new text to save, so nothing is written.
                if (labelArgs.Label != null)
                {
                    CourseCategory cat = new CourseCategory();
                    // The node's Tag holds the category id; it is converted to int and the row is
                    // loaded fresh before renaming.
                    cat.LoadByPrimaryKey(Convert.ToInt32(labelArgs.Node.Tag));
                    if (cat.RowCount > 0)
                    {
                        cat.CourseCategoryName = labelArgs.Label;
                        cat.Save();
                    }
                    else
                    {
                        string title = "Category not found";
                        MessageBoxInformation.Show("The course category could not be found. It may have been deleted by another user.", title);
                        // The category no longer exists in the database, so its node is dropped
                        // instead of saving the new name.
                        labelArgs.Node.Remove();
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // On access denied the edit is cancelled so the tree shows the name that is still
                // stored.
                labelArgs.CancelEdit = true;
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void courseCatalogView_EditCourseCategoryClicked(object sender, EventArgs e)
        {
            // The top-level category (-1) has no row to edit, so the dialog is not shown.
            if (courseCatalogView.SelectedCategoryID == -1) { return; }
            CourseCategoryForm form = new CourseCategoryForm();
            CourseCategory cat = new CourseCategory();
            // The category is loaded before the dialog so the form opens with its current name and
            // parent.
            cat.LoadByPrimaryKey(courseCatalogView.SelectedCategoryID);
            form.CourseCategoryText = cat.CourseCategoryName;
            form.ParentCourseCategoryID = cat.ParentCourseCategory_ID;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                cat.CourseCategoryName = form.CourseCategoryText;
                cat.ParentCourseCategory_ID = form.ParentCourseCategoryID;
                try
                {
                    cat.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    return;
                }
                catch (RecursiveCourseCategoryException)
                {
                    // RecursiveCourseCategoryException is raised when the chosen parent sits below
                    // this category in the tree; the save is abandoned and the tree is left as it
                    // was.
                    MessageBoxInformation.Show("The parent category cannot be a child of the selected category.  Please select a parent category higher in the tree.", "Invalid parent category");
                    return;
                }
                // A changed parent moves the node, so the tree is rebuilt from the database and
                // the same category is selected again by id.
                fillTreeView();
                courseCatalogView.CourseTreeView.SelectByNodeName(cat.CourseCategoryID.ToString());
            }
        }

        private void courseCatalogView_NewCourseCategoryClicked(object sender, EventArgs e)
        {
            CourseCategoryForm form = new CourseCategoryForm();
            // The new category defaults to a child of whatever category is selected in the tree.
            form.ParentCourseCategoryID = courseCatalogView.CourseTreeView.SelectedGroupID;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AddCourseCategory(form);
            }
        }

        /// <summary>
        /// Creates a category from the dialog values, rebuilds the tree and selects the new node.
        /// Returns the new category id, or -1 when access is denied, in which case the tree is not
        /// touched.
        /// </summary>
        public static int AddCourseCategory(CourseCategoryForm categoryForm)
        {
            CourseCategory category = new CourseCategory();
            category.AddNew();
            category.CourseCategoryName = categoryForm.CourseCategoryText;
            category.ParentCourseCategory_ID = categoryForm.ParentCourseCategoryID;
            try
            {
                category.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return -1;
            }
            fillTreeView();
            // CourseCategoryID is read after Save, so the new node is found by the id the save
            // produced.
            courseCatalogView.CourseTreeView.SelectByNodeName(category.CourseCategoryID.ToString());
            return category.CourseCategoryID;
        }

        public static void SelectTreeViewNodeByName(int categoryID)
        {
            string stringCategoryID = categoryID.ToString();
        }

        private void courseCatalogView_ExportCoursesClicked(object sender, EventArgs e)
        {
            string title = "Courses";
            // The export presenter gets the database connection string and null as its second
            // argument, and its form opens with the title "Courses".
            ExportDataPresenter exportPresenter = new ExportDataPresenter(new TelreRo.TrainingManager.BLL.ExportDataSource(TelreRoDatabase.ConnectionString, null));
            exportPresenter.OpenForm(title);
            return;
        }

        private void courseCatalogView_DeleteCourseClicked(object sender, EventArgs e)
        {
            // Works on the course ids taken from the grid's current selection; the result is not
            // needed here.
            confirmDeleteCourses(selectedCourseIDs);
        }

        private void CourseCatalogView_CourseCatalogRowCountChanged(object sender, EventArgs e)
        {
            // This event carries the new row count as its sender, so it is converted to int before
            // passing it on.
            Program.MainView.SetCurrentRowCount(courseCatalogView, Convert.ToInt32(sender));
        }

        private void courseCatalogView_VisibleChanged(object sender, EventArgs e)
        {
            // When the view is shown again, the main view gets the row count of the current
            // binding source, which reflects the active filter.
            Program.MainView.SetCurrentRowCount(courseCatalogView, bindingSource.Count);
        }

        private void courseCatalogView_RefreshClicked(object sender, EventArgs e)
        {
            // Passing the tree's own selection makes LoadCourseCatalogList take its loading
            // branch, so the list is re-queried for the same category.
            LoadCourseCatalogList(courseCatalogView.CourseTreeView.SelectedGroupID);
        }

        private void CourseCatalogView_SelectedCourseCategoryChanged(object sender, EventArgs e)
        {
            // The header text is updated even while the tree is being rebuilt; only the list
            // reload is skipped then.
            courseCatalogView.RightHeader.Text = courseCatalogView.CourseTreeView.SelectedGroupText;
            // fillTreeView raises selection changes while it fills the tree, and reloading the
            // grid for each of them is skipped.
            if (treeViewLoading) return;
            // The sender of this event carries the selected category id.
            LoadCourseCatalogList(Convert.ToInt32(sender));
        }

        /// <summary>
        /// Loads the course catalog list for the selected course category.
        /// </summary>
        public static void LoadCourseCatalogList(int courseCategoryID)
        {
            // The index of the first selected row is saved first so the same position can be
            // selected again after the reload.
            Cursor.Current = Cursors.WaitCursor;
            int selectedIndex = -1;
            if (courseCatalogView.Grid.GridView.SelectedRows.Count > 0)
            {
                selectedIndex = courseCatalogView.Grid.GridView.SelectedRows[0].Index;
            }
            try
            {
                // If the requested id differs from the tree's selection, and the tree is not on
                // -1, the tree is moved to the requested id and nothing is loaded here. Otherwise
                // the tree's selection, not the argument, is loaded. Example: argument 5 with the
                // tree on 3 moves the tree to 5 and returns; argument 5 with the tree on -1 loads
                // -1.
                if (courseCategoryID != courseCatalogView.CourseTreeView.SelectedGroupID && courseCatalogView.CourseTreeView.SelectedGroupID != -1)
                {
                    courseCatalogView.CourseTreeView.SelectedGroupID = courseCategoryID;
                    return;
                }
                filterByCategoryID(courseCatalogView.CourseTreeView.SelectedGroupID);
                filterResults();
                // The old index is selected again only if the new result still has that many rows.
                // For example, index 7 is dropped when only 5 rows remain.
                if (selectedIndex != -1 && courseCatalogView.Grid.GridView.Rows.Count > selectedIndex)
                {
                    courseCatalogView.Grid.GridView.ClearSelection();
                    courseCatalogView.Grid.GridView.Rows[selectedIndex].Selected = true;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the grid with courses for the specified CategoryID
        /// </summary>
        private static void filterByCategoryID(int courseCategoryID)
        {
            courses = new CourseGridView();
            if (courseCategoryID == -1)
            {
                courses.LoadAll();
            }
            else
            {
                if (courses == null) { courses = new CourseGridView(); }
                courses.Where.COURSECATEGORY_ID.Value = courseCategoryID;
                courses.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                // Each child id adds an OR clause to the first equality on COURSECATEGORY_ID. For
                // example, category 4 with children 9 and 11 selects COURSECATEGORY_ID 4, 9 or 11.
                foreach (int category in CourseCategory.GetChildCategories(courseCategoryID))
                {
                    courses.Query.AddConjunction(MyGeneration.dOOdads.WhereParameter.Conj.Or);
                    courses.Query.OpenParenthesis();
                    // TearOff creates a new parameter for the same column, so each child id gets
                    // its own condition instead of overwriting the first one.
                    WhereParameter categoryParameter = courses.Where.TearOff.COURSECATEGORY_ID;
                    categoryParameter.Value = category;
                    categoryParameter.Operator = WhereParameter.Operand.Equal;
                    courses.Query.CloseParenthesis();
                }
                courses.Query.Load();
            }
            // Dates come from the database as UTC and are shown in local time; UpdateRowByDbKey
            // converts single-row refreshes the same way.
            courses.ConvertUTCToLocalTime();
            try
            {
                // If the saved sort expression is rejected, for example because it names an
                // unknown column, it is cleared in memory and in settings so later loads do not
                // fail on it again.
                courses.Sort = sortExpression;
            }
            catch
            {
                sortExpression = string.Empty;
                AppSettings.Default.SortExpressionCourses = string.Empty;
            }
            // A new binding source is needed because courses is a new object; the grid is then
            // pointed at it.
            setBindingSource();
            courseCatalogView.Grid.DataSource = bindingSource;
        }

        /// <summary>
        /// Fill the treeview control with the group records
        /// </summary>
        private static void fillTreeView()
        {
            treeViewLoading = true;
            CourseCategory cat = new CourseCategory();
            cat.LoadAll();
            DataTable ds = cat.DefaultView.Table;
            // The tree is built from the parent, id and name columns, starting with -1 as the root
            // id.
            courseCatalogView.CourseTreeView.FillRecursiveTreeView(ds, null, -1, "ParentCourseCategory_ID", "CourseCategoryID", "CourseCategoryName");
            treeViewLoading = false;
        }

        /// <summary>
        /// Filters the loaded rows in memory, with no new query: a text search on title and course
        /// number plus an optional status condition, then shows or hides the no-results message.
        /// </summary>
        private static void filterResults()
        {
            string filterText = string.Empty;
            // The search box shows default text when it is empty; that text is treated as no
            // search, so it never filters the rows.
            if (courseCatalogView.SearchBox.Text.Length > 0 &&
                courseCatalogView.SearchBox.Text.Trim() != courseCatalogView.SearchBox.DefaultText.Trim())
            {
                filterText = courseCatalogView.SearchBox.Text.Trim();
            }

            // The search text is escaped before it goes inside the LIKE patterns. For example,
            // "abc" with Active Courses gives "(COURSETITLE LIKE '%abc%' OR CourseNumber LIKE
            // '%abc%') AND (Status_ID = 15)"; an empty search gives the pattern '%%'.
            string filterStr = "(COURSETITLE LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%' " +
                               "OR CourseNumber LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%')";
            // Each named filter adds a fixed Status_ID condition; "All Courses" and any unknown
            // name add none.
            switch (courseCatalogView.ActiveFilter)
            {
                case "Active Courses":
                    filterStr += " AND (Status_ID = 15)";
                    break;
                case "Inactive Courses":
                    filterStr += " AND (Status_ID = 16)";
                    break;
                case "All Courses":
                default:
                    break;
            }
            ((BindingSource)courseCatalogView.Grid.GridView.DataSource).Filter = filterStr;

            // The row count is read after the filter is applied, so it counts only the rows that
            // still match.
            if (courseCatalogView.Grid.GridView.Rows.Count == 0)
            {
                courseCatalogView.ShowNoResultsMessage(true);
            }
            else
            {
                courseCatalogView.ShowNoResultsMessage(false);
            }
            courseCatalogView.Grid.FillColumnsEvenly();
        }

        /// <summary>
        /// Refreshes one course's grid row from the database after an edit, keeping the current
        /// list, sort and filter. If the course is not in the current binding source, the whole
        /// list is reloaded for CategoryID instead.
        /// </summary>
        public static void UpdateRowByDbKey(int CourseID, int CategoryID)
        {
            CourseGridView courseGridView = new CourseGridView();
            courseGridView.Where.COURSEID.Value = CourseID;
            courseGridView.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
            // Query.Load returns false when no course has this id, and then nothing changes in the
            // grid.
            if (courseGridView.Query.Load())
            {
                // Filtering on the primary key, the first row is the course that was asked for.
                DataRow dr = courseGridView.DefaultView.Table.Rows[0];
                int foundIndex = -1;
                if (courseCatalogView.Grid.GridView.DataSource != null)
                {
                    // Find searches the rows in the binding source by COURSEID, so a course hidden
                    // by the filter or belonging to another category gives -1.
                    foundIndex = ((BindingSource)courseCatalogView.Grid.GridView.DataSource).Find("COURSEID", CourseID);
                }
                if (foundIndex != -1)
                {
                    bindingSource.Position = foundIndex;
                    // Update row values
                    foreach (DataColumn dc in dr.Table.Columns)
                    {
                        if (bindingSource.Position == foundIndex)
                        {
                            // The two date columns come from the database as UTC and are converted
                            // here, matching the local-time conversion done on full loads.
                            if (dc.ColumnName == "DATECREATED" || dc.ColumnName == "DATEUPDATED")
                            {
                                ((DataRowView)((BindingSource)courseCatalogView.Grid.GridView.DataSource)[foundIndex])[dc.ColumnName] = ((DateTime)dr[dc.ColumnName]).ToLocalTime();
                            }
                            else
                            {
                                ((DataRowView)((BindingSource)courseCatalogView.Grid.GridView.DataSource)[foundIndex])[dc.ColumnName] = dr[dc.ColumnName];
                            }
                        }
                    }
                    ((BindingSource)courseCatalogView.Grid.GridView.DataSource).EndEdit();
                }
                else
                {
                    LoadCourseCatalogList(CategoryID);
                }
            }
        }

        /// <summary>
        /// Asks how to handle the given courses and then acts: delete them with their related
        /// records, inactivate them, or do nothing. Returns true only when the courses were
        /// deleted, and the category delete depends on that.
        /// </summary>
        private bool confirmDeleteCourses(Hashtable CoursesToDelete)
        {
            DialogResult result = DialogResult.No;

            int recordsToDelete;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The transcript count decides which dialog is shown and is reused in the second
                // confirmation.
                recordsToDelete = Courses.CountRelatedTranscriptEntries(CoursesToDelete);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (recordsToDelete > 0)
            {
                string title = "Delete related records?";
                string explanation = "There are " + recordsToDelete + " transcript entries related to the selected " +
                                     "master Course record(s).  If you delete the selected master Course record(s), " +
                                     "all related Class Sessions and Transcript entries will also be deleted." + Environment.NewLine +
                                     Environment.NewLine + "Are you sure you want to delete the selected Course record(s) " +
                                     "and all related Class Sessions and Transcript entries?";
                // The warning dialog's result is handled below as Yes (delete), No (offer
                // inactivation) or Cancel.
                using (ConfirmRecordDelete confirm = new ConfirmRecordDelete(KZDialogType.Warning))
                {                    
                    confirm.HeaderText = explanation;
                    confirm.HeaderSummaryText = title;                    
                    result = confirm.ShowDialog();                
                }
            }
            else
            {
                result = MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected course(s)?", "Confirm delete");
                if (result == DialogResult.No)
                {
                    // No from the simple question becomes Cancel, so inactivation is only offered
                    // after the warning dialog for courses with transcript entries.
                    result = DialogResult.Cancel;
                }
            }
            try
            {
                switch (result)
                {
                    case DialogResult.Yes:
                        // Deletion needs a second yes when transcript entries exist; see
                        // doubleConfirmDeleteCourses.
                        if (doubleConfirmDeleteCourses(CoursesToDelete.Count, recordsToDelete))
                        {
                            Courses.DeleteCourses(CoursesToDelete);
                            // Grid rows are removed from the binding source after the database
                            // delete succeeds, so the list does not need a reload.
                            removeSelectedRows();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.No:
                        if (confirmInactivateCourses(CoursesToDelete))
                        {
                            Courses.SetCoursesInactive(CoursesToDelete);
                            removeSelectedRows();
                            // Inactivation returns false, so a caller deleting a category keeps
                            // it.
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            return false;
        }

        /// <summary>
        /// Removes the data items of the grid's selected rows from the binding source; it relies on
        /// the selection still being the one the ids were read from.
        /// </summary>
        private void removeSelectedRows()
        {
            foreach (DataGridViewRow dgvr in courseCatalogView.Grid.GridView.SelectedRows)
            {
                bindingSource.Remove(dgvr.DataBoundItem);
            }
        }

        /// <summary>
        /// Returns true at once when either count is zero, since there is nothing extra to warn
        /// about. For example, 3 courses and 12 transcript entries ask "delete 3 Courses and 12
        /// Transcript entries" and need a yes.
        /// </summary>
        private bool doubleConfirmDeleteCourses(int CountOfCoursesToDelete, int CountOfTranscriptEntriesToDelete)
        {
            if (CountOfCoursesToDelete == 0) { return true; }
            if (CountOfTranscriptEntriesToDelete == 0) { return true; }
            string doubleConfirmTitle = "Delete all related records?";
            if (MessageBoxYesNoQuestion.Show("You have chosen to delete " + CountOfCoursesToDelete + " Courses " +
                                             "and " + CountOfTranscriptEntriesToDelete + " Transcript entries. " + 
                                             Environment.NewLine + Environment.NewLine +
                                             "Are you sure you want to delete these records?",
                                             doubleConfirmTitle) == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true without asking when there are no courses or none of them has assignments;
        /// otherwise the user must agree that the related assignments will be deleted.
        /// </summary>
        private bool confirmInactivateCourses(Hashtable CoursesToInactivate)
        {
            int assignmentCount;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The early returns inside try still run the finally block, so the cursor is
                // restored on every path.
                if (CoursesToInactivate.Count == 0) { return true; }
                assignmentCount = Courses.CountRelatedAssignmentEntries(CoursesToInactivate);
                if (assignmentCount == 0) { return true; }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            string title = "Delete all related assignments for the selected course(s)?";
            return (MessageBoxYesNoQuestion.Show("You have chosen to inactivate " + CoursesToInactivate.Count + " Course(s). " +
                                          "The related Assignments will be deleted. There are currently " + assignmentCount +
                                          " Assignments which will be deleted. " + Environment.NewLine + Environment.NewLine + 
                                          "Are you sure you want to Inactivate the course(s) and delete the related Assignments?",
                                          title) == DialogResult.Yes);
        }

        /// <summary>
        /// Builds a Hashtable from the CourseID of each selected grid row, with the id as both key
        /// and value, in the shape the Courses delete, count and inactivate calls take.
        /// </summary>
        private Hashtable selectedCourseIDs
        {
            get
            {
                Hashtable courseIDs = new Hashtable();
                foreach (DataGridViewRow row in courseCatalogView.Grid.GridView.SelectedRows)
                {
                    int CourseID = Convert.ToInt32(((DataRowView)row.DataBoundItem).Row["CourseID"]);
                    courseIDs.Add(CourseID, CourseID);
                }
                return courseIDs;
            }
        }

        private static void setBindingSource()
        {
            // Binds to the DefaultView member of courses, so DataRowView items back the grid rows,
            // and Filter and Find act on that view.
            bindingSource = new BindingSource(courses, "DefaultView");
            currencyManager = bindingSource.CurrencyManager;
        }

        /// <summary>
        /// Changes on every category load, since setBindingSource replaces the binding source.
        /// </summary>
        public static CurrencyManager CurrencyManager
        {
            get
            {
                return currencyManager;
            }
        }

        /// <summary>
        /// True only while fillTreeView runs; the selection handler reads it to skip reloading.
        /// </summary>
        private static bool treeViewLoading;

        /// <summary>
        /// The current grid sort, kept in step with AppSettings.Default.SortExpressionCourses and
        /// cleared when a load cannot apply it.
        /// </summary>
        private static string sortExpression;

        /// <summary>
        /// After an import, the handler rebuilds the tree and asks for category -1. The subscribed
        /// handler is static, so it needs no presenter instance, only the view that the constructor
        /// set up.
        /// </summary>
        public static void AddImportListener(ImportForm importForm)
        {
            importForm.importProcess1.ImportCompleted += new EventHandler(importProcess1_ImportCompleted);
        }
    }
}
