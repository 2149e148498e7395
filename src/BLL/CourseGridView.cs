using System;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The course catalogue grid (view COURSESVIEW). DATECREATED and DATEUPDATED are stored in
    /// UTC; ConvertUTCToLocalTime turns the loaded values into local time for display.
    /// </summary>
    public class CourseGridView : DAL._COURSESVIEW
    {
        /// <summary>
        /// Converts DATECREATED and DATEUPDATED of the loaded rows from UTC to local time. The rows
        /// stay unchanged (the conversion is not an edit).
        /// </summary>
        public void ConvertUTCToLocalTime()
        {
            DataTable table = DefaultView.Table;
            foreach (DataRow row in table.Rows)
            {
                convertColumn(row, ColumnNames.DATECREATED);
                convertColumn(row, ColumnNames.DATEUPDATED);
            }
            table.AcceptChanges();
        }

        private static void convertColumn(DataRow row, string columnName)
        {
            if (!row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
            {
                return;
            }
            row[columnName] = DateTime.SpecifyKind((DateTime)row[columnName], DateTimeKind.Utc).ToLocalTime();
        }
    }
}
