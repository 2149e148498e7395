using System.Collections.Specialized;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The database's schema version, and statements run straight on the database.
    /// </summary>
    public class SchemaVersion : DAL._SCHEMAVERSION
    {
        /// <summary>
        /// Runs one statement that returns no rows; one trailing ';' is left out.
        /// </summary>
        public static void RunSqlCommand(string sql)
        {
            string statement = sql.Trim();
            if (statement.EndsWith(";"))
            {
                statement = statement.Substring(0, statement.Length - 1);
            }
            ExecuteNonQuery(statement);
        }

        /// <summary>
        /// Runs a stored procedure. Each key of the parameters is an FbParameter that names and
        /// types a parameter, each value its value, in the procedure's parameter order.
        /// </summary>
        public static void ExecuteStoredProc(string procedureName, ListDictionary parameters)
        {
            ExecuteStoredProcedure(procedureName, parameters);
        }

        /// <summary>
        /// Recomputes the selectivity of every index (after an import).
        /// </summary>
        public static void SetIndexStatistics()
        {
            ExecuteNonQuery("EXECUTE PROCEDURE SET_INDEX_STATISTICS");
        }
    }
}
