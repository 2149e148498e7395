using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelreRo.Common
{
    /// <summary>
    /// Exports the rows of a table to a file the user chooses.
    /// </summary>
    public class Export
    {
        /// <summary>
        /// The file formats an export can write.
        /// </summary>
        public enum ExportFormat
        {
            CSV
        }

        private readonly string application;

        /// <summary>
        /// Creates an exporter for the given kind of application. "Win", the desktop program, asks
        /// for the target file with a save dialog; it is the only kind supported.
        /// </summary>
        public Export(string application)
        {
            if (application != "Win")
            {
                throw new NotSupportedException("Only the \"Win\" export is supported.");
            }
            this.application = application;
        }

        /// <summary>
        /// Asks for a file name and writes the rows of the table to it, with every column that
        /// holds displayable data. For CSV the first line holds the column names and every field
        /// is quoted.
        /// </summary>
        public void ExportDetails(DataTable table, ExportFormat format)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "Export";
                saveFileDialog.Filter = "Comma Separated (*.csv)|*.csv|All Files|*.*";
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.AddExtension = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.FileName = (String.IsNullOrEmpty(table.TableName) ? "Export" : table.TableName) + ".csv";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                switch (format)
                {
                    case ExportFormat.CSV:
                        WriteCsv(table, saveFileDialog.FileName);
                        break;
                    default:
                        throw new NotSupportedException("Export format " + format.ToString() + " is not supported by the " + application + " export.");
                }
            }
        }

        /// <summary>
        /// Writes the rows of the table to the file as CSV, as ExportDetails does.
        /// </summary>
        public static void WriteCsv(DataTable table, string fileName)
        {
            // Binary columns (pictures, attachments) hold no text to show, so they are left out.
            List<DataColumn> columns = new List<DataColumn>();
            foreach (DataColumn column in table.Columns)
            {
                if (column.DataType != typeof(byte[]))
                {
                    columns.Add(column);
                }
            }

            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                StringBuilder line = new StringBuilder();
                for (int i = 0; i < columns.Count; i++)
                {
                    if (i > 0)
                    {
                        line.Append(',');
                    }
                    line.Append(quote(columns[i].ColumnName));
                }
                writer.WriteLine(line.ToString());

                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    line.Length = 0;
                    for (int i = 0; i < columns.Count; i++)
                    {
                        if (i > 0)
                        {
                            line.Append(',');
                        }
                        line.Append(quote(fieldText(row[columns[i]])));
                    }
                    writer.WriteLine(line.ToString());
                }
            }
        }

        /// <summary>
        /// Turns a field value into text: nothing for null, dates in the user's short date format
        /// (with the time when there is one), other values in the user's culture.
        /// </summary>
        private static string fieldText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return String.Empty;
            }
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                if (date.TimeOfDay == TimeSpan.Zero)
                {
                    return date.ToString("d", CultureInfo.CurrentCulture);
                }
                return date.ToString("g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static string quote(string text)
        {
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
