using System;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The class sessions of the courses. Save stamps the created and updated times in UTC.
    /// </summary>
    public class ClassSessions : DAL._ClassSessions
    {
        /// <summary>
        /// Raised after a save; the sender is the saved ClassSessions.
        /// </summary>
        public static event EventHandler ClassSessionSaved;

        #region Properties

        /// <summary>
        /// The hours as text, as the forms show and take them: empty when not set, and an empty
        /// text clears them.
        /// </summary>
        public new string Hours
        {
            get { return s_Hours; }
            set { s_Hours = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the default fixed and student costs of the session's course (Course_ID) into the
        /// session.
        /// </summary>
        public void SetDefaultCosts()
        {
            Courses course = new Courses();
            if (course.LoadByPrimaryKey(Course_ID))
            {
                FixedCost = course.DefaultFixedCost;
                DefaultStudentCost = course.DefaultStudentCost;
            }
        }

        /// <summary>
        /// Checks that the current user may change class sessions, saves, then raises
        /// ClassSessionSaved.
        /// </summary>
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();

            DataTable table = DefaultView.Table;
            DateTime now = DateTime.UtcNow;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                if (table.Columns.Contains(ColumnNames.DateCreated) && row[ColumnNames.DateCreated] == DBNull.Value)
                {
                    row[ColumnNames.DateCreated] = now;
                }
                if (table.Columns.Contains(ColumnNames.DateUpdated))
                {
                    row[ColumnNames.DateUpdated] = now;
                }
            }

            AuditTrailLog.SaveWithAudit(this, ColumnNames.ClassSessionID, base.Save);

            if (ClassSessionSaved != null)
            {
                ClassSessionSaved(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
