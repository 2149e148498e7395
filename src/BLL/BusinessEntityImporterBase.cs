using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Csv;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Imports the records of a CSV file. The import wizard sets the file, its columns and the
    /// field each column is mapped to ("[None]" for none) in the static properties; an importer
    /// checks the file, then imports it record by record: a record that fails a check or cannot
    /// be saved is skipped and written to the error log.
    /// </summary>
    public abstract class BusinessEntityImporterBase : IBusinessEntityImporter
    {
        private static readonly string[] trueValues = new string[] { "true", "yes", "y", "1", "x" };
        private static readonly string[] falseValues = new string[] { "false", "no", "n", "0" };

        private static FileInfo importErrorLog;
        private static CachedCsvReader csvFile;
        private static ArrayList sourceColumns;
        private static ArrayList destinationColumns;

        private readonly bool overwrite;
        private readonly ArrayList sourceFileWarnings = new ArrayList();
        private string sourceFileErrors = string.Empty;
        private int recordNumber;

        public event EventHandler ImportStarted;
        public event EventHandler ImportCompleted;
        public event EventHandler RecordImported;
        public event EventHandler RecordSkipped;
        public event EventHandler FieldSkipped;

        /// <param name="overwrite">True to update a record that matches one in the database,
        /// false to skip it.</param>
        protected BusinessEntityImporterBase(bool overwrite)
        {
            this.overwrite = overwrite;
        }

        #region Static Properties
        public static FileInfo ImportErrorLog
        {
            get { return importErrorLog; }
            set { importErrorLog = value; }
        }

        public static CachedCsvReader CsvFile
        {
            set { csvFile = value; }
        }

        public static ArrayList SourceColumns
        {
            get { return sourceColumns; }
            set { sourceColumns = value; }
        }

        /// <summary>
        /// The field each source column is imported into, at the column's position.
        /// </summary>
        public static ArrayList DestinationColumns
        {
            get { return destinationColumns; }
            set { destinationColumns = value; }
        }
        #endregion

        #region Public Members
        public ICollection SourceFileWarnings
        {
            get { return sourceFileWarnings; }
        }

        public string SourceFileErrors
        {
            get { return sourceFileErrors; }
        }

        /// <summary>
        /// Checks the mapping and reads the whole file: an unmapped required field, a missing file
        /// or a record with missing fields is an error; a malformed line or a record that will be
        /// skipped is a warning. True when there is no error.
        /// </summary>
        public bool CheckSourceFile()
        {
            sourceFileWarnings.Clear();
            sourceFileErrors = string.Empty;
            if (csvFile == null)
            {
                addError("No import file has been selected.");
                return false;
            }
            foreach (string column in RequiredColumns)
            {
                if (!destinationColumns.Contains(column))
                {
                    addError("The required field '" + column + "' is not mapped to a source column.");
                }
            }
            if (sourceFileErrors.Length > 0)
            {
                return false;
            }

            csvFile.ParseError += csvFile_ParseErrorWarning;
            try
            {
                recordNumber = 0;
                csvFile.MoveToStart();
                while (csvFile.ReadNextRecord())
                {
                    recordNumber++;
                    string problem = CheckRecord(readRecord());
                    if (problem != null)
                    {
                        sourceFileWarnings.Add("Record " + recordNumber + ": " + problem);
                    }
                }
            }
            catch (MissingFieldCsvException ex)
            {
                addError(ex.Message);
            }
            finally
            {
                csvFile.ParseError -= csvFile_ParseErrorWarning;
            }
            return sourceFileErrors.Length == 0;
        }

        /// <summary>
        /// Imports every record of the file. ImportStarted is raised first; a handler may throw
        /// to stop the import before any record is written.
        /// </summary>
        public void BeginImporting()
        {
            Authorization.CheckModifyPriviliges();
            if (importErrorLog != null && File.Exists(importErrorLog.FullName))
            {
                File.Delete(importErrorLog.FullName);
            }
            raise(ImportStarted);

            csvFile.ParseError += csvFile_ParseErrorSkip;
            try
            {
                recordNumber = 0;
                csvFile.MoveToStart();
                while (csvFile.ReadNextRecord())
                {
                    recordNumber++;
                    Hashtable record = readRecord();
                    string problem;
                    try
                    {
                        problem = CheckRecord(record);
                        if (problem == null)
                        {
                            ImportRecord(record);
                        }
                    }
                    catch (Exception ex)
                    {
                        problem = ex.Message;
                    }
                    if (problem == null)
                    {
                        raise(RecordImported);
                    }
                    else
                    {
                        skipRecord("Record " + recordNumber + " skipped: " + problem);
                    }
                }
            }
            finally
            {
                csvFile.ParseError -= csvFile_ParseErrorSkip;
            }

            raise(ImportCompleted);
        }
        #endregion

        #region Members for the importers
        /// <summary>
        /// The fields that must be mapped.
        /// </summary>
        protected abstract string[] RequiredColumns { get; }

        /// <summary>
        /// Why the record is to be skipped, or null to import it.
        /// </summary>
        protected abstract string CheckRecord(Hashtable record);

        /// <summary>
        /// Writes the record (a checked one) to the database.
        /// </summary>
        protected abstract void ImportRecord(Hashtable record);

        protected bool Overwrite
        {
            get { return overwrite; }
        }

        /// <summary>
        /// The trimmed text of a mapped field; empty when the field is not mapped.
        /// </summary>
        protected static string Value(Hashtable record, string column)
        {
            string value = record[column] as string;
            return value == null ? string.Empty : value.Trim();
        }

        /// <summary>
        /// The ID a query of one ID column returns, or -1 when it returns no row.
        /// </summary>
        protected static int FindID(string sql, params object[] parameters)
        {
            object id = BusinessEntity.ExecuteScalar(sql, parameters);
            return id == null || id == DBNull.Value ? -1 : Convert.ToInt32(id);
        }

        /// <summary>
        /// The reason to skip a record with the key: it is empty, or it matches a record and
        /// matching records are not updated. Null otherwise.
        /// </summary>
        protected string CheckKey(string keyName, string key, int matchingID)
        {
            if (key.Length == 0)
            {
                return "The " + keyName + " is empty.";
            }
            if (matchingID >= 0 && !overwrite)
            {
                return "The " + keyName + " '" + key + "' matches an existing record, and matching records are not updated.";
            }
            return null;
        }

        /// <summary>
        /// Loads the record with the ID (or adds one for -1), sets its mapped fields and saves it.
        /// </summary>
        protected void SaveRecord(BusinessEntity entity, int id, Hashtable record, string[] columns)
        {
            if (id < 0)
            {
                entity.AddNew();
            }
            else
            {
                entity.LoadByPrimaryKey(id);
            }
            SetFields(entity, record, columns);
            entity.Save();
        }

        /// <summary>
        /// Sets the entity's columns (found by name, in any case) from the mapped fields; an empty
        /// field sets null. A value that does not convert to the column's type is skipped and
        /// logged.
        /// </summary>
        protected void SetFields(BusinessEntity entity, Hashtable record, string[] columns)
        {
            foreach (string column in columns)
            {
                if (!record.ContainsKey(column))
                {
                    continue;
                }
                string text = Value(record, column);
                try
                {
                    entity.DataRow[column] = text.Length == 0 ? DBNull.Value : convert(text, entity.DataRow.Table.Columns[column].DataType);
                }
                catch (Exception ex)
                {
                    if (!(ex is FormatException || ex is OverflowException))
                    {
                        throw;
                    }
                    log("Record " + recordNumber + ": the value '" + text + "' of " + column + " is not valid and was not imported.");
                    raise(FieldSkipped);
                }
            }
        }

        /// <summary>
        /// The date of a mapped field; null when it is empty or not a date.
        /// </summary>
        protected static DateTime? DateValue(Hashtable record, string column)
        {
            DateTime date;
            if (DateTime.TryParse(Value(record, column), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return null;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The current record's fields by the field they are mapped to.
        /// </summary>
        private static Hashtable readRecord()
        {
            Hashtable record = new Hashtable();
            for (int i = 0; i < destinationColumns.Count; i++)
            {
                string destination = Convert.ToString(destinationColumns[i]);
                if (destination != "[None]" && i < csvFile.FieldCount)
                {
                    record[destination] = csvFile[i];
                }
            }
            return record;
        }

        private static object convert(string text, Type type)
        {
            if (type != typeof(bool))
            {
                return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
            }
            string lower = text.ToLowerInvariant();
            if (Array.IndexOf(trueValues, lower) >= 0)
            {
                return true;
            }
            if (Array.IndexOf(falseValues, lower) >= 0)
            {
                return false;
            }
            throw new FormatException();
        }

        private void addError(string message)
        {
            sourceFileErrors += (sourceFileErrors.Length > 0 ? Environment.NewLine : string.Empty) + message;
        }

        private void skipRecord(string message)
        {
            log(message);
            raise(RecordSkipped);
        }

        private static void log(string message)
        {
            if (importErrorLog != null)
            {
                ExceptionLogger.Log(message, importErrorLog);
            }
        }

        private void raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void csvFile_ParseErrorWarning(object sender, ParseErrorEventArgs e)
        {
            recordNumber++;
            sourceFileWarnings.Add(e.Error.Message + " The line is skipped.");
        }

        private void csvFile_ParseErrorSkip(object sender, ParseErrorEventArgs e)
        {
            recordNumber++;
            skipRecord(e.Error.Message + " The line was skipped.");
        }
        #endregion
    }
}
