/*
 * Exports one record type from the data source to a file. The data source first fills a table, and
 * the export dialog then picks the columns and the file name. The data source writes the trimmed
 * table to that file. The chosen file is kept on the data source and offered the next time this
 * presenter opens the dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Exports the records of one type to a CSV file: the export dialog chooses the columns and
    /// the file, the data source reads and writes them.
    /// </summary>
    public class ExportDataPresenter
    {
        private ExportDataSource dataSource;

        public ExportDataPresenter(ExportDataSource dataSource)
        {
            this.dataSource = dataSource;
        }

        /// <param name="title">The record type: "Courses", "Personnel" or "Assignments".</param>
        public void OpenForm(string title)
        {
            DataTable table = dataSource.GetData(title);
            using (ExportForm exportForm = new ExportForm(title, table))
            {
                // There is no previous file on the first export, so the dialog keeps its own
                // default name.
                if (dataSource.File != null)
                {
                    exportForm.FileName = dataSource.File.FullName;
                }
                if (exportForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Columns are removed from the end first, so removing one does not shift the
                // indexes still to be checked.
                for (int i = table.Columns.Count - 1; i >= 0; i--)
                {
                    if (!exportForm.CheckedColumns.Contains(table.Columns[i].ColumnName))
                    {
                        table.Columns.RemoveAt(i);
                    }
                }
                dataSource.File = new FileInfo(exportForm.FileName);
            }
            try
            {
                dataSource.Export(table);
            }
            catch (Exception ex)
            {
                // Only file access errors get a message. Any other exception is rethrown with its
                // stack trace.
                if (!(ex is IOException || ex is UnauthorizedAccessException))
                {
                    throw;
                }
                MessageBoxInformation.Show("The file could not be written: " + ex.Message, "Export");
                return;
            }
            MessageBoxInformation.Show(table.Rows.Count + " records were exported to " + dataSource.File.FullName + ".", "Export");
        }
    }
}
