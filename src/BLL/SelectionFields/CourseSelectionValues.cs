using System.Globalization;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL.SelectionFields
{
    /// <summary>
    /// The course pick list (view COURSESELECTIONVALUES): COURSEID is the value and
    /// COURSETITLEANDNUMBERWITHSTATUS ("Title (Number)", with "[Inactive] " in front for an
    /// inactive course) the text.
    /// </summary>
    public class CourseSelectionValues : DAL._COURSESELECTIONVALUES
    {
        /// <summary>
        /// The column AddStatusAndSortColumns adds.
        /// </summary>
        private const string SortColumn = "SortColumn";

        /// <summary>
        /// Loads the active courses only.
        /// </summary>
        public bool LoadActive()
        {
            Query.FlushWhereParameters();
            Where.STATUS_ID.Value = (int)Courses.Status.Active;
            Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
            return Query.Load();
        }

        /// <summary>
        /// Adds SortColumn: 0 for a row without a course (the empty choice, also when it is
        /// added later), 1 for an active course and 2 for an inactive one. Sorting on it and then
        /// on the text puts the empty choice first and the inactive courses last. The text
        /// column already shows the status.
        /// </summary>
        public void AddStatusAndSortColumns()
        {
            if (DefaultView.Table.Columns.Contains(SortColumn))
            {
                return;
            }
            DefaultView.Table.Columns.Add(SortColumn, typeof(int),
                "IIF(ISNULL(" + ColumnNames.COURSEID + ", -1) = -1, 0, IIF(ISNULL(" + ColumnNames.STATUS_ID + ", 0) = "
                + ((int)Courses.Status.Deactivated).ToString(CultureInfo.InvariantCulture) + ", 2, 1))");
        }
    }
}
