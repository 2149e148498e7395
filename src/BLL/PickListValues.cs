using System;
using System.Data;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The values of the selection lists. Fixed lists: 1 Training Status, 2 Classification,
    /// 3 Job Role, 4 Personnel Status, 5 Location, 6 Course Status, 7 System Role.
    /// </summary>
    public class PickListValues : DAL._PickListValues
    {
        /// <summary>
        /// Training statuses other than the TrainingStatus values (PickListValueIDs of pick list 1).
        /// </summary>
        public const int TrainingStatusExempt = 21;
        public const int TrainingStatusPending = 22;
        public const int TrainingStatusWaitListed = 23;

        private const int TrainingStatusPickListID = 1;
        internal const int ClassificationPickListID = 2;
        internal const int JobRolePickListID = 3;
        internal const int LocationPickListID = 5;

        /// <summary>
        /// The in-memory column that the system-roles grid ticks for the roles a person holds.
        /// </summary>
        private const string IsMemberColumn = "IsMember";

        /// <summary>
        /// Raised after job-role values (pick list 3) have been added, changed or deleted.
        /// </summary>
        public static event EventHandler JobRolesChanged;

        /// <summary>
        /// The loaded values, with a boolean IsMember column (false unless set) that is not
        /// stored.
        /// </summary>
        public new DataView DefaultView
        {
            get
            {
                DataTable table = base.DefaultView.Table;
                if (table.Columns.Count > 0 && !table.Columns.Contains(IsMemberColumn))
                {
                    DataColumn isMember = new DataColumn(IsMemberColumn, typeof(bool));
                    isMember.DefaultValue = false;
                    table.Columns.Add(isMember);
                }
                return base.DefaultView;
            }
        }

        #region Static methods

        /// <summary>
        /// The values of the pick list, sorted on the columns that sort names.
        /// </summary>
        public static PickListValues LoadPickList(int pickListID, string sort)
        {
            PickListValues values = new PickListValues();
            values.Where.PickList_ID.Value = pickListID;
            values.Where.PickList_ID.Operator = WhereParameter.Operand.Equal;
            values.Query.Load();
            values.Sort = sort;
            return values;
        }

        /// <summary>
        /// The training statuses, in SortValue order.
        /// </summary>
        public static PickListValues GetTrainingStatusList()
        {
            return LoadPickList(TrainingStatusPickListID, ColumnNames.SortValue + " ASC");
        }

        /// <summary>
        /// The job role's name; empty when there is no such job role (as for -1).
        /// </summary>
        public static string GetJobRoleNameByID(int jobRoleID)
        {
            object name = ExecuteScalar("SELECT \"DisplayText\" FROM \"PickListValues\" WHERE \"PickListValueID\" = @p0 AND \"PickList_ID\" = @p1",
                jobRoleID, JobRolePickListID);
            if (name == null || name == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(name);
        }

        /// <summary>
        /// Numbers the list's values 0, 1, 2 ... in alphabetical order of their text and saves
        /// them.
        /// </summary>
        public static void SortAndSaveAlphabetically(int pickListID)
        {
            PickListValues values = LoadPickList(pickListID, ColumnNames.DisplayText + " ASC");
            if (values.RowCount == 0)
            {
                return;
            }
            int sortValue = 0;
            do
            {
                if (values.IsColumnNull(ColumnNames.SortValue) || values.SortValue != sortValue)
                {
                    values.SortValue = sortValue;
                }
                sortValue++;
            } while (values.MoveNext());
            values.Save();
        }

        #endregion

        #region Saving

        public override void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Saves the changed values. With updateRelatedRecords, a deleted Classification, Job Role
        /// or Location is first removed from the people, courses and class sessions that use it.
        /// </summary>
        public void Save(bool updateRelatedRecords)
        {
            Authorization.CheckModifyPriviliges();

            bool jobRolesChanged = false;
            foreach (DataRow row in base.DefaultView.Table.Rows)
            {
                if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached)
                {
                    continue;
                }
                DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                if (row[ColumnNames.PickList_ID, version] == DBNull.Value)
                {
                    continue;
                }
                int pickListID = Convert.ToInt32(row[ColumnNames.PickList_ID, version]);
                if (pickListID == JobRolePickListID)
                {
                    jobRolesChanged = true;
                }
                if (updateRelatedRecords && row.RowState == DataRowState.Deleted)
                {
                    removeFromRelatedRecords(pickListID, Convert.ToInt32(row[ColumnNames.PickListValueID, DataRowVersion.Original]));
                }
            }

            AuditTrailLog.SaveWithAudit(this, ColumnNames.PickListValueID, base.Save);

            if (jobRolesChanged && JobRolesChanged != null)
            {
                JobRolesChanged(null, EventArgs.Empty);
            }
        }

        private static void removeFromRelatedRecords(int pickListID, int pickListValueID)
        {
            switch (pickListID)
            {
                case ClassificationPickListID:
                    ExecuteNonQuery("UPDATE \"Personnel\" SET \"Classification_ID\" = NULL WHERE \"Classification_ID\" = @p0", pickListValueID);
                    break;
                case JobRolePickListID:
                    ExecuteNonQuery("DELETE FROM \"PersonnelJobFunctions\" WHERE \"JobFunction_ID\" = @p0", pickListValueID);
                    break;
                case LocationPickListID:
                    ExecuteNonQuery("UPDATE \"Courses\" SET \"DefaultLocation_ID\" = NULL WHERE \"DefaultLocation_ID\" = @p0", pickListValueID);
                    ExecuteNonQuery("UPDATE \"ClassSessions\" SET \"Location_ID\" = NULL WHERE \"Location_ID\" = @p0", pickListValueID);
                    break;
            }
        }

        #endregion
    }
}
