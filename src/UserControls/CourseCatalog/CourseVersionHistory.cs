/*
 * Hosts a toolbar and a course-version grid, and turns clicks from either into three public events
 * for a host to handle. New requests are re-raised with the top-level control as sender, edit
 * requests with the first selected row, and delete requests with the whole selected-row
 * collection, so each subscriber must cast sender to match. The host binds data through DataSource
 * and may hand over a tab page, whose caption is refreshed with the grid's row count whenever rows
 * are added or removed.
 */
using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.CourseCatalog
{
    public partial class CourseVersionHistory : UserControl
    {
        public event EventHandler NewCourseVersionClicked;
        public event EventHandler EditCourseVersionClicked;
        public event EventHandler DeleteCourseVersionClicked;
        /// <summary>
        /// Last non-null value given to DataSource; it stays null until the host assigns one.
        /// </summary>
        private BLL.CourseVersionHistory dataSource;

        public CourseVersionHistory()
        {
            // Must run before the subscriptions below, because courseVersionHistoryGrid1 is
            // created here and both grid properties return that field.
            InitializeComponent();

            courseVersionHistoryGrid1.NewItemClicked += new EventHandler(courseVersionHistoryGrid1_NewItemClicked);
            courseVersionHistoryGrid1.DeleteItemClicked += new EventHandler(courseVersionHistoryGrid1_DeleteItemClicked);
            courseVersionHistoryGrid1.ItemClicked += new EventHandler(courseVersionHistoryGrid1_ItemClicked);
            // Row count changes drive the tab caption, and DataGridView raises these for
            // data-bound rows too, so assigning DataSource also refreshes it.
            CourseVersionHistoryGrid.GridView.RowsAdded += new DataGridViewRowsAddedEventHandler(GridView_RowsAdded);
            CourseVersionHistoryGrid.GridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(GridView_RowsRemoved);
        }

        /// <summary>
        /// Determines which controls have been granted to the user.
        /// </summary>
        /// <param name="allowTrainingRecordsAdminFunctions"></param>
        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            // One flag drives all three buttons; requests raised by the grid itself do not pass
            // through these buttons and are not affected.
            toolStripButtonDeleteVersion.Enabled = allowTrainingRecordsAdminFunctions;
            toolStripButtonEditVersion.Enabled = allowTrainingRecordsAdminFunctions;
            toolStripButtonNewVersion.Enabled = allowTrainingRecordsAdminFunctions;
        }

        /// <summary>
        /// Returns the same instance as the CourseVersionHistoryGrid property.
        /// </summary>
        public CourseVersionHistoryGrid Grid
        {
            get
            {
                return courseVersionHistoryGrid1;
            }
        }

        /// <summary>
        /// Backed by a designer field that InitializeComponent never assigns, so it is null until
        /// the host sets it.
        /// </summary>
        public TabPage TabPageControl
        {
            get
            {
                return tabPageControl;
            }
            set
            {
                tabPageControl = value;
            }
        }

        public CourseVersionHistoryGrid CourseVersionHistoryGrid
        {
            get
            {
                return courseVersionHistoryGrid1;
            }
        }

        public BLL.CourseVersionHistory DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                // A null value is ignored, leaving the previous source and the grid binding in
                // place.
                if (value == null)
                {
                    return;
                }
                dataSource = value;
                // The grid is bound to value.DefaultView rather than to value itself.
                CourseVersionHistoryGrid.GridView.DataSource = value.DefaultView;
            }
        }

        private void GridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Passes the grid's full row count after the change, not the number removed in e; for
            // example, removing 1 of 4 rows passes 3.
            Common.Utilities.AddNumberToTabPageText(TabPageControl, CourseVersionHistoryGrid.GridView.Rows.Count);
        }

        private void GridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Common.Utilities.AddNumberToTabPageText(TabPageControl, CourseVersionHistoryGrid.GridView.Rows.Count);
        }

        private void courseVersionHistoryGrid1_ItemClicked(object sender, EventArgs e)
        {
            editSelectedCourseVersion(e);
        }

        private void courseVersionHistoryGrid1_DeleteItemClicked(object sender, EventArgs e)
        {
            deleteSelectedCourseVersions(e);
        }

        private void courseVersionHistoryGrid1_NewItemClicked(object sender, EventArgs e)
        {
            if (NewCourseVersionClicked != null)
            {
                // Sender is the top-level control, not the button or the grid.
                NewCourseVersionClicked.Invoke(TopLevelControl, e);
            }
        }

        private void toolStripButtonNewVersion_Click(object sender, EventArgs e)
        {
            if (NewCourseVersionClicked != null)
            {
                NewCourseVersionClicked.Invoke(TopLevelControl, e);
            }
        }

        private void toolStripButtonEditVersion_Click(object sender, EventArgs e)
        {
            editSelectedCourseVersion(e);
        }

        private void toolStripButtonDeleteVersion_Click(object sender, EventArgs e)
        {
            deleteSelectedCourseVersions(e);
        }

        private void editSelectedCourseVersion(EventArgs e)
        {
            // Nothing is raised when no row is selected; otherwise only SelectedRows[0] goes out
            // as sender, even when several rows are selected.
            if (courseVersionHistoryGrid1.GridView.SelectedRows.Count < 1)
            {
                return;
            }

            if (EditCourseVersionClicked != null)
            {
                EditCourseVersionClicked.Invoke(courseVersionHistoryGrid1.GridView.SelectedRows[0], e);
            }
        }

        private void deleteSelectedCourseVersions(EventArgs e)
        {
            // Selecting 3 of 3 rows is refused, while 2 of 3 passes. An empty selection is left to
            // the check below.
            if (courseVersionHistoryGrid1.GridView.SelectedRows.Count > 0 && courseVersionHistoryGrid1.GridView.SelectedRows.Count == courseVersionHistoryGrid1.GridView.Rows.Count)
            {
                TelreRo.Common.Forms.MessageBoxInformation.Show("Each course must contain at least one version.  Please change your selection to leave at least one version remaining", "At least one version required.");
                return;
            }

            // An empty selection, including one on an empty grid, stops here without a message.
            if (courseVersionHistoryGrid1.GridView.SelectedRows.Count < 1)
            {
                return;
            }

            if (DeleteCourseVersionClicked != null)
            {
                // Subscribers receive the selected-row collection as sender and must cast it.
                DeleteCourseVersionClicked.Invoke(courseVersionHistoryGrid1.GridView.SelectedRows, e);
            }
        }
    }
}
