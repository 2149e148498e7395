/*
 * Lets the user pick one of the non-system pick lists on the left and maintain its ordered values
 * on the right. Every add, rename, delete, reorder and alphabetical sort is written straight to
 * the database through the PickList and PickListValues entities. Choosing a pick list reloads the
 * value list, and most handlers end by reloading a list and reselecting a row by its index. An
 * Application.Idle handler keeps a row selected in each non-empty list and enables the value
 * buttons from the selection count. Job role change notices from PickListValues are collected
 * while the form is open and passed on once when it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using TelreRo.TrainingManager.BLL;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public partial class SelectionFieldsManager : TelreRo.Common.Forms.ThreePanelFormBase
    {
        #region Class Variables
        /// <summary>
        /// Pick list to select when the lists are first loaded. It stays 0 with the parameterless
        /// constructor, and only loadPickLists reads it, comparing it with each loaded PickListID.
        /// </summary>
        private int pickListID;
        /// <summary>
        /// Set when PickListValues reports a job role change, so that the form's own
        /// JobRolesChanged is raised at most once, on close, however many changes were made.
        /// </summary>
        private bool jobRolesChanged = false;
        #endregion

        #region FormEvents
        /// <summary>
        /// Static, so a subscriber stays attached across every instance of this form until it
        /// removes itself; it is raised from SelectionFieldsManager_FormClosed.
        /// </summary>
        public static event EventHandler JobRolesChanged;        
        #endregion

        #region Constructors
            public SelectionFieldsManager()
            {
                InitializeComponent();
                // Runs after InitializeComponent because it fills listViewPickLists, which exists
                // only once the designer code has created it.
                loadPickLists();
                this.FormClosed += SelectionFieldsManager_FormClosed;
                // Both this event and Application.Idle are static, so they hold a reference to
                // this form until SelectionFieldsManager_FormClosed removes the handlers; without
                // that, the Idle handler would keep running against a closed form.
                PickListValues.JobRolesChanged += PickListValues_JobRolesChanged;
                Application.Idle += Application_Idle;
            }

            public SelectionFieldsManager(int PickListID)
            {
                // Set before loadPickLists runs, so that the pick list with this ID is the one
                // selected at first.
                this.pickListID = PickListID;
                InitializeComponent();
                loadPickLists();
                this.FormClosed += SelectionFieldsManager_FormClosed;
                PickListValues.JobRolesChanged += PickListValues_JobRolesChanged;
                Application.Idle += Application_Idle;
            }
        #endregion
        #region Form Buttons

        private void buttonAddSelectionValue_Click(object sender, EventArgs e)
        {
                try 
                {
                    // The using block disposes the dialog only after its result and text have been
                    // read.
                    using (SelectionFieldValue selectionFieldValueForm = new SelectionFieldValue())
                    {
                        selectionFieldValueForm.ShowDialog();
                        if (selectionFieldValueForm.DialogResult == DialogResult.OK)
                        {
                            // When the dialog returns empty text, nothing is added, even if OK was
                            // pressed.
                            if (selectionFieldValueForm.SelectionFieldValueText.Length > 0)
                            {
                                // The SortValue is computed from the hidden Sort column
                                // (SubItems[1]) of the last row. For example, an empty list gives
                                // 0, and a last row showing 7 gives 8.
                                PickListValues plv = new PickListValues();
                                plv.AddNew();
                                plv.DisplayText = selectionFieldValueForm.SelectionFieldValueText;
                                // The new value takes the SortValue after the last one listed,
                                // placing it at the end of the list, where it is then selected.
                                plv.SortValue = listViewSelectionValues.Items.Count == 0 ? 0 : Convert.ToInt32(listViewSelectionValues.Items[listViewSelectionValues.Items.Count - 1].SubItems[1].Text) + 1;
                                plv.PickList_ID = this.selectedPickListID;
                                // After the save, the list is reloaded from the database so that
                                // the stored row and its ID appear in the hidden first column
                                // before it is selected.
                                plv.Save();
                                loadSelectionValues(this.selectedPickListID);
                                // Selects the last row, which is where the reload places the new
                                // value when its SortValue is the highest.
                                selectListViewItemByIndex(listViewSelectionValues.Items.Count - 1, this.listViewSelectionValues );
                            }
                        }
                    }
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    // An access denial at any step, including Save, ends the handler after the
                    // message, with no reload.
                    Authorization.DisplayAccessDeniedMessage();
                }                
        }

        /// <summary>
        /// Load selection values from the pickListValues table
        /// </summary>
        /// <param name="pickListID">int</param>
        private void loadSelectionValues(int pickListID)
        {
            // Load the selection values
            this.listViewSelectionValues.Items.Clear();

            this.listViewSelectionValues.BeginUpdate();
            PickListValues pickListValues = new PickListValues();
            // The pickListID used here is the parameter, which hides the field of the same name;
            // every caller passes selectedPickListID.
            pickListValues.Where.PickList_ID.Value = pickListID;
            pickListValues.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            pickListValues.Query.Load();
            // The sort is set on the loaded rows before they are read, so they are added in
            // ascending SortValue order. The Add handler relies on this order when it reads the
            // last row's sort text.
            pickListValues.Sort = "SortValue ASC";
            // The do/while reads the current row before its first MoveNext, so it must not run on
            // an empty result.
            if (pickListValues.RowCount > 0)
            {
                do
                {
                    // The rest of the form reads this column layout by position: Text holds the
                    // PickListValueID, SubItems[1] holds the SortValue as text and SubItems[2]
                    // holds the DisplayText. The first two columns have zero width, so they are
                    // hidden.
                    ListViewItem lvi = new ListViewItem(pickListValues.PickListValueID.ToString());
                    lvi.SubItems.Add(pickListValues.s_SortValue);
                    lvi.SubItems.Add(pickListValues.DisplayText);

                    // Add value to listview
                    this.listViewSelectionValues.Items.Add(lvi);
                } while (pickListValues.MoveNext());
            }
            this.listViewSelectionValues.EndUpdate();
        }

        /// <summary>
        /// If a pick list has been selected, load its selection values.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void listViewPickLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and
            // selectedPickListID would throw with no item selected; this check prevents that.
            if (this.listViewPickLists.SelectedItems.Count > 0)
            {
                this.loadSelectionValues(this.selectedPickListID);
            }
        }

        /// <summary>
        /// Gets the PickListValueID for the selected item in the listViewSelectionValues ListView
        /// </summary>
        private int selectedPickListValueID
        {
            get
            {
                // Throws when no value row is selected, because SelectedItems[0] is then out of
                // range. Callers either check the selection first or rely on the Idle handler
                // having disabled the button.
                return Convert.ToInt32(this.listViewSelectionValues.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Gets the PickListValueText for the selected item in the listViewSelectionValues ListView
        /// </summary>
        private string selectedPickListValueText
        {
            get
            {
                // Reads the third column, as laid out by loadSelectionValues. Like
                // selectedPickListValueID, it throws when no row is selected.
                return this.listViewSelectionValues.SelectedItems[0].SubItems[2].Text;
            }
        }

        /// <summary>
        /// Allow the user to edit the selected selection field value
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonEditSelectionValue_Click(object sender, EventArgs e)
        {
            // Needed because the double-click handler calls this method directly, which bypasses
            // the Enabled state that the Idle handler sets on the button.
            if (this.listViewSelectionValues.SelectedItems.Count < 1)
                return;

            // The index is kept because the reload below rebuilds every row and drops the
            // selection.
            int selectedIndex = this.listViewSelectionValues.SelectedIndices[0];
            
            using (SelectionFieldValue selectionFieldValueForm = new SelectionFieldValue(this.selectedPickListValueText))
            {
                selectionFieldValueForm.ShowDialog();
                if (selectionFieldValueForm.DialogResult == DialogResult.OK)
                {
                    // Empty text, or text equal to the current text, leaves the database
                    // untouched.
                    if (selectionFieldValueForm.SelectionFieldValueText.Length > 0 && selectionFieldValueForm.SelectionFieldValueText != this.selectedPickListValueText)
                    {
                        PickListValues plv = new PickListValues();
                        // The row is loaded fresh from the database, so confirmChange can still
                        // read the old text from its Original version after DisplayText is
                        // changed.
                        plv.LoadByPrimaryKey(this.selectedPickListValueID);
                        plv.DisplayText = selectionFieldValueForm.SelectionFieldValueText;
                        // Save the changes
                        try
                        {
                            // Declining the confirmation returns before the reload, so the stored
                            // text and the current selection are left as they were.
                            if (confirmChange(plv, "Edit"))
                                plv.Save(true);
                            else
                                return;
                        }
                        catch (TrainingRecordAccessDeniedException)
                        {
                            Authorization.DisplayAccessDeniedMessage();
                            return;
                        }
                       // selectedPickListID reads the left list, whose selection this handler does
                       // not change.
                       this.loadSelectionValues(this.selectedPickListID);
                    }
                }
            }
            // After the reload, this selects the row at the same position; since SortValues are
            // unchanged by an edit, the edited row is still there.
            selectListViewItemByIndex(selectedIndex, this.listViewSelectionValues);
        }

        /// <summary>
        /// Allow the user to edit the selected field value by clicking on the value.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void listViewSelectionValues_DoubleClick(object sender, EventArgs e)
        {
            // The edit handler does not read its sender or arguments, so it can be passed null.
            this.buttonEditSelectionValue_Click(null, null);
        }

        /// <summary>
        /// Allow the user to delete the selected field value
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonDeleteSelectionValue_Click(object sender, EventArgs e)
        {
            // Read before the loop so that the selection can be restored by position after the
            // rows are rebuilt. The Idle handler disables the button when nothing is selected,
            // since SelectedIndices[0] would then throw.
            int selectedIndex = this.listViewSelectionValues.SelectedIndices[0];
            // One entity object is reused for every selected row; LoadByPrimaryKey reloads it for
            // each ID before it is marked as deleted.
            PickListValues plv = new PickListValues();
            try
            {
                foreach (ListViewItem lvi in this.listViewSelectionValues.SelectedItems)
                {
                    plv.LoadByPrimaryKey(Convert.ToInt32(lvi.Text));
                    plv.MarkAsDeleted();
                    // Each row gets its own confirmation; a declined row stays in the database,
                    // and the loop moves on to the next row.
                    if (confirmChange(plv, "Delete"))
                        plv.Save(true);
                }
            
                this.loadSelectionValues(this.selectedPickListID);
                // For example, with three values and the last one (index 2) deleted, the reload
                // leaves two rows. Index 2 then matches neither row, so nothing is selected, and
                // the Idle handler later selects row 0.
                selectListViewItemByIndex(selectedIndex, this.listViewSelectionValues);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // A denial stops the loop, so rows after the failing one are not processed and the
                // list is not reloaded.
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Check if the user wants to save the changes in master data.
        /// </summary>
        /// <param name="plv">PickListValues</param>
        /// <param name="changeType">string</param>
        /// <returns>bool</returns>
        private bool confirmChange(PickListValues plv, string changeType)
        {
            // items counts the records that use the value; while it stays 0, the plain yes/no
            // question is asked instead of the warning dialog.
            int items = 0;
            string content = string.Empty;
            string header = string.Empty;

            // Be careful on saving the changes.
            int pickList = Convert.ToInt32(plv.DataRow["PickList_ID", DataRowVersion.Original]);
            // All three columns are read from the Original row version. In ADO.NET, a row marked
            // as deleted has no readable Current version, and for an edit the Original DisplayText
            // is the text before the change, which is the one the messages name.
            int pickListValueID = Convert.ToInt32(plv.DataRow["PickListValueID", DataRowVersion.Original]);
            string pickListValue = plv.DataRow["DisplayText", DataRowVersion.Original].ToString();
            // Only the classification, job role and location pick lists are checked for use; any
            // other list falls through with items at 0 and gets the plain yes/no question.
            switch (pickList)
            {
                case PickListValues.ClassificationPickListID:
                    Personnel empClasses = new Personnel();
                    empClasses.Where.Classification_ID.Value = pickListValueID;
                    // Only one column is fetched, because only RowCount is used.
                    empClasses.Query.AddResultColumn("Classification_ID");
                    empClasses.Query.Load();
                    items = empClasses.RowCount;
                    if (items > 0)
                    {
                        header = changeType + " this Classification?";
                        switch (changeType)
                        {
                            case "Delete":
                                content = "There are " + items.ToString() + " personnel records with the Classification: " + pickListValue + ". If you delete this Classification from the master data, it will be removed for the related personnel." + Environment.NewLine + Environment.NewLine + "Do you want to continue to delete this classification and remove it from the related personnel?";
                                break;
                            case "Edit":
                                content = "There are " + items.ToString() + " personnel records with the Classification: " + pickListValue + ". If you change this Classification in the master data, it will be changed for the related personnel." + Environment.NewLine + Environment.NewLine + "Do you want to continue to edit this classification and change it for the related personnel?";
                                break;
                        }
                    }
                    break;
                case PickListValues.JobRolePickListID:
                    PersonnelJobFunctions empJobRoles = new PersonnelJobFunctions();
                    empJobRoles.Where.JobFunction_ID.Value = pickListValueID;
                    // As with classifications, the count is the number of personnel job function
                    // rows that point at this value's ID.
                    empJobRoles.Query.AddResultColumn("JobFunction_ID");
                    empJobRoles.Query.Load();
                    items = empJobRoles.RowCount;
                    if (items > 0)
                    {
                        header = changeType + " this Job Role?";
                        switch (changeType)
                        {
                            case "Delete":
                                content = "There are " + items.ToString() + " personnel records with the Job Role: " + pickListValue + ". If you delete this Job Role from the master data, it will be removed for those personnel." + Environment.NewLine + Environment.NewLine + "Do you want to continue to delete this Job Role and remove it from the related personnel?";
                                break;
                            case "Edit":
                                content = "There are " + items.ToString() + " personnel records with the Job Role: " + pickListValue + ". If you change this Job Role in the master data, it will be changed for those personnel." + Environment.NewLine + Environment.NewLine + "Do you want to continue to change this Job Role and change it for the related personnel?";
                                break;
                        }
                    }
                    break;
                case PickListValues.LocationPickListID:
                    Courses courseLocation = new Courses();
                    courseLocation.Where.DefaultLocation_ID.Value = pickListValueID;
                    courseLocation.Query.AddResultColumn("DefaultLocation_ID");
                    courseLocation.Query.Load();
                    items = courseLocation.RowCount;

                    // Location usage is the sum of two counts: courses that have it as their
                    // default location, plus class sessions at it. For example, 2 courses and 3
                    // sessions give items = 5, and the message reads "There are 5 course or class
                    // session records".
                    ClassSessions sessionLocation = new ClassSessions();
                    sessionLocation.Where.Location_ID.Value = pickListValueID;
                    sessionLocation.Query.AddResultColumn("ClassSessionID");
                    sessionLocation.Query.Load();
                    items += sessionLocation.RowCount;

                    // Unlike the other two cases, the header and text are set even when no record
                    // uses the location; the items == 0 branch below then replaces them.
                    header = changeType + " this Location?";
                    switch (changeType)
                    {
                        case "Delete":
                            content = "There are " + items.ToString() + " course or class session records with the Location: " + pickListValue + ". If you delete this Location from the master data, it will be removed for those records." + Environment.NewLine + Environment.NewLine + "Do you want to continue to delete this Location and remove it from the related records?";
                            break;
                        case "Edit":
                            content = "There are " + items.ToString() + " course or class session records with the Location: " + pickListValue + ". If you change this Location in the master data, it will be changed for those records." + Environment.NewLine + Environment.NewLine + "Do you want to continue to change this Location and change it for the related records?";
                            break;
                    }
                    break;
            };

            // Reached for values that are not in use and for pick lists outside the three that are
            // checked. changeType is lowered for the sentence, so "Delete" reads "delete the
            // selected value(s)".
            if (items == 0)
            {
                header = changeType + " this master data value?";
                content = "Are you sure you want to " + changeType.ToLower() + " the selected value(s)?";
                return MessageBoxYesNoQuestion.Show(content, header) == DialogResult.Yes;
            }
            DialogResult dr;
            // The dialog is created with the Information type and switched to Warning before it is
            // shown, and its button for setting records inactive is hidden.
            using (ConfirmRecordDelete crd = new ConfirmRecordDelete(KZDialogType.Information))
            {
                crd.DialogType = KZDialogType.Warning;
                crd.HeaderText = content;
                crd.HeaderSummaryText = header;
                crd.DisplaySetInactiveButton(false);
                crd.DeleteAllButtonText = "Yes, " + changeType.ToLower() + " the records.";
                dr = crd.ShowDialog();
            }

            // Both OK and Yes count as consent; any other result, such as Cancel, means no change.
            return (dr == DialogResult.OK || dr == DialogResult.Yes);            
        }

        /// <summary>
        /// Move the field value up in the list by moving the selection down a spot.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonMoveSelectionValueUp_Click(object sender, EventArgs e)
        {
            // An offset of -1 moves the selected row one place towards the top of the list, along
            // with its stored SortValue.
            this.moveSelection(-1);
        }

        /// <summary>
        /// Move the field value down in the list by moving the selection up a spot.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonMoveSelectionValueDown_Click(object sender, EventArgs e)
        {
            // An offset of +1 moves the selected row one place towards the bottom of the list.
            this.moveSelection(+1);
        }

        /// <summary>
        /// Swaps the selected row with its neighbour in the list view, then stores the new
        /// positions of both rows as their SortValues.
        /// </summary>
        private void moveSelection(int offset)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Only a single selected row is moved; with several rows or none selected, nothing
                // happens, matching the Idle handler disabling the move buttons in those cases.
                if (listViewSelectionValues.SelectedIndices.Count == 1)
                {
                    int intIndex = listViewSelectionValues.SelectedIndices[0];

                    // && binds tighter than ||, so this reads as (moving up and the target is not
                    // below 0) or (moving down and the target is before the end); an offset of 0
                    // passes neither. For example, moving up at index 0 gives 0 + -1 = -1, which
                    // fails, so nothing changes.
                    if (offset < 0 && intIndex + offset >= 0 || offset > 0 && intIndex + offset < listViewSelectionValues.Items.Count)
                    {
                        ListViewItem lvi = listViewSelectionValues.SelectedItems[0];
                        listViewSelectionValues.BeginUpdate();
                        // Removing the item and inserting it at the target index shifts the
                        // neighbour that was there into the old index.
                        listViewSelectionValues.Items.Remove(lvi);
                        listViewSelectionValues.Items.Insert(intIndex + offset, lvi);
                        // Keeps the moved row selected and focused, so repeated clicks keep moving
                        // the same row.
                        lvi.Selected = true;
                        lvi.Focused = true;
                        listViewSelectionValues.Focus();
                        listViewSelectionValues.EndUpdate();

                        // The stored SortValue becomes the row's list index, not its old
                        // SortValue. For example, moving up from index 3 (offset -1) puts the row
                        // at index 2 and saves 2 for it.
                        setSortValue(Convert.ToInt32(lvi.Text), lvi.Index);
                        // The displaced neighbour now sits at intIndex, which equals lvi.Index -
                        // offset; in the example above, it gets 2 - (-1) = 3.
                        setSortValue(Convert.ToInt32(listViewSelectionValues.Items[intIndex].Text), lvi.Index - offset);                        
                    }
                }
            }
            finally
            {
                // Placed in finally so the wait cursor is reset even if a save throws something
                // other than the access denial that setSortValue catches.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Static because it works only through the database: it loads the value by ID, overwrites
        /// SortValue and saves. An access denial shows the message and returns normally, so
        /// moveSelection goes on to the second save and the list keeps its new order.
        /// </summary>
        private static void setSortValue(int pickListValueID, int sortValue)
        {
            PickListValues pickListValues = new PickListValues();
            pickListValues.LoadByPrimaryKey(pickListValueID);
            pickListValues.SortValue = sortValue;
            try
            {
                pickListValues.Save(true);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Load the pick lists found in the PickList tables.
        /// </summary>
        private void loadPickLists()
        {
            // Update the list of pick lists.
            this.listViewPickLists.BeginUpdate();
            // The pickListID compared in the loop below is the field set by the constructor.
            this.listViewPickLists.Items.Clear();
            PickList pl = new PickList();
            // Only pick lists whose SystemField is 0 are listed, so other pick lists cannot be
            // selected or edited on this form.
            pl.Where.SystemField.Value = 0;
            pl.Where.SystemField.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            pl.Query.Load();
            // The same do/while guard as in loadSelectionValues.
            if (pl.RowCount > 0)
            {
                do
                {
                    ListViewItem lvi = new ListViewItem(pl.PickListID.ToString());
                    lvi.SubItems.Add(pl.PickListName);
                    this.listViewPickLists.Items.Add(lvi);
                    // With the parameterless constructor the field is 0, so this matches only a
                    // pick list whose ID is 0.
                    if (pl.PickListID == pickListID)
                    {
                        lvi.Selected = true;
                    }
                } while (pl.MoveNext());

                // Fallback: when no loaded ID matched the field, the first pick list is selected.
                if (this.listViewPickLists.Items.Count > 0 && this.listViewPickLists.SelectedItems.Count == 0)
                {
                    this.listViewPickLists.Items[0].Selected = true;
                }
            }

            this.listViewPickLists.EndUpdate();
            this.listViewPickLists.Select();
        }

        /// <summary>
        /// Edit the name of the selected pick list
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonEditSelectionField_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listViewPickLists.SelectedItems.Count < 1)
                    return;

                // Kept because loadPickLists reselects by the constructor's pickListID rather than
                // by the edited row; this index restores the edited row's selection afterwards.
                int selectedIndex = listViewPickLists.SelectedIndices[0];
                // The current name, taken from SubItems[1], is passed to the dialog as its
                // starting text.
                using (SelectionFieldProperties selectionFieldProperties = new SelectionFieldProperties(listViewPickLists.SelectedItems[0].SubItems[1].Text))
                {
                    selectionFieldProperties.ShowDialog();
                    if (selectionFieldProperties.DialogResult == DialogResult.OK)
                    {
                        // An empty name leaves the pick list unchanged.
                        if (selectionFieldProperties.SelectionFieldText.Length > 0)
                        {
                            PickList pl = new PickList();
                            pl.LoadByPrimaryKey(this.selectedPickListID);
                            pl.PickListName = selectionFieldProperties.SelectionFieldText;
                            pl.Save();
                            this.loadPickLists();
                        }
                    }
                }
                selectListViewItemByIndex(selectedIndex, this.listViewPickLists);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Create a new pick list for use when entering personnel information.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonAddSelectionField_Click(object sender, EventArgs e)
        {
            try
            {
                using (SelectionFieldProperties selectionFieldProperties = new SelectionFieldProperties())
                {
                    selectionFieldProperties.ShowDialog();
                    if (selectionFieldProperties.DialogResult == DialogResult.OK)
                    {
                        if (selectionFieldProperties.SelectionFieldText.Length > 0)
                        {
                            PickList pl = new PickList();
                            pl.AddNew();
                            pl.PickListName = selectionFieldProperties.SelectionFieldText;
                            pl.Save();
                            this.loadPickLists();
                            // Selects the last row of the reloaded list.
                            selectListViewItemByIndex(this.listViewPickLists.Items.Count - 1, this.listViewPickLists);
                        }
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void listViewPickLists_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Application_Idle event.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Idle fires each time the message queue empties, so these checks run repeatedly while
            // the form is open. They select the first row again after any action that leaves a
            // non-empty list with no selection.
            if (this.listViewSelectionValues.SelectedItems.Count == 0 && this.listViewSelectionValues.Items.Count > 0)
            {
                selectListViewItemByIndex(0, this.listViewSelectionValues);
            }

            if (this.listViewPickLists.SelectedItems.Count == 0 && this.listViewPickLists.Items.Count > 0)
            {
                // Selecting a pick list raises SelectedIndexChanged, which loads that list's
                // values.
                selectListViewItemByIndex(0, this.listViewPickLists); 
            }

            bool oneItemIsSelected = this.listViewSelectionValues.SelectedItems.Count == 1;
            bool moreItemsAreSelected = this.listViewSelectionValues.SelectedItems.Count > 1;

            // Delete works on one or several rows, while edit and both move buttons need exactly
            // one.
            this.buttonDeleteSelectionValue.Enabled = oneItemIsSelected || moreItemsAreSelected ;
            this.buttonEditSelectionValue.Enabled = oneItemIsSelected;
            this.buttonMoveSelectionValueDown.Enabled = oneItemIsSelected;
            this.buttonMoveSelectionValueUp.Enabled = oneItemIsSelected;
       } 
                    
        /// <summary>
        /// Selects the list view item at an index.
        /// </summary>
        /// <param name="selectedIndex">int</param>
        /// <param name="lv">ListView</param>
        private static void selectListViewItemByIndex(int selectedIndex, ListView lv)
        {
            lv.BeginUpdate();
            foreach (ListViewItem lvi in lv.Items)
            {
                // Every item is assigned, so any other selection is cleared, which matters because
                // the value list allows multiple selection. An index outside the list leaves
                // nothing selected.
                lvi.Selected = selectedIndex == lvi.Index;    
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// Gets the ID of the selected pick list in the left list view.
        /// </summary>
        private int selectedPickListID
        {
            get
            {
                // Throws when no pick list is selected; callers either check the selection or run
                // only after one has been set.
                return Convert.ToInt32(this.listViewPickLists.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Delete the selected pick lists.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void buttonDeleteSelectionField_Click(object sender, EventArgs e)
        {
            try
            {
                // Read first so that the same position can be selected after the reload.
                // listViewPickLists has MultiSelect turned off, so the loop below handles at most
                // one row.
                int selectedIndex = this.listViewPickLists.SelectedIndices[0];
                PickList pl = new PickList();
                // Unlike value deletes, no confirmation is asked before each pick list is saved as
                // deleted.
                foreach (ListViewItem lvi in this.listViewPickLists.SelectedItems)
                {
                    pl.LoadByPrimaryKey(Convert.ToInt32(lvi.Text));
                    pl.MarkAsDeleted();
                    pl.Save();
                }
                                
                this.loadPickLists();
                selectListViewItemByIndex(selectedIndex, this.listViewPickLists);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void kryptonButtonSort_Click(object sender, EventArgs e)
        {
            string title = "Sort list";
            // Declining leaves both the database and the list untouched.
            if (MessageBoxYesNoQuestion.Show("Do you want to sort the list alphabetically?" + Environment.NewLine + "(The changes cannot be undone automatically.)", title) ==
                DialogResult.Yes) 
            {
                // SortAndSaveAlphabetically writes the new order for the selected pick list, and
                // the reload then shows it.
                PickListValues.SortAndSaveAlphabetically(this.selectedPickListID);
                this.loadSelectionValues(this.selectedPickListID);
            }
        }
        #endregion

        private void PickListValues_JobRolesChanged(object sender, EventArgs e)
        {
            // Only records that a change happened; the notice is passed on when the form closes.
            this.jobRolesChanged = true;
        }

        private void SelectionFieldsManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both static subscriptions are removed first, so neither event reaches this form
            // after it has closed.
            Application.Idle -= Application_Idle;
            PickListValues.JobRolesChanged -= PickListValues_JobRolesChanged;
            // JobRolesChanged is raised with null sender and arguments, and only when a job role
            // change was reported while this form was open and something listens.
            if (jobRolesChanged && JobRolesChanged != null)
                JobRolesChanged(null, null);
        }
    }
}
