/*
 * Ties the Personnel tab to the database through static state: the view, the binding source behind
 * the grid, and a flag that marks a tree refill. The constructor wires every view event, then
 * fills the tree and loads the list, so the static methods need it to have run first. Search,
 * status filter and group selection are applied as a row filter over the loaded table, with no
 * reload. Person and group dialogs save their records, then refill the tree or list and select the
 * record again.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.UserControls.Personnel;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Joins the Personnel tab to the data: the group tree, the personnel list with its search
    /// and filters, and the person and group dialogs.
    /// </summary>
    class PersonnelPresenter
    {
        /// <summary>
        /// Set only by the constructor and dereferenced by every static member, including
        /// AddPersonnelGroup, which the person form calls.
        /// </summary>
        private static PersonnelView personnelView;
        /// <summary>
        /// Replaced on each LoadPersonnelList. The filter, the grid's sort and the row counts all
        /// go through the current instance.
        /// </summary>
        private static BindingSource bindingSource;
        /// <summary>
        /// True only while fillTreeView runs, so the selection changes the refill raises do not
        /// reload the list once per change.
        /// </summary>
        private static bool treeViewLoading;

        public PersonnelPresenter()
        {
            personnelView = Program.MainView.PersonnelView;

            // The grid's ID and record types are set before SetColumns is called.
            personnelView.Grid.GridID = 1;
            personnelView.Grid.GridItemType = "Personnel";
            personnelView.Grid.RecordType = "PersonnelView";
            personnelView.Grid.SetColumns();

            personnelView.SelectedPersonnelGroupChanged += new EventHandler(personnelView_SelectedPersonnelGroupChanged);
            personnelView.PersonnelListRowCountChanged += new EventHandler(personnelView_PersonnelListRowCountChanged);
            personnelView.NewPersonClicked += new EventHandler(personnelView_NewPersonClicked);
            personnelView.PersonClicked += new EventHandler(personnelView_PersonClicked);
            personnelView.EditPersonClicked += new EventHandler(personnelView_EditPersonClicked);
            personnelView.DeletePersonClicked += new EventHandler(personnelView_DeletePersonClicked);
            // The view's delete command and the grid's own delete item run the same handler.
            personnelView.Grid.DeleteItemClicked += new EventHandler(personnelView_DeletePersonClicked);
            personnelView.ExportPersonnelClicked += new EventHandler(personnelView_ExportPersonnelClicked);
            personnelView.NewFilterSelected += new EventHandler(personnelView_NewFilterSelected);
            personnelView.RefreshClicked += new EventHandler(personnelView_RefreshClicked);
            personnelView.Grid.BeginSearchRequested += new EventHandler(Grid_BeginSearchRequested);
            personnelView.Grid.GridView.Sorted += new EventHandler(GridView_Sorted);
            personnelView.PersonnelTreeView.NewPersonnelGroupClicked += new EventHandler(PersonnelTreeView_NewPersonnelGroupClicked);
            personnelView.PersonnelTreeView.EditPersonnelGroupClicked += new EventHandler(PersonnelTreeView_EditPersonnelGroupClicked);
            personnelView.PersonnelTreeView.DeletePersonnelGroupClicked += new EventHandler(PersonnelTreeView_DeletePersonnelGroupClicked);
            personnelView.VisibleChanged += new EventHandler(personnelView_VisibleChanged);

            // The tree is filled first because filterResults reads the selected group from it.
            fillTreeView();
            LoadPersonnelList();
        }

        #region Personnel list

        /// <summary>
        /// Loads the personnel list again and shows the people of the selected group.
        /// </summary>
        public static void LoadPersonnelList()
        {
            // The finally block restores the cursor even when loading or filtering throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The whole table is read on every load. Search and filters only narrow what the
                // binding source shows.
                PersonnelDataView personnel = new PersonnelDataView();
                personnel.LoadAll();
                // A saved sort that no longer fits the columns is dropped.
                try
                {
                    personnel.Sort = RoamingSettings.Default.SortExpressionPersonnel;
                }
                catch (IndexOutOfRangeException)
                {
                    // Clearing the setting stops the next load from failing the same way. This
                    // load stays unsorted.
                    RoamingSettings.Default.SortExpressionPersonnel = string.Empty;
                }
                // Sorting the grid writes to this binding source's Sort, which GridView_Sorted
                // saves.
                bindingSource = new BindingSource(personnel.DefaultView, null);
                personnelView.Grid.DataSource = bindingSource;
                filterResults();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the people of the selected group and its subgroups that match the search text
        /// and the Active / Inactive / All filter.
        /// </summary>
        private static void filterResults()
        {
            // The search box shows placeholder text when empty. That text must not be searched
            // for.
            string searchText = personnelView.SearchBox.Text.Trim();
            if (searchText == personnelView.SearchBox.DefaultText.Trim())
            {
                searchText = string.Empty;
            }
            // The text goes between quotes in a LIKE pattern, so it is passed through the shared
            // escaping first.
            searchText = Utilities.EscapeSpecialCharactersFilter(searchText);
            // A match anywhere in name or barcode counts. For example, "smi" gives (DISPLAYNAME
            // LIKE '%smi%' OR PERSONNELBARCODE LIKE '%smi%').
            string filter = "(DISPLAYNAME LIKE '%" + searchText + "%' OR PERSONNELBARCODE LIKE '%" + searchText + "%')";
            // Any other filter value adds no status condition. "Inactive" means every status other
            // than Active.
            switch (personnelView.ActiveFilter)
            {
                case "Active Personnel":
                    filter += " AND PERSONNELSTATUSID = " + (int)BLL.Personnel.Status.Active;
                    break;
                case "Inactive Personnel":
                    filter += " AND PERSONNELSTATUSID <> " + (int)BLL.Personnel.Status.Active;
                    break;
            }
            // -1 is the top level, where no group condition is added.
            int groupID = personnelView.SelectedPersonnelGroupID;
            if (groupID != -1)
            {
                // Builds a list of the group and the IDs GetChildGroups returns. For group 5 with
                // children 7 and 9, this gives " AND PERSONNELGROUPID IN (5, 7, 9)".
                filter += " AND PERSONNELGROUPID IN (" + groupID;
                foreach (int childID in PersonnelGroups.GetChildGroups(groupID))
                {
                    filter += ", " + childID;
                }
                filter += ")";
            }
            bindingSource.Filter = filter;

            // The count after filtering drives both the no-results message and the main window's
            // row count.
            personnelView.ShowNoResultsMessage(bindingSource.Count == 0);
            personnelView.Grid.FillColumnsEvenly();
            Program.MainView.SetCurrentRowCount(personnelView, bindingSource.Count);
        }

        /// <summary>
        /// Find returns an index in the filtered, sorted view the grid is bound to, so it matches a
        /// grid row. A person outside the filter gives -1 and the selection is left as it was.
        /// </summary>
        private static void selectPerson(int personnelID)
        {
            int index = bindingSource.Find("PERSONNELID", personnelID);
            if (index >= 0 && index < personnelView.Grid.GridView.Rows.Count)
            {
                personnelView.Grid.GridView.ClearSelection();
                personnelView.Grid.GridView.Rows[index].Selected = true;
            }
        }

        /// <summary>
        /// Reads the IDs through each selected row's bound DataRowView. It returns an empty array
        /// when nothing is selected.
        /// </summary>
        private static int[] selectedPersonnelIDs
        {
            get
            {
                ArrayList ids = new ArrayList();
                foreach (DataGridViewRow row in personnelView.Grid.GridView.SelectedRows)
                {
                    ids.Add(Convert.ToInt32(((DataRowView)row.DataBoundItem)["PERSONNELID"]));
                }
                return (int[])ids.ToArray(typeof(int));
            }
        }

        /// <summary>
        /// The form is modal, so the list reloads only after it closes, whether or not anything was
        /// saved. For a new person the ID is -1, so no row gets selected.
        /// </summary>
        private static void openPerson(FormMode mode, int personnelID)
        {
            PersonnelFormPresenter.OpenPersonnelForm(mode, personnelID);
            LoadPersonnelList();
            selectPerson(personnelID);
        }

        /// <summary>
        /// The sender here is the clicked row's DataRowView, not the view.
        /// </summary>
        private void personnelView_PersonClicked(object sender, EventArgs e)
        {
            openPerson(FormMode.Edit, Convert.ToInt32(((DataRowView)sender)["PERSONNELID"]));
        }

        private void personnelView_EditPersonClicked(object sender, EventArgs e)
        {
            int[] ids = selectedPersonnelIDs;
            // Editing needs exactly one selected row. None or several does nothing.
            if (ids.Length == 1)
            {
                openPerson(FormMode.Edit, ids[0]);
            }
        }

        private void personnelView_NewPersonClicked(object sender, EventArgs e)
        {
            openPerson(FormMode.New, -1);
        }

        private void personnelView_DeletePersonClicked(object sender, EventArgs e)
        {
            int[] ids = selectedPersonnelIDs;
            if (ids.Length == 0 || MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected personnel record(s)?  Their training records are deleted as well.", "Confirm delete") != DialogResult.Yes)
            {
                return;
            }
            // Counts the active administrators who would be left after the deletion. With
            // administrators {3, 8}, deleting {3, 8, 12} leaves 0 and is refused. Deleting {3}
            // leaves 1 and is allowed. When there are no active administrators at all, nothing is
            // blocked.
            ArrayList administrators = BLL.Personnel.GetActiveSystemAdministratorIDs();
            int remaining = administrators.Count;
            foreach (int personnelID in ids)
            {
                if (administrators.Contains(personnelID))
                {
                    remaining--;
                }
            }
            if (remaining == 0 && administrators.Count > 0)
            {
                MessageBoxInformation.Show("The last active system administrator cannot be deleted.", "Cannot delete");
                return;
            }
            try
            {
                foreach (int personnelID in ids)
                {
                    // Each person is loaded again, and one already gone is skipped. An
                    // access-denied error stops the remaining deletions, but earlier ones stay
                    // saved. The list reloads in both cases.
                    BLL.Personnel person = new BLL.Personnel();
                    if (person.LoadByPrimaryKey(personnelID))
                    {
                        person.MarkAsDeleted();
                        person.Save();
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
            LoadPersonnelList();
        }

        private void personnelView_ExportPersonnelClicked(object sender, EventArgs e)
        {
            // A fresh presenter and data source are built on each click. The list is not reloaded
            // afterwards.
            ExportDataPresenter exportPresenter = new ExportDataPresenter(new ExportDataSource(TelreRoDatabase.ConnectionString, null));
            exportPresenter.OpenForm("Personnel");
        }

        private void personnelView_PersonnelListRowCountChanged(object sender, EventArgs e)
        {
            // The sender carries the new row count.
            Program.MainView.SetCurrentRowCount(personnelView, Convert.ToInt32(sender));
        }

        private void personnelView_VisibleChanged(object sender, EventArgs e)
        {
            // When the tab is shown again, the main window's count is set back to this list's
            // filtered count.
            Program.MainView.SetCurrentRowCount(personnelView, bindingSource.Count);
        }

        private void personnelView_NewFilterSelected(object sender, EventArgs e)
        {
            // A new status filter only refilters the rows already loaded.
            filterResults();
        }

        private void personnelView_RefreshClicked(object sender, EventArgs e)
        {
            // The group is read before the refill, because the refill changes the selection. It is
            // then restored before the list reloads.
            int groupID = personnelView.SelectedPersonnelGroupID;
            fillTreeView();
            personnelView.PersonnelTreeView.SelectedGroupID = groupID;
            LoadPersonnelList();
        }

        private void Grid_BeginSearchRequested(object sender, EventArgs e)
        {
            personnelView.SearchBox.Focus();
        }

        private void GridView_Sorted(object sender, EventArgs e)
        {
            // The next LoadPersonnelList applies this sort again.
            RoamingSettings.Default.SortExpressionPersonnel = bindingSource.Sort;
        }

        private void personnelView_SelectedPersonnelGroupChanged(object sender, EventArgs e)
        {
            // The header follows the selection even during a refill.
            personnelView.RightHeader.Text = personnelView.PersonnelTreeView.SelectedGroupText;
            // Refilling the tree changes the selection; the list is loaded after the fill.
            if (!treeViewLoading)
            {
                LoadPersonnelList();
            }
        }

        #endregion

        #region Personnel groups

        private static void fillTreeView()
        {
            // Reset in finally, so an exception during the fill does not leave list reloads
            // switched off.
            treeViewLoading = true;
            try
            {
                PersonnelGroups groups = new PersonnelGroups();
                groups.LoadAll();
                // Groups whose parent column is -1 form the top level of the tree.
                personnelView.PersonnelTreeView.FillRecursiveTreeView(groups.DefaultView.Table, null, -1,
                    PersonnelGroups.ColumnNames.ParentPersonnelGroup_ID, PersonnelGroups.ColumnNames.PersonnelGroupID, PersonnelGroups.ColumnNames.PersonnelGroupName);
            }
            finally
            {
                treeViewLoading = false;
            }
        }

        /// <summary>
        /// Saves a new group from the group dialog and selects it in the tree; its ID, or -1 when
        /// it was not saved.
        /// </summary>
        public static int AddPersonnelGroup(PersonnelGroupForm groupForm)
        {
            // The ID is read after the save that saveGroup makes. A refused or failed save returns
            // -1.
            PersonnelGroups group = new PersonnelGroups();
            group.AddNew();
            return saveGroup(group, groupForm) ? group.PersonnelGroupID : -1;
        }

        private static bool saveGroup(PersonnelGroups group, PersonnelGroupForm groupForm)
        {
            // The parent list has no top-level entry: no parent chosen reads 0 and means the top.
            int parentID = groupForm.ParentPersonnelGroupID == 0 ? -1 : groupForm.ParentPersonnelGroupID;
            // The name is checked first, then the parent. The parent check is only for existing
            // groups, since a new row has no subgroups yet. For example, when editing group 5 with
            // child 7, choosing 5 or 7 as parent is refused.
            if (groupForm.PersonnelGroupText.Trim().Length == 0)
            {
                MessageBoxInformation.Show("Please enter a name for the personnel group.", "Missing group name");
                return false;
            }
            if (group.RowState != DataRowState.Added
                && (parentID == group.PersonnelGroupID || Array.IndexOf(PersonnelGroups.GetChildGroups(group.PersonnelGroupID), parentID) >= 0))
            {
                MessageBoxInformation.Show("The parent group cannot be the group itself or one of its subgroups.  Please select a parent group higher in the tree.", "Invalid parent group");
                return false;
            }
            group.PersonnelGroupName = groupForm.PersonnelGroupText.Trim();
            group.ParentPersonnelGroup_ID = parentID;
            try
            {
                group.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            // On success the tree is refilled and the saved group is selected.
            fillTreeView();
            personnelView.PersonnelTreeView.SelectedGroupID = group.PersonnelGroupID;
            return true;
        }

        private void PersonnelTreeView_NewPersonnelGroupClicked(object sender, EventArgs e)
        {
            using (PersonnelGroupForm groupForm = new PersonnelGroupForm())
            {
                // The selected group becomes the default parent. -1 for the top level passes
                // through saveGroup unchanged.
                groupForm.ParentPersonnelGroupID = personnelView.SelectedPersonnelGroupID;
                if (groupForm.ShowDialog(Program.MainView) == DialogResult.OK)
                {
                    AddPersonnelGroup(groupForm);
                }
            }
        }

        private void PersonnelTreeView_EditPersonnelGroupClicked(object sender, EventArgs e)
        {
            PersonnelGroups group = new PersonnelGroups();
            // A selection with no group record, such as the top level, does nothing.
            if (!group.LoadByPrimaryKey(personnelView.SelectedPersonnelGroupID))
            {
                return;
            }
            using (PersonnelGroupForm groupForm = new PersonnelGroupForm())
            {
                groupForm.PersonnelGroupText = group.PersonnelGroupName;
                groupForm.ParentPersonnelGroupID = group.ParentPersonnelGroup_ID;
                if (groupForm.ShowDialog(Program.MainView) == DialogResult.OK && saveGroup(group, groupForm))
                {
                    // Moving a group changes which people the selected group's filter covers, so
                    // the list is reloaded.
                    LoadPersonnelList();
                }
            }
        }

        private void PersonnelTreeView_DeletePersonnelGroupClicked(object sender, EventArgs e)
        {
            int groupID = personnelView.SelectedPersonnelGroupID;
            // The top level and groups with subgroups are refused before the user is asked to
            // confirm.
            if (groupID == -1)
            {
                MessageBoxInformation.Show("The top-level group cannot be deleted.", "Cannot delete");
                return;
            }
            if (PersonnelGroups.GetChildGroups(groupID).Length > 0)
            {
                MessageBoxInformation.Show("The selected personnel group has subgroups.  Move or delete its subgroups first.", "Cannot delete");
                return;
            }
            if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected personnel group?  Its personnel are kept, in no group.", "Confirm delete") != DialogResult.Yes)
            {
                return;
            }
            PersonnelGroups group = new PersonnelGroups();
            if (group.LoadByPrimaryKey(groupID))
            {
                group.MarkAsDeleted();
                try
                {
                    group.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                    return;
                }
            }
            fillTreeView();
            // The top level is selected before the reload, so the list shows everyone and not the
            // deleted group.
            personnelView.PersonnelTreeView.SelectedGroupID = -1;
            LoadPersonnelList();
        }

        #endregion
    }
}
