using System;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The training assignments. Each row requires one course (Course_ID) of a job role, a
    /// personnel group or one person: TemplateType_ID tells which (AssignMentTypes) and Record_ID
    /// holds the job role's PickListValueID, the PersonnelGroupID or the PersonnelID.
    /// RecertificationType tells when the training is due again: 0 never (one time), 1 every
    /// RecertificationValue RecertificationUnit ('Days', 'Weeks', 'Months', 'Years') after the
    /// last training, 2 when a course version that requires retraining comes into effect.
    /// </summary>
    public class TrainingTemplateItems : DAL._TrainingTemplateItems
    {
        /// <summary>
        /// The values of TemplateType_ID.
        /// </summary>
        public enum AssignMentTypes
        {
            Job = 2,
            Group = 3,
            Personnel = 4
        }

        private const short OneTime = 0;
        private const short CalendarBased = 1;
        private const short VersionBased = 2;

        #region Properties

        /// <summary>
        /// True when the training is required once. Setting it to true makes the assignment one
        /// time; setting it to false changes nothing (the radio button of the other choice sets
        /// that choice).
        /// </summary>
        public bool IsOneTimeRequirement
        {
            get { return RecertificationType == OneTime; }
            set
            {
                if (value)
                {
                    RecertificationType = OneTime;
                }
            }
        }

        /// <summary>
        /// True when the training repeats every RecertificationValue RecertificationUnit. Setting it
        /// to false changes nothing.
        /// </summary>
        public bool IsCalendarBased
        {
            get { return RecertificationType == CalendarBased; }
            set
            {
                if (value)
                {
                    RecertificationType = CalendarBased;
                }
            }
        }

        /// <summary>
        /// True when the training repeats when the course version changes. Setting it to false
        /// changes nothing.
        /// </summary>
        public bool IsVersionBased
        {
            get { return RecertificationType == VersionBased; }
            set
            {
                if (value)
                {
                    RecertificationType = VersionBased;
                }
            }
        }

        /// <summary>
        /// Course_ID, null when no course is chosen yet.
        /// </summary>
        public int? NullableCourseID
        {
            get
            {
                if (IsColumnNull(ColumnNames.Course_ID))
                {
                    return null;
                }
                return Course_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    Course_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.Course_ID);
                }
            }
        }

        /// <summary>
        /// Record_ID, null when no job role, group or person is chosen yet.
        /// </summary>
        public int? NullableRecordID
        {
            get
            {
                if (IsColumnNull(ColumnNames.Record_ID))
                {
                    return null;
                }
                return Record_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    Record_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.Record_ID);
                }
            }
        }

        #endregion

        #region Saving

        /// <summary>
        /// Checks that the current user may change assignments, stamps the created and updated
        /// times in UTC (the created time is the date the status calculation counts as assigned)
        /// and saves.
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

            AuditTrailLog.SaveWithAudit(this, ColumnNames.TrainingTemplateItemID, base.Save);
        }

        #endregion
    }
}
