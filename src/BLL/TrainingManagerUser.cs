using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The logged-in user: the Personnel record with the login name, and the system roles it
    /// holds.
    /// </summary>
    public class TrainingManagerUser : Personnel
    {
        /// <summary>
        /// Loads the person with this login name.
        /// </summary>
        public TrainingManagerUser(string loginName)
        {
            Where.LOGINNAME.Value = loginName;
            Where.LOGINNAME.Operator = WhereParameter.Operand.Equal;
            Query.Load();
        }

        /// <summary>
        /// True when the user holds the System Administrator role (19).
        /// </summary>
        public bool IsSystemAdministrator
        {
            get { return holdsRole(PersonnelSystemRoles.SystemAdministratorRoleID); }
        }

        /// <summary>
        /// True when the user holds the Training Records Administrator role (20).
        /// </summary>
        public bool IsTrainingRecordsAdministrator
        {
            get { return holdsRole(PersonnelSystemRoles.TrainingRecordsAdministratorRoleID); }
        }

        private bool holdsRole(int systemRoleID)
        {
            if (RowCount == 0)
            {
                return false;
            }
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM \"PersonnelSystemRoles\" WHERE \"Personnel_ID\" = @p0 AND \"SystemRole_ID\" = @p1",
                PersonnelID, systemRoleID)) > 0;
        }
    }
}
