using System;
using System.Collections;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The saved field mapping of an import template: which source (CSV) column goes to which
    /// destination field, in source column order.
    /// </summary>
    public class ImportTemplateItems : DAL._ImportTemplateItems
    {
        private const int MaxColumnNameLength = 50;

        /// <summary>
        /// Replaces the template's mapping with one row per source column and the destination at
        /// the same position ("[None]" when the column is not imported). Nothing is stored for an
        /// ID below 0 (no template).
        /// </summary>
        public static void SaveFieldMapping(IEnumerable sourceColumns, IEnumerable destinationColumns, int importTemplateID)
        {
            if (importTemplateID < 0 || sourceColumns == null || destinationColumns == null)
            {
                return;
            }
            ArrayList sources = new ArrayList();
            foreach (object column in sourceColumns)
            {
                sources.Add(column);
            }
            ArrayList destinations = new ArrayList();
            foreach (object column in destinationColumns)
            {
                destinations.Add(column);
            }

            ImportTemplateItems items = new ImportTemplateItems();
            items.Where.ImportTemplate_ID.Value = importTemplateID;
            items.Where.ImportTemplate_ID.Operator = WhereParameter.Operand.Equal;
            items.Query.Load();
            if (items.RowCount > 0)
            {
                do
                {
                    items.MarkAsDeleted();
                } while (items.MoveNext());
            }

            int count = Math.Min(sources.Count, destinations.Count);
            for (int i = 0; i < count; i++)
            {
                items.AddNew();
                items.ImportTemplate_ID = importTemplateID;
                items.SourceColumn = columnName(sources[i]);
                items.DestinationColumn = columnName(destinations[i]);
                items.ColumnOrder = (short)i;
            }
            items.Save();
        }

        private static string columnName(object column)
        {
            string name = column == null ? string.Empty : column.ToString();
            return name.Length > MaxColumnNameLength ? name.Substring(0, MaxColumnNameLength) : name;
        }
    }
}
