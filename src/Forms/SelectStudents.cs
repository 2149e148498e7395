/*
 * Runs a dialog for choosing which personnel to enroll in a course session, with an available list
 * on the left and a selected list on the right. The constructor loads personnel into a DataView,
 * adds the computed PersonnelName and SortColumn columns, and clones that table's schema into an
 * empty table for the selected side. Rows move between the two tables by copying field values into
 * a new row on one side and deleting the bound row on the other, with studentIsInTable keyed on
 * PERSONNELID keeping duplicates out. Each move re-checks the capacity against the selected count,
 * and the drop-down menu items query required-course records for CourseID and move the matching
 * people in bulk.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.BLL;
using TelreRo.Common;


namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Two-list picker form. Callers set CourseID, CourseTitle, CourseSession and Capacity, and
    /// read the chosen people back from StudentsToEnrollDataTable.
    /// </summary>
    public class SelectStudents : TelreRo.Common.Forms.TwoPanelFormBase
    {

        /// <summary>
        /// View over the loaded personnel table that feeds the available list;
        /// removeSelectedStudents adds rows back to its underlying Table.
        /// </summary>
        private DataView allStudents;
        /// <summary>
        /// Table behind the selected list. It starts empty with the same columns as the available
        /// table because configureDatabinding fills it with Clone().
        /// </summary>
        private DataTable studentsToEnroll;
        /// <summary>
        /// Course key used in the WHERE clause of every "Add from list" query; it stays 0 until a
        /// caller sets CourseID.
        /// </summary>
        private int courseID = 0;
        private IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private TelreRo.TrainingManager.UserControls.GridBase gridBaseStudents;
        private TelreRo.Common.Forms.TextSearchBox textBoxStudentSearch;
        private KryptonButton kryptonButtonRemoveSelected;
        private KryptonButton kryptonButtonAddSelected;
        private Label labelSelectedStudents;
        private TelreRo.TrainingManager.UserControls.GridBase gridBaseSelectedStudents;
        private Label labelCourseLabel;
        private Label labelOverbooked;
        private Label labelCourse;
        private Label labelSession;
        private Label labelCapacity;
        private Label labelCapacityLabel;
        private Label labelSessionLabel;
        private KryptonPanel kryptonPanelHeader;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonDropButton kryptonDropButtonSelectFromList;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kryptonContextMenuItemAllAssigned;
        private KryptonContextMenuItem kryptonContextMenuItemAllOverdue;
        private KryptonContextMenuItem kryptonContextMenuItemDueIn30Days;
        private KryptonContextMenuItem kryptonContextMenuItemDueIn60Days;
        private Label labelInformation;
        private KryptonButton kryptonButtonHelp;
        private KryptonCheckBox kryptonCheckBoxIncludeInactiveStudents;


        /// <summary>
        /// InitializeComponent must run first because configureDatabinding and the handler wiring
        /// both use the grids and menu items it creates. Turning IncludeDefaultContextMenu off here
        /// overrides the designer, which sets it to true on both grids.
        /// </summary>
        public SelectStudents()
        {
            InitializeComponent();
            configureDatabinding();
            gridBaseSelectedStudents.ItemClicked += new EventHandler(gridBaseSelectedStudents_ItemClicked);
            gridBaseStudents.ItemClicked += new EventHandler(gridBaseStudents_ItemClicked);
            gridBaseSelectedStudents.IncludeDefaultContextMenu = false;
            gridBaseStudents.IncludeDefaultContextMenu = false;
            this.gridBaseSelectedStudents.RowCountChanged += new System.EventHandler(this.gridBaseSelectedStudents_RowCountChanged);
            this.kryptonContextMenuItemAllOverdue.Click += new System.EventHandler(this.kryptonContextMenuItemAllOverdue_Click);
            this.kryptonContextMenuItemAllAssigned.Click += new System.EventHandler(this.kryptonContextMenuItemAllAssigned_Click);
            this.kryptonContextMenuItemDueIn30Days.Click += new System.EventHandler(this.kryptonContextMenuItemDueIn30Days_Click);
            this.kryptonContextMenuItemDueIn60Days.Click += new System.EventHandler(this.kryptonContextMenuItemDueIn60Days_Click);

        }

        #region Properties

        public int CourseID
        {
            get { return courseID; }
            set { courseID = value; }
        }


        /// <summary>
        /// The setter only stores the reference. The grid binding and filtering are done in
        /// configureDatabinding.
        /// </summary>
        public DataView AllStudentsDataView
        {
            get { return this.allStudents; }
            set
            {
                this.allStudents = value;
            }

        }


        /// <summary>
        /// Setting this also binds the selected grid, adds the computed columns if they are missing
        /// and sorts the default view, so a replacement table shows up grouped and ordered right
        /// away.
        /// </summary>
        public DataTable StudentsToEnrollDataTable
        {
            get { return this.studentsToEnroll; }
            set
            {
                this.studentsToEnroll = value;
                this.gridBaseSelectedStudents.DataSource = value;
                // A table that already has PersonnelName and SortColumn is left unchanged, as the
                // clone built in configureDatabinding is. Only a table lacking them gets new
                // columns, and those are keyed on STATUSVALUE.
                addStatusAndSortColumn(value, "STATUSVALUE");

                value.DefaultView.Sort = "SortColumn, PersonnelName";
                this.gridBaseSelectedStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

            }
        }

        public string CourseTitle
        {
            set { labelCourse.Text = value; }
        }

        public string CourseSession
        {
            set { labelSession.Text = value; }
        }

        /// <summary>
        /// The capacity is stored only as label text. -1 round-trips through "Not Specified", and
        /// any other value goes through its decimal string, so setting 25 shows "25" and reads back
        /// as 25.
        /// </summary>
        public int Capacity
        {
            get 
            {
                if (labelCapacity.Text == "Not Specified")
                    return -1;
                return Convert.ToInt32(labelCapacity.Text); 
            }
            set 
            {
                if (value == -1)
                    labelCapacity.Text = "Not Specified";
                else
                    labelCapacity.Text = value.ToString(); 
            }
        }

        /// <summary>
        /// Shows or hides the overbooked label directly. The next checkBookingStatus call, made
        /// after every row move, recomputes and overwrites it.
        /// </summary>
        public bool Overbooked
        {
            set { labelOverbooked.Visible = value; }
        }
        #endregion

        /// <summary>
        /// Loads the nine personnel columns that the lists, the search filter and the row copies
        /// read. It adds the computed name and sort columns, sorts by group then name, and clones
        /// the schema for the selected table. It then builds four grid columns on each side and
        /// applies the initial filter.
        /// </summary>
        private void configureDatabinding()
        {
            PersonnelDataView persData = new PersonnelDataView();

            persData.Query.AddResultColumn("PERSONNELID");
            persData.Query.AddResultColumn("DISPLAYNAME");
            persData.Query.AddResultColumn("PERSONNELGROUPNAME"); 
            persData.Query.AddResultColumn("JOBROLESUMMARY");
            persData.Query.AddResultColumn("FIRSTNAME");
            persData.Query.AddResultColumn("LASTNAME");
            persData.Query.AddResultColumn("LOGINNAME");
            persData.Query.AddResultColumn("PERSONNELBARCODE");
            persData.Query.AddResultColumn("PERSONNELSTATUSID");

            persData.Query.Load();

            // The computed columns are added to the loaded table before sorting, because the sort
            // string below names both of them.
            addStatusAndSortColumn(persData.DefaultView.Table, "PERSONNELSTATUSID");
            persData.DefaultView.Sort = "SortColumn, PersonnelName";
            AllStudentsDataView = persData.DefaultView;


            // Build the columns for a new empty students to enroll DataTable
            StudentsToEnrollDataTable = persData.DefaultView.Table.Clone();

            // Build the columns on the all personel student list gridview
            this.gridBaseStudents.GridView.Columns.Add("PersonnelName", "Display Name");
            this.gridBaseStudents.GridView.Columns.Add("PERSONNELGROUPNAME", "Group");
            this.gridBaseStudents.GridView.Columns.Add("PersonnelID", "PersonnelID");
            this.gridBaseStudents.GridView.Columns.Add("JOBROLESUMMARY", "Job Roles");


            // Bind columns on the all personel student list gridview
            this.gridBaseStudents.GridView.Columns[0].DataPropertyName = "PersonnelName";  // Displayed

            this.gridBaseStudents.GridView.Columns[1].DataPropertyName = "PERSONNELGROUPNAME";  // displayed

            this.gridBaseStudents.GridView.Columns[2].Visible = false;

            this.gridBaseStudents.GridView.Columns[3].DataPropertyName = "JOBROLESUMMARY";  // Displayed

            this.gridBaseStudents.GridView.DataSource = AllStudentsDataView;
            this.gridBaseStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

            this.gridBaseSelectedStudents.GridView.Columns.Add("PersonnelName", "Display Name");
            this.gridBaseSelectedStudents.GridView.Columns.Add("PERSONNELGROUPNAME", "Group");
            this.gridBaseSelectedStudents.GridView.Columns.Add("PersonnelID", "PersonnelID");
            
            this.gridBaseSelectedStudents.GridView.Columns.Add("PERSONNELJOBROLES", "Job Roles");
            
            // Bind columns on the selected gridview
            this.gridBaseSelectedStudents.GridView.Columns[0].DataPropertyName = "PersonnelName";  // Displayed

            this.gridBaseSelectedStudents.GridView.Columns[1].DataPropertyName = "PERSONNELGROUPNAME";  // displayed

            // As on the left grid, index 2 is hidden. The job roles column here binds to
            // PERSONNELJOBROLES, the selected table's name for the data that the left side calls
            // JOBROLESUMMARY.
            this.gridBaseSelectedStudents.GridView.Columns[2].Visible = false;

            this.gridBaseSelectedStudents.GridView.Columns[3].DataPropertyName = "PERSONNELJOBROLES";  // Displayed
            this.gridBaseSelectedStudents.GridView.DataSource = StudentsToEnrollDataTable;

            // This runs with the search box still holding its default text, so the only effect is
            // the inactive-name exclusion, unless the checkbox is checked.
            filterResults();
        }

        /// <summary>
        /// Adds two expression columns to a personnel table: a display name and a group number used
        /// for sorting. Each column is added only when absent, so repeat calls on the same table do
        /// nothing. StatusColumnName names the status column that both expressions compare.
        /// </summary>
        private static void addStatusAndSortColumn(DataTable PersonnelData, string StatusColumnName)
        {
            {
                if (!PersonnelData.Columns.Contains("PersonnelName"))
                {
                    System.Data.DataColumn nameColumn = new System.Data.DataColumn();
                    nameColumn.ColumnName = "PersonnelName";

                    // Argument {1} (last name) comes first, so first name "A" and last name "B"
                    // give "B, A". A null part becomes empty, so a missing first name gives "B, ".
                    string normalName = string.Format("{1}+', '+{0}", "IsNull(FIRSTNAME, '')", "IsNull(LASTNAME, '')");
                    string inactiveName = string.Format("'[Inactive] '+{1}+', '+{0}", "IsNull(FIRSTNAME, '')", "IsNull(LASTNAME, '')");

                    // When the status column equals 6, the name gets the "[Inactive] " prefix,
                    // giving "[Inactive] B, A". filterResults relies on this exact prefix to hide
                    // such rows.
                    nameColumn.Expression = "iif(" + StatusColumnName + " = " + 6.ToString() + "," + inactiveName + "," + normalName + ")";
                    PersonnelData.Columns.Add(nameColumn);
                }

                if (!PersonnelData.Columns.Contains("SortColumn"))
                {
                    System.Data.DataColumn numberColumn = new System.Data.DataColumn();
                    numberColumn.ColumnName = "SortColumn";
                    // SortColumn is 0 when PERSONNELID is null or negative, 2 when the status is
                    // Active, and 3 otherwise. Sorting on it before the name keeps those
                    // groups in that order.
                    numberColumn.Expression = "iif(IsNull([PERSONNELID],-1) < 0,0, iif(" + StatusColumnName + " = " + ((int)Personnel.Status.Active).ToString() + ", 2, 3))";
                    PersonnelData.Columns.Add(numberColumn);
                }
            }
        }
        /// <summary>
        /// Hides the warning when capacity is -1 ("Not Specified"). Otherwise the warning shows
        /// only when the selected grid has more rows than the capacity: with capacity 10, 10 rows
        /// hide it and 11 rows show it.
        /// </summary>
        private void checkBookingStatus()
        {
            if (Capacity == -1)
            {
                labelOverbooked.Visible = false;
                return;
            }

            labelOverbooked.Visible = (Capacity < this.gridBaseSelectedStudents.GridView.Rows.Count);
        }


        #region Event Handlers for this class ************************************

        private void gridBaseSelectedStudents_RowCountChanged(object sender, System.EventArgs e)
        {
            // Keeps the count label in step with the selected grid whenever its row count changes,
            // including after moves and deletes.
            this.labelSelectedStudents.Text = "Selected Students: " + this.gridBaseSelectedStudents.GridView.RowCount.ToString();
        }

        /// <summary>
        /// An item click on the left list moves the selected rows right. This does the same thing
        /// as the add arrow button.
        /// </summary>
        private void gridBaseStudents_ItemClicked(object sender, EventArgs e)
        {
            addSelectedStudents();
        }

        /// <summary>
        /// An item click on the right list moves the selected rows back left. This does the same
        /// thing as the remove arrow button.
        /// </summary>
        private void gridBaseSelectedStudents_ItemClicked(object sender, EventArgs e)
        {
            removeSelectedStudents();
        }

        private void kryptonButtonAddSelected_Click(object sender, EventArgs e)
        {
            addSelectedStudents();
        }

        private void kryptonButtonRemoveSelected_Click(object sender, EventArgs e)
        {
            removeSelectedStudents();
        }

        #endregion



        /// <summary>
        /// DataTable.Select without a row-state argument skips rows marked Deleted. A person
        /// removed earlier therefore no longer counts as present and can be added again.
        /// </summary>
        private bool studentIsInTable(DataTable TableToCheck, int PersonnelID)
        {
            return TableToCheck.Select("PERSONNELID = " + PersonnelID.ToString()).Length != 0;
        }
        /// <summary>
        /// Copies each row selected in the available grid into a new row of the selected table,
        /// then deletes the original from the available view. The available grid's JOBROLESUMMARY
        /// value goes into the selected table's PERSONNELJOBROLES column.
        /// </summary>
        private void addSelectedStudents()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (DataGridViewRow row in this.gridBaseStudents.GridView.SelectedRows)
                {
                    DataRow newStudentRow = this.StudentsToEnrollDataTable.NewRow();

                    newStudentRow["PERSONNELID"] = ((DataRowView)row.DataBoundItem)["PERSONNELID"];
                    newStudentRow["FIRSTNAME"] = ((DataRowView)row.DataBoundItem)["FIRSTNAME"];
                    newStudentRow["LASTNAME"] = ((DataRowView)row.DataBoundItem)["LASTNAME"];
                    newStudentRow["PersonnelName"] = ((DataRowView)row.DataBoundItem)["PersonnelName"];
                    newStudentRow["PERSONNELGROUPNAME"] = ((DataRowView)row.DataBoundItem)["PERSONNELGROUPNAME"];
                    newStudentRow["PERSONNELSTATUSID"] = ((DataRowView)row.DataBoundItem)["PERSONNELSTATUSID"];
                    newStudentRow["PERSONNELBARCODE"] = ((DataRowView)row.DataBoundItem)["PERSONNELBARCODE"];
                    newStudentRow["PERSONNELJOBROLES"] = ((DataRowView)row.DataBoundItem)["JOBROLESUMMARY"];

                    // The row is only added when no current row has the same PERSONNELID. Either
                    // way, the available row below is still deleted.
                    if (!studentIsInTable(this.StudentsToEnrollDataTable, Convert.ToInt32(newStudentRow["PERSONNELID"])))
                    {
                        StudentsToEnrollDataTable.Rows.Add(newStudentRow);
                    }

                    // The bound row itself: Mono's Rows.Remove leaves it in the table.
                    ((DataRowView)row.DataBoundItem).Delete();

                    // Runs once per moved row, so the overbooked label is up to date after each
                    // step.
                    checkBookingStatus();

                }
                this.gridBaseSelectedStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            }
            finally
            {
                // Placed in finally so the wait cursor is cleared even if a copy or delete throws
                // part way.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of addSelectedStudents. It copies each selected row back into the available
        /// table, mapping PERSONNELJOBROLES to JOBROLESUMMARY, and deletes it from the selected
        /// table. A returned row is a new row, so its computed name and sort columns are worked out
        /// again and the view's sort places it.
        /// </summary>
        private void removeSelectedStudents()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                foreach (DataGridViewRow row in this.gridBaseSelectedStudents.GridView.SelectedRows)
                {
                    DataRow newStudentRow = this.AllStudentsDataView.Table.NewRow();
                    newStudentRow["PERSONNELID"] = ((DataRowView)row.DataBoundItem)["PERSONNELID"];
                    newStudentRow["FIRSTNAME"] = ((DataRowView)row.DataBoundItem)["FIRSTNAME"];
                    newStudentRow["LASTNAME"] = ((DataRowView)row.DataBoundItem)["LASTNAME"];
                    newStudentRow["PersonnelName"] = ((DataRowView)row.DataBoundItem)["PersonnelName"];
                    newStudentRow["PERSONNELGROUPNAME"] = ((DataRowView)row.DataBoundItem)["PERSONNELGROUPNAME"];
                    newStudentRow["PERSONNELSTATUSID"] = ((DataRowView)row.DataBoundItem)["PERSONNELSTATUSID"];
                    newStudentRow["PERSONNELBARCODE"] = ((DataRowView)row.DataBoundItem)["PERSONNELBARCODE"];
                    newStudentRow["JOBROLESUMMARY"] = ((DataRowView)row.DataBoundItem)["PERSONNELJOBROLES"];

                    // "Add" to Available List 
                    if (!studentIsInTable(this.AllStudentsDataView.Table,Convert.ToInt32(newStudentRow["PERSONNELID"])))
                    {
                        this.AllStudentsDataView.Table.Rows.Add(newStudentRow);
                    }

                    // Remove from Selected List (the bound row itself: Mono's Rows.Remove leaves it
                    // in the table)
                    ((DataRowView)row.DataBoundItem).Delete();
                    checkBookingStatus();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void textBoxStudentSearch_TextChanged(object sender, EventArgs e)
        {
            filterResults();
        }

        private void kryptonCheckBoxIncludeInactiveStudents_CheckedChanged(object sender, EventArgs e)
        {
            filterResults();
        }

        /// <summary>
        /// Rebuilds the available list's RowFilter from the search text and the inactive checkbox.
        /// The same escaped text is tested with LIKE against seven columns joined by OR.
        /// </summary>
        private void filterResults()
        {
            string filterText = string.Empty;

            // The search box shows DefaultText as a prompt. When its text matches that prompt
            // (ignoring surrounding spaces), the filter text stays empty.
            if (this.textBoxStudentSearch.Text.Length > 0 && this.textBoxStudentSearch.Text.Trim() != this.textBoxStudentSearch.DefaultText.Trim())
            {
                filterText = this.textBoxStudentSearch.Text;
            }

            string filterString = string.Empty;

            if (!kryptonCheckBoxIncludeInactiveStudents.Checked)
            {
                // In a LIKE pattern, [[] and []] match a literal "[" and "]", so this excludes
                // names starting with "[Inactive]". The trailing AND joins it to the search clause
                // below.
                filterString = "(PERSONNELNAME NOT LIKE '[[]Inactive[]]*') AND ";
            }

            // With empty filter text, each pattern becomes '%%' and matches any non-null value.
            // Typing "ab" gives FIRSTNAME LIKE '%ab%' OR LASTNAME LIKE '%ab%' and so on for the
            // other columns.
            filterString = filterString + "(FIRSTNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%'  OR "
                + "LASTNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%'  OR "
                + "PERSONNELNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%'  OR "
                + "PERSONNELGROUPNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%'  OR "
                + "LOGINNAME LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%'  OR "
                + "PERSONNELBARCODE LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%'  OR "
                + "JOBROLESUMMARY LIKE '%" + Utilities.EscapeSpecialCharactersFilter(filterText) + "%')";

            ((DataView)this.gridBaseStudents.DataSource).RowFilter = filterString;
        }

        /// <summary>
        /// filterResults is also called directly, so the filter is rebuilt even when the text was
        /// already empty and no TextChanged event fires.
        /// </summary>
        private void clearSearch()
        {
            this.textBoxStudentSearch.Text = string.Empty;
            filterResults();
        }

        /// <summary>
        /// Queries required-course records for active personnel on this course, passes them to
        /// calculateTrainingStatus, and keeps those with an expiration date after DateTime.MinValue
        /// and on or before today plus 60 days. An empty result only sets the information label.
        /// </summary>
        private void kryptonContextMenuItemDueIn60Days_Click(object sender, EventArgs e)
        {
            RequiredCoursesAllWithRequiredVersion reqCourseData = new RequiredCoursesAllWithRequiredVersion();
            reqCourseData.Where.PERSONNELSTATUS.Value = "Active";
            reqCourseData.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.PERSONNELSTATUS.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            reqCourseData.Where.COURSEID.Value = this.CourseID;
            reqCourseData.Where.COURSEID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.COURSEID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            Reports.ReportData.calculateTrainingStatus(reqCourseData);
            // The lower bound drops records whose expiration equals DateTime.MinValue. Both bounds
            // are written with ToShortDateString, in the current culture's short date format.
            reqCourseData.Filter = "(EXPIRATIONDATE > '" + DateTime.MinValue.ToShortDateString() + "' AND EXPIRATIONDATE <= '" + DateTime.Today.AddDays(60).ToShortDateString() + "')";

            if (reqCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No personnel due in 60 days found *";
                return;
            }

            addStudents(reqCourseData);
        }

        /// <summary>
        /// Same query as the 60-day item. The only differences are the upper bound of today plus 30
        /// days and the "nothing found" text.
        /// </summary>
        private void kryptonContextMenuItemDueIn30Days_Click(object sender, EventArgs e)
        {
            RequiredCoursesAllWithRequiredVersion reqCourseData = new RequiredCoursesAllWithRequiredVersion();
            reqCourseData.Where.PERSONNELSTATUS.Value = "Active";
            reqCourseData.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.PERSONNELSTATUS.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            reqCourseData.Where.COURSEID.Value = this.CourseID;
            reqCourseData.Where.COURSEID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.COURSEID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            Reports.ReportData.calculateTrainingStatus(reqCourseData);
            reqCourseData.Filter = "(EXPIRATIONDATE > '" + DateTime.MinValue.ToShortDateString() + "' AND EXPIRATIONDATE <= '" + DateTime.Today.AddDays(30).ToShortDateString() + "')";

            if (reqCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No personnel due in 30 days found *";
                return;
            }

            addStudents(reqCourseData);
        }

        /// <summary>
        /// Same query as the date items but with no Filter, so every record returned for active
        /// personnel on this course is moved across.
        /// </summary>
        private void kryptonContextMenuItemAllAssigned_Click(object sender, EventArgs e)
        {
            RequiredCoursesAllWithRequiredVersion reqCourseData = new RequiredCoursesAllWithRequiredVersion();
            reqCourseData.Where.PERSONNELSTATUS.Value = "Active";
            reqCourseData.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.PERSONNELSTATUS.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            reqCourseData.Where.COURSEID.Value = this.CourseID;
            reqCourseData.Where.COURSEID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.COURSEID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            Reports.ReportData.calculateTrainingStatus(reqCourseData);

            if (reqCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No Assigned personnel found *";
                return;
            }

            addStudents(reqCourseData);
        }

        private void kryptonContextMenuItemAllOverdue_Click(object sender, EventArgs e)
        {
            RequiredCoursesAllWithRequiredVersion reqCourseData = new RequiredCoursesAllWithRequiredVersion();
            reqCourseData.Where.PERSONNELSTATUS.Value = "Active";
            reqCourseData.Where.PERSONNELSTATUS.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.PERSONNELSTATUS.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            reqCourseData.Where.COURSEID.Value = this.CourseID;
            reqCourseData.Where.COURSEID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            reqCourseData.Where.COURSEID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            Reports.ReportData.calculateTrainingStatus(reqCourseData);

            // Filters on the Status column after calculateTrainingStatus has run, keeping only
            // records whose Status is exactly 'Overdue'.
            reqCourseData.Filter = "Status = 'Overdue'";

            if (reqCourseData.RowCount == 0)
            {
                labelInformation.Text = "* No Overdue personnel found *";
                return;
            }

            addStudents(reqCourseData);
        }

        /// <summary>
        /// Bulk-moves people named in the query result. It clears the search first, so the scan
        /// below sees the whole available list apart from rows hidden by the inactive checkbox. For
        /// each record, a linear scan of the grid rows finds the first row whose PERSONNELID string
        /// matches, and that row is moved the same way addSelectedStudents moves it. A person with
        /// no visible row is skipped without notice.
        /// </summary>
        private void addStudents(BLL.RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            if (RequiredCourseData.RowCount == 0)
                return;

            // Clears any earlier "No ... found" message, since this call has records to move.
            this.labelInformation.Text = string.Empty;

            this.clearSearch();

            // The body handles the current record before MoveNext advances, so the first record is
            // processed too. The loop ends when MoveNext returns false.
            do
            {
                foreach (System.Windows.Forms.DataGridViewRow userRow in this.gridBaseStudents.GridView.Rows)
                {
                    // The IDs are compared as strings, so the query's PERSONNELID and the grid's
                    // value only match when their ToString forms are equal.
                    if (RequiredCourseData.PERSONNELID.ToString() == ((System.Data.DataRowView)userRow.DataBoundItem)["PERSONNELID"].ToString())
                    {
                        DataRow newStudentRow = this.StudentsToEnrollDataTable.NewRow();
                        newStudentRow["PERSONNELID"] = ((DataRowView)userRow.DataBoundItem)["PERSONNELID"];
                        newStudentRow["FIRSTNAME"] = ((DataRowView)userRow.DataBoundItem)["FIRSTNAME"];
                        newStudentRow["LASTNAME"] = ((DataRowView)userRow.DataBoundItem)["LASTNAME"];
                        newStudentRow["PERSONNELGROUPNAME"] = ((DataRowView)userRow.DataBoundItem)["PERSONNELGROUPNAME"];
                        newStudentRow["PERSONNELSTATUSID"] = ((DataRowView)userRow.DataBoundItem)["PERSONNELSTATUSID"];
                        newStudentRow["PERSONNELBARCODE"] = ((DataRowView)userRow.DataBoundItem)["PERSONNELBARCODE"];
                        newStudentRow["PERSONNELJOBROLES"] = ((DataRowView)userRow.DataBoundItem)["JOBROLESUMMARY"];

                        if (!studentIsInTable(this.StudentsToEnrollDataTable, Convert.ToInt32(newStudentRow["PERSONNELID"])))
                        {
                            StudentsToEnrollDataTable.Rows.Add(newStudentRow);
                        }

                        // The available row is removed even when the person is already selected,
                        // so the two lists do not show the same person twice. The bound row
                        // itself is deleted: Mono's Rows.Remove leaves it in the table.
                        ((DataRowView)userRow.DataBoundItem).Delete();

                        checkBookingStatus();

                        // The scan stops at the first match. The matched row has just been
                        // deleted, and at most one row per person is moved for each record.
                        break;
                    }
                }
            } while (RequiredCourseData.MoveNext());

            // Resizes the selected grid once after the whole batch rather than once per row.
            this.gridBaseSelectedStudents.GridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page for adding and removing students.
            Program.OpenHelp("Add_Remove_Students.htm");
        }
        

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here. The base form's Dispose
            // runs afterwards in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectStudents));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.textBoxStudentSearch = new TelreRo.Common.Forms.TextSearchBox();
            this.labelSelectedStudents = new System.Windows.Forms.Label();
            this.kryptonButtonAddSelected = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRemoveSelected = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelCourseLabel = new System.Windows.Forms.Label();
            this.labelSessionLabel = new System.Windows.Forms.Label();
            this.labelCapacityLabel = new System.Windows.Forms.Label();
            this.labelCapacity = new System.Windows.Forms.Label();
            this.labelSession = new System.Windows.Forms.Label();
            this.labelCourse = new System.Windows.Forms.Label();
            this.labelOverbooked = new System.Windows.Forms.Label();
            this.kryptonPanelHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelInformation = new System.Windows.Forms.Label();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonDropButtonSelectFromList = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItemAllAssigned = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemAllOverdue = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemDueIn30Days = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemDueIn60Days = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.gridBaseSelectedStudents = new TelreRo.TrainingManager.UserControls.GridBase();
            this.gridBaseStudents = new TelreRo.TrainingManager.UserControls.GridBase();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxIncludeInactiveStudents = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).BeginInit();
            this.kryptonPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(97, 14);
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonCheckBoxIncludeInactiveStudents);
            this.panelMiddle.Controls.Add(this.kryptonDropButtonSelectFromList);
            this.panelMiddle.Controls.Add(this.kryptonPanelHeader);
            this.panelMiddle.Controls.Add(this.kryptonButtonRemoveSelected);
            this.panelMiddle.Controls.Add(this.kryptonButtonAddSelected);
            this.panelMiddle.Controls.Add(this.labelSelectedStudents);
            this.panelMiddle.Controls.Add(this.gridBaseSelectedStudents);
            this.panelMiddle.Controls.Add(this.gridBaseStudents);
            this.panelMiddle.Controls.Add(this.textBoxStudentSearch);
            this.panelMiddle.Size = new System.Drawing.Size(782, 408);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.kryptonButtonHelp);
            this.panelBottom.Location = new System.Drawing.Point(0, 408);
            this.panelBottom.Size = new System.Drawing.Size(782, 50);
            this.panelBottom.Controls.SetChildIndex(this.kryptonButtonHelp, 0);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(782, 408);
            this.kryptonPanel.TabIndex = 0;
            // 
            // textBoxStudentSearch
            // 
            this.textBoxStudentSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStudentSearch.DefaultText = "Search by Name, Number, Login, Group, or Job Role";
            this.textBoxStudentSearch.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxStudentSearch.Location = new System.Drawing.Point(6, 82);
            this.textBoxStudentSearch.Name = "textBoxStudentSearch";
            this.textBoxStudentSearch.Size = new System.Drawing.Size(358, 20);
            this.textBoxStudentSearch.TabIndex = 4;
            this.textBoxStudentSearch.Text = "Search by Name, Number, Login, Group, or Job Role";
            this.textBoxStudentSearch.WordWrap = false;
            this.textBoxStudentSearch.TextChanged += textBoxStudentSearch_TextChanged;
            // 
            // labelSelectedStudents
            // 
            this.labelSelectedStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSelectedStudents.AutoSize = true;
            this.labelSelectedStudents.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectedStudents.Location = new System.Drawing.Point(424, 65);
            this.labelSelectedStudents.Name = "labelSelectedStudents";
            this.labelSelectedStudents.Size = new System.Drawing.Size(97, 13);
            this.labelSelectedStudents.TabIndex = 7;
            this.labelSelectedStudents.Text = "Selected Students:";
            // 
            // kryptonButtonAddSelected
            // 
            this.kryptonButtonAddSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonAddSelected.AutoSize = true;
            this.kryptonButtonAddSelected.Location = new System.Drawing.Point(376, 200);
            this.kryptonButtonAddSelected.Name = "kryptonButtonAddSelected";
            this.kryptonButtonAddSelected.Size = new System.Drawing.Size(36, 28);
            this.kryptonButtonAddSelected.TabIndex = 8;
            this.kryptonButtonAddSelected.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.rightarrow22;
            this.kryptonButtonAddSelected.Values.Text = "";
            this.kryptonButtonAddSelected.Click += kryptonButtonAddSelected_Click;
            // 
            // kryptonButtonRemoveSelected
            // 
            this.kryptonButtonRemoveSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonRemoveSelected.AutoSize = true;
            this.kryptonButtonRemoveSelected.Location = new System.Drawing.Point(376, 234);
            this.kryptonButtonRemoveSelected.Name = "kryptonButtonRemoveSelected";
            this.kryptonButtonRemoveSelected.Size = new System.Drawing.Size(36, 28);
            this.kryptonButtonRemoveSelected.TabIndex = 9;
            this.kryptonButtonRemoveSelected.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.leftarrow22;
            this.kryptonButtonRemoveSelected.Values.Text = "";
            this.kryptonButtonRemoveSelected.Click += kryptonButtonRemoveSelected_Click;
            // 
            // labelCourseLabel
            // 
            this.labelCourseLabel.AutoSize = true;
            this.labelCourseLabel.BackColor = System.Drawing.Color.Transparent;
            this.labelCourseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCourseLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCourseLabel.Location = new System.Drawing.Point(3, 8);
            this.labelCourseLabel.Name = "labelCourseLabel";
            this.labelCourseLabel.Size = new System.Drawing.Size(50, 13);
            this.labelCourseLabel.TabIndex = 10;
            this.labelCourseLabel.Text = "Course:";
            // 
            // labelSessionLabel
            // 
            this.labelSessionLabel.AutoSize = true;
            this.labelSessionLabel.BackColor = System.Drawing.Color.Transparent;
            this.labelSessionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSessionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSessionLabel.Location = new System.Drawing.Point(3, 24);
            this.labelSessionLabel.Name = "labelSessionLabel";
            this.labelSessionLabel.Size = new System.Drawing.Size(55, 13);
            this.labelSessionLabel.TabIndex = 11;
            this.labelSessionLabel.Text = "Session:";
            // 
            // labelCapacityLabel
            // 
            this.labelCapacityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCapacityLabel.AutoSize = true;
            this.labelCapacityLabel.BackColor = System.Drawing.Color.Transparent;
            this.labelCapacityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCapacityLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCapacityLabel.Location = new System.Drawing.Point(424, 9);
            this.labelCapacityLabel.Name = "labelCapacityLabel";
            this.labelCapacityLabel.Size = new System.Drawing.Size(60, 13);
            this.labelCapacityLabel.TabIndex = 12;
            this.labelCapacityLabel.Text = "Capacity:";
            // 
            // labelCapacity
            // 
            this.labelCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCapacity.AutoSize = true;
            this.labelCapacity.BackColor = System.Drawing.Color.Transparent;
            this.labelCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCapacity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCapacity.Location = new System.Drawing.Point(481, 10);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(50, 13);
            this.labelCapacity.TabIndex = 13;
            this.labelCapacity.Text = "Course:";
            // 
            // labelSession
            // 
            this.labelSession.BackColor = System.Drawing.Color.Transparent;
            this.labelSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSession.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSession.Location = new System.Drawing.Point(64, 24);
            this.labelSession.Name = "labelSession";
            this.labelSession.Size = new System.Drawing.Size(350, 14);
            this.labelSession.TabIndex = 14;
            this.labelSession.Text = "Course:";
            // 
            // labelCourse
            // 
            this.labelCourse.BackColor = System.Drawing.Color.Transparent;
            this.labelCourse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCourse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCourse.Location = new System.Drawing.Point(64, 8);
            this.labelCourse.Name = "labelCourse";
            this.labelCourse.Size = new System.Drawing.Size(350, 14);
            this.labelCourse.TabIndex = 15;
            this.labelCourse.Text = "Course:";
            // 
            // labelOverbooked
            // 
            this.labelOverbooked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOverbooked.AutoSize = true;
            this.labelOverbooked.BackColor = System.Drawing.Color.Transparent;
            this.labelOverbooked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOverbooked.ForeColor = System.Drawing.Color.Red;
            this.labelOverbooked.Location = new System.Drawing.Point(424, 24);
            this.labelOverbooked.Name = "labelOverbooked";
            this.labelOverbooked.Size = new System.Drawing.Size(76, 13);
            this.labelOverbooked.TabIndex = 16;
            this.labelOverbooked.Text = "Overbooked";
            this.labelOverbooked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelOverbooked.Visible = false;
            // 
            // kryptonPanelHeader
            // 
            this.kryptonPanelHeader.Controls.Add(this.labelInformation);
            this.kryptonPanelHeader.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonPanelHeader.Controls.Add(this.labelCourseLabel);
            this.kryptonPanelHeader.Controls.Add(this.labelOverbooked);
            this.kryptonPanelHeader.Controls.Add(this.labelCapacity);
            this.kryptonPanelHeader.Controls.Add(this.labelSessionLabel);
            this.kryptonPanelHeader.Controls.Add(this.labelCapacityLabel);
            this.kryptonPanelHeader.Controls.Add(this.labelCourse);
            this.kryptonPanelHeader.Controls.Add(this.labelSession);
            this.kryptonPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanelHeader.Name = "kryptonPanelHeader";
            this.kryptonPanelHeader.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanelHeader.Size = new System.Drawing.Size(782, 54);
            this.kryptonPanelHeader.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.kryptonPanelHeader.TabIndex = 17;
            // 
            // labelInformation
            // 
            this.labelInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInformation.AutoSize = true;
            this.labelInformation.BackColor = System.Drawing.Color.Transparent;
            this.labelInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInformation.Location = new System.Drawing.Point(424, 40);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(0, 13);
            this.labelInformation.TabIndex = 18;
            this.labelInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 53);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(782, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonDropButtonSelectFromList
            // 
            this.kryptonDropButtonSelectFromList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDropButtonSelectFromList.AutoSize = true;
            this.kryptonDropButtonSelectFromList.KryptonContextMenu = this.kryptonContextMenu1;
            this.kryptonDropButtonSelectFromList.Location = new System.Drawing.Point(652, 60);
            this.kryptonDropButtonSelectFromList.Name = "kryptonDropButtonSelectFromList";
            this.kryptonDropButtonSelectFromList.Size = new System.Drawing.Size(124, 25);
            this.kryptonDropButtonSelectFromList.Splitter = false;
            this.kryptonDropButtonSelectFromList.TabIndex = 20;
            this.kryptonDropButtonSelectFromList.Values.Text = "Add from list";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItemAllAssigned,
            this.kryptonContextMenuItemAllOverdue,
            this.kryptonContextMenuItemDueIn30Days,
            this.kryptonContextMenuItemDueIn60Days});
            // 
            // kryptonContextMenuItemAllAssigned
            // 
            this.kryptonContextMenuItemAllAssigned.Text = "Assigned Personnel";
            // 
            // kryptonContextMenuItemAllOverdue
            // 
            this.kryptonContextMenuItemAllOverdue.Text = "Overdue Personnel";
            // 
            // kryptonContextMenuItemDueIn30Days
            // 
            this.kryptonContextMenuItemDueIn30Days.Text = "Personnel Due in 30 Days";
            // 
            // kryptonContextMenuItemDueIn60Days
            // 
            this.kryptonContextMenuItemDueIn60Days.Text = "Personnel Due in 60 Days";
            // 
            // gridBaseSelectedStudents
            // 
            this.gridBaseSelectedStudents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBaseSelectedStudents.BackColor = System.Drawing.Color.White;
            this.gridBaseSelectedStudents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridBaseSelectedStudents.DataSource = null;
            this.gridBaseSelectedStudents.GridID = -1;
            this.gridBaseSelectedStudents.GridItemType = "Item";
            this.gridBaseSelectedStudents.IncludeCopyToNewContextMenu = false;
            this.gridBaseSelectedStudents.IncludeDefaultContextMenu = true;
            this.gridBaseSelectedStudents.Location = new System.Drawing.Point(427, 109);
            this.gridBaseSelectedStudents.Name = "gridBaseSelectedStudents";
            this.gridBaseSelectedStudents.RecordType = "Record";
            this.gridBaseSelectedStudents.Size = new System.Drawing.Size(349, 293);
            this.gridBaseSelectedStudents.TabIndex = 6;
            // 
            // gridBaseStudents
            // 
            this.gridBaseStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBaseStudents.BackColor = System.Drawing.Color.White;
            this.gridBaseStudents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridBaseStudents.DataSource = null;
            this.gridBaseStudents.GridID = -1;
            this.gridBaseStudents.GridItemType = "Item";
            this.gridBaseStudents.IncludeCopyToNewContextMenu = false;
            this.gridBaseStudents.IncludeDefaultContextMenu = true;
            this.gridBaseStudents.Location = new System.Drawing.Point(6, 109);
            this.gridBaseStudents.Name = "gridBaseStudents";
            this.gridBaseStudents.RecordType = "Record";
            this.gridBaseStudents.Size = new System.Drawing.Size(358, 293);
            this.gridBaseStudents.TabIndex = 5;
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 13);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 10;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += kryptonButtonHelp_Click;
            // 
            // kryptonCheckBoxIncludeInactiveStudents
            // 
            this.kryptonCheckBoxIncludeInactiveStudents.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxIncludeInactiveStudents.Location = new System.Drawing.Point(8, 60);
            this.kryptonCheckBoxIncludeInactiveStudents.Name = "kryptonCheckBoxIncludeInactiveStudents";
            this.kryptonCheckBoxIncludeInactiveStudents.Size = new System.Drawing.Size(156, 16);
            this.kryptonCheckBoxIncludeInactiveStudents.TabIndex = 11;
            this.kryptonCheckBoxIncludeInactiveStudents.Text = "Include Inactive Personnel";
            this.kryptonCheckBoxIncludeInactiveStudents.Values.Text = "Include Inactive Personnel";
            this.kryptonCheckBoxIncludeInactiveStudents.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxIncludeInactiveStudents_CheckedChanged);
            // 
            // SelectStudents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(782, 458);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.Name = "SelectStudents";
            this.Text = "Select Students For This Session";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.panelMiddle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).EndInit();
            this.kryptonPanelHeader.ResumeLayout(false);
            this.kryptonPanelHeader.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
