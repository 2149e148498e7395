using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The versions of a course. A version with RetrainingRequired set makes assignments that
    /// repeat on a version change due again once its EffectiveDate is reached.
    /// </summary>
    public class CourseVersionHistory : DAL._CourseVersionHistory
    {
        /// <summary>
        /// Fills a row just added for the course: the next version number (1 for a course with no
        /// versions), in effect from today, without retraining.
        /// </summary>
        public void SetDefaultValues(int courseID)
        {
            object highest = ExecuteScalar("SELECT MAX(\"CourseVersion\") FROM \"CourseVersionHistory\" WHERE \"Course_ID\" = @p0", courseID);
            CourseVersion = (highest == null || highest == DBNull.Value) ? 1 : Convert.ToInt32(highest) + 1;
            EffectiveDate = DateTime.Today;
            RetrainingRequired = false;
        }

        /// <summary>
        /// Checks that the current user may change course versions, then saves.
        /// </summary>
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.CourseVersionID, base.Save);
        }
    }
}
