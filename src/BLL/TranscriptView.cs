using System;
using System.Data;
using System.Globalization;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The training records with person, course and class session (view TRANSCRIPTVIEW), for the
    /// transcript tab and the completed-training and transcript reports.
    /// </summary>
    public class TranscriptView : DAL._TRANSCRIPTVIEW
    {
        /// <summary>
        /// The column AddBeginDateColumn adds: the day the class session began.
        /// </summary>
        private const string BeginDateColumn = "BEGINDATE";

        /// <summary>
        /// Keeps only the loaded rows of people who have the job role (PERSONNELJOBROLEIDS lists
        /// the IDs joined by ", "), on top of any filter already set. -1 keeps every row.
        /// </summary>
        public void FilterByJobRoleID(int jobRoleID)
        {
            if (jobRoleID == -1)
            {
                return;
            }
            string id = jobRoleID.ToString(CultureInfo.InvariantCulture);
            string jobRoleFilter = "(" + ColumnNames.PERSONNELJOBROLEIDS + " = '" + id + "'"
                + " OR " + ColumnNames.PERSONNELJOBROLEIDS + " LIKE '" + id + ", *'"
                + " OR " + ColumnNames.PERSONNELJOBROLEIDS + " LIKE '*, " + id + ", *'"
                + " OR " + ColumnNames.PERSONNELJOBROLEIDS + " LIKE '*, " + id + "')";
            Filter = Filter.Length > 0 ? "(" + Filter + ") AND " + jobRoleFilter : jobRoleFilter;
        }

        /// <summary>
        /// A completion date is kept for Completed and Exempt records only; every other record
        /// shows the end of its class session as its date.
        /// </summary>
        public void UpdateCompletionDateBasedOnStatus()
        {
            DataTable table = DefaultView.Table;
            if (!table.Columns.Contains(ColumnNames.STATUSVALUE) || !table.Columns.Contains(ColumnNames.COMPLETIONDATE)
                || !table.Columns.Contains(ColumnNames.ENDDTATETIME))
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                int status = row[ColumnNames.STATUSVALUE] == DBNull.Value ? -1 : Convert.ToInt32(row[ColumnNames.STATUSVALUE]);
                if (status != (int)TrainingStatus.Complete && status != PickListValues.TrainingStatusExempt)
                {
                    row[ColumnNames.COMPLETIONDATE] = row[ColumnNames.ENDDTATETIME];
                }
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Adds BEGINDATE, the date (without time) the record's class session began.
        /// </summary>
        public void AddBeginDateColumn()
        {
            DataTable table = DefaultView.Table;
            if (table.Columns.Contains(BeginDateColumn) || !table.Columns.Contains(ColumnNames.STARTDATETIME))
            {
                return;
            }
            table.Columns.Add(BeginDateColumn, typeof(DateTime));
            foreach (DataRow row in table.Rows)
            {
                if (row[ColumnNames.STARTDATETIME] != DBNull.Value)
                {
                    row[BeginDateColumn] = ((DateTime)row[ColumnNames.STARTDATETIME]).Date;
                }
            }
            table.AcceptChanges();
        }
    }
}
