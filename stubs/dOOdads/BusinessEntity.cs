// Stand-in for MyGeneration.dOOdads (BusinessEntity): written for this project from its callers.
// An entity holds the rows of one table or view in a DataTable, walks them with a cursor that
// follows the DefaultView's Sort and Filter, and loads and saves them through FirebirdClient with
// every value passed as a parameter.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace MyGeneration.dOOdads
{
    public abstract class BusinessEntity
    {
        private static string defaultConnectionString;

        private readonly string querySource;
        private readonly string primaryKey;
        private readonly DynamicQuery query;
        private DataTable table;
        private string[] databaseColumns = new string[0];
        private string sort;
        private string filter;
        private DataRow[] rows = new DataRow[0];
        private int position;
        private DataRow currentRow;

        /// <param name="querySource">The table or view, spelt as in the database.</param>
        /// <param name="primaryKey">The table's integer key column; null for a view.</param>
        protected BusinessEntity(string querySource, string primaryKey)
        {
            this.querySource = querySource;
            this.primaryKey = primaryKey;
            this.query = new DynamicQuery(this);
            this.table = new DataTable(querySource);
        }

        /// <summary>
        /// The connection string every entity uses.
        /// </summary>
        public static string DefaultConnectionString
        {
            get { return defaultConnectionString; }
            set { defaultConnectionString = value; }
        }

        #region Properties

        public DynamicQuery Query
        {
            get { return query; }
        }

        public DataView DefaultView
        {
            get { return table.DefaultView; }
        }

        public int RowCount
        {
            get { return table.Columns.Count == 0 ? 0 : table.DefaultView.Count; }
        }

        public DataRow DataRow
        {
            get { return currentRow; }
        }

        public DataRowState RowState
        {
            get { return currentRow == null ? DataRowState.Detached : currentRow.RowState; }
        }

        /// <summary>
        /// The DefaultView's sort. Set before a load, it is applied when the rows arrive.
        /// </summary>
        public string Sort
        {
            get { return table.Columns.Count == 0 ? (sort ?? string.Empty) : table.DefaultView.Sort; }
            set
            {
                sort = value;
                if (table.Columns.Count > 0)
                {
                    table.DefaultView.Sort = value ?? string.Empty;
                    Rewind();
                }
            }
        }

        /// <summary>
        /// The DefaultView's row filter. Set before a load, it is applied when the rows arrive.
        /// </summary>
        public string Filter
        {
            get { return table.Columns.Count == 0 ? (filter ?? string.Empty) : (table.DefaultView.RowFilter ?? string.Empty); }
            set
            {
                filter = value;
                if (table.Columns.Count > 0)
                {
                    table.DefaultView.RowFilter = value ?? string.Empty;
                    Rewind();
                }
            }
        }

        internal string QuerySource
        {
            get { return querySource; }
        }

        #endregion

        #region Cursor

        public bool MoveNext()
        {
            if (position + 1 >= rows.Length)
            {
                return false;
            }
            position++;
            currentRow = rows[position];
            return true;
        }

        private void Rewind()
        {
            DataView view = table.DefaultView;
            rows = new DataRow[view.Count];
            for (int i = 0; i < view.Count; i++)
            {
                rows[i] = view[i].Row;
            }
            position = 0;
            currentRow = rows.Length > 0 ? rows[0] : null;
        }

        #endregion

        #region Loading

        public virtual bool LoadAll()
        {
            return Fill(new FbCommand("SELECT * FROM " + Quote(querySource)));
        }

        public virtual bool LoadByPrimaryKey(int id)
        {
            FbCommand command = new FbCommand("SELECT * FROM " + Quote(querySource) + " WHERE " + Quote(primaryKey) + " = @p0");
            command.Parameters.AddWithValue("@p0", id);
            return Fill(command);
        }

        /// <summary>
        /// Loads the rows that a SELECT of the caller's returns; its values are @p0, @p1, ... in order.
        /// </summary>
        protected bool LoadFromRawSql(string sql, params object[] parameters)
        {
            return Fill(CreateCommand(sql, parameters));
        }

        internal bool Fill(FbCommand command)
        {
            DataTable loaded = new DataTable(querySource);
            using (FbConnection connection = new FbConnection(defaultConnectionString))
            {
                connection.Open();
                command.Connection = connection;
                using (FbDataAdapter adapter = new FbDataAdapter(command))
                {
                    adapter.Fill(loaded);
                }
            }
            databaseColumns = new string[loaded.Columns.Count];
            for (int i = 0; i < loaded.Columns.Count; i++)
            {
                databaseColumns[i] = loaded.Columns[i].ColumnName;
            }
            table = loaded;
            if (!String.IsNullOrEmpty(sort))
            {
                table.DefaultView.Sort = sort;
            }
            if (!String.IsNullOrEmpty(filter))
            {
                table.DefaultView.RowFilter = filter;
            }
            Rewind();
            return table.Rows.Count > 0;
        }

        #endregion

        #region Editing

        public virtual void AddNew()
        {
            if (table.Columns.Count == 0)
            {
                Fill(new FbCommand("SELECT * FROM " + Quote(querySource) + " WHERE 1 = 0"));
            }
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            Rewind();
            position = Array.IndexOf(rows, row);
            currentRow = row;
        }

        public virtual void MarkAsDeleted()
        {
            currentRow.Delete();
        }

        public void AcceptChanges()
        {
            table.AcceptChanges();
        }

        public bool IsColumnNull(string columnName)
        {
            return currentRow == null || !table.Columns.Contains(columnName) || currentRow[columnName] == DBNull.Value;
        }

        public void SetColumnNull(string columnName)
        {
            SetValue(columnName, DBNull.Value);
        }

        /// <summary>
        /// Writes every added, changed and deleted row in one transaction, reading each new row's
        /// generated key back, then accepts the changes. An insert leaves out the null columns, so
        /// they take their defaults.
        /// </summary>
        public virtual void Save()
        {
            DataRow[] all = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(all, 0);
            using (FbConnection connection = new FbConnection(defaultConnectionString))
            {
                connection.Open();
                using (FbTransaction transaction = connection.BeginTransaction())
                {
                    foreach (DataRow row in all)
                    {
                        FbCommand command = null;
                        switch (row.RowState)
                        {
                            case DataRowState.Added:
                                command = InsertCommand(row);
                                break;
                            case DataRowState.Modified:
                                command = UpdateCommand(row);
                                break;
                            case DataRowState.Deleted:
                                command = CreateCommand("DELETE FROM " + Quote(querySource) + " WHERE " + Quote(primaryKey) + " = @p0",
                                    row[primaryKey, DataRowVersion.Original]);
                                break;
                        }
                        if (command == null)
                        {
                            continue;
                        }
                        command.Connection = connection;
                        command.Transaction = transaction;
                        if (row.RowState == DataRowState.Added)
                        {
                            object key = command.ExecuteScalar();
                            row[primaryKey] = key;
                        }
                        else
                        {
                            command.ExecuteNonQuery();
                        }
                        command.Dispose();
                    }
                    transaction.Commit();
                }
            }
            table.AcceptChanges();
        }

        private FbCommand InsertCommand(DataRow row)
        {
            ArrayList columns = new ArrayList();
            ArrayList values = new ArrayList();
            foreach (string column in databaseColumns)
            {
                if (row[column] == DBNull.Value)
                {
                    continue;
                }
                columns.Add(column);
                values.Add(row[column]);
            }
            string names = string.Empty;
            string markers = string.Empty;
            for (int i = 0; i < columns.Count; i++)
            {
                names += (i == 0 ? "" : ", ") + Quote((string)columns[i]);
                markers += (i == 0 ? "" : ", ") + "@p" + i;
            }
            return CreateCommand("INSERT INTO " + Quote(querySource) + " (" + names + ") VALUES (" + markers + ") RETURNING " + Quote(primaryKey),
                values.ToArray());
        }

        private FbCommand UpdateCommand(DataRow row)
        {
            ArrayList values = new ArrayList();
            string assignments = string.Empty;
            foreach (string column in databaseColumns)
            {
                if (column == primaryKey)
                {
                    continue;
                }
                assignments += (values.Count == 0 ? "" : ", ") + Quote(column) + " = @p" + values.Count;
                values.Add(row[column]);
            }
            values.Add(row[primaryKey, DataRowVersion.Original]);
            return CreateCommand("UPDATE " + Quote(querySource) + " SET " + assignments + " WHERE " + Quote(primaryKey) + " = @p" + (values.Count - 1),
                values.ToArray());
        }

        #endregion

        #region Column access for the generated classes

        private object GetValue(string columnName)
        {
            if (currentRow == null || !table.Columns.Contains(columnName))
            {
                return DBNull.Value;
            }
            return currentRow[columnName];
        }

        /// <summary>
        /// A value equal to the current one is not written, so that a form writing back values it
        /// did not change (Mono validates every bound control on closing) leaves the row unchanged.
        /// </summary>
        private void SetValue(string columnName, object value)
        {
            if (!object.Equals(currentRow[columnName], value))
            {
                currentRow[columnName] = value;
            }
        }

        protected int GetInt(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        protected void SetInt(string columnName, int value)
        {
            SetValue(columnName, value);
        }

        protected short GetShort(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? (short)0 : Convert.ToInt16(value);
        }

        protected void SetShort(string columnName, short value)
        {
            SetValue(columnName, value);
        }

        protected string GetString(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? null : Convert.ToString(value);
        }

        protected void SetString(string columnName, string value)
        {
            SetValue(columnName, value == null ? (object)DBNull.Value : value);
        }

        protected DateTime GetDateTime(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        protected void SetDateTime(string columnName, DateTime value)
        {
            SetValue(columnName, value);
        }

        protected decimal GetDecimal(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? 0m : Convert.ToDecimal(value);
        }

        protected void SetDecimal(string columnName, decimal value)
        {
            SetValue(columnName, value);
        }

        protected double GetDouble(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? 0d : Convert.ToDouble(value);
        }

        protected void SetDouble(string columnName, double value)
        {
            SetValue(columnName, value);
        }

        protected bool GetBool(string columnName)
        {
            object value = GetValue(columnName);
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        protected void SetBool(string columnName, bool value)
        {
            SetValue(columnName, value);
        }

        protected byte[] GetByteArray(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? null : (byte[])value;
        }

        protected void SetByteArray(string columnName, byte[] value)
        {
            SetValue(columnName, value == null ? (object)DBNull.Value : value);
        }

        /// <summary>
        /// The value as text; empty when the column is null.
        /// </summary>
        protected string GetColumnAsString(string columnName)
        {
            object value = GetValue(columnName);
            return value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        /// <summary>
        /// Sets the column from text in its own type; an empty text sets it to null.
        /// </summary>
        protected void SetColumnFromString(string columnName, string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                SetValue(columnName, DBNull.Value);
            }
            else
            {
                SetValue(columnName, Convert.ChangeType(value, table.Columns[columnName].DataType));
            }
        }

        #endregion

        #region SQL helpers

        internal static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        internal static object ToDbValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is Enum)
            {
                return Convert.ToInt32(value);
            }
            return value;
        }

        private static FbCommand CreateCommand(string sql, params object[] parameters)
        {
            FbCommand command = new FbCommand(sql);
            for (int i = 0; i < parameters.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, ToDbValue(parameters[i]));
            }
            return command;
        }

        /// <summary>
        /// Runs a statement of the caller's; its values are @p0, @p1, ... in order.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] parameters)
        {
            using (FbConnection connection = new FbConnection(defaultConnectionString))
            {
                connection.Open();
                using (FbCommand command = CreateCommand(sql, parameters))
                {
                    command.Connection = connection;
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The first column of the first row a query of the caller's returns.
        /// </summary>
        public static object ExecuteScalar(string sql, params object[] parameters)
        {
            using (FbConnection connection = new FbConnection(defaultConnectionString))
            {
                connection.Open();
                using (FbCommand command = CreateCommand(sql, parameters))
                {
                    command.Connection = connection;
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Runs a stored procedure; each key is an FbParameter that names and types a parameter,
        /// each value its value.
        /// </summary>
        public static void ExecuteStoredProcedure(string procedureName, ListDictionary parameters)
        {
            using (FbConnection connection = new FbConnection(defaultConnectionString))
            {
                connection.Open();
                using (FbCommand command = new FbCommand(procedureName, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    foreach (DictionaryEntry entry in parameters)
                    {
                        FbParameter parameter = (FbParameter)entry.Key;
                        parameter.Value = ToDbValue(entry.Value);
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion
    }
}
