using System;
using System.Collections;
using System.Data;
using System.Globalization;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The audit trail: one AUDITTRAILLOG row per inserted or deleted record and per changed field
    /// of an updated record, written by the entities' Save while the 'AuditTrailStatus' setting in
    /// "AppSettings" is 'ON'. Times are stored in UTC.
    /// SOURCE is "Win" (this program), RECORDTYPE the table name (e.g. "Personnel"), ACTION
    /// "Insert", "Update" or "Delete".
    /// </summary>
    public class AuditTrailLog : DAL._AUDITTRAILLOG
    {
        /// <summary>
        /// The save that SaveWithAudit wraps, usually the entity's base.Save.
        /// </summary>
        internal delegate void AuditedSave();

        private const string StatusOn = "ON";
        private const string StatusOff = "OFF";

        private const string Source = "Win";
        private const string ActionInsert = "Insert";
        private const string ActionUpdate = "Update";
        private const string ActionDelete = "Delete";
        private const string StatusSettingName = "AuditTrailStatus";
        private const int MaxValueLength = 1000;

        // Table name -> Hashtable of the table's database column names.
        private static readonly Hashtable tableColumns = new Hashtable();

        #region Status

        /// <summary>
        /// "ON" or "OFF", as stored in the database.
        /// </summary>
        public static string CurrentStatus
        {
            get
            {
                object value = ExecuteScalar("SELECT \"SettingValue\" FROM \"AppSettings\" WHERE \"SettingName\" = @p0", StatusSettingName);
                if (value == null || value == DBNull.Value)
                {
                    return StatusOff;
                }
                return Convert.ToString(value).Trim();
            }
        }

        /// <summary>
        /// Stops the audit trail. Only a System Administrator may do this.
        /// </summary>
        public static void TurnOff()
        {
            setStatus(StatusOff);
        }

        /// <summary>
        /// Starts the audit trail. Only a System Administrator may do this.
        /// </summary>
        public static void TurnON()
        {
            setStatus(StatusOn);
        }

        private static void setStatus(string status)
        {
            checkSystemAdministrator();
            int updated = ExecuteNonQuery("UPDATE \"AppSettings\" SET \"SettingValue\" = @p0 WHERE \"SettingName\" = @p1", status, StatusSettingName);
            if (updated == 0)
            {
                ExecuteNonQuery("INSERT INTO \"AppSettings\" (\"SettingName\", \"SettingValue\") VALUES (@p0, @p1)", StatusSettingName, status);
            }
        }

        private static void checkSystemAdministrator()
        {
            if (Personnel.CurrentUser == null || !Personnel.CurrentUser.IsSystemAdministrator)
            {
                throw new TrainingRecordAccessDeniedException();
            }
        }

        #endregion

        #region Counting and deleting

        public static int GetTotalRecordCount()
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM AUDITTRAILLOG"));
        }

        /// <summary>
        /// The number of entries written between the two local times (both included).
        /// </summary>
        public static int GetRecordCount(DateTime fromDate, DateTime toDate)
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM AUDITTRAILLOG WHERE AUDITTIMESTAMP BETWEEN @p0 AND @p1",
                fromDate.ToUniversalTime(), toDate.ToUniversalTime()));
        }

        /// <summary>
        /// Deletes the entries written between the two local times (both included). Only a System
        /// Administrator may do this.
        /// </summary>
        public static void DeleteRecords(DateTime fromDate, DateTime toDate)
        {
            checkSystemAdministrator();
            ExecuteNonQuery("DELETE FROM AUDITTRAILLOG WHERE AUDITTIMESTAMP BETWEEN @p0 AND @p1",
                fromDate.ToUniversalTime(), toDate.ToUniversalTime());
        }

        #endregion

        #region Writing

        /// <summary>
        /// Runs save and, while the audit trail is on, logs the rows of the entity's table that it
        /// inserts, updates and deletes. keyColumn is the table's integer key column.
        /// </summary>
        internal static void SaveWithAudit(BusinessEntity entity, string keyColumn, AuditedSave save)
        {
            if (CurrentStatus != StatusOn)
            {
                save();
                return;
            }

            DataTable table = entity.DefaultView.Table;
            string recordType = table.TableName;
            Hashtable databaseColumns = getDatabaseColumns(recordType);

            ArrayList insertedRows = new ArrayList();
            ArrayList entries = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                switch (row.RowState)
                {
                    case DataRowState.Added:
                        insertedRows.Add(row);
                        break;
                    case DataRowState.Deleted:
                        entries.Add(new object[] { row[keyColumn, DataRowVersion.Original], ActionDelete, null, null, null });
                        break;
                    case DataRowState.Modified:
                        foreach (DataColumn column in table.Columns)
                        {
                            if (!databaseColumns.ContainsKey(column.ColumnName))
                            {
                                continue;
                            }
                            object oldValue = row[column, DataRowVersion.Original];
                            object newValue = row[column, DataRowVersion.Current];
                            if (!sameValue(oldValue, newValue))
                            {
                                entries.Add(new object[] { row[keyColumn, DataRowVersion.Original], ActionUpdate, column.ColumnName,
                                    formatValue(oldValue), formatValue(newValue) });
                            }
                        }
                        break;
                }
            }

            save();

            foreach (DataRow row in insertedRows)
            {
                entries.Add(new object[] { row[keyColumn], ActionInsert, null, null, null });
            }

            object userID = null;
            object userName = null;
            if (Personnel.CurrentUser != null && Personnel.CurrentUser.RowCount > 0)
            {
                userID = Personnel.CurrentUser.PersonnelID;
                userName = Personnel.CurrentUser.LOGINNAME;
            }
            DateTime timestamp = DateTime.UtcNow;
            foreach (object[] entry in entries)
            {
                object recordID = (entry[0] == null || entry[0] == DBNull.Value) ? null : (object)Convert.ToInt32(entry[0]);
                ExecuteNonQuery("INSERT INTO AUDITTRAILLOG (APPUSERSYSTEMID, APPUSERNAME, AUDITTIMESTAMP, SOURCE, RECORDTYPE, RECORDID, "
                    + "ACTION, FIELDNAME, OLDVALUE, NEWVALUE) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                    userID, userName, timestamp, Source, recordType, recordID, entry[1], entry[2], entry[3], entry[4]);
            }
        }

        private static bool sameValue(object oldValue, object newValue)
        {
            if (oldValue is byte[] && newValue is byte[])
            {
                byte[] oldBytes = (byte[])oldValue;
                byte[] newBytes = (byte[])newValue;
                if (oldBytes.Length != newBytes.Length)
                {
                    return false;
                }
                for (int i = 0; i < oldBytes.Length; i++)
                {
                    if (oldBytes[i] != newBytes[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return object.Equals(oldValue, newValue);
        }

        private static string formatValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            if (value is byte[])
            {
                return "[" + ((byte[])value).Length.ToString(CultureInfo.InvariantCulture) + " bytes]";
            }
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (text.Length > MaxValueLength)
            {
                text = text.Substring(0, MaxValueLength);
            }
            return text;
        }

        /// <summary>
        /// The columns the table has in the database, so that columns added in memory are not
        /// logged.
        /// </summary>
        private static Hashtable getDatabaseColumns(string tableName)
        {
            lock (tableColumns)
            {
                Hashtable columns = (Hashtable)tableColumns[tableName];
                if (columns == null)
                {
                    AuditTrailLog reader = new AuditTrailLog();
                    reader.LoadFromRawSql("SELECT TRIM(RDB$FIELD_NAME) AS FIELDNAME FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = @p0", tableName);
                    columns = new Hashtable();
                    foreach (DataRow row in reader.DefaultView.Table.Rows)
                    {
                        columns[Convert.ToString(row[0])] = null;
                    }
                    tableColumns[tableName] = columns;
                }
                return columns;
            }
        }

        #endregion
    }
}
