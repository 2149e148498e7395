using System;
using System.Collections;
using System.Data;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The system roles a person holds (values of pick list 7).
    /// </summary>
    public class PersonnelSystemRoles : DAL._PersonnelSystemRoles
    {
        internal const int SystemAdministratorRoleID = 19;
        internal const int TrainingRecordsAdministratorRoleID = 20;

        /// <summary>
        /// Saves the changed role assignments. While somebody is logged in, only a System
        /// Administrator may change roles; with nobody logged in (emergency password recovery) the
        /// save is allowed. A role can only be given to a person with a saved login name, and the
        /// last active System Administrator keeps that role.
        /// </summary>
        public override void Save()
        {
            if (Personnel.CurrentUser != null && !Personnel.CurrentUser.IsSystemAdministrator)
            {
                throw new TrainingRecordAccessDeniedException();
            }
            checkChangedRows();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.PersonnelSystemRoleID, base.Save);
        }

        private void checkChangedRows()
        {
            ArrayList losingAdministrators = new ArrayList();
            foreach (DataRow row in DefaultView.Table.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Modified)
                {
                    if (Convert.ToInt32(row[ColumnNames.SystemRole_ID, DataRowVersion.Original]) == SystemAdministratorRoleID
                        && (row.RowState == DataRowState.Deleted || Convert.ToInt32(row[ColumnNames.SystemRole_ID]) != SystemAdministratorRoleID))
                    {
                        losingAdministrators.Add(Convert.ToInt32(row[ColumnNames.Personnel_ID, DataRowVersion.Original]));
                    }
                }
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    object loginName = ExecuteScalar("SELECT LOGINNAME FROM \"Personnel\" WHERE \"PersonnelID\" = @p0", row[ColumnNames.Personnel_ID]);
                    if (loginName == null || loginName == DBNull.Value || Convert.ToString(loginName).Trim().Length == 0)
                    {
                        throw new InvalidLoginNameException("A login name must be saved before assigning a system role.");
                    }
                }
            }

            if (losingAdministrators.Count > 0)
            {
                ArrayList administrators = Personnel.GetActiveSystemAdministratorIDs();
                int remaining = administrators.Count;
                bool removesActiveAdministrator = false;
                foreach (int personnelID in administrators)
                {
                    if (losingAdministrators.Contains(personnelID))
                    {
                        removesActiveAdministrator = true;
                        remaining--;
                    }
                }
                if (removesActiveAdministrator && remaining == 0)
                {
                    throw new CannotRemoveLastSystemAdministratorException();
                }
            }
        }
    }
}
