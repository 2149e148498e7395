/*
 * A WinForms control that lets the user choose a delimited text file, set its field delimiter,
 * text qualifier and header-row option, and preview up to 20 records. The shared CachedCsvReader
 * belongs to the ImportForm four parents up. This control asks that form to rebuild the reader,
 * and when the form raises CachedCsvReaderChanged, it fills the preview and saves the settings as
 * an import template keyed by the form's RecordType. On Load, a stored template for that
 * RecordType restores the settings and file path, which starts the same preview-and-save cycle.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common.Csv;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using System.IO;

namespace TelreRo.TrainingManager.UserControls
{
	public class ImportDataSource : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Static, so one value is shared by every instance of the control; in this class it is set
        /// only when a file is picked with the browse dialog.
        /// </summary>
        static private bool importFileChanged = false;
        public ImportDataSource()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the preview columns from the reader's headers. When the checkbox is unchecked,
        /// it uses generated names instead, so a reader with 3 fields gives column0, column1 and
        /// column2. A name over 50 characters throws an ApplicationException partway through;
        /// columns added before it stay until the CachedCsvReaderChanged handler clears the list.
        /// </summary>
        private void loadColumnHeaders(CachedCsvReader CachedCsvReader)
        {
            listViewDataPreview.Clear();
            CachedCsvReader.MoveToStart();

            string[] fieldHeaders = CachedCsvReader.GetFieldHeaders();

            if (!checkBoxFirstRow.Checked)
            {
                fieldHeaders = new string[CachedCsvReader.FieldCount];

                for (int i = 0; i < CachedCsvReader.FieldCount; i++)
                {
                    fieldHeaders[i] = "column" + i;
                }
            }

            foreach (string fieldHeader in fieldHeaders)
            {
                if (fieldHeader.Length > 50)
                {
                    throw new ApplicationException("The length of one or more field names exceeds the maximum length of 50 characters.  Please edit the field name(s) in the input file to reduce the length of the name(s).");
                }
                listViewDataPreview.Columns.Add(fieldHeader);
            }
        }

        /// <summary>
        /// Adds at most 20 rows, each with the first field as the item text and the remaining
        /// fields as subitems, matching the columns built by loadColumnHeaders.
        /// </summary>
        private void loadSampleData(CachedCsvReader CachedCsvReader)
        {
            int fieldCount = CachedCsvReader.FieldCount;
            int recordIndex = 0;
            
            this.CachedCsvReader.MoveToStart();
            
            // ReadNextRecord is evaluated before the count test, so the reader is advanced once
            // more even when 20 rows are already shown.
            while (CachedCsvReader.ReadNextRecord() && recordIndex < 20)
            {
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(CachedCsvReader[0]);

                for (int i = 1; i < fieldCount; i++)
                {
                    item.SubItems.Add(CachedCsvReader[i]);
                }
                listViewDataPreview.Items.Add(item);
                recordIndex += 1;
            }
        }

        /// <summary>
        /// The cast assumes this control sits exactly four parents below an ImportForm; any other
        /// nesting fails here, and so do the other members that use the same chain.
        /// </summary>
        private CachedCsvReader CachedCsvReader
        {
            get
            { 
                return ((ImportForm)this.Parent.Parent.Parent.Parent).CachedCsvReader;
            }
        }

        /// <summary>
        /// Assigning a different value raises CheckedChanged, which re-runs loadDataPreview.
        /// </summary>
        public bool HasHeaders
        {
            get
            {
                return checkBoxFirstRow.Checked;
            }
            set
            {
                checkBoxFirstRow.Checked = value;
            }
        }

        /// <summary>
        /// If nothing is selected, the getter selects item 0 (",") as a side effect. Tokens are
        /// matched case-insensitively, and any other item yields its first character; for example,
        /// ";" yields ';'.
        /// </summary>
        public char FieldDelimiter
        {
            get
            {
                if (comboBoxFieldDelimiter.SelectedItem == null)
                {
                    comboBoxFieldDelimiter.SelectedIndex = 0;
                }
                switch (comboBoxFieldDelimiter.SelectedItem.ToString().ToLower())
                {
                    case "{tab}":
                        return '\t';
                    case "{space}":
                        return ' ';
                    case "{quote}":
                        return '\"';
                    default:
                        return comboBoxFieldDelimiter.SelectedItem.ToString().ToCharArray()[0];
                }
            }
            // Writes the token form back as Text, so '\t' becomes "{tab}".
            set
            {
                switch (value)
                {
                    case '\t':
                        comboBoxFieldDelimiter.Text = "{tab}";
                        break;
                    case ' ':
                        comboBoxFieldDelimiter.Text = "{space}";
                        break;
                    case '\"':
                        comboBoxFieldDelimiter.Text = "{quote}";
                        break;
                    default:
                        comboBoxFieldDelimiter.Text = value.ToString();
                        break;
                }

            }
        }

        /// <summary>
        /// Same mapping as FieldDelimiter, plus "{none}", which maps to '\0'. With nothing
        /// selected, it falls back to item 0, "{quote}".
        /// </summary>
        public char TextQualifier
        {
            get
            {
                if (comboBoxTextQualifier.SelectedItem == null)
                {
                    comboBoxTextQualifier.SelectedIndex = 0;
                }

                switch (comboBoxTextQualifier.SelectedItem.ToString().ToLower())
                {
                    case "{tab}":
                        return '\t';
                    case "{space}":
                        return ' ';
                    case "{quote}":
                        return '\"';
                    case "{none}":
                        return '\0';
                    default:
                        return comboBoxTextQualifier.SelectedItem.ToString().ToCharArray()[0];
                }
            }
            set
            {
                switch (value)
                {
                    case '\t':
                        comboBoxTextQualifier.Text = "{tab}";
                        break;
                    case ' ':
                        comboBoxTextQualifier.Text = "{space}";
                        break;
                    case '\"':
                        comboBoxTextQualifier.Text = "{quote}";
                        break;
                    case '\0':
                        comboBoxTextQualifier.Text = "{none}";
                        break;
                    default:
                        comboBoxTextQualifier.Text = value.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// The setter silently ignores a path that does not exist. For an existing path, it runs
        /// the same validation as leaving the text box, which starts a preview.
        /// </summary>
        public string FileName
        {
            get { return textBoxImportFile.Text; }
            set
            {
                if (File.Exists(value))
                {
                    textBoxImportFile.Text = value;
                    textBoxImportFile_Validated(null, null);
                }
            }
        }

        static public bool ImportFileChanged
        {
            get { return ImportDataSource.importFileChanged; }
            set { ImportDataSource.importFileChanged = value; }
        }

        /// <summary>
        /// Keeps one template row per RecordType: it loads rows whose TemplateName equals
        /// RecordType, adds a row if none exist, then overwrites its settings and saves.
        /// </summary>
        private void saveImportTemplate()
        {
            string recordType = ((ImportForm)this.Parent.Parent.Parent.Parent).RecordType;
            ImportTemplates importTemplate = new ImportTemplates();
            
            importTemplate.Where.TemplateName.Value = recordType;
            importTemplate.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            importTemplate.Query.Load();
            if (importTemplate.RowCount < 1)
            {
                importTemplate.AddNew();
            }

            importTemplate.TemplateName = recordType;
            // Stored as 1 when the first row holds headers and 0 otherwise.
            importTemplate.HasHeaderRow = Convert.ToInt16(this.HasHeaders);
            importTemplate.FieldDelimiter = this.FieldDelimiter.ToString();
            importTemplate.TextQualifier = this.TextQualifier.ToString();
            importTemplate.ImportFilePath = this.FileName;
            importTemplate.Save();

        }

        /// <summary>
        /// Reverses saveImportTemplate. An empty stored delimiter or qualifier makes
        /// ToCharArray()[0] throw IndexOutOfRangeException, which is swallowed. Settings assigned
        /// before the failing one stay applied, and the later ones keep their current values.
        /// </summary>
        private void loadImportTemplate()
        {
            try
            {
                string recordType = ((ImportForm)this.Parent.Parent.Parent.Parent).RecordType;
                ImportTemplates importTemplate = new ImportTemplates();
                
                importTemplate.Where.TemplateName.Value = recordType;
                importTemplate.Where.TemplateName.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                importTemplate.Query.Load();

                if (importTemplate.RowCount > 0)
                {
                    // During Load the text box is still empty, so the CheckedChanged this may
                    // raise finds no file and previews nothing.
                    HasHeaders = Convert.ToBoolean(importTemplate.HasHeaderRow);
                    FieldDelimiter = importTemplate.FieldDelimiter.ToCharArray()[0];
                    TextQualifier = importTemplate.TextQualifier.ToCharArray()[0];
                    // Assigned last so the file is previewed, and the template saved again, with
                    // the stored format settings; the setter ignores a path that no longer exists.
                    FileName = importTemplate.ImportFilePath;
                }
            }
            catch (System.IndexOutOfRangeException){}
        }

        /// <summary>
        /// Only asks the form to rebuild its reader; the columns and rows are filled later, by the
        /// CachedCsvReaderChanged handler. A NullReferenceException from the refresh or from a null
        /// reader is ignored, which leaves the previous preview in place.
        /// </summary>
        private void loadDataPreview()
        {
            if (File.Exists(this.FileName))
            {
                try
                {
                    ((ImportForm)this.Parent.Parent.Parent.Parent).RefreshCachedCsvReader();
                    // Attached after the refresh, so it subscribes to whichever reader the form
                    // holds at that point.
                    CachedCsvReader.ParseError += new EventHandler<ParseErrorEventArgs>(CachedCsvReader_ParseError);
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user selections, not when the property setters
        /// assign Text, so restoring a template does not reparse through this handler.
        /// </summary>
        private void comboBoxFieldDelimiter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            loadDataPreview();
        }

        private void checkBoxFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            loadDataPreview();
        }

        private void comboBoxTextQualifier_SelectionChangeCommitted(object sender, EventArgs e)
        {
            loadDataPreview();
        }

        /// <summary>
        /// The extension checks compare lowercased extensions and refuse only .xls, .tdb and .tbk.
        /// Any other file goes on to validation and preview.
        /// </summary>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            using (openFileDialogImportFile)
            {
                if (openFileDialogImportFile.ShowDialog() == DialogResult.OK)
                {
                    if (new FileInfo(openFileDialogImportFile.FileName).Extension.ToLower() == ".xls")
                    {
                        MessageBoxInformation.Show("The file you selected appears to be an Excel file.  " + Application.ProductName + " requires .csv type files for importing. Please open the file in Excel and choose Save As type .csv.", Application.ProductName);
                        return;
                    }
                    
                    if (new FileInfo(openFileDialogImportFile.FileName).Extension.ToLower() == ".tdb")
                    {
                        MessageBoxInformation.Show("The file you selected appears to be an Database file. " + Application.ProductName + " requires .csv type files for importing.", Application.ProductName);
                        return;
                    }

                    if (new FileInfo(openFileDialogImportFile.FileName).Extension.ToLower() == ".tbk")
                    {
                        MessageBoxInformation.Show("The file you selected appears to be a database backup file. " + Application.ProductName + " requires .csv type files for importing. If you would like to restore the backup file, use the menu option: File --> Restore", Application.ProductName);
                        return;
                    }

                    // Compared before the text is replaced, using a case-sensitive string
                    // comparison, so the same path with different casing counts as a change.
                    ImportFileChanged = (textBoxImportFile.Text != openFileDialogImportFile.FileName);

                    textBoxImportFile.Text = openFileDialogImportFile.FileName;
                    // Assigning Text does not raise Validated, so the handler is called directly.
                    textBoxImportFile_Validated(null, null);
                }
            }
        }

        /// <summary>
        /// Subscribes before loading the template, so the preview started by the template's file
        /// path reaches ImportDataSource_CachedCsvReaderChanged.
        /// </summary>
        private void ImportDataSource_Load(object sender, EventArgs e)
        {
            ((ImportForm)this.Parent.Parent.Parent.Parent).CachedCsvReaderChanged += new EventHandler(ImportDataSource_CachedCsvReaderChanged);
            loadImportTemplate();
        }

        /// <summary>
        /// An empty text box also fails File.Exists, so leaving it blank shows the missing-file
        /// message with an empty name.
        /// </summary>
        private void textBoxImportFile_Validated(object sender, EventArgs e)
        {
            if (File.Exists(textBoxImportFile.Text))
            {
                loadDataPreview();
            }
            else
            {
                MessageBoxInformation.Show("The file, '" + textBoxImportFile.Text + "' does not exist or cannot be accessed.", "Missing file");
            }
        }

        private void CachedCsvReader_ParseError(object sender, ParseErrorEventArgs e)
        {
            MessageBoxInformation.Show("The input file does not appear to be a valid format.  Additional information: " + e.Error.Message, "Input file parse error");
        }

        /// <summary>
        /// Fills the columns and then the rows, pumps pending messages so the list can repaint, and
        /// then saves the template. As a result, every successful preview overwrites the stored
        /// settings for this RecordType. Only ApplicationException is caught here, and clearing the
        /// list removes any partially added columns.
        /// </summary>
        private void ImportDataSource_CachedCsvReaderChanged(object sender, EventArgs e)
        {
            try
            {
                loadColumnHeaders(this.CachedCsvReader);
                loadSampleData(this.CachedCsvReader);
                Application.DoEvents();
                this.saveImportTemplate();
            }
            catch (ApplicationException)
            {
                listViewDataPreview.Clear();
                MessageBoxInformation.Show("Please limit the length of the field names in the input file to 50 characters or less, and then try again.", "Field name too long");
            }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialogImportFile;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.GroupBox groupBoxDataPreview;
        private System.Windows.Forms.ListView listViewDataPreview;
        private System.Windows.Forms.GroupBox groupBoxFileFormat;
        private System.Windows.Forms.Label labelTextQualifier;
        private System.Windows.Forms.Label labelFieldDelimiter;
        private System.Windows.Forms.ComboBox comboBoxTextQualifier;
        private System.Windows.Forms.CheckBox checkBoxFirstRow;
        private System.Windows.Forms.ComboBox comboBoxFieldDelimiter;
        private System.Windows.Forms.GroupBox groupBoxImportFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        public System.Windows.Forms.TextBox textBoxImportFile;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Component Designer generated code

        /// <summary>
        /// Item 0 of each combo box is the fallback used by the getters. The checkbox is set to
        /// Checked before its CheckedChanged handler is attached, so building the control triggers
        /// no preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialogImportFile = new System.Windows.Forms.OpenFileDialog();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.groupBoxDataPreview = new System.Windows.Forms.GroupBox();
            this.listViewDataPreview = new System.Windows.Forms.ListView();
            this.groupBoxFileFormat = new System.Windows.Forms.GroupBox();
            this.labelTextQualifier = new System.Windows.Forms.Label();
            this.labelFieldDelimiter = new System.Windows.Forms.Label();
            this.comboBoxTextQualifier = new System.Windows.Forms.ComboBox();
            this.checkBoxFirstRow = new System.Windows.Forms.CheckBox();
            this.comboBoxFieldDelimiter = new System.Windows.Forms.ComboBox();
            this.groupBoxImportFile = new System.Windows.Forms.GroupBox();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoxImportFile = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.groupBoxDataPreview.SuspendLayout();
            this.groupBoxFileFormat.SuspendLayout();
            this.groupBoxImportFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialogImportFile
            // 
            this.openFileDialogImportFile.Filter = "Comma Separated (*.csv)|*.csv;|Text Files (*.txt)|*.txt;|All Files|*.*";
            this.openFileDialogImportFile.SupportMultiDottedExtensions = true;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.groupBoxDataPreview);
            this.kryptonPanel1.Controls.Add(this.groupBoxFileFormat);
            this.kryptonPanel1.Controls.Add(this.groupBoxImportFile);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanel1.Size = new System.Drawing.Size(463, 307);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // groupBoxDataPreview
            // 
            this.groupBoxDataPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDataPreview.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDataPreview.Controls.Add(this.listViewDataPreview);
            this.groupBoxDataPreview.Location = new System.Drawing.Point(4, 154);
            this.groupBoxDataPreview.Name = "groupBoxDataPreview";
            this.groupBoxDataPreview.Size = new System.Drawing.Size(457, 150);
            this.groupBoxDataPreview.TabIndex = 5;
            this.groupBoxDataPreview.TabStop = false;
            this.groupBoxDataPreview.Text = "Data preview";
            // 
            // listViewDataPreview
            // 
            this.listViewDataPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDataPreview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDataPreview.Location = new System.Drawing.Point(3, 16);
            this.listViewDataPreview.Name = "listViewDataPreview";
            this.listViewDataPreview.Size = new System.Drawing.Size(451, 131);
            this.listViewDataPreview.TabIndex = 0;
            this.listViewDataPreview.UseCompatibleStateImageBehavior = false;
            this.listViewDataPreview.View = System.Windows.Forms.View.Details;
            // 
            // groupBoxFileFormat
            // 
            this.groupBoxFileFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFileFormat.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFileFormat.Controls.Add(this.labelTextQualifier);
            this.groupBoxFileFormat.Controls.Add(this.labelFieldDelimiter);
            this.groupBoxFileFormat.Controls.Add(this.comboBoxTextQualifier);
            this.groupBoxFileFormat.Controls.Add(this.checkBoxFirstRow);
            this.groupBoxFileFormat.Controls.Add(this.comboBoxFieldDelimiter);
            this.groupBoxFileFormat.Location = new System.Drawing.Point(1, 79);
            this.groupBoxFileFormat.Name = "groupBoxFileFormat";
            this.groupBoxFileFormat.Size = new System.Drawing.Size(457, 69);
            this.groupBoxFileFormat.TabIndex = 4;
            this.groupBoxFileFormat.TabStop = false;
            this.groupBoxFileFormat.Text = "File format";
            // 
            // labelTextQualifier
            // 
            this.labelTextQualifier.AutoSize = true;
            this.labelTextQualifier.Location = new System.Drawing.Point(229, 20);
            this.labelTextQualifier.Name = "labelTextQualifier";
            this.labelTextQualifier.Size = new System.Drawing.Size(72, 13);
            this.labelTextQualifier.TabIndex = 4;
            this.labelTextQualifier.Text = "Text Qualifier:";
            // 
            // labelFieldDelimiter
            // 
            this.labelFieldDelimiter.AutoSize = true;
            this.labelFieldDelimiter.Location = new System.Drawing.Point(7, 20);
            this.labelFieldDelimiter.Name = "labelFieldDelimiter";
            this.labelFieldDelimiter.Size = new System.Drawing.Size(75, 13);
            this.labelFieldDelimiter.TabIndex = 3;
            this.labelFieldDelimiter.Text = "Field Delimiter:";
            // 
            // comboBoxTextQualifier
            // 
            this.comboBoxTextQualifier.FormattingEnabled = true;
            this.comboBoxTextQualifier.Items.AddRange(new object[] {
            "{quote}",
            "{none}",
            ",",
            ";",
            "{tab}",
            "{space}"});
            this.comboBoxTextQualifier.Location = new System.Drawing.Point(310, 17);
            this.comboBoxTextQualifier.Name = "comboBoxTextQualifier";
            this.comboBoxTextQualifier.Size = new System.Drawing.Size(121, 21);
            this.comboBoxTextQualifier.TabIndex = 2;
            this.comboBoxTextQualifier.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTextQualifier_SelectionChangeCommitted);
            // 
            // checkBoxFirstRow
            // 
            this.checkBoxFirstRow.AutoSize = true;
            this.checkBoxFirstRow.Checked = true;
            this.checkBoxFirstRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFirstRow.Location = new System.Drawing.Point(6, 44);
            this.checkBoxFirstRow.Name = "checkBoxFirstRow";
            this.checkBoxFirstRow.Size = new System.Drawing.Size(179, 17);
            this.checkBoxFirstRow.TabIndex = 1;
            this.checkBoxFirstRow.Text = "First row contains column names";
            this.checkBoxFirstRow.UseVisualStyleBackColor = true;
            this.checkBoxFirstRow.CheckedChanged += new System.EventHandler(this.checkBoxFirstRow_CheckedChanged);
            // 
            // comboBoxFieldDelimiter
            // 
            this.comboBoxFieldDelimiter.FormattingEnabled = true;
            this.comboBoxFieldDelimiter.Items.AddRange(new object[] {
            ",",
            ";",
            "{tab}",
            "{space}"});
            this.comboBoxFieldDelimiter.Location = new System.Drawing.Point(88, 17);
            this.comboBoxFieldDelimiter.Name = "comboBoxFieldDelimiter";
            this.comboBoxFieldDelimiter.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFieldDelimiter.TabIndex = 0;
            this.comboBoxFieldDelimiter.SelectionChangeCommitted += new System.EventHandler(this.comboBoxFieldDelimiter_SelectionChangeCommitted);
            // 
            // groupBoxImportFile
            // 
            this.groupBoxImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxImportFile.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxImportFile.Controls.Add(this.kryptonButtonBrowse);
            this.groupBoxImportFile.Controls.Add(this.textBoxImportFile);
            this.groupBoxImportFile.Location = new System.Drawing.Point(1, 3);
            this.groupBoxImportFile.Name = "groupBoxImportFile";
            this.groupBoxImportFile.Size = new System.Drawing.Size(457, 70);
            this.groupBoxImportFile.TabIndex = 3;
            this.groupBoxImportFile.TabStop = false;
            this.groupBoxImportFile.Text = "Import file";
            // 
            // kryptonButtonBrowse
            // 
            this.kryptonButtonBrowse.AutoSize = true;
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(355, 21);
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(76, 25);
            this.kryptonButtonBrowse.TabIndex = 2;
            this.kryptonButtonBrowse.Values.Text = "Browse...";
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // textBoxImportFile
            // 
            this.textBoxImportFile.Location = new System.Drawing.Point(6, 24);
            this.textBoxImportFile.Name = "textBoxImportFile";
            this.textBoxImportFile.Size = new System.Drawing.Size(343, 20);
            this.textBoxImportFile.TabIndex = 1;
            this.textBoxImportFile.Validated += new System.EventHandler(this.textBoxImportFile_Validated);
            // 
            // ImportDataSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "ImportDataSource";
            this.Size = new System.Drawing.Size(463, 307);
            this.Load += new System.EventHandler(this.ImportDataSource_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.groupBoxDataPreview.ResumeLayout(false);
            this.groupBoxFileFormat.ResumeLayout(false);
            this.groupBoxFileFormat.PerformLayout();
            this.groupBoxImportFile.ResumeLayout(false);
            this.groupBoxImportFile.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
