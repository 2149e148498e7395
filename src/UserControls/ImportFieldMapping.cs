/*
 * Builds a two-column grid that pairs each column of an import file with the field it goes into,
 * and hands the choices back as two lists in row order. LoadFieldMapping fills the grid from the
 * given column names, using a saved import template first and a same-name match second.
 * SourceColumns and DestinationColumns read the grid back, and index i of each describes the same
 * row. FieldMappingContainsDuplicates checks those lists before an import.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// The field mapping tab of the import wizard: one row per column of the import file, with
    /// the field it is imported into ("[None]" for a column that is not imported).
    /// </summary>
    public class ImportFieldMapping : UserControl
    {
        /// <summary>
        /// Always the first choice in every destination list; rows with this value are skipped by
        /// the duplicate check.
        /// </summary>
        private const string NoDestination = "[None]";

        public ImportFieldMapping()
        {
            InitializeComponent();
        }

        #region Public Properties
        public ArrayList SourceColumns
        {
            // Both lists come from the same grid rows in the same order, so their lengths and
            // indexes match.
            get { return columnValues(ColumnSource.Index); }
        }

        public ArrayList DestinationColumns
        {
            get { return columnValues(ColumnDestination.Index); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Lists the source columns, each mapped as the template saved it or else to the field of
        /// the same name.
        /// </summary>
        public void LoadFieldMapping(string[] sourceColumns, string[] destinationColumns, int importTemplateID)
        {
            // Keys ignore case, so a saved mapping for "email" also applies to a file column named
            // "EMAIL". If the template holds one source column twice, the later row wins.
            Hashtable savedMapping = new Hashtable(StringComparer.OrdinalIgnoreCase);
            ImportTemplateItems items = new ImportTemplateItems();
            items.Where.ImportTemplate_ID.Value = importTemplateID;
            items.Where.ImportTemplate_ID.Operator = WhereParameter.Operand.Equal;
            items.Query.Load();
            // An ID with no template items, such as 0, loads no rows. This check keeps the do loop
            // from reading a row that is not there, and every column then falls back to a
            // same-name match.
            if (items.RowCount > 0)
            {
                do
                {
                    savedMapping[items.SourceColumn] = items.DestinationColumn;
                } while (items.MoveNext());
            }

            // The choices are set before any row is added, since each row's destination value must
            // be one of them.
            ColumnDestination.Items.Clear();
            ColumnDestination.Items.Add(NoDestination);
            ColumnDestination.Items.AddRange(destinationColumns);
            dataGridViewMapping.Rows.Clear();
            foreach (string sourceColumn in sourceColumns)
            {
                // Example: source column "first name" with no saved entry looks for a field named
                // "first name". If the list holds "First Name", that exact spelling becomes the
                // cell value, because a combo cell's value must equal one of its items. A saved
                // field no longer in the list, or no match at all, gives "[None]".
                string destination = savedMapping[sourceColumn] as string;
                if (destination == null)
                {
                    destination = sourceColumn;
                }
                string mappedColumn = NoDestination;
                foreach (string destinationColumn in destinationColumns)
                {
                    if (String.Equals(destinationColumn, destination, StringComparison.OrdinalIgnoreCase))
                    {
                        mappedColumn = destinationColumn;
                    }
                }
                dataGridViewMapping.Rows.Add(sourceColumn, mappedColumn);
            }
        }

        /// <summary>
        /// True when a field is mapped to more than one source column.
        /// </summary>
        public bool FieldMappingContainsDuplicates(bool showMessage)
        {
            // The comparison is case-sensitive, which is enough because every value comes from the
            // same item list. Example: rows mapped to "Email", "[None]", "Email" return true at
            // the third row, and only that first repeat is reported.
            Hashtable mapped = new Hashtable();
            foreach (string destination in DestinationColumns)
            {
                if (destination == NoDestination)
                {
                    continue;
                }
                if (mapped.ContainsKey(destination))
                {
                    if (showMessage)
                    {
                        MessageBoxInformation.Show("The field '" + destination + "' is mapped to more than one source column.  Please map each field to one source column only.", "Duplicate Field Mapping");
                    }
                    return true;
                }
                mapped.Add(destination, null);
            }
            return false;
        }
        #endregion

        #region Private Methods
        private ArrayList columnValues(int columnIndex)
        {
            // Ends any edit in progress so that the value being chosen is included; an empty cell
            // is read as an empty string.
            dataGridViewMapping.EndEdit();
            ArrayList values = new ArrayList();
            foreach (DataGridViewRow row in dataGridViewMapping.Rows)
            {
                values.Add(Convert.ToString(row.Cells[columnIndex].Value));
            }
            return values;
        }

        private void dataGridViewMapping_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a combo choice as soon as it is made, so the lists are current without the
            // user leaving the cell.
            if (dataGridViewMapping.IsCurrentCellDirty)
            {
                dataGridViewMapping.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion

        #region Designer generated code
        private System.Windows.Forms.Label labelInstructions;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnDestination;

        /// <summary>
        /// Users cannot add rows, so the grid has no blank row at the end and the two lists have
        /// one entry per source column. The source column is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstructions = new System.Windows.Forms.Label();
            this.dataGridViewMapping = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.ColumnSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestination = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Padding = new System.Windows.Forms.Padding(3);
            this.labelInstructions.Size = new System.Drawing.Size(464, 36);
            this.labelInstructions.TabIndex = 0;
            this.labelInstructions.Text = "Choose the field each column of the import file is imported into.  Columns set to [None] are not imported.";
            // 
            // dataGridViewMapping
            // 
            this.dataGridViewMapping.AllowUserToAddRows = false;
            this.dataGridViewMapping.AllowUserToDeleteRows = false;
            this.dataGridViewMapping.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSource,
            this.ColumnDestination});
            this.dataGridViewMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMapping.Name = "dataGridViewMapping";
            this.dataGridViewMapping.RowHeadersVisible = false;
            this.dataGridViewMapping.TabIndex = 1;
            this.dataGridViewMapping.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewMapping_CurrentCellDirtyStateChanged);
            // 
            // ColumnSource
            // 
            this.ColumnSource.HeaderText = "Source Column";
            this.ColumnSource.Name = "ColumnSource";
            this.ColumnSource.ReadOnly = true;
            // 
            // ColumnDestination
            // 
            this.ColumnDestination.HeaderText = "Destination Field";
            this.ColumnDestination.Name = "ColumnDestination";
            // 
            // ImportFieldMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewMapping);
            this.Controls.Add(this.labelInstructions);
            this.Name = "ImportFieldMapping";
            this.Size = new System.Drawing.Size(464, 303);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMapping)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
