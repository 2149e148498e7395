using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The records an export writes: "Courses" (the course catalogue), "Personnel" or
    /// "Assignments", read from the database the connection string names and written as CSV to
    /// File.
    /// </summary>
    public class ExportDataSource
    {
        private readonly string connectionString;
        private FileInfo file;

        public ExportDataSource(string connectionString, FileInfo file)
        {
            this.connectionString = connectionString;
            this.file = file;
        }

        /// <summary>
        /// The file to write; null until it is chosen.
        /// </summary>
        public FileInfo File
        {
            get { return file; }
            set { file = value; }
        }

        /// <summary>
        /// Every record of the type, with all the columns of its list.
        /// </summary>
        public DataTable GetData(string recordType)
        {
            string sql;
            switch (recordType)
            {
                case "Courses":
                    sql = "SELECT * FROM COURSESVIEW ORDER BY COURSETITLE";
                    break;
                case "Personnel":
                    sql = "SELECT * FROM PERSONNELVIEW ORDER BY DISPLAYNAME";
                    break;
                case "Assignments":
                    sql = "SELECT * FROM REQUIREDCOURSESALLDISTINCT ORDER BY COURSENAME, REQNAME";
                    break;
                default:
                    throw new ArgumentException("No export for " + recordType + ".", "recordType");
            }
            DataTable table = new DataTable(recordType);
            using (FbConnection connection = new FbConnection(connectionString))
            using (FbDataAdapter adapter = new FbDataAdapter(sql, connection))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Writes the table's rows and columns to File as CSV.
        /// </summary>
        public void Export(DataTable table)
        {
            Common.Export.WriteCsv(table, file.FullName);
        }
    }
}
