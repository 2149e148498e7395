/*
 * Lets the user pick one report from a fixed list, fills the filter controls from the database,
 * and shows a DevExpress print preview of the chosen report. The report names drive everything:
 * the list box shows them with spaces, and the selected index picks both the name handed to
 * ReportData and the report class created by reflection. Selecting a report enables only the
 * filters that report declares and sets a default date range, which in turn fills the begin and
 * end pickers. Whenever the control becomes visible the filter lists are reloaded, and Preview
 * copies every filter into the shared ReportData, builds it and shows a new report instance over
 * it.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.Reports;

namespace TelreRo.TrainingManager.UserControls.Reports
{
    /// <summary>
    /// The report screen of the Reports tab: the user picks a report, sets the filters it uses and
    /// previews it. One ReportData is kept, so the data is built again only when the report or a
    /// filter changes, or when the tab is shown again.
    /// </summary>
    public partial class ReportUserControl : UserControl
    {
        /// <summary>
        /// Whether preview windows keep their size and place.
        /// </summary>
        public const bool SaveReportState = true;

        /// <summary>
        /// Serves as both the value and the text of the first entry in each audit list; those
        /// values are strings, so they are read directly and never through selectedID.
        /// </summary>
        private const string All = "*All*";

        /// <summary>
        /// The reports ReportData builds; each is also the name of its report class.
        /// </summary>
        private static readonly string[] reportNames = new string[] {
            "ClassSessionsReport", "ClassSessionsDetailReport", "CompletedTrainingListReport", "CompletedTrainingByCourseReport",
            "CompletedTrainingByTrainerReport", "TranscriptReport", "TrainingAssignmentsByGroupReport", "TrainingAssignmentsByJobRoleReport",
            "RequiredTrainingReport", "RequiredTrainingByPersonReport", "OverdueAndUpcomingStatusReport", "CourseCatalogReport",
            "TrainingCostDetailReport", "PersonnelListReport", "PersonnelListByJobRoleReport", "PersonnelListBySystemRoleReport",
            "AuditTrailReport" };

        /// <summary>
        /// Lives as long as the control and is reused by every preview, so its change tracking
        /// spans previews; PropertiesChanged is set by hand to force a rebuild.
        /// </summary>
        private readonly ReportData reportData = new ReportData();

        public ReportUserControl()
        {
            InitializeComponent();

            // "ClassSessionsDetailReport" is listed as "Class Sessions Detail".
            foreach (string reportName in reportNames)
            {
                // Every name must end in "Report": the six characters cut off are that suffix,
                // leaving "ClassSessionsDetail", and \B[A-Z] then matches each capital not at the
                // start of the word, so " $0" puts a space before it.
                listBoxReports.Items.Add(Regex.Replace(reportName.Substring(0, reportName.Length - 6), "\\B[A-Z]", " $0"));
            }
            // Filled before SelectedIndex is set below, because selecting a report selects a date
            // range from this list.
            foreach (ReportDateRange range in Enum.GetValues(typeof(ReportDateRange)))
            {
                kryptonComboBoxDateRange.Items.Add(new DateRange(range));
            }
            // The setting has to fit the control's range, which the designer caps at 3650.
            kryptonNumericUpDownDays.Value = RoamingSettings.Default.UpcomingWarningDays;
            // Raises listBoxReports_SelectedIndexChanged, which enables the filters and picks a
            // date range, which fills the pickers; the filter lists are still empty here and are
            // first filled when VisibleChanged fires.
            listBoxReports.SelectedIndex = 0;
        }

        #region Methods

        private TrainingManagerReport createReport()
        {
            // The type name is not assembly-qualified, so each report class has to sit in
            // ReportData's namespace in an assembly Type.GetType searches, and derive from
            // TrainingManagerReport; list index and reportNames index agree because the
            // constructor added the items in array order.
            return (TrainingManagerReport)Activator.CreateInstance(Type.GetType(typeof(ReportData).Namespace + "." + reportNames[listBoxReports.SelectedIndex]));
        }

        private void loadFilterLists()
        {
            CourseSelectionValues courses = new CourseSelectionValues();
            courses.LoadAll();
            // "-1" means no filter; selectedID turns these strings back into ints, so a -2 entry
            // reaches ReportData as -2.
            bindList(kryptonComboBoxCourse, courses, CourseSelectionValues.ColumnNames.COURSEID, CourseSelectionValues.ColumnNames.COURSETITLEANDNUMBERWITHSTATUS,
                "-1", "*All Courses*", "-2", "*Deactivated Courses*");
            PersonnelSelectionValues personnel = new PersonnelSelectionValues();
            personnel.LoadAll();
            bindList(kryptonComboBoxPersonnel, personnel, PersonnelSelectionValues.ColumnNames.PERSONNELID, PersonnelSelectionValues.ColumnNames.PERSONNELNAMEANDNUMBERSTATUS,
                "-1", "*All Personnel*", "-2", "*Active Personnel*");
            PersonnelGroups groups = new PersonnelGroups();
            groups.LoadAll();
            bindList(kryptonComboBoxGroup, groups, PersonnelGroups.ColumnNames.PersonnelGroupID, PersonnelGroups.ColumnNames.PersonnelGroupName, "-1", "*All Groups*");
            CourseCategory categories = new CourseCategory();
            categories.LoadAll();
            bindList(kryptonComboBoxCategory, categories, CourseCategory.ColumnNames.CourseCategoryID, CourseCategory.ColumnNames.CourseCategoryName, "-1", "*All Categories*");
            PickListValues jobRoles = PickListValues.LoadPickList(PickListValues.JobRolePickListID, string.Empty);
            bindList(kryptonComboBoxJobRole, jobRoles, PickListValues.ColumnNames.PickListValueID, PickListValues.ColumnNames.DisplayText, "-1", "*All Job Roles*");
            // The three audit lists use the same "*All*" entry as value and text, with no numeric
            // ID.
            bindAuditList(kryptonComboBoxSource, AuditTrailLog.ColumnNames.SOURCE);
            bindAuditList(kryptonComboBoxRecordType, AuditTrailLog.ColumnNames.RECORDTYPE);
            bindAuditList(kryptonComboBoxAction, AuditTrailLog.ColumnNames.ACTION);
        }

        /// <summary>
        /// The values found in a column of the audit trail, after "*All*".
        /// </summary>
        private static void bindAuditList(ComboBox comboBox, string columnName)
        {
            AuditTrailLog auditTrail = new AuditTrailLog();
            // Only the one column is read, and Distinct gives each value once, so that column
            // serves as both value and text.
            auditTrail.Query.AddResultColumn(columnName);
            auditTrail.Query.Distinct = true;
            auditTrail.Query.Load();
            bindList(comboBox, auditTrail, columnName, columnName, All, All);
        }

        /// <summary>
        /// Lists the choices (value, text, value, text ...) and then the rows in the order of their
        /// text, keeping the selected value when it is still listed.
        /// </summary>
        private static void bindList(ComboBox comboBox, BusinessEntity rows, string valueColumn, string textColumn, params string[] choices)
        {
            // Read before DataSource is replaced, because rebinding resets the selection.
            object selectedValue = comboBox.SelectedValue;
            DataTable list = new DataTable();
            // Added without a type, both columns hold strings, so database IDs become text here
            // and a kept selection is compared as text.
            list.Columns.Add("Value");
            list.Columns.Add("Text");
            // The choices come in value/text pairs; an odd count would read past the end at
            // choices[i + 1].
            for (int i = 0; i < choices.Length; i += 2)
            {
                list.Rows.Add(choices[i], choices[i + 1]);
            }
            rows.Sort = textColumn;
            // The fixed choices sit above the sorted rows, since they were added to the table
            // first.
            foreach (DataRowView row in rows.DefaultView)
            {
                list.Rows.Add(row[valueColumn], row[textColumn]);
            }
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = list;
            // On the first binding the first fixed choice is selected; afterwards the previous
            // value is tried again.
            comboBox.SelectedValue = selectedValue == null ? choices[0] : selectedValue;
            // The previous value is gone, for example a group deleted on another tab, so the list
            // falls back to its first entry.
            if (comboBox.SelectedIndex < 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The selected ID; -1 (no filter) when the report does not use the filter.
        /// </summary>
        private static int selectedID(ComboBox comboBox)
        {
            // Convert.ToInt32 parses the stored text, e.g. "-2" gives -2.
            return comboBox.Enabled ? Convert.ToInt32(comboBox.SelectedValue) : -1;
        }

        #endregion

        #region Event Handling

        private void ReportUserControl_VisibleChanged(object sender, EventArgs e)
        {
            // Shown again: the lists and the report data are read again, so changes made on the
            // other tabs appear.
            if (Visible)
            {
                loadFilterLists();
                reportData.PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Turns on the filters the report uses and sets its default date range: the future one for
        /// class sessions, the past one for the others.
        /// </summary>
        private void listBoxReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A throwaway instance, created only to read its Include flags; Preview creates its
            // own.
            TrainingManagerReport report = createReport();
            kryptonComboBoxCourse.Enabled = report.IncludeCourseFilter;
            kryptonComboBoxPersonnel.Enabled = report.IncludePersonnelFilter;
            kryptonComboBoxGroup.Enabled = kryptonCheckBoxChildGroups.Enabled = report.IncludePersonnelGroupFilter;
            kryptonComboBoxCategory.Enabled = kryptonCheckBoxChildCategories.Enabled = report.IncludeCategoryFilter;
            kryptonComboBoxJobRole.Enabled = report.IncludeJobRoleFilter;
            kryptonComboBoxDateRange.Enabled = kryptonDateTimePickerBegin.Enabled = kryptonDateTimePickerEnd.Enabled = report.IncludeDateFilter;
            kryptonNumericUpDownDays.Enabled = report.IncludeDaysToExpirationFilter;
            kryptonComboBoxSource.Enabled = kryptonComboBoxRecordType.Enabled = kryptonComboBoxAction.Enabled = report is AuditTrailReport;
            // Class session reports default to the future range setting, every other report to the
            // past one.
            kryptonComboBoxDateRange.SelectedItem = new DateRange(report is ClassSessionsReport || report is ClassSessionsDetailReport
                ? RoamingSettings.Default.MixedFutureDateDefault : RoamingSettings.Default.MixedPastDateDefault);
        }

        private void kryptonComboBoxDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a range overwrites both pickers; the user may still edit them, and Preview
            // reads the pickers, not the range.
            DateRange range = (DateRange)kryptonComboBoxDateRange.SelectedItem;
            kryptonDateTimePickerBegin.Value = range.BeginDateValue;
            kryptonDateTimePickerEnd.Value = range.EndDateValue;
        }

        private void kryptonButtonPreview_Click(object sender, EventArgs e)
        {
            // The finally block restores the cursor even when building or showing the report
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                reportData.ReportName = reportNames[listBoxReports.SelectedIndex];
                reportData.CourseID = selectedID(kryptonComboBoxCourse);
                reportData.PersonnelID = selectedID(kryptonComboBoxPersonnel);
                reportData.PersonnelGroupID = selectedID(kryptonComboBoxGroup);
                reportData.IncludeChildGroups = kryptonCheckBoxChildGroups.Checked;
                reportData.CourseCategoryID = selectedID(kryptonComboBoxCategory);
                reportData.IncludeChildCategories = kryptonCheckBoxChildCategories.Checked;
                reportData.JobRoleID = selectedID(kryptonComboBoxJobRole);
                // With the date filter off, the begin date drops to the earliest value a picker
                // allows, so there is no lower bound; the end date comes from its picker either
                // way.
                reportData.BeginDate = kryptonDateTimePickerBegin.Enabled ? kryptonDateTimePickerBegin.Value : DateTimePicker.MinimumDateTime;
                reportData.EndDate = kryptonDateTimePickerEnd.Value;
                // The control's range of 0 to 3650 always fits an int.
                reportData.DaysToExpiration = (int)kryptonNumericUpDownDays.Value;
                // ReportData does not count a changed audit filter as a change itself.
                string source = (string)kryptonComboBoxSource.SelectedValue;
                string recordType = (string)kryptonComboBoxRecordType.SelectedValue;
                string action = (string)kryptonComboBoxAction.SelectedValue;
                // Compared first so that PropertiesChanged is only raised when one of the three
                // values really differs.
                if (reportData.Source != source || reportData.RecordType != recordType || reportData.Action != action)
                {
                    reportData.Source = source;
                    reportData.RecordType = recordType;
                    reportData.Action = action;
                    reportData.PropertiesChanged = true;
                }
                // Has to run before the report is given the data as its CustomDataSource.
                reportData.Build();

                // A new instance per preview, so each open preview window has its own report.
                TrainingManagerReport report = createReport();
                report.CustomDataSource = reportData;
                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                report.PageHeight = report.DefaultPageHeight;
                report.PageWidth = report.DefaultPageWidth;
                // Runs after the page width is set, so controls are fitted to the final width.
                report.SizeControlsToFitWidth();

                ReportPrintTool printTool = new ReportPrintTool(report);
                // The list box text is the spaced display name, used as the window title.
                printTool.PreviewForm.Text = listBoxReports.Text;
                printTool.PreviewForm.SaveState = SaveReportState;
                // ShowPreview opens a modeless window, so nothing here waits for it; the handler
                // disposes the form once it closes.
                printTool.PreviewForm.FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);
                printTool.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).Dispose();
        }

        #endregion
    }
}
