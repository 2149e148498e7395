/*
 * Shows records in a read-only Krypton grid whose columns come from stored settings for one grid
 * id, and turns mouse, keyboard and context menu actions into events that the hosting form
 * handles. SetColumns builds the columns from rows loaded for GridID and sizes them through
 * FillColumnsEvenly. A column the user drags to a new position is written back at once through
 * SaveColumnOrder. Row-count changes reach RowCountChanged both from the grid's row events and
 * from the Idle check, which share reportedRowCount. GridID has to be set before SetColumns runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.TrainingManager.Properties;

namespace TelreRo.TrainingManager.UserControls
{
    public partial class GridBase : UserControl
    {
        #region Private fields
        /// <summary>
        /// -1 means no grid has been chosen yet, and SetColumns throws while it still holds this
        /// value; the id also keys the column-order filter and the column dialog.
        /// </summary>
        private int gridId = -1;
        private string gridItemType = "Item";
        private string recordType = "Record";
        private bool includeDefaultContextMenu = true;
        /// <summary>
        /// Holds the last count passed on through RowCountChanged, so the Idle check raises the
        /// event once per change rather than on every idle pass.
        /// </summary>
        private int reportedRowCount;
        #endregion

        #region Constructors
        public GridBase()
        {
            // Must come first, because GridView returns kryptonDataGridView1, which is only
            // created here.
            InitializeComponent();
            // Without this, binding a DataSource would add a column for every field, not just the
            // ones SetColumns builds.
            GridView.AutoGenerateColumns = false;
            // Mono starts editing a clicked cell despite EditProgrammatically; the lists are not
            // edited in place.
            GridView.ReadOnly = true;
            GridView.RowsAdded += new DataGridViewRowsAddedEventHandler(gridView_RowsAdded);
            GridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(gridView_RowsRemoved);
            // Application.Idle is a static event, so it keeps a reference to this control until
            // Dispose removes the handler.
            Application.Idle += new EventHandler(Application_Idle);
            GridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(gridView_ColumnDisplayIndexChanged);
            GridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }
        #endregion

        #region Events
        public event EventHandler ItemClicked;
        public event EventHandler RowCountChanged;
        public event EventHandler NewItemClicked;
        public event EventHandler DeleteItemClicked;
        public event EventHandler BeginSearchRequested;
        public event EventHandler CopyToNewClicked;
        #endregion

        #region Private Methods
        void gridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            SaveColumnOrder();
        }
        /// <summary>
        /// Runs on every idle pass, enabling Edit, Delete and Copy To New only while at least one
        /// row is selected.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            bool itemsSelected = kryptonDataGridView1.SelectedRows.Count > 0;

            editItemToolStripMenuItem.Enabled = itemsSelected;
            deleteItemToolStripMenuItem.Enabled = itemsSelected;
            copyToNewToolStripMenuItem.Enabled = itemsSelected;
            // Mono binds rows without raising RowsAdded, so a changed count is passed on here.
            if (GridView.RowCount != reportedRowCount)
            {
                RowsAddedOrRemoved();
            }
        }
        private void gridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            RowsAddedOrRemoved();
        }
        private void gridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            RowsAddedOrRemoved();
        }
        /// <summary>
        /// The sender passed to RowCountChanged is the boxed int row count, not the control, and
        /// the args are null, so handlers must cast sender to read the count.
        /// </summary>
        private void RowsAddedOrRemoved()
        {
            reportedRowCount = GridView.RowCount;
            if (RowCountChanged != null)
                RowCountChanged(GridView.RowCount, null);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The setter renames the three menu items; for example, "Course" gives "New Course", "Edit
        /// Course" and "Delete Course".
        /// </summary>
        public string GridItemType
        {
            get { return gridItemType; }
            set
            {
                gridItemType = value;
                newItemToolStripMenuItem.Text = "New " + value;
                editItemToolStripMenuItem.Text = "Edit " + value;
                deleteItemToolStripMenuItem.Text = "Delete " + value;
            }
        }
        public KryptonDataGridView GridView
        {
            get { return kryptonDataGridView1; }
        }
        public int GridID 
        {
            get { return gridId; }
            set { gridId = value; }
        }
        public string RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }
        public object DataSource
        {
            get { return GridView.DataSource; }
            set { GridView.DataSource = value; }
        }
        /// <summary>
        /// False detaches the whole menu, including Show Columns, not just the item commands.
        /// </summary>
        public bool IncludeDefaultContextMenu
        {
            get { return includeDefaultContextMenu; }
            set 
            {
                includeDefaultContextMenu = value;
                if (value)
                    GridView.ContextMenuStrip = contextMenuStrip1;
                else
                    GridView.ContextMenuStrip = null;
            }
        }
        /// <summary>
        /// The item and its separator are always shown or hidden together, and both start hidden.
        /// </summary>
        public bool IncludeCopyToNewContextMenu
        {
            get { return copyToNewToolStripMenuItem.Visible; }
            set 
            { 
                copyToNewToolStripMenuItem.Visible = value;
                toolStripSeparatorCopyToNew.Visible = value;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Rebuilds every column from the stored rows for GridID in COLUMNORDER order, one text
        /// column per row, taking its bound field, type name and header from that row.
        /// </summary>
        public void SetColumns()
        {
            if(gridId == -1)
                throw new ArgumentNullException("GridID", "The GridID cannot be null");

            GridView.Columns.Clear();
            BLL.UserGridColumnFieldsView ugcfv = new BLL.UserGridColumnFieldsView();
            ugcfv.Where.GRIDID.Value = GridID;
            ugcfv.Where.GRIDID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            ugcfv.Query.Load();
            ugcfv.Sort = "COLUMNORDER ASC";
            if (ugcfv.RowCount > 0)
            {
                // The do/while reads the current row before MoveNext, so the first row is
                // included; the RowCount check above keeps an empty result from being read.
                do
                {
                    DataGridViewColumn dgvc = new DataGridViewColumn();
                    dgvc.DataPropertyName = ugcfv.FIELDNAME;
                    // Type.GetType returns null for a type name it cannot resolve, which leaves
                    // the column without a value type.
                    dgvc.ValueType = Type.GetType(ugcfv.FIELDTYPE);
                    dgvc.HeaderText = ugcfv.COLUMNNAME;
                    dgvc.CellTemplate = new DataGridViewTextBoxCell();
                    // The match is case-sensitive, so "Total Cost" gets currency formatting but
                    // "cost" does not.
                    if (dgvc.HeaderText.Contains("Cost"))
                        dgvc.DefaultCellStyle.Format = "C";

                    dgvc.SortMode = DataGridViewColumnSortMode.Automatic;
                    GridView.Columns.Add(dgvc);

                }
                while (ugcfv.MoveNext());

                // Called only after columns exist, since FillColumnsEvenly does nothing when the
                // grid has no columns.
                FillColumnsEvenly();
            }

        }
        /// <summary>
        /// Loads every stored column row, narrows it with a filter on this grid id and header text
        /// for each grid column, sets ColumnOrder on the matching row, and saves all rows in one
        /// call. Columns without a stored row are skipped.
        /// </summary>
        public void SaveColumnOrder()
        {
            BLL.UserGridColumns ugc = new BLL.UserGridColumns();

            if (ugc.LoadAll())
            {
                foreach (DataGridViewColumn c in kryptonDataGridView1.Columns)
                {
                    // Single quotes are doubled for the filter expression, so a header such as
                    // O'Neil becomes 'O''Neil'.
                    ugc.Filter = "UserGrid_ID = " + GridID.ToString() + " AND ColumnName = '" + c.HeaderText.Replace("'", "''") + "'";
                    if (ugc.RowCount > 0)
                        ugc.ColumnOrder = (Int16)c.DisplayIndex;
                }

                ugc.Save();
            }
        }
        /// <summary>
        /// Handles a BindingSource whose DataSource is a DataView, or a DataView directly; any
        /// other source exports nothing. The view's whole underlying table goes to CSV, so the
        /// view's row filter and sort do not apply.
        /// </summary>
        public void ExportData()
        {
            if(this.GridView.DataSource is BindingSource)
                new Common.Export("Win").ExportDetails((((DataView)(((System.Windows.Forms.BindingSource)(this.GridView.DataSource)).DataSource)).Table), Common.Export.ExportFormat.CSV);
            if(this.GridView.DataSource is DataView)
                new Common.Export("Win").ExportDetails((((DataView)(this.GridView.DataSource)).Table), Common.Export.ExportFormat.CSV);
        }
        /// <summary>
        /// Works in three passes: size to content, freeze the widths, then widen narrow columns.
        /// With three columns, the first two size to their displayed cells and the last fills what
        /// is left; any column that ends up under 30 pixels, say 20, is set to 75.
        /// </summary>
        public void FillColumnsEvenly()
        {
            //do not fill columns evenly if grid is empty
            //after adding columns.  If done before there will be no columns
            if (GridView.ColumnCount == 0) return;


            int minColWidth = 30; //30 pixels wide min.
            int defaultColWidth = 75; //75 pixels wide default

            DataGridView grid = this.GridView;
            int c;

            // Set all the columns to size to fill, except for the last column.
            // The mixing of fill and none will cause the last column with a size to fill
            // to take up what's left over space in the grid.


            int lastCol = grid.Columns.Count - 1;

            for (c = 0; c < grid.Columns.Count; c++)
            {
                if (lastCol == c)
                {
                    //Last column is set to fill remaining space
                    grid.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    //other columns size to fit the display to fit
                    grid.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                }

            }

            // Now iterate through every column.  Capture its
            // calculated width in the same column and then set
            // the AutoSizeMode to None (so that it won't change
            // when we resize the grid.

            for (c = 0; c < grid.Columns.Count; c++)
            {
                // Width read while auto-sizing is still on gives the computed width; switching to
                // None and writing it back keeps it fixed when the grid is resized.
                int calcW = grid.Columns[c].Width;

                grid.Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                grid.Columns[c].Width = calcW;

            }

            //if column is narrower than minColWidth set to defaultColWidth
            foreach (DataGridViewColumn col in GridView.Columns)
            {
                if (col.Width < minColWidth)
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    col.Width = defaultColWidth;

                }
            }

        }
        #endregion

        #region Form events
        /// <summary>
        /// The sender is the bound item of the first selected row, for example a DataRowView when
        /// the grid is bound to a DataView.
        /// </summary>
        private void copyToNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GridView.SelectedRows.Count > 0 && CopyToNewClicked != null)
            {
                CopyToNewClicked(GridView.SelectedRows[0].DataBoundItem, null);
            }
        }
        /// <summary>
        /// Shared by the Edit menu and a double-click; only the first selected row is passed on,
        /// with null args.
        /// </summary>
        private void editSelectedItem()
        {
            if (GridView.SelectedRows.Count > 0 && ItemClicked != null)
            {
                ItemClicked(GridView.SelectedRows[0].DataBoundItem, null);
            }
        }
        private void newItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NewItemClicked != null)
                NewItemClicked(sender, e);
        }
        private void editItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            editSelectedItem();
        }
        /// <summary>
        /// The whole SelectedRows collection goes out as the sender, so handlers can delete several
        /// rows at once.
        /// </summary>
        private void deleteItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(DeleteItemClicked != null)
                DeleteItemClicked(GridView.SelectedRows, e);
        }
        /// <summary>
        /// Columns are rebuilt from the stored settings only when the dialog returns OK.
        /// </summary>
        private void selectColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Forms.SelectColumns sf = new Forms.SelectColumns(RecordType, GridID);
    
            if( sf.ShowDialog() == DialogResult.OK)
                SetColumns();
        }
        private void kryptonDataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            //Ignore double clicks on header - only enter edit mode on double click in cells
            if (e.Clicks == 2 && e.Y > GridView.ColumnHeadersHeight)
            {
                editSelectedItem();
                return;
            }

        }
        /// <summary>
        /// Ctrl+F asks the host to start a search; Delete and Enter act only when a row is
        /// selected. Enter passes the KeyEventArgs, while the menu and double-click paths pass
        /// null.
        /// </summary>
        private void kryptonDataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                if (BeginSearchRequested != null)
                    BeginSearchRequested(sender, e);
            }
            if (e.KeyCode == Keys.Delete  && GridView.SelectedRows.Count > 0)
            {
                if (DeleteItemClicked != null)
                    DeleteItemClicked(GridView.SelectedRows, e);
            }
            if (e.KeyCode == Keys.Enter && GridView.SelectedRows.Count > 0)
            {
                if (ItemClicked != null)
                    ItemClicked(GridView.SelectedRows[0].DataBoundItem, e);
                // Stops the grid from also handling Enter, which would otherwise move the current
                // row down.
                e.SuppressKeyPress = true;
            }
        }
        #endregion
    }
}
