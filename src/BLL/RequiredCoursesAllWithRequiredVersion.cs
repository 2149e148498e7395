using System;
using System.Collections.Generic;
using System.Data;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The required training of each person (view REQUIREDCOURSES_ALL_VERSION) with what the
    /// training status depends on. UpdateForStatusReport adds two columns to the loaded rows:
    /// Status, one of "Overdue", "Due" and "Current", and EXPIRATIONDATE, the date by which the
    /// training is (next) needed, or DateTime.MinValue when it is never needed again.
    /// </summary>
    public class RequiredCoursesAllWithRequiredVersion : DAL._REQUIREDCOURSES_ALL_VERSION
    {
        #region Status values and added columns

        /// <summary>
        /// Needed (never done, expired or retraining for a new version) and the date by which it
        /// was needed has passed.
        /// </summary>
        private const string StatusOverdue = "Overdue";

        /// <summary>
        /// Needed, and the date by which it is needed is today or later.
        /// </summary>
        private const string StatusDue = "Due";

        /// <summary>
        /// Done and still valid.
        /// </summary>
        private const string StatusCurrent = "Current";

        private const string StatusColumn = "Status";
        private const string ExpirationDateColumn = "EXPIRATIONDATE";
        private const string CourseNameAndNumberColumn = "COURSENAMEANDNUMBER";

        #endregion

        #region Recertification and initial due values

        private const int CalendarBased = 1;
        private const int VersionBased = 2;

        private const string InitialByHireDate = "By Hire Date";
        private const string InitialBySpecificDate = "By Specific Date";

        #endregion

        /// <summary>
        /// The columns the status reports load with DISTINCT: a person's requirement of a course
        /// reached through several groups or job roles under the same rules is one row.
        /// </summary>
        private readonly List<string> columnNamesForDistinctRows = new List<string>(new string[]
        {
            ColumnNames.PERSONNELID, ColumnNames.DISPLAYNAME, ColumnNames.FIRSTNAME, ColumnNames.LASTNAME,
            ColumnNames.PERSONNELBARCODE, ColumnNames.EMAILADDRESS, ColumnNames.PERSONNELSTATUS,
            ColumnNames.PERSONNELGROUPID, ColumnNames.PERSONNELGROUPNAME, ColumnNames.SUPERVISOR_ID, ColumnNames.HIREDATE,
            ColumnNames.COURSEID, ColumnNames.COURSENAME, ColumnNames.COURSENUMBER, ColumnNames.COURSECATEGORY_ID,
            ColumnNames.STATUS_ID, ColumnNames.RECERTIFICATIONTYPE, ColumnNames.RECERTIFICATIONVALUE,
            ColumnNames.RECERTIFICATIONUNIT, ColumnNames.INITIALTYPE, ColumnNames.INITIALDUEDATE,
            ColumnNames.GRACEPERIODFROMHIREDATE, ColumnNames.ASSIGNEDDATE, ColumnNames.REQUIREDVERSION,
            ColumnNames.REQUIREDVERSIONDATE, ColumnNames.LASTCOMPLETIONDATE, ColumnNames.LASTCOMPLETEDVERSION
        });

        /// <summary>
        /// Raised once for each row UpdateForStatusReport has worked out.
        /// </summary>
        public event EventHandler StatusValueUpdated;

        #region Constructors

        public RequiredCoursesAllWithRequiredVersion()
        {
        }

        /// <summary>
        /// Loads the person's required training (distinct rows, as the status reports load them).
        /// </summary>
        public RequiredCoursesAllWithRequiredVersion(int personnelID)
        {
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            foreach (string columnName in columnNamesForDistinctRows)
            {
                Query.AddResultColumn(columnName);
            }
            Query.Distinct = true;
            Query.Load();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The result columns for a DISTINCT load. REQNAME is among them only after
        /// AddReqNameColumn.
        /// </summary>
        public IEnumerable<string> ColumnNamesForDistinctRows
        {
            get { return columnNamesForDistinctRows; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds REQNAME (the group or job role the requirement comes from) to
        /// ColumnNamesForDistinctRows, for the reports that list requirements by group or job role.
        /// </summary>
        public void AddReqNameColumn()
        {
            if (!columnNamesForDistinctRows.Contains(ColumnNames.REQNAME))
            {
                columnNamesForDistinctRows.Add(ColumnNames.REQNAME);
            }
        }

        /// <summary>
        /// Works out Status and EXPIRATIONDATE for every loaded row and raises StatusValueUpdated
        /// after each row.
        ///
        /// The date by which a training is needed:
        /// - never done: the initial due date. 'Immediately': the day the assignment was made, or
        ///   the hire date when that is later; 'By Hire Date': the hire date plus the grace period
        ///   (without a hire date, the assignment date plus the grace period); 'By Specific Date':
        ///   that date, or the hire date plus the grace period when that is later.
        /// - done, one time: never again.
        /// - done, calendar based: the last completion plus RECERTIFICATIONVALUE
        ///   RECERTIFICATIONUNIT (never again without a valid interval).
        /// - done, version based: the effective date of REQUIREDVERSION when the person's last
        ///   completed version is older (or, for completions without a version, when the last
        ///   completion is earlier than that date); else never again.
        /// Completed and Exempt records count as done (LASTCOMPLETIONDATE).
        /// </summary>
        public void UpdateForStatusReport()
        {
            DataTable table = DefaultView.Table;
            if (!table.Columns.Contains(StatusColumn))
            {
                table.Columns.Add(StatusColumn, typeof(string));
            }
            if (!table.Columns.Contains(ExpirationDateColumn))
            {
                table.Columns.Add(ExpirationDateColumn, typeof(DateTime));
            }

            DateTime today = DateTime.Today;
            foreach (DataRow row in table.Rows)
            {
                bool done;
                DateTime? neededBy = neededByDate(row, today, out done);
                string status;
                if (neededBy.HasValue && neededBy.Value < today)
                {
                    status = StatusOverdue;
                }
                else if (done)
                {
                    status = StatusCurrent;
                }
                else
                {
                    status = StatusDue;
                }
                row[StatusColumn] = status;
                row[ExpirationDateColumn] = neededBy.HasValue ? neededBy.Value : DateTime.MinValue;

                if (StatusValueUpdated != null)
                {
                    StatusValueUpdated(this, EventArgs.Empty);
                }
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Adds COURSENAMEANDNUMBER, "Course name (Number)", for the required training by person
        /// report.
        /// </summary>
        public void AddCourseNameAndNumberColumn()
        {
            DataTable table = DefaultView.Table;
            if (table.Columns.Contains(CourseNameAndNumberColumn) || !table.Columns.Contains(ColumnNames.COURSENAME))
            {
                return;
            }
            table.Columns.Add(CourseNameAndNumberColumn, typeof(string));
            bool hasNumber = table.Columns.Contains(ColumnNames.COURSENUMBER);
            foreach (DataRow row in table.Rows)
            {
                string text = row[ColumnNames.COURSENAME] == DBNull.Value ? string.Empty : Convert.ToString(row[ColumnNames.COURSENAME]);
                if (hasNumber && row[ColumnNames.COURSENUMBER] != DBNull.Value && Convert.ToString(row[ColumnNames.COURSENUMBER]).Length > 0)
                {
                    text += " (" + Convert.ToString(row[ColumnNames.COURSENUMBER]) + ")";
                }
                row[CourseNameAndNumberColumn] = text;
            }
            table.AcceptChanges();
        }

        #endregion

        #region Status calculation

        /// <summary>
        /// The date by which the training is (next) needed, null for never again; done tells
        /// whether the person's last training still counts.
        /// </summary>
        private static DateTime? neededByDate(DataRow row, DateTime today, out bool done)
        {
            DateTime? lastCompletion = dateOf(row, ColumnNames.LASTCOMPLETIONDATE);
            if (!lastCompletion.HasValue)
            {
                done = false;
                return initialDueDate(row, today);
            }

            done = true;
            switch (intOf(row, ColumnNames.RECERTIFICATIONTYPE, 0))
            {
                case CalendarBased:
                    return addInterval(lastCompletion.Value, intOf(row, ColumnNames.RECERTIFICATIONVALUE, 0),
                        stringOf(row, ColumnNames.RECERTIFICATIONUNIT));

                case VersionBased:
                    DateTime? versionDate = dateOf(row, ColumnNames.REQUIREDVERSIONDATE);
                    int requiredVersion = intOf(row, ColumnNames.REQUIREDVERSION, 0);
                    if (!versionDate.HasValue || requiredVersion == 0)
                    {
                        return null;
                    }
                    int completedVersion = intOf(row, ColumnNames.LASTCOMPLETEDVERSION, 0);
                    bool retrainingNeeded = completedVersion > 0
                        ? completedVersion < requiredVersion
                        : lastCompletion.Value < versionDate.Value;
                    if (!retrainingNeeded)
                    {
                        return null;
                    }
                    done = false;
                    return versionDate.Value;

                default:
                    return null;
            }
        }

        /// <summary>
        /// When training never done is due, by INITIALTYPE.
        /// </summary>
        private static DateTime initialDueDate(DataRow row, DateTime today)
        {
            DateTime? hireDate = dateOf(row, ColumnNames.HIREDATE);
            int gracePeriod = intOf(row, ColumnNames.GRACEPERIODFROMHIREDATE, 0);
            DateTime? assignedDate = null;
            if (row.Table.Columns.Contains(ColumnNames.ASSIGNEDDATE) && row[ColumnNames.ASSIGNEDDATE] != DBNull.Value)
            {
                // The assignment's created time is stored in UTC.
                assignedDate = DateTime.SpecifyKind((DateTime)row[ColumnNames.ASSIGNEDDATE], DateTimeKind.Utc).ToLocalTime().Date;
            }
            DateTime assignedOrToday = assignedDate.HasValue ? assignedDate.Value : today;

            switch (stringOf(row, ColumnNames.INITIALTYPE))
            {
                case InitialByHireDate:
                    return (hireDate.HasValue ? hireDate.Value : assignedOrToday).AddDays(gracePeriod);

                case InitialBySpecificDate:
                    DateTime? specificDate = dateOf(row, ColumnNames.INITIALDUEDATE);
                    DateTime dueDate = specificDate.HasValue ? specificDate.Value : assignedOrToday;
                    if (hireDate.HasValue && hireDate.Value.AddDays(gracePeriod) > dueDate)
                    {
                        dueDate = hireDate.Value.AddDays(gracePeriod);
                    }
                    return dueDate;

                default:
                    if (hireDate.HasValue && hireDate.Value > assignedOrToday)
                    {
                        return hireDate.Value;
                    }
                    return assignedOrToday;
            }
        }

        /// <summary>
        /// The date plus value units ('Days', 'Weeks', 'Months', 'Years'); null when that is no
        /// valid interval.
        /// </summary>
        private static DateTime? addInterval(DateTime date, int value, string unit)
        {
            if (value <= 0)
            {
                return null;
            }
            switch (unit.ToUpperInvariant())
            {
                case "DAYS":
                    return date.AddDays(value);
                case "WEEKS":
                    return date.AddDays(7 * value);
                case "MONTHS":
                    return date.AddMonths(value);
                case "YEARS":
                    return date.AddYears(value);
                default:
                    return null;
            }
        }

        private static DateTime? dateOf(DataRow row, string columnName)
        {
            if (!row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
            {
                return null;
            }
            return ((DateTime)row[columnName]).Date;
        }

        private static int intOf(DataRow row, string columnName, int valueIfNull)
        {
            if (!row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
            {
                return valueIfNull;
            }
            return Convert.ToInt32(row[columnName]);
        }

        private static string stringOf(DataRow row, string columnName)
        {
            if (!row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(row[columnName]).Trim();
        }

        #endregion
    }
}
