using System;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The personnel list with one row per person per system role (view
    /// PERSONNELVIEWWITHSYSTEMROLES).
    /// </summary>
    public class PersonnelDataViewWithSystemRoles : DAL._PERSONNELVIEWWITHSYSTEMROLES
    {
        /// <summary>
        /// Keeps only the loaded rows of people who hold the job role; -1 keeps every row.
        /// PERSONNELJOBROLEIDS lists a person's job-role IDs joined by ", ".
        /// </summary>
        public void FilterByJobRoleID(int jobRoleID)
        {
            if (jobRoleID == -1)
            {
                return;
            }
            DataTable table = DefaultView.Table;
            if (table.Columns.Count == 0)
            {
                return;
            }
            string wanted = jobRoleID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            DataRow[] rows = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(rows, 0);
            foreach (DataRow row in rows)
            {
                bool holdsRole = false;
                if (row[ColumnNames.PERSONNELJOBROLEIDS] != DBNull.Value)
                {
                    foreach (string id in Convert.ToString(row[ColumnNames.PERSONNELJOBROLEIDS]).Split(','))
                    {
                        if (id.Trim() == wanted)
                        {
                            holdsRole = true;
                            break;
                        }
                    }
                }
                if (!holdsRole)
                {
                    table.Rows.Remove(row);
                }
            }
            // Filter is set again so that the cursor starts on the first remaining row.
            Filter = Filter;
        }
    }
}
