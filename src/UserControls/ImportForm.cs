/*
 * Runs a three-step import. The source tab supplies a file name and its format,
 * RefreshCachedCsvReader opens the file and fills the mapping tab, and the Import button hands
 * over to the import tab. The form owns the open StreamReader and the CSV reader built on it. It
 * closes the reader before opening each new one and again when the form closes. RecordType picks
 * both the heading and the fields the columns can be mapped to, so it should be set before the
 * file is read.
 */
using System;
using System.Collections;
using System.IO;
using TelreRo.Common.Csv;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>
    /// The import wizard: the import file on the first tab, the field mapping on the second, the
    /// import itself on the third. The tab pages' controls reach this form through their parent
    /// chain (control > tab page > tab control > panelMiddle > form).
    /// </summary>
    public class ImportForm : ThreePanelFormBase
    {
        public ImportProcess importProcess1;
        public ImportFieldMapping importFieldMapping1;

        private string recordType;
        /// <summary>
        /// Both are replaced together by RefreshCachedCsvReader. cachedCsvReader reads from
        /// sourceFile, which stays open until the next refresh or until the form closes.
        /// </summary>
        private CachedCsvReader cachedCsvReader;
        private StreamReader sourceFile;

        /// <summary>
        /// Raised after a new reader is created but before the mapping grid is reloaded. Handlers
        /// therefore see the new reader, but SourceColumnNames does not yet hold its columns.
        /// </summary>
        public event EventHandler CachedCsvReaderChanged;

        #region Constructors
        public ImportForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The view the records are imported into: "PersonnelView", "CoursesView" or
        /// "TranscriptView".
        /// </summary>
        public string RecordType
        {
            get { return recordType; }
            set
            {
                recordType = value;
                // Any value other than the two named views, null included, is treated as
                // personnel, both here and in destinationColumns.
                switch (value)
                {
                    case "CoursesView":
                        this.kryptonHeader1.Values.Heading = "Import Courses";
                        break;
                    case "TranscriptView":
                        this.kryptonHeader1.Values.Heading = "Import Training Records";
                        break;
                    default:
                        this.kryptonHeader1.Values.Heading = "Import Personnel";
                        break;
                }
            }
        }

        /// <summary>
        /// The reader of the import file; null until a file has been loaded.
        /// </summary>
        public CachedCsvReader CachedCsvReader
        {
            get { return cachedCsvReader; }
        }

        /// <summary>
        /// Read from the mapping grid, not from the file, in row order. DestinationColumnNames
        /// holds the field chosen for each row, or "[None]" when the column is not imported.
        /// </summary>
        public ArrayList SourceColumnNames
        {
            get { return importFieldMapping1.SourceColumns; }
        }

        public ArrayList DestinationColumnNames
        {
            get { return importFieldMapping1.DestinationColumns; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reads the import file again with the settings of the source tab, then tells the tabs.
        /// </summary>
        public void RefreshCachedCsvReader()
        {
            // With equal characters the method returns before anything is closed, so the previous
            // file and reader stay in use.
            if (importDataSource1.FieldDelimiter == importDataSource1.TextQualifier)
            {
                MessageBoxInformation.Show("The field delimiter and the text qualifier must be different characters.", "Import file format");
                return;
            }
            // The old reader is closed before the same file, or another one, is opened again.
            closeSourceFile();
            sourceFile = new StreamReader(importDataSource1.FileName);
            cachedCsvReader = new CachedCsvReader(sourceFile, importDataSource1.HasHeaders, importDataSource1.FieldDelimiter, importDataSource1.TextQualifier);
            if (CachedCsvReaderChanged != null)
            {
                CachedCsvReaderChanged(this, EventArgs.Empty);
            }

            // Without headers the columns get made-up names: a file with three fields gives
            // column0, column1 and column2. These names match a field only through a saved
            // template, or if a field has such a name.
            string[] sourceColumns = cachedCsvReader.GetFieldHeaders();
            if (!importDataSource1.HasHeaders)
            {
                sourceColumns = new string[cachedCsvReader.FieldCount];
                for (int i = 0; i < sourceColumns.Length; i++)
                {
                    sourceColumns[i] = "column" + i;
                }
            }
            // The template ID comes from the import tab, so a saved mapping for the chosen
            // template is applied.
            importFieldMapping1.LoadFieldMapping(sourceColumns, destinationColumns, importProcess1.ImportTemplateID);
        }

        public void SelectFieldMappingTab()
        {
            tabControlImport.SelectedTab = tabPageFieldMapping;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The fields of the record type that can be imported.
        /// </summary>
        private string[] destinationColumns
        {
            get
            {
                // Each record type has its own importer class that holds the importable field
                // names.
                switch (RecordType)
                {
                    case "CoursesView":
                        return CourseImporter.ImportColumns;
                    case "TranscriptView":
                        return ClassSessionImporter.ImportColumns;
                    default:
                        return PersonnelImporter.ImportColumns;
                }
            }
        }

        private void closeSourceFile()
        {
            // The null check makes a second close, such as on form close after a refresh, do
            // nothing.
            if (sourceFile != null)
            {
                sourceFile.Close();
                sourceFile = null;
            }
        }
        #endregion

        #region Event Handlers
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The import tab is shown first, and the import then runs.
            tabControlImport.SelectedTab = tabPageImport;
            importProcess1.Import();
        }

        private void kryptonButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp("Import.htm");
        }

        private void ImportForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            closeSourceFile();
        }
        #endregion

        #region Designer generated code
        private System.Windows.Forms.TabControl tabControlImport;
        private System.Windows.Forms.TabPage tabPageSource;
        private ImportDataSource importDataSource1;
        private System.Windows.Forms.TabPage tabPageFieldMapping;
        private System.Windows.Forms.TabPage tabPageImport;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;

        /// <summary>
        /// The Import button has no DialogResult and the form has no AcceptButton. Clicking Import
        /// therefore does not close the form, and pressing Enter does not start an import.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlImport = new System.Windows.Forms.TabControl();
            this.tabPageSource = new System.Windows.Forms.TabPage();
            this.importDataSource1 = new TelreRo.TrainingManager.UserControls.ImportDataSource();
            this.tabPageFieldMapping = new System.Windows.Forms.TabPage();
            this.importFieldMapping1 = new TelreRo.TrainingManager.UserControls.ImportFieldMapping();
            this.tabPageImport = new System.Windows.Forms.TabPage();
            this.importProcess1 = new TelreRo.TrainingManager.UserControls.ImportProcess();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelMiddle.SuspendLayout();
            this.panelBottomLeft.SuspendLayout();
            this.tabControlImport.SuspendLayout();
            this.tabPageSource.SuspendLayout();
            this.tabPageFieldMapping.SuspendLayout();
            this.tabPageImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Size = new System.Drawing.Size(484, 50);
            this.kryptonHeader1.Values.Description = "Imports records from a comma separated (.csv) file.";
            this.kryptonHeader1.Values.Heading = "Import Personnel";
            this.kryptonHeader1.Values.Image = null;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOk.Values.Text = "Import";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Close";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.tabControlImport);
            this.panelMiddle.Padding = new System.Windows.Forms.Padding(4);
            this.panelMiddle.Size = new System.Drawing.Size(484, 366);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            // 
            // tabControlImport
            // 
            this.tabControlImport.Controls.Add(this.tabPageSource);
            this.tabControlImport.Controls.Add(this.tabPageFieldMapping);
            this.tabControlImport.Controls.Add(this.tabPageImport);
            this.tabControlImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlImport.Name = "tabControlImport";
            this.tabControlImport.SelectedIndex = 0;
            this.tabControlImport.TabIndex = 0;
            // 
            // tabPageSource
            // 
            this.tabPageSource.Controls.Add(this.importDataSource1);
            this.tabPageSource.Name = "tabPageSource";
            this.tabPageSource.Text = "Import Source";
            this.tabPageSource.UseVisualStyleBackColor = true;
            // 
            // importDataSource1
            // 
            this.importDataSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importDataSource1.Name = "importDataSource1";
            this.importDataSource1.TabIndex = 0;
            // 
            // tabPageFieldMapping
            // 
            this.tabPageFieldMapping.Controls.Add(this.importFieldMapping1);
            this.tabPageFieldMapping.Name = "tabPageFieldMapping";
            this.tabPageFieldMapping.Text = "Field Mapping";
            this.tabPageFieldMapping.UseVisualStyleBackColor = true;
            // 
            // importFieldMapping1
            // 
            this.importFieldMapping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importFieldMapping1.Name = "importFieldMapping1";
            this.importFieldMapping1.TabIndex = 0;
            // 
            // tabPageImport
            // 
            this.tabPageImport.Controls.Add(this.importProcess1);
            this.tabPageImport.Name = "tabPageImport";
            this.tabPageImport.Text = "Import";
            this.tabPageImport.UseVisualStyleBackColor = true;
            // 
            // importProcess1
            // 
            this.importProcess1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importProcess1.Name = "importProcess1";
            this.importProcess1.OverwriteMatchingRecords = false;
            this.importProcess1.TabIndex = 0;
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 14);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 0;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // ImportForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 466);
            this.Name = "ImportForm";
            this.Text = "Training Manager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportForm_FormClosed);
            this.panelMiddle.ResumeLayout(false);
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            this.tabControlImport.ResumeLayout(false);
            this.tabPageSource.ResumeLayout(false);
            this.tabPageSource.PerformLayout();
            this.tabPageFieldMapping.ResumeLayout(false);
            this.tabPageImport.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
