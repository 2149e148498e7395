using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    /// <summary>
    /// The database the program is working on.
    /// </summary>
    public static class TelreRoDatabase
    {
        private static string connectionString;

        /// <summary>
        /// The connection string in effect for the current database. Setting it also makes it the
        /// connection string of every business entity.
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                BusinessEntity.DefaultConnectionString = value;
            }
        }

        /// <summary>
        /// Makes the embedded database in the given file the current one. A file that does not
        /// exist yet is created and filled by the script.
        /// </summary>
        public static void Open(string databaseFile, string scriptFile)
        {
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
            builder.ServerType = FbServerType.Embedded;
            builder.ClientLibrary = "libfbclient.so.2";
            builder.Database = databaseFile;
            builder.UserID = "SYSDBA";
            builder.Password = "masterkey";
            builder.Charset = "UTF8";
            // Each attachment is detached on the thread that closes it: the pool detaches on
            // worker threads, where the embedded engine can spin for ever when the program ends.
            builder.Pooling = false;
            ConnectionString = builder.ToString();

            if (File.Exists(databaseFile))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databaseFile)));
            FbConnection.CreateDatabase(ConnectionString);
            FbScript script = new FbScript(File.ReadAllText(scriptFile));
            script.Parse();
            using (FbConnection connection = new FbConnection(ConnectionString))
            {
                connection.Open();
                FbBatchExecution batch = new FbBatchExecution(connection);
                batch.AppendSqlStatements(script);
                batch.Execute(true);
            }
        }
    }
}
