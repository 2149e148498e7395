/*
 * Shows one person's training transcript in a grid on a personnel form, with toolbar buttons to
 * add a record, preview a report and export the grid. Grid clicks open the training record form
 * through TrainingRecordFormPresenter in Edit or New mode. Deletes remove the selected records
 * after confirmation and then reload the grid. A static Transcript.TranscriptChanged subscription
 * merges saved records into the grid's bound table, so edits show without a full reload. Every row
 * add or remove rewrites the row count into the owning tab page text. The control must sit on a
 * PersonnelForm as its top-level control, because PersonnelID, LoadGridData and the presenter
 * calls all cast to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls.Reports;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelTranscript : UserControl
    {
        /// <summary>
        /// Assigned from outside through TabPageControl. The row-count handlers pass it to
        /// Utilities.AddNumberToTabPageText, so it should be set before rows are bound.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageControl;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private PersonnelTranscriptGrid personnelTranscriptGrid1;
        private ToolStripButton toolStripButtonNewTranscriptEntry;
        private ToolStripButton toolStripButtonPreviewTranscriptReport;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportTranscript;
        public PersonnelTranscript()
        {
            InitializeComponent();
            this.Grid.ItemClicked += new EventHandler(Grid_ItemClicked);
            this.Grid.DeleteItemClicked += new EventHandler(Grid_DeleteItemClicked);
            this.Grid.NewItemClicked += new EventHandler(Grid_NewItemClicked);
            // Both row handlers recount the whole grid instead of using the event's row count.
            // With 5 rows and one removed, the tab text gets 4.
            this.Grid.GridView.RowsAdded += new DataGridViewRowsAddedEventHandler(GridView_RowsAdded);
            this.Grid.GridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(GridView_RowsRemoved);

            // The event is static, so this subscription would keep the control reachable after it
            // closes; Dispose removes it.
            Transcript.TranscriptChanged += new EventHandler(Transcript_TranscriptChanged);
        }

        private void GridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Utilities.AddNumberToTabPageText(this.TabPageControl, this.Grid.GridView.Rows.Count);
        }

        private void GridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Utilities.AddNumberToTabPageText(this.TabPageControl, this.Grid.GridView.Rows.Count);
        }

        private void Grid_NewItemClicked(object sender, EventArgs e)
        {
            openNewTrainingRecordForm();
        }

        private void openNewTrainingRecordForm()
        {
            // -1 is passed as the record ID in New mode. The cast throws if the control is not
            // hosted on a PersonnelForm.
            TrainingRecordFormPresenter.openTrainingRecordForm((PersonnelForm)this.TopLevelControl, FormMode.New, -1);
        }

        private void Grid_DeleteItemClicked(object sender, EventArgs e)
        {
            if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete this training record?", "Confirm delete") == DialogResult.Yes)
            {
                // The grid raises this event with the selected row collection as sender. Each
                // row's bound DataRowView supplies TRANSCRIPTID, and each record is deleted with
                // its own query and save. An access-denied result on one record shows a message
                // and the loop carries on with the rest.
                foreach (DataGridViewRow row in (DataGridViewSelectedRowCollection)sender)
                {
                    deleteTranscriptRecord(Convert.ToInt32(((DataRowView)row.DataBoundItem)["TRANSCRIPTID"].ToString()));
                }
                // The grid is reloaded once after all deletes, so it shows what remains in the
                // database.
                LoadGridData();
            }
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the report preview window once it closes. Any exception during disposal
                // is swallowed.
                if (sender != null)((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)sender).Dispose();
            }
            catch { }
        }

        public PersonnelTranscriptGrid Grid
        {
            get
            {
                return this.personnelTranscriptGrid1;
            }
        }

        public System.Windows.Forms.TabPage TabPageControl
        {
            get { return tabPageControl; }
            set { tabPageControl = value; }
        }

        /// <summary>
        /// Loads every Transcript row with the given ID and marks each one deleted. The loop starts
        /// from the current row after Load and advances with MoveNext, then saves once. If no row
        /// matches, nothing is saved.
        /// </summary>
        private static void deleteTranscriptRecord(int transcriptID)
        {
            Transcript transcript = new Transcript();
            transcript.Where.TranscriptID.Value = transcriptID;
            transcript.Where.TranscriptID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            transcript.Query.Load();
            if (transcript.RowCount > 0)
            {
                do
                {
                    transcript.MarkAsDeleted();
                }
                while (transcript.MoveNext());
                // Only TrainingRecordAccessDeniedException is handled here; any other save failure
                // propagates to the delete handler.
                try
                {
                    transcript.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                }
            }
        }

        /// <summary>
        /// Only the New Record button is switched; preview and export stay available either way.
        /// </summary>
        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            this.toolStripButtonNewTranscriptEntry.Enabled = allowTrainingRecordsAdminFunctions;
        }

        private void Transcript_TranscriptChanged(object sender, EventArgs e)
        {
            if (sender == null) return;

            Transcript transcript = (Transcript)sender;
            if (transcript == null) throw new ApplicationException("Null Transcript");

            // A transcript with no rows has nothing to merge.
            if (transcript.RowCount != 0)
            {
                TranscriptView transcriptView = new TranscriptView();
                transcriptView.Where.TRANSCRIPTID.Value = transcript.TranscriptID;
                transcriptView.Where.TRANSCRIPTID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                // A record of another person (a classmate saved from the class session form) loads
                // no row, so nothing is merged into this person's list.
                transcriptView.Where.PERSONNELID.Value = PersonnelID;
                transcriptView.Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                transcriptView.Query.Load();
                // The same post-processing as LoadGridData is applied, so merged rows carry the
                // same computed completion date and begin-date column as the rows already in the
                // grid.
                transcriptView.UpdateCompletionDateBasedOnStatus();
                transcriptView.AddBeginDateColumn();

                if (this.Grid == null) throw new ApplicationException("Null Grid");
                if (this.Grid.DataSource == null) throw new ApplicationException("Null Grid.DataSource");

                DataView dataView = (DataView)this.Grid.DataSource;
                // Both tables are keyed on TRANSCRIPTID so Merge can match rows. With
                // preserveChanges false, an existing row takes the incoming values; a new ID is
                // appended. For example, if the grid holds 3 and 7, a saved 7 updates that row and
                // a saved 9 adds one. MissingSchemaAction.Ignore drops incoming columns the grid
                // table lacks.
                dataView.Table.PrimaryKey = new DataColumn[] { dataView.Table.Columns["TRANSCRIPTID"] };
                transcriptView.DefaultView.Table.PrimaryKey = new DataColumn[] { transcriptView.DefaultView.Table.Columns["TRANSCRIPTID"] };
                dataView.Table.Merge(transcriptView.DefaultView.Table, false,
                    MissingSchemaAction.Ignore);
            }
        }

        private void Grid_ItemClicked(object sender, EventArgs e)
        {
            // The sender is the clicked row's DataRowView.
            int transcriptID = Convert.ToInt32(((DataRowView)sender)["TRANSCRIPTID"].ToString());
            TrainingRecordFormPresenter.openTrainingRecordForm((PersonnelForm)this.TopLevelControl, FormMode.Edit, transcriptID);
        }

        private void PersonnelTranscript_Load(object sender, EventArgs e)
        {
        }

        private void toolStripButtonExportTranscript_Click(object sender, EventArgs e)
        {
            this.Grid.ExportData();
        }

        private void toolStripButtonPreviewTranscriptReport_Click(object sender, EventArgs e)
        {
            loadTranscriptReport();
        }

        private void toolStripButtonNewTranscriptEntry_Click(object sender, EventArgs e)
        {
            openNewTrainingRecordForm();
        }

        public int PersonnelID
        {
            // Read from the form on every access, so it follows whatever person the form currently
            // holds.
            get { return ((PersonnelForm)this.TopLevelControl).PersonnelID; }
        }

        public void LoadGridData()
        {
            TranscriptView transcriptView = new TranscriptView();
            transcriptView.Where.PERSONNELID.Value = PersonnelID;
            transcriptView.Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            transcriptView.Query.Load();
            transcriptView.UpdateCompletionDateBasedOnStatus();
            transcriptView.AddBeginDateColumn();

            ((PersonnelForm)this.TopLevelControl).TranscriptDataSource = transcriptView;
        }

        private void loadTranscriptReport()
        {
            // The check uses the grid's current rows, not a fresh database count.
            if (this.Grid.GridView.Rows.Count < 1)
            {
                string message = "This person does not have any training records.";
                string caption = "No data";
                MessageBoxInformation.Show(message, caption);
                return;
            }

            // The finally block restores the default cursor even if the query or the preview
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The report runs its own query for this person instead of reusing the grid's
                // table. Unlike the grid load, it adds no begin-date column.
                TranscriptView transcriptView = new TranscriptView();
                transcriptView.Where.PERSONNELID.Value = PersonnelID;
                transcriptView.Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                transcriptView.Query.Load();
                transcriptView.UpdateCompletionDateBasedOnStatus();
                transcriptView.Sort = "PERSONNELDISPLAYNAME ASC, COMPLETIONDATE DESC";

                TranscriptReport report = new TranscriptReport();

                report.DataSource = transcriptView.DefaultView.Table;
                report.DataMember = transcriptView.DefaultView.Table.TableName;

                // No filter applies here, since all of this person's records are included.
                report.FilterLabel.Text = " ";
                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                // Page height and width come from the report defaults after PaperKind is set.
                // SizeControlsToFitWidth comes last so it lays out against the final width.
                report.PageHeight = report.DefaultPageHeight;
                report.PageWidth = report.DefaultPageWidth;
                report.SizeControlsToFitWidth();

                DevExpress.XtraPrinting.PrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(report);
                // The preview window is hooked to PreviewForm_FormClosed, which disposes it when
                // closed.
                printTool.PreviewForm.FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);
                printTool.PreviewForm.SaveState = ReportUserControl.SaveReportState;
                printTool.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing with a new delegate works because delegates with the same target and
            // method compare equal.
            Transcript.TranscriptChanged -= new EventHandler(Transcript_TranscriptChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewTranscriptEntry = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreviewTranscriptReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportTranscript = new System.Windows.Forms.ToolStripButton();
            this.personnelTranscriptGrid1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelTranscriptGrid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewTranscriptEntry,
            this.toolStripButtonPreviewTranscriptReport,
            this.toolStripButtonExportTranscript});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(569, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewTranscriptEntry
            // 
            this.toolStripButtonNewTranscriptEntry.Image = global::TelreRo.TrainingManager.Properties.Resources.NewDocument16;
            this.toolStripButtonNewTranscriptEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewTranscriptEntry.Name = "toolStripButtonNewTranscriptEntry";
            this.toolStripButtonNewTranscriptEntry.Size = new System.Drawing.Size(87, 22);
            this.toolStripButtonNewTranscriptEntry.Text = "New Record";
            this.toolStripButtonNewTranscriptEntry.Click += new System.EventHandler(this.toolStripButtonNewTranscriptEntry_Click);
            // 
            // toolStripButtonPreviewTranscriptReport
            // 
            this.toolStripButtonPreviewTranscriptReport.Image = global::TelreRo.TrainingManager.Properties.Resources.preview16;
            this.toolStripButtonPreviewTranscriptReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPreviewTranscriptReport.Name = "toolStripButtonPreviewTranscriptReport";
            this.toolStripButtonPreviewTranscriptReport.Size = new System.Drawing.Size(100, 22);
            this.toolStripButtonPreviewTranscriptReport.Text = "Preview Report";
            this.toolStripButtonPreviewTranscriptReport.Click += new System.EventHandler(this.toolStripButtonPreviewTranscriptReport_Click);
            // 
            // toolStripButtonExportTranscript
            // 
            this.toolStripButtonExportTranscript.Image = global::TelreRo.TrainingManager.Properties.Resources.Export22a;
            this.toolStripButtonExportTranscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportTranscript.Name = "toolStripButtonExportTranscript";
            this.toolStripButtonExportTranscript.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExportTranscript.Text = "Export";
            this.toolStripButtonExportTranscript.Click += new System.EventHandler(this.toolStripButtonExportTranscript_Click);
            // 
            // personnelTranscriptGrid1
            // 
            this.personnelTranscriptGrid1.BackColor = System.Drawing.Color.White;
            this.personnelTranscriptGrid1.DataSource = null;
            this.personnelTranscriptGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personnelTranscriptGrid1.GridID = -1;
            this.personnelTranscriptGrid1.GridItemType = "Item";
            this.personnelTranscriptGrid1.IncludeDefaultContextMenu = true;
            this.personnelTranscriptGrid1.Location = new System.Drawing.Point(0, 25);
            this.personnelTranscriptGrid1.Name = "personnelTranscriptGrid1";
            this.personnelTranscriptGrid1.RecordType = "Record";
            this.personnelTranscriptGrid1.Size = new System.Drawing.Size(569, 343);
            this.personnelTranscriptGrid1.TabIndex = 1;
            // 
            // PersonnelTranscript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.personnelTranscriptGrid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PersonnelTranscript";
            this.Size = new System.Drawing.Size(569, 368);
            this.Load += new System.EventHandler(this.PersonnelTranscript_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// A GridBase subclass with an empty component container. The transcript control casts its
    /// DataSource to DataView, so it should be bound to a DataView.
    /// </summary>
    public class PersonnelTranscriptGrid : TelreRo.TrainingManager.UserControls.GridBase
    {
        private System.ComponentModel.IContainer components;
        public PersonnelTranscriptGrid()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
