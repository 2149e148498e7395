/*
 * Keeps the Assign Training tab's list of assignments in static fields shared by all its methods:
 * the view, the loaded RequiredCoursesAllDistinct table, and a BindingSource over that table's
 * default view, which the grid is bound to. The constructor sets up the grid, subscribes to the
 * view's events and performs the first load. Until that load, the static merge methods return at
 * once because assignments is null. LoadAssignmentsList reloads every row and records the load
 * time. MergeChangesFromDatabase pulls in only rows updated since then, and
 * MergeDeletedRecordsFromDatabase drops rows whose ID is gone. Each of these three paths ends in
 * filterResults, which applies the scope filter and updates the no-results message, column widths
 * and status-bar count.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Joins the Assign Training tab to the data: the list of assignments with its filters, and
    /// new, edit, delete and export of assignments.
    /// </summary>
    public class AssignmentsListPresenter
    {
        /// <summary>
        /// These fields are static so that the static load and merge methods, called without an
        /// instance, work on the list this instance's constructor set up.
        /// </summary>
        private static AssignTrainingView assignTrainingView;
        private static RequiredCoursesAllDistinct assignments;
        private static BindingSource bindingSource;

        public AssignmentsListPresenter()
        {
            assignTrainingView = Program.MainView.AssignTrainingView;

            assignTrainingView.Grid.GridID = 2;
            assignTrainingView.Grid.GridItemType = "Assignment";
            assignTrainingView.Grid.RecordType = "RequiredCoursesAllDistinct";
            assignTrainingView.Grid.SetColumns();

            assignTrainingView.NewFilterSelected += new EventHandler(assignTrainingView_NewFilterSelected);
            assignTrainingView.NewSubFilterSelected += new EventHandler(assignTrainingView_NewSubFilterSelected);
            assignTrainingView.RefreshClicked += new EventHandler(assignTrainingView_RefreshClicked);
            assignTrainingView.NewAssignmentClicked += new EventHandler(assignTrainingView_NewAssignmentClicked);
            assignTrainingView.AssignmentClicked += new EventHandler(assignTrainingView_AssignmentClicked);
            assignTrainingView.DeleteAssignmentClicked += new EventHandler(assignTrainingView_DeleteAssignmentClicked);
            assignTrainingView.ExportAssignmentsClicked += new EventHandler(assignTrainingView_ExportAssignmentsClicked);
            assignTrainingView.AssignmentsListRowCountChanged += new EventHandler(assignTrainingView_AssignmentsListRowCountChanged);
            assignTrainingView.VisibleChanged += new EventHandler(assignTrainingView_VisibleChanged);
            assignTrainingView.Grid.GridView.Sorted += new EventHandler(GridView_Sorted);
            // JobRolesChanged is a static event of SelectionFieldsManager, so this subscription
            // does not depend on any open manager dialog.
            SelectionFieldsManager.JobRolesChanged += new EventHandler(SelectionFieldsManager_JobRolesChanged);

            LoadAssignmentsList();
        }

        #region Assignments list

        /// <summary>
        /// Loads every assignment again and shows those of the filter.
        /// </summary>
        public static void LoadAssignmentsList()
        {
            // The wait cursor is reset in finally, even when the load throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The time is taken before LoadAll. A row updated while the load runs then falls
                // inside the next merge window and is overwritten with its newest values.
                DateTime loadTime = DateTime.UtcNow;
                assignments = new RequiredCoursesAllDistinct();
                assignments.LoadAll();
                // A saved sort that no longer fits the columns is dropped.
                try
                {
                    assignments.Sort = RoamingSettings.Default.SortExpressionAssignments;
                }
                catch (IndexOutOfRangeException)
                {
                    RoamingSettings.Default.SortExpressionAssignments = string.Empty;
                }
                // A new BindingSource is created on each load, so it starts with no filter;
                // filterResults below applies the current one.
                bindingSource = new BindingSource(assignments.DefaultView, null);
                assignTrainingView.Grid.DataSource = bindingSource;
                // The time is stored only after LoadAll succeeds. If the load throws, the previous
                // time stays.
                RoamingSettings.Default.LastCacheTimeAssignments = loadTime;
                filterResults();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Takes in the assignments saved since the list was loaded or last merged: changed rows
        /// are updated, new ones added.
        /// </summary>
        public static void MergeChangesFromDatabase()
        {
            if (assignments == null)
            {
                return;
            }
            DateTime mergeTime = DateTime.UtcNow;
            RequiredCoursesAllDistinct changed = new RequiredCoursesAllDistinct();
            // The window runs from the last load or merge time up to now, compared against
            // DATEUPDATED. A row stamped exactly at a boundary is read by two merges, and the
            // second read only overwrites it again.
            changed.Where.DATEUPDATED.Operator = WhereParameter.Operand.Between;
            changed.Where.DATEUPDATED.BetweenBeginValue = RoamingSettings.Default.LastCacheTimeAssignments;
            changed.Where.DATEUPDATED.BetweenEndValue = mergeTime;
            changed.Query.Load();

            DataTable table = assignments.DefaultView.Table;
            foreach (DataRow changedRow in changed.DefaultView.Table.Rows)
            {
                // Each changed row is looked up by its ID, and only the first match is updated.
                // For example, a changed row with ID 42 that is already in the table has its
                // values copied over; if it is not in the table, it is added as a new row.
                DataRow[] rows = table.Select(RequiredCoursesAllDistinct.ColumnNames.TRAININGTEMPLATEITEMID + " = " + changedRow[RequiredCoursesAllDistinct.ColumnNames.TRAININGTEMPLATEITEMID]);
                if (rows.Length > 0)
                {
                    // Assigning ItemArray overwrites every column in place, so the row keeps its
                    // position. This relies on both tables having the same columns in the same
                    // order.
                    rows[0].ItemArray = changedRow.ItemArray;
                }
                else
                {
                    table.ImportRow(changedRow);
                }
            }
            // AcceptChanges leaves the updated and imported rows Unchanged, the same state LoadAll
            // leaves the rest in.
            table.AcceptChanges();
            // The next merge starts where this one ended.
            RoamingSettings.Default.LastCacheTimeAssignments = mergeTime;
            filterResults();
        }

        /// <summary>
        /// Removes the assignments that are no longer in the database; showMessage lets the view
        /// say so when no assignment is left to show.
        /// </summary>
        public static void MergeDeletedRecordsFromDatabase(bool showMessage)
        {
            if (assignments == null)
            {
                return;
            }
            // Only the ID column of every TrainingTemplateItems row is read, to build a set of IDs
            // that still exist. The Hashtable is used as that set, with null values.
            TrainingTemplateItems items = new TrainingTemplateItems();
            items.Query.AddResultColumn(TrainingTemplateItems.ColumnNames.TrainingTemplateItemID);
            items.Query.Load();
            Hashtable existing = new Hashtable();
            foreach (DataRow row in items.DefaultView.Table.Rows)
            {
                existing[Convert.ToInt32(row[TrainingTemplateItems.ColumnNames.TrainingTemplateItemID])] = null;
            }

            DataTable table = assignments.DefaultView.Table;
            // The loop walks from the end because Delete only marks a row until AcceptChanges
            // removes it. Reading a column of a row marked Deleted throws, and walking backwards
            // never reads such a row again.
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if (!existing.ContainsKey(Convert.ToInt32(table.Rows[i][RequiredCoursesAllDistinct.ColumnNames.TRAININGTEMPLATEITEMID])))
                {
                    table.Rows[i].Delete();
                }
            }
            table.AcceptChanges();
            filterResults();
            // filterResults has already passed "list is empty". With showMessage false this call
            // passes false instead, for example after an Edit finds its record gone.
            assignTrainingView.ShowNoResultsMessage(showMessage && bindingSource.Count == 0);
        }

        /// <summary>
        /// Shows all assignments, or those of the chosen group, job role or person.
        /// </summary>
        private static void filterResults()
        {
            string filter = string.Empty;
            // Any other value, such as "All", leaves the filter empty, so every row is shown.
            switch (assignTrainingView.RequirementTypeFilter)
            {
                case "Group":
                    filter = templateTypeFilter(TrainingTemplateItems.AssignMentTypes.Group);
                    break;
                case "Job Role":
                    filter = templateTypeFilter(TrainingTemplateItems.AssignMentTypes.Job);
                    break;
                case "Individual":
                    filter = templateTypeFilter(TrainingTemplateItems.AssignMentTypes.Personnel);
                    break;
            }
            bindingSource.Filter = filter;

            assignTrainingView.ShowNoResultsMessage(bindingSource.Count == 0);
            assignTrainingView.Grid.FillColumnsEvenly();
            Program.MainView.SetCurrentRowCount(assignTrainingView, bindingSource.Count);
        }

        private static string templateTypeFilter(TrainingTemplateItems.AssignMentTypes type)
        {
            // For example, choosing the Group scope with ReqID 12 gives "TEMPLATETYPE_ID = "
            // followed by the Group value's number, then " AND REQID = 12".
            return RequiredCoursesAllDistinct.ColumnNames.TEMPLATETYPE_ID + " = " + (int)type
                + " AND " + RequiredCoursesAllDistinct.ColumnNames.REQID + " = " + assignTrainingView.ReqID;
        }

        /// <summary>
        /// The row passed by the grid, else the first selected row; null when none is selected.
        /// </summary>
        private static DataRowView selectedRow(object sender)
        {
            // The view may pass the clicked row as the sender. Otherwise the grid's first selected
            // row is used.
            DataRowView row = sender as DataRowView;
            if (row == null && assignTrainingView.Grid.GridView.SelectedRows.Count > 0)
            {
                row = (DataRowView)assignTrainingView.Grid.GridView.SelectedRows[0].DataBoundItem;
            }
            return row;
        }

        #endregion

        #region Lists

        /// <summary>
        /// The job roles, in their sort order.
        /// </summary>
        public static PickListValues LoadJobRoles()
        {
            // Rows are sorted by SortValue, then by DisplayText, so job roles with equal sort
            // values appear in alphabetical order. AssignmentFormPresenter uses this same list.
            return PickListValues.LoadPickList(PickListValues.JobRolePickListID, PickListValues.ColumnNames.SortValue + " ASC, " + PickListValues.ColumnNames.DisplayText + " ASC");
        }

        /// <summary>
        /// Fills the second filter box with the groups, job roles or people of the filter and
        /// chooses the first.
        /// </summary>
        private static void fillSecondaryFilter()
        {
            // For "All" or any other value, the method returns without calling
            // ResetSecondaryFilter.
            switch (assignTrainingView.RequirementTypeFilter)
            {
                case "Group":
                    assignTrainingView.AssignmentsGroupFilterDataSource = PersonnelGroups.LoadAllByName();
                    break;
                case "Job Role":
                    assignTrainingView.AssignmentsJobsFilterDataSource = LoadJobRoles();
                    break;
                case "Individual":
                    PersonnelDataView personnel = new PersonnelDataView();
                    personnel.LoadAll();
                    personnel.Sort = PersonnelDataView.ColumnNames.DISPLAYNAME + " ASC";
                    assignTrainingView.AssignmentsIndividualFilterDataSource = personnel;
                    break;
                default:
                    return;
            }
            assignTrainingView.ResetSecondaryFilter();
        }

        #endregion

        #region View events

        private void assignTrainingView_NewFilterSelected(object sender, EventArgs e)
        {
            // The second list is filled before filtering, so filterResults reads the ReqID of the
            // new list's current choice, not that of the previous scope.
            fillSecondaryFilter();
            filterResults();
        }

        private void assignTrainingView_NewSubFilterSelected(object sender, EventArgs e)
        {
            filterResults();
        }

        private void assignTrainingView_RefreshClicked(object sender, EventArgs e)
        {
            LoadAssignmentsList();
        }

        /// <summary>
        /// A renamed, added or deleted job role: the job-role filter and the names in the list
        /// are read again.
        /// </summary>
        private void SelectionFieldsManager_JobRolesChanged(object sender, EventArgs e)
        {
            // Only the job-role filter lists job roles, so only that filter is refilled. The full
            // reload that follows replaces every merged row.
            if (assignTrainingView.RequirementTypeFilter == "Job Role")
            {
                fillSecondaryFilter();
            }
            LoadAssignmentsList();
        }

        private void assignTrainingView_NewAssignmentClicked(object sender, EventArgs e)
        {
            // The scope of the filter shown, Job Role (the first scope) when all are shown.
            string assignmentType = assignTrainingView.RequirementTypeFilter;
            if (assignmentType == "All")
            {
                assignmentType = "Job Role";
            }
            // openAssignmentForm returns null only in Edit mode, so this Add call can use the form
            // directly in a using block. The -1 ID is not read in Add mode.
            using (AssignmentForm form = AssignmentFormPresenter.openAssignmentForm(null, FormMode.Add, assignmentType, false, -1))
            {
                if (form.ShowDialog(Program.MainView) == DialogResult.OK)
                {
                    // Taken in here, so the tab does not merge and refilter again after the selection.
                    MergeChangesFromDatabase();
                    AssignTrainingView.Refreshed = true;
                    // If the current filter hides the new row, selectAssignment finds nothing to
                    // select.
                    selectAssignment(form.DataSource.TrainingTemplateItemID);
                }
            }
        }

        private void assignTrainingView_AssignmentClicked(object sender, EventArgs e)
        {
            DataRowView row = selectedRow(sender);
            if (row == null)
            {
                return;
            }
            // The ID is read before the dialog opens and is used again afterwards to reselect the
            // row.
            int templateItemID = Convert.ToInt32(row[RequiredCoursesAllDistinct.ColumnNames.TRAININGTEMPLATEITEMID]);
            AssignmentForm form = AssignmentFormPresenter.openAssignmentForm(null, FormMode.Edit,
                Convert.ToString(row[RequiredCoursesAllDistinct.ColumnNames.REQTYPE]),
                Convert.ToBoolean(row[RequiredCoursesAllDistinct.ColumnNames.INCLUDESUBGROUPS]), templateItemID);
            // A null form means the record was deleted elsewhere. Its row is removed without
            // showing the no-results message.
            if (form == null)
            {
                MergeDeletedRecordsFromDatabase(false);
                return;
            }
            using (form)
            {
                if (form.ShowDialog(Program.MainView) == DialogResult.OK)
                {
                    MergeChangesFromDatabase();
                    selectAssignment(templateItemID);
                }
            }
        }

        private void assignTrainingView_DeleteAssignmentClicked(object sender, EventArgs e)
        {
            // All IDs are collected first, because the deletion and merge below rebuild the rows
            // the grid shows.
            ArrayList ids = new ArrayList();
            foreach (DataGridViewRow row in assignTrainingView.Grid.GridView.SelectedRows)
            {
                ids.Add(Convert.ToInt32(((DataRowView)row.DataBoundItem)[RequiredCoursesAllDistinct.ColumnNames.TRAININGTEMPLATEITEMID]));
            }
            // With nothing selected, no question is asked.
            if (ids.Count == 0 || MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected assignment(s)?", "Confirm delete") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                foreach (int templateItemID in ids)
                {
                    TrainingTemplateItems item = new TrainingTemplateItems();
                    // A record that is already gone is skipped.
                    if (item.LoadByPrimaryKey(templateItemID))
                    {
                        item.MarkAsDeleted();
                        item.Save();
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // Deletions saved before the refusal stay saved, and the remaining IDs are not
                // tried.
                Authorization.DisplayAccessDeniedMessage();
            }
            // This runs after a refusal too, so the list matches the database. Here the no-results
            // message may show if nothing is left.
            MergeDeletedRecordsFromDatabase(true);
        }

        private void assignTrainingView_ExportAssignmentsClicked(object sender, EventArgs e)
        {
            // The export reads from the database connection string, not from the loaded list.
            ExportDataPresenter exportPresenter = new ExportDataPresenter(new ExportDataSource(TelreRoDatabase.ConnectionString, null));
            exportPresenter.OpenForm("Assignments");
        }

        private void assignTrainingView_AssignmentsListRowCountChanged(object sender, EventArgs e)
        {
            // The view passes the new count as the sender.
            Program.MainView.SetCurrentRowCount(assignTrainingView, Convert.ToInt32(sender));
        }

        /// <summary>
        /// Shown or hidden: the changes made elsewhere are merged in when the tab is shown (the
        /// view merges when it is idle on its tab), and the status bar shows this list's count.
        /// </summary>
        private void assignTrainingView_VisibleChanged(object sender, EventArgs e)
        {
            AssignTrainingView.Refreshed = false;
            // SetCurrentRowCount checks Visible, so when the tab is hidden the status bar is left
            // unchanged.
            Program.MainView.SetCurrentRowCount(assignTrainingView, bindingSource.Count);
        }

        private void GridView_Sorted(object sender, EventArgs e)
        {
            // The grid's sort is stored and applied again by LoadAssignmentsList on the next load.
            RoamingSettings.Default.SortExpressionAssignments = bindingSource.Sort;
        }

        private static void selectAssignment(int templateItemID)
        {
            // Find searches the filtered view, so it returns -1 when the ID is filtered out. The
            // index is also checked against the grid's rows before one is selected.
            int index = bindingSource.Find(RequiredCoursesAllDistinct.ColumnNames.TRAININGTEMPLATEITEMID, templateItemID);
            if (index >= 0 && index < assignTrainingView.Grid.GridView.Rows.Count)
            {
                assignTrainingView.Grid.GridView.ClearSelection();
                assignTrainingView.Grid.GridView.Rows[index].Selected = true;
            }
        }

        #endregion
    }
}
