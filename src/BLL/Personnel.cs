using System;
using System.Collections;
using System.Data;
using System.Globalization;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// A person. Save checks the record before it is written: a first or last name, a valid and
    /// unique login name (or none), and a unique personnel number, made automatically when
    /// AutoBarcode is set.
    /// </summary>
    public class Personnel : DAL._Personnel
    {
        /// <summary>
        /// Personnel status values (PickListValueIDs of pick list 4). Supervisor is the status the
        /// reassign-direct-reports lists are loaded with: supervisors are marked by IsSupervisor,
        /// not by a status, so it is the Active status and those lists offer every active person.
        /// </summary>
        public enum Status
        {
            Active = 5,
            Supervisor = 5
        }

        /// <summary>
        /// The shortest login name that is accepted.
        /// </summary>
        private const int MinimumLoginNameLength = 3;

        private static TrainingManagerUser currentUser;

        /// <summary>
        /// Raised after the record has been saved; the sender is the record.
        /// </summary>
        public event EventHandler PersonnelSaved;

        #region Properties

        /// <summary>
        /// The logged-in user; null while nobody is logged in.
        /// </summary>
        public static TrainingManagerUser CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value; }
        }

        /// <summary>
        /// True when a record is loaded and its status is Active.
        /// </summary>
        public bool IsEmployed
        {
            get { return RowCount > 0 && !IsColumnNull(ColumnNames.Status_ID) && Status_ID == (int)Status.Active; }
        }

        /// <summary>
        /// PersonnelGroup_ID, null when the person is in no group.
        /// </summary>
        public int? NullablePersonnelGroupID
        {
            get
            {
                if (IsColumnNull(ColumnNames.PersonnelGroup_ID))
                {
                    return null;
                }
                return PersonnelGroup_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    PersonnelGroup_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.PersonnelGroup_ID);
                }
            }
        }

        /// <summary>
        /// SUPERVISOR_ID, null when the person has no supervisor.
        /// </summary>
        public int? NullableSupervisorID
        {
            get
            {
                if (IsColumnNull(ColumnNames.SUPERVISOR_ID))
                {
                    return null;
                }
                return SUPERVISOR_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    SUPERVISOR_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.SUPERVISOR_ID);
                }
            }
        }

        /// <summary>
        /// The opposite of AutoBarcode: the personnel number is typed in.
        /// </summary>
        public bool NotAutoBarcode
        {
            get { return !AutoBarcode; }
            set { AutoBarcode = !value; }
        }

        /// <summary>
        /// An empty login name is none, as it is saved, so that an empty login box writing its
        /// text back leaves a person without a login unchanged.
        /// </summary>
        public override string LOGINNAME
        {
            get { return base.LOGINNAME; }
            set { base.LOGINNAME = value == string.Empty ? null : value; }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// True when anybody has this person as supervisor.
        /// </summary>
        public static bool HasDirectReports(int personnelID)
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM \"Personnel\" WHERE SUPERVISOR_ID = @p0", personnelID)) > 0;
        }

        /// <summary>
        /// Gives everybody who reports to fromSupervisorID the supervisor toSupervisorID; -1 means
        /// no supervisor.
        /// </summary>
        public static void ReassignDirectReports(int fromSupervisorID, int toSupervisorID)
        {
            Personnel reports = new Personnel();
            reports.Where.SUPERVISOR_ID.Value = fromSupervisorID;
            reports.Where.SUPERVISOR_ID.Operator = WhereParameter.Operand.Equal;
            reports.Query.Load();
            if (reports.RowCount == 0)
            {
                return;
            }
            do
            {
                if (toSupervisorID == -1)
                {
                    reports.SetColumnNull(ColumnNames.SUPERVISOR_ID);
                }
                else
                {
                    reports.SUPERVISOR_ID = toSupervisorID;
                }
            } while (reports.MoveNext());
            reports.saveRows();
        }

        /// <summary>
        /// "Last, First (Number)"; empty when there is no such person (as for -1 and -2).
        /// </summary>
        public static string GetPersonnelNameAndNumberByID(int personnelID)
        {
            if (personnelID < 0)
            {
                return string.Empty;
            }
            object name = ExecuteScalar("SELECT PERSONNELNAMEANDNUMBER FROM PERSONNELSELECTIONVALUES WHERE PERSONNELID = @p0", personnelID);
            if (name == null || name == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(name);
        }

        /// <summary>
        /// True when exactly one active person holds the System Administrator role.
        /// </summary>
        public static bool OnlyOneActiveSysAdminInDatabase()
        {
            return GetActiveSystemAdministratorIDs().Count == 1;
        }

        /// <summary>
        /// The PersonnelIDs of the active people who hold the System Administrator role.
        /// </summary>
        internal static ArrayList GetActiveSystemAdministratorIDs()
        {
            Personnel admins = new Personnel();
            admins.LoadFromRawSql("SELECT DISTINCT p.\"PersonnelID\" FROM \"Personnel\" p "
                + "JOIN \"PersonnelSystemRoles\" r ON r.\"Personnel_ID\" = p.\"PersonnelID\" "
                + "WHERE r.\"SystemRole_ID\" = @p0 AND p.\"Status_ID\" = @p1",
                PersonnelSystemRoles.SystemAdministratorRoleID, (int)Status.Active);
            ArrayList ids = new ArrayList();
            foreach (DataRow row in admins.DefaultView.Table.Rows)
            {
                ids.Add(Convert.ToInt32(row[0]));
            }
            return ids;
        }

        #endregion

        #region Editing and saving

        /// <summary>
        /// Adds a person; a new person is Active.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();
            Status_ID = (int)Status.Active;
        }

        /// <summary>
        /// Checks that the current user may change personnel, checks the changed records and saves
        /// them.
        /// </summary>
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            SaveWithoutAuthorizationCheck();
        }

        /// <summary>
        /// Save without the check of the current user's rights, for the password change a user
        /// makes for themself.
        /// </summary>
        public void SaveWithoutAuthorizationCheck()
        {
            checkChangedRows();
            saveRows();
            if (PersonnelSaved != null)
            {
                PersonnelSaved(this, EventArgs.Empty);
            }
        }

        private void saveRows()
        {
            AuditTrailLog.SaveWithAudit(this, ColumnNames.PersonnelID, base.Save);
        }

        private void checkChangedRows()
        {
            // Personnel numbers made for earlier rows of this save, which are not in the database yet.
            ArrayList newNumbers = new ArrayList();
            foreach (DataRow row in DefaultView.Table.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                int personnelID = row[ColumnNames.PersonnelID] == DBNull.Value ? -1 : Convert.ToInt32(row[ColumnNames.PersonnelID]);

                if (isBlank(row[ColumnNames.FirstName]) && isBlank(row[ColumnNames.LastName]))
                {
                    throw new MissingFirstAndLastNameException();
                }

                checkLoginName(row, personnelID);

                if (isBlank(row[ColumnNames.PersonnelBarcode]))
                {
                    bool autoBarcode = row[ColumnNames.AutoBarcode] != DBNull.Value && Convert.ToBoolean(row[ColumnNames.AutoBarcode]);
                    if (!autoBarcode)
                    {
                        throw new MissingPersonnelNumberException();
                    }
                    row[ColumnNames.PersonnelBarcode] = nextPersonnelNumber(newNumbers);
                    newNumbers.Add(row[ColumnNames.PersonnelBarcode]);
                }
                else if (Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM \"Personnel\" WHERE \"PersonnelBarcode\" = @p0 AND \"PersonnelID\" <> @p1",
                    row[ColumnNames.PersonnelBarcode], personnelID)) > 0)
                {
                    throw new InvalidPersonnelNumberException();
                }
            }
        }

        /// <summary>
        /// An empty login name is stored as none. A login name that is new or changed must be at
        /// least 3 characters long without white space; any login name must be unique.
        /// </summary>
        private static void checkLoginName(DataRow row, int personnelID)
        {
            if (isBlank(row[ColumnNames.LOGINNAME]))
            {
                if (row[ColumnNames.LOGINNAME] != DBNull.Value)
                {
                    row[ColumnNames.LOGINNAME] = DBNull.Value;
                }
                return;
            }

            string loginName = Convert.ToString(row[ColumnNames.LOGINNAME]);
            bool changed = row.RowState == DataRowState.Added
                || !object.Equals(row[ColumnNames.LOGINNAME, DataRowVersion.Original], row[ColumnNames.LOGINNAME, DataRowVersion.Current]);
            if (changed && !isValidLoginName(loginName))
            {
                throw new InvalidLoginNameException("The login name '" + loginName + "' is not valid: it must have at least "
                    + MinimumLoginNameLength.ToString(CultureInfo.InvariantCulture) + " characters and no spaces.");
            }

            if (Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM \"Personnel\" WHERE LOGINNAME = @p0 AND \"PersonnelID\" <> @p1",
                loginName, personnelID)) > 0)
            {
                throw new DuplicateLoginNameException("The login name '" + loginName + "' is already in use.");
            }
        }

        /// <summary>
        /// At least 3 characters, none of them white space.
        /// </summary>
        private static bool isValidLoginName(string loginName)
        {
            if (loginName == null || loginName.Length < MinimumLoginNameLength)
            {
                return false;
            }
            foreach (char c in loginName)
            {
                if (Char.IsWhiteSpace(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One more than the highest all-digit personnel number in use, skipping numbers already
        /// taken.
        /// </summary>
        private static string nextPersonnelNumber(ArrayList newNumbers)
        {
            Personnel numbers = new Personnel();
            numbers.LoadFromRawSql("SELECT \"PersonnelBarcode\" FROM \"Personnel\" WHERE \"PersonnelBarcode\" IS NOT NULL");
            Hashtable taken = new Hashtable();
            foreach (DataRow row in numbers.DefaultView.Table.Rows)
            {
                taken[Convert.ToString(row[0])] = null;
            }
            foreach (string number in newNumbers)
            {
                taken[number] = null;
            }

            long highest = 0;
            foreach (string number in taken.Keys)
            {
                long value;
                if (number.Length > 0 && number.Length < 19 && isDigits(number)
                    && Int64.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value > highest)
                {
                    highest = value;
                }
            }

            string next = (highest + 1).ToString(CultureInfo.InvariantCulture);
            while (taken.ContainsKey(next))
            {
                highest++;
                next = (highest + 1).ToString(CultureInfo.InvariantCulture);
            }
            return next;
        }

        private static bool isDigits(string text)
        {
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        private static bool isBlank(object value)
        {
            return value == DBNull.Value || Convert.ToString(value).Trim().Length == 0;
        }

        #endregion
    }
}
