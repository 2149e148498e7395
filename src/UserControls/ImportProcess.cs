/*
 * Runs a CSV import from a user control that sits four parents below an ImportForm. It counts the
 * source records, picks an importer by the form's record type, wires the importer's events to the
 * counters, labels and progress bar, and then checks and runs the importer. State is shared
 * through static members of BusinessEntityImporterBase: the CSV reader, the source and destination
 * columns, and the error log. Import fills these before the importer checks the file. The file
 * also defines a grid that holds back a plain left mouse-down until the click, so a multi-row
 * selection survives a drag, and that collects integer IDs from the selected rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TelreRo.Common.Csv;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.Common;
using TelreRo.Common.Forms;
using MyGeneration.dOOdads;
using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.UserControls
{
	public partial class ImportProcess : UserControl
	{
		/// <summary>
		/// Set by updateSourceRecordCount and used as the progress bar's Maximum when an import
		/// starts.
		/// </summary>
		private int sourceFileRecordCount;
		private int importedrecords;
		private int skippedrecords;
		/// <summary>
		/// Has no label of its own; together with skippedrecords it decides whether the error-log
		/// button is shown after completion.
		/// </summary>
		private int skippedfields;

		/// <summary>
		/// Raised with null sender and args, and only when at least one record was imported.
		/// </summary>
		public event EventHandler ImportCompleted;

		public ImportProcess()
		{
			InitializeComponent();
			this.labelMessage.Text =
				"The import process cannot be undone. Be sure to backup your data prior to import using the menu item: File --> Backup. Confirm the settings on the Import Source and Field Mapping tabs, and then click the Import button below to begin.";

			// The log path lives in a static member, so every importer and the error-log button
			// use the same file under the common application data folder.
			BusinessEntityImporterBase.ImportErrorLog =
		new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TrainingManager\importerrors.txt");

		}

		/// <summary>
		/// Counts records by reading the cached reader from the start to the end. A
		/// NullReferenceException from MoveToStart is treated as no file selected, and the count
		/// stays 0. Example: a file with 3 data records gives a label of 3 and later a progress
		/// Maximum of 3.
		/// </summary>
		private void updateSourceRecordCount()
		{
			sourceFileRecordCount = 0;
			CachedCsvReader ccr = ((ImportForm)this.Parent.Parent.Parent.Parent).CachedCsvReader;
			try
			{
				ccr.MoveToStart();
			}
			catch (NullReferenceException)
			{
				MessageBoxInformation.Show("Select a valid import file to continue.", "Missing import file.");
				return;
			}
			while (ccr.ReadNextRecord())
			{
				sourceFileRecordCount++;
			}
			this.labelTotalRecordsToImport.Text = "Total number of records in source file: " +
				sourceFileRecordCount.ToString();
		}

		/// <summary>
		/// Passes as soon as any destination column is something other than "[None]". It shows a
		/// message and returns false only when all of them are "[None]" or the list is empty.
		/// </summary>
		private bool fieldMappingIsConfigured()
		{
			bool isConfigured = false;
			foreach (object o in BusinessEntityImporterBase.DestinationColumns)
			{
				if (o.ToString() != "[None]")
				{
					return true;
				}
			}
			MessageBoxInformation.Show("Please map at least one destination field on the Field Mappings tab.",
				"Missing Field Map");
			return isConfigured;
		}

		/// <summary>
		/// Casting Parent.Parent.Parent.Parent to ImportForm throws unless the control is nested
		/// exactly four levels inside that form.
		/// </summary>
		public void Import()
		{
			// show a warning if there are duplicate destination fields.
			if (((ImportForm)this.Parent.Parent.Parent.Parent).importFieldMapping1.FieldMappingContainsDuplicates(true))
			{
				((ImportForm)this.Parent.Parent.Parent.Parent).SelectFieldMappingTab();
				return;
			}

			// Resetting through the properties also resets their labels; skippedfields has no
			// property, so it is reset directly.
			importedRecords = 0;
			skippedRecords = 0;
			skippedfields = 0;

			bool overwrite = this.kryptonCheckBoxOverwrite.Checked;

			// Created before the try so the finally block always has an instance to detach from.
			// If RecordType matches no case below, this PersonnelImporter is the one used.
			IBusinessEntityImporter importer = new PersonnelImporter(overwrite);
			this.kryptonButtonImportErrors.Visible = false;
			try
			{
				
				// These statics must be set before CheckSourceFile and the ImportStarted handler
				// run, because both read from this shared state.
				BusinessEntityImporterBase.CsvFile =
					((ImportForm)this.Parent.Parent.Parent.Parent).CachedCsvReader;
				BusinessEntityImporterBase.SourceColumns =
					((ImportForm)this.Parent.Parent.Parent.Parent).SourceColumnNames;
				BusinessEntityImporterBase.DestinationColumns =
					((ImportForm)this.Parent.Parent.Parent.Parent).DestinationColumnNames;

				switch (((ImportForm)this.Parent.Parent.Parent.Parent).RecordType)
				{
					case "PersonnelView":
						importer = new PersonnelImporter(overwrite);
						break;
					case "CoursesView":
						importer = new CourseImporter(overwrite);
						break;
					case "TranscriptView":
						importer = new ClassSessionImporter(overwrite);
						break;
				}

				importer.RecordImported += importer_RecordImported;
				importer.RecordSkipped += importer_RecordSkipped;
				importer.ImportStarted += importer_ImportStarted;
				importer.ImportCompleted += importer_ImportCompleted;
				importer.FieldSkipped += importer_FieldSkipped;

				if (importer.CheckSourceFile())
				{
					bool confirmed = true;
					// Warnings alone do not stop the import; the user must answer Yes in the
					// confirmation dialog. Errors make CheckSourceFile return false instead.
					if (importer.SourceFileWarnings.Count > 0)
					{
						using (ImportConfirmation ic = new ImportConfirmation(importer))
						{
							confirmed = (ic.ShowDialog() == DialogResult.Yes);
						}
					}
					if (confirmed)
					{
						// Repaints the control before BeginImporting runs on the UI thread.
						this.Refresh();
						importer.BeginImporting();
					}

				}
				else
				{
					string caption = "Cannot begin import.";
					MessageBoxInformation.Show("Cannot begin importing due to field mapping or data issues." +
						Environment.NewLine + "Additional information: " + importer.SourceFileErrors, caption);
				}
			}

			catch (Exception ex)
			{
				// Any exception from setup, the dialog or BeginImporting ends here, including the
				// one thrown by importer_ImportStarted if it reaches this point. The message is
				// written to the shared error log.
				labelImportStatus.Text = "Import status: Failed.";
				ExceptionLogger.Log(ex.Message, BusinessEntityImporterBase.ImportErrorLog);
				this.kryptonButtonImportErrors.Visible = true;
			}
			finally
			{
				// Detaches the handlers on every path, including success, cancel and failure,
				// because each call builds a new importer.
				importer.ImportStarted -= importer_ImportStarted;
				importer.ImportCompleted -= importer_ImportCompleted;
				importer.RecordImported -= importer_RecordImported;
				importer.RecordSkipped -= importer_RecordSkipped;
				importer.FieldSkipped -= importer_FieldSkipped;

			}

		}

		/// <summary>
		/// Looks up the template whose name equals the form's RecordType and returns -1 when no row
		/// matches. Each read runs a database query.
		/// </summary>
		public int ImportTemplateID
		{
			get
			{
				string recordType = ((ImportForm)this.Parent.Parent.Parent.Parent).RecordType;
				ImportTemplates t = new ImportTemplates();
				t.Where.TemplateName.Value = recordType;
				t.Where.TemplateName.Operator = WhereParameter.Operand.Equal;
				t.Query.Load();
				if (t.RowCount > 0)
				{
					return t.ImportTemplateID;
				}
				else
				{
					return -1;
				}
			}
		}

		/// <summary>
		/// The setter updates the label and calls Application.DoEvents, so the count repaints while
		/// the import keeps the UI thread busy.
		/// </summary>
		private int importedRecords
		{
			get { return importedrecords; }
			set
			{
				importedrecords = value;
				this.labelImportedRecords.Text = "Imported records: " + importedRecords.ToString();
				Application.DoEvents();
			}
		}

		private int skippedRecords
		{
			get { return skippedrecords; }
			set
			{
				skippedrecords = value;
				this.labelSkippedRecords.Text = "Skipped records: " + skippedRecords.ToString();
				Application.DoEvents();
			}
		}

		public bool OverwriteMatchingRecords
		{
			get
			{
				return kryptonCheckBoxOverwrite.Checked;
			}
			set { kryptonCheckBoxOverwrite.Checked = value; }
		}


		/// <summary>
		/// The parent chain is walked here rather than in the constructor, where Parent is still
		/// null. A changed reader on the form triggers a recount.
		/// </summary>
		private void ImportProcess_Load(object sender, EventArgs e)
		{
			((ImportForm)this.Parent.Parent.Parent.Parent).CachedCsvReaderChanged +=
				ImportProcess_CachedCsvReaderChanged;
			
			try
			{
				this.updateSourceRecordCount();
			}
			
			catch (MissingFieldCsvException)
			{
				// Thrown while records are read during the count.
				string caption = "Missing field exception";
				MessageBoxInformation.Show("The input file appears to have a missing field.  This may" +
					" be caused by an invalid Text Qualifier in the .csv file.  For example, using a quote " +
					"text qualifier with data containing a quote.", caption);
				
			}
		}

		private void ImportProcess_CachedCsvReaderChanged(object sender, EventArgs e)
		{
			updateSourceRecordCount();
		}

		/// <summary>
		/// Opens the shared error log in the default browser. A missing file and a failure to open
		/// it get separate messages.
		/// </summary>
		private void kryptonButtonImportErrors_Click(object sender, EventArgs e)
		{
			try
			{
				if (File.Exists(
					BusinessEntityImporterBase.ImportErrorLog.FullName))
				{
					DefaultBrowser.Open(
							BusinessEntityImporterBase.ImportErrorLog.FullName);
				}
				else
				{
					MessageBoxInformation.Show(
							Application.ProductName + " was unable to find the error log.",
							"Missing error log");
				}
			}
			catch
			{
				MessageBoxInformation.Show(
					Application.ProductName + " was unable to open the error log.",
							"Unable to open log file");
			}
		}

		void importer_FieldSkipped(object sender, EventArgs e)
		{
			skippedfields++;
		}

		void importer_RecordSkipped(object sender, EventArgs e)
		{
			skippedRecords += 1;
		}

		void importer_RecordImported(object sender, EventArgs e)
		{
			// Only imported records advance the bar, so skipped records leave it short of Maximum.
			importedRecords += 1;
			this.progressBarImportProcess.Increment(1);
		}

		void importer_ImportCompleted(object sender, EventArgs e)
		{
			labelImportStatus.Text = "Import status: Completed.";
			if (importedRecords > 0 && ImportCompleted != null)
			{
				ImportCompleted(null, null);
			}
			
			// The button appears if even one record or field was skipped.
			if (skippedRecords + skippedfields > 0)
			{
				this.kryptonButtonImportErrors.Visible = true;
			}
			progressBarImportProcess.Visible = false;
			SchemaVersion.SetIndexStatistics();
		}

		void importer_ImportStarted(object sender, EventArgs e)
		{
			labelImportStatus.Text = "Import status: Importing...";
			// The mapping is saved under the current template ID before it is validated. Throwing
			// here, inside the importer's start event, is meant to stop the import.
			ImportTemplateItems.SaveFieldMapping(
						BusinessEntityImporterBase.SourceColumns, BusinessEntityImporterBase.DestinationColumns, ImportTemplateID);
			if (!fieldMappingIsConfigured())
			{
				throw new ApplicationException("Field mapping not configured.");
			}
			
			// set up progress bar
			progressBarImportProcess.Value = 0;
			progressBarImportProcess.Visible = true;
			// Example: with 3 counted records, Maximum is 3 and each RecordImported moves the bar
			// by one.
			progressBarImportProcess.Maximum = sourceFileRecordCount;
		}

		private void kryptonLinkLabelMoreInformation_LinkClicked(object sender, EventArgs e)
		{
			Program.OpenHelp("Import.htm"); 
		}

	}


	/// <summary>
	/// Holds back a plain left mouse-down so that pressing on a multi-row selection does not
	/// collapse it before a drag starts. The held-back press is replayed in OnMouseClick.
	/// </summary>
	class KZDataGridView : KryptonDataGridView
	{
		bool mouseDownEventSkipped = false;
		/// <summary>
		/// Updated only by key events, which reach the grid only while it has focus.
		/// </summary>
		bool ctrlOrShiftKeyDown = false;
		
		public KZDataGridView() : base()
		{
			
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks outside any row, or with Ctrl or Shift held, get the default handling
			// untouched.
			if (this.HitTest(e.X, e.Y).RowIndex < 0 ||
					ctrlOrShiftKeyDown)
			{
				base.OnMouseDown(e);
				return;
			}
            
			// With one row or none selected, the row under a left click is selected at once. A
			// right click does the same only when exactly one row is selected, which keeps a
			// multi-row selection for context menus.
			if (e.Button == System.Windows.Forms.MouseButtons.Right && this.SelectedRows.Count == 1 ||
				e.Button == System.Windows.Forms.MouseButtons.Left && this.SelectedRows.Count <= 1)
			{
				selectRowUnderMouse(e);
			}

			// Example: a left press on one of three selected rows is held back; only if the button
			// is released without dragging does OnMouseClick pass the press to the base grid.
			if (e.Clicks >= 2 &&
				this.SelectedRows.Count <= 1)
			{
				mouseDownEventSkipped = false;
				base.OnMouseDown(e);
			}
			else
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{	
					mouseDownEventSkipped = true;
				}
				else
				{
					mouseDownEventSkipped = false;
					base.OnMouseDown(e);
				}
			}
		}
		
		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			if (mouseDownEventSkipped)
			{
				mouseDownEventSkipped = false;
				base.OnMouseDown(e);
			}
			base.OnMouseClick(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					HitTestInfo ht = this.HitTest(e.X, e.Y);
					if (ht.RowIndex >= 0)
					{
						if (this.SelectedRows.Count > 1) // multiple rows
						{
							// Multiple selected rows are dragged as the selected-row collection; a
							// single selection drags the row under the pointer instead.
							this.DoDragDrop(new DataObject(this.SelectedRows),
								DragDropEffects.All);
						}
						else if (this.SelectedRows.Count == 1) // one row only
						{
							this.DoDragDrop(new DataObject(this.Rows[ht.RowIndex]),
								DragDropEffects.All);
						}
					}
				}
				base.OnMouseMove(e);
			}
			catch (ArgumentOutOfRangeException)
			{
				// do nothing: this error can occur when drag and drop object is not compatabile with the target.
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey)
			{
				ctrlOrShiftKeyDown = true;
			}

			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey)
			{
				ctrlOrShiftKeyDown = false;
			}
			base.OnKeyUp(e);
		}

		private IDataObject getDataObject()
		{
			return new DataObject(this.SelectedRows);
		}

		private void selectRowUnderMouse(MouseEventArgs e)
		{
			// Acts only on cell hits, not headers. Without Ctrl or Shift the previous selection is
			// cleared first.
			HitTestInfo ht = this.HitTest(e.X, e.Y);
			if (ht.Type == DataGridViewHitTestType.Cell)
			{
				if (!ctrlOrShiftKeyDown)
				{
					this.ClearSelection();
				}
				this.CurrentCell = this.Rows[ht.RowIndex].Cells[ht.ColumnIndex];
				this.Rows[ht.RowIndex].Selected = true;
			}
		}

		/// <summary>
		/// A null or empty column name falls back to the first column. Each selected row must be
		/// bound to a DataRowView, or the cast throws.
		/// </summary>
		public int[] SelectedRowIDs(string IDColumnName)
		{
			if (string.IsNullOrEmpty(IDColumnName))
			{
				IDColumnName = this.Columns[0].Name;
			}
			DataGridViewSelectedRowCollection selectedRows = this.SelectedRows;
			int[] ids = new int[selectedRows.Count];
			int counter = 0;
            
			foreach (DataGridViewRow row in selectedRows)
			{
				// Rows whose ID is DBNull are left out, but the array keeps the full selected
				// count. Example: three selected rows with IDs 5, null and 9 give [5, 9, 0].
				if (((DataRowView)row.DataBoundItem)[IDColumnName] != DBNull.Value)
				{
					ids[counter] = Convert.ToInt32(((DataRowView)row.DataBoundItem)[IDColumnName]);
					counter++;
				}
			}
            
			return ids;
		}
        
	}

	

}
