/*
 * Hosts a person's training plan: a tool strip above a grid of that person's assignments, inside
 * an enclosing PersonnelForm that several members cast TopLevelControl to. Grid clicks and tool
 * strip buttons open the assignment form, delete records or build a required-training report.
 * After a confirmed delete, or an assignment form closed with OK, loadGridData hands a fresh
 * RequiredCourses_All to the form rather than to the grid. Row count changes from the grid are
 * only stored in fields, and the tab caption is rewritten later, on the next Application.Idle
 * pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.Reports.ReportUserControls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls.Reports;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelTrainingPlan : UserControl

{
        /// <summary>
        /// Progress window for the report build. It is created in loadRequiredTrainingReport and
        /// read by requiredCourseData_StatusValueUpdated, which is why it is a field and not a
        /// local.
        /// </summary>
        StatusMeterForm statusMeterForm;
        private TabPage tabPageControl;
        /// <summary>
        /// Latest row count waiting to be written to the tab caption. tabPageCountChanged marks it
        /// as pending, so several row events that arrive before an idle pass lead to a single
        /// caption update.
        /// </summary>
        private int tabPageCount;
        private bool tabPageCountChanged;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNewPlanEntry;
        private ToolStripButton toolStripButtonPrintTrainingPlan;
        private ToolStripButton toolStripButtonExport;
        private PersonnelTrainingPlanGrid personnelTrainingPlanGrid1;


        public PersonnelTrainingPlan()
        {
            InitializeComponent();
            personnelTrainingPlanGrid1.ItemClicked += personnelTrainingPlanGrid1_ItemClicked;
            personnelTrainingPlanGrid1.DeleteItemClicked += personnelTrainingPlanGrid1_DeleteItemClicked;
            personnelTrainingPlanGrid1.NewItemClicked += personnelTrainingPlanGrid1_NewItemClicked;
            personnelTrainingPlanGrid1.GridView.RowsAdded += GridView_RowsAdded;
            personnelTrainingPlanGrid1.GridView.RowsRemoved += GridView_RowsRemoved;
            // Mono binds rows without raising RowsAdded; the grid passes on a changed count.
            personnelTrainingPlanGrid1.RowCountChanged += Grid_RowCountChanged;
            // Application.Idle is a static event, so this subscription keeps the control reachable
            // until Dispose removes it.
            Application.Idle += Application_Idle;
        }

        void Application_Idle(object sender, EventArgs e)
        {
            // The caption is rewritten only when a count arrived since the last idle pass.
            // Clearing the flag stops the text from being rebuilt on every idle message.
            if (tabPageCountChanged)
            {
                Common.Utilities.AddNumberToTabPageText(TabPageControl, tabPageCount);
                tabPageCountChanged = false;
            }
        }

        void GridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Reads the whole grid count rather than subtracting e.RowCount, so the stored value
            // stays right when several removal events arrive before the next idle pass.
            tabPageCount = Grid.GridView.Rows.Count;
            tabPageCountChanged = true;
        }

        void Grid_RowCountChanged(object sender, EventArgs e)
        {
            // The grid raises this event with the new count as the sender, so the sender itself is
            // converted to the number. A sender that cannot be converted throws here.
            tabPageCount = Convert.ToInt32(sender);
            tabPageCountChanged = true;
        }

        void GridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            tabPageCount = Grid.GridView.Rows.Count;
            tabPageCountChanged = true;
        }

        void personnelTrainingPlanGrid1_NewItemClicked(object sender, EventArgs e)
        {
            openNewAssignmentForm();
        }

        void personnelTrainingPlanGrid1_DeleteItemClicked(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes. The sender is the grid's selected
            // row collection, so every selected row is passed on by its TRAININGTEMPLATEITEMID.
            if (MessageBoxYesNoQuestion.Show("Are you sure you want to delete this training assignment?", "Confirm delete") == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in (DataGridViewSelectedRowCollection) sender)
                {
                     // Group or job role rows are refused inside deleteAssignmentRecord, with one
                     // message per refused row. Individual rows in the same selection are still
                     // deleted.
                     deleteAssignmentRecord(Convert.ToInt32(((DataRowView)row.DataBoundItem)["TRAININGTEMPLATEITEMID"].ToString()));
                }

                // Reloads once after the whole selection, so the grid shows the deletions and the
                // refusals together.
                loadGridData();
            }
        }

        void personnelTrainingPlanGrid1_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                // The sender is the clicked row's DataRowView. REQTYPE is trimmed before the
                // compare, so a padded value such as 'Individual ' still counts as Individual.
                string assignmentType = ((DataRowView)sender)["REQTYPE"].ToString();
                int templateItemID = Convert.ToInt32(((DataRowView)sender)["TRAININGTEMPLATEITEMID"].ToString());
                if (assignmentType.Trim() != "Individual")
                {
                    string noEdit = "Edit option not available";
                    MessageBoxInformation.Show("'Group' and 'Job Role' type Assignments can be edited on the 'Main' Assignments tab. You may only edit 'Individual' type Assignments on the Personnel form.", noEdit);
                    return;
                }
                // Opens the form in edit mode with the type and person locked, so only this
                // person's individual assignment can change. The grid is reloaded only when the
                // dialog returns OK.
                AssignmentForm editAssignmentForm = AssignmentFormPresenter.openAssignmentForm((PersonnelForm)TopLevelControl, FormMode.Edit, assignmentType, false, templateItemID);              
                editAssignmentForm.AssignmentTypeEnabled = false;
                editAssignmentForm.PersonnelSelectionEnabled = false;
                if ((editAssignmentForm != null) && (editAssignmentForm.ShowDialog() == DialogResult.OK))
                {                                        
                    loadGridData();
                }
                editAssignmentForm.Dispose();
            }
            catch (NullReferenceException)
            {
                // A null reference anywhere in the edit path ends up here. The grid is reloaded
                // instead of the error reaching the user.
                loadGridData();
            }
        }

        private void toolStripButtonNewPlanEntry_Click(object sender, EventArgs e)
        {
            openNewAssignmentForm();
        }

        private void toolStripButtonPrintTrainingPlan_Click(object sender, EventArgs e)
        {
            

            // With no rows there is no PersonnelID to read from the grid, so the report is not
            // built.
            if (Grid.GridView.Rows.Count < 1)
            {
                string noData = "This person does not have any training assignments.";
                string noDataTitle = "No data";
                MessageBoxInformation.Show(noData, noDataTitle);
                return ;
            }
            // The person ID comes from the first grid row's PersonnelID column, not from the
            // PersonnelID property, so the report follows the plan that is actually loaded.
            var requiredCourseData = new BLL.RequiredCoursesAllWithRequiredVersion(Convert.ToInt32(((DataRowView)Grid.GridView.Rows[0].DataBoundItem)["PersonnelID"].ToString()));
            loadRequiredTrainingReport(requiredCourseData);
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            Grid.ExportData();
        }

        void requiredCourseData_StatusValueUpdated(object sender, EventArgs e)
        {
            // The increment is skipped when the meter is null or already being disposed.
            if (statusMeterForm != null && !statusMeterForm.Disposing)
            {
                statusMeterForm.Increment(1);
            }
        }

        void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the preview form once it closes, so the form is not kept alive. Any
                // exception raised during disposal is swallowed.
                if (sender != null)
                    ((PrintPreviewFormEx)sender).Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only individual assignments can be deleted here, matching the 'Individual' rule in the message.
        /// If no row matches the ID, nothing happens.
        /// </summary>
        static void deleteAssignmentRecord(int templateItemID)
        {
            // Loads every TrainingTemplateItems row whose TrainingTemplateItemID equals the given
            // ID.
            TrainingTemplateItems records = new TrainingTemplateItems();
            records.Where.TrainingTemplateItemID.Value = templateItemID;
            records.Where.TrainingTemplateItemID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            records.Query.Load();
            if (records.RowCount > 0)
            {
                // The type check reads only the current row after loading, which is the first
                // match. A non-personnel type there stops the whole delete with a message.
                if (records.TemplateType_ID != (int)TrainingTemplateItems.AssignMentTypes.Personnel)
                {
                    string noDelete = "Delete option not available";
                    MessageBoxInformation.Show("'Group' and 'Job Role' type Assignments can be deleted on the 'Main' Assignments tab. You may only delete or edit 'Individual' type Assignments on the Personnel form.", noDelete);
                    return;
                }
                try
                {
                    // A do-while is safe here because the RowCount check guarantees a current row.
                    // Each loaded row is marked, and then all of them are written in one Save.
                    do
                    {
                        records.MarkAsDeleted();
                    } while (records.MoveNext());
                    records.Save();
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    // An access-denied failure from Save shows the standard message. Nothing is
                    // reloaded here; the caller reloads after the loop.
                    Authorization.DisplayAccessDeniedMessage();
                }
            }
        }

        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            // Only the New Assignment button is switched. The grid's edit and delete events are
            // not affected by this setting.
            toolStripButtonNewPlanEntry.Enabled = allowTrainingRecordsAdminFunctions;
        }

        public int PersonnelID
        {
            // Returns -1 while the form's record is a new, unsaved row (RowState Added), so
            // callers can tell that nothing is stored for this person yet.
            get { return ((PersonnelForm) TopLevelControl).DataSource.RowState == DataRowState.Added ? -1 : ((PersonnelForm) TopLevelControl).PersonnelID; }
        }

        private void loadGridData()
        {
            // The loaded data is passed to the form's TrainingPlanDataSource property rather than
            // being bound to the grid here.
            RequiredCourses_All data = new RequiredCourses_All();
            data.LoadByPersonnelID(PersonnelID, true);
            ((PersonnelForm)TopLevelControl).TrainingPlanDataSource = data;
        }

        public PersonnelTrainingPlanGrid Grid
        {
            get
            {
                return personnelTrainingPlanGrid1;
            }
        }

        private void openNewAssignmentForm()
        {
            // For a new person the record is saved first, so the assignment has a stored person ID
            // to use. A failed save aborts before the form opens.
            if (PersonnelID == -1 && !PersonnelFormPresenter.SavePersonnelForm((PersonnelForm)TopLevelControl))
            {
                return;
            }

            // The ID is then checked against the database. An empty name-and-number string means
            // the record is gone, and a non-active status blocks new assignments.
            if (string.IsNullOrEmpty(BLL.Personnel.GetPersonnelNameAndNumberByID(PersonnelID)))
            {
                string notOnFileTitle = "Record not found.";
                MessageBoxInformation.Show("The current personnel record could not be found in the database. It may have been previously deleted.", notOnFileTitle);
                return;
            }
            else if (!personnelIsActive(PersonnelID))
            {
                string cantEdit = "Inactive Personnel";
                MessageBoxInformation.Show("New Training Assignments can not be added to personnel whose status is set to 'Inactive'", cantEdit);
                return;
            }
            // The form opens in New mode, fixed to the Individual type with ID -1, and its type
            // and person cannot be changed. The plan reloads only when the dialog returns OK.
            AssignmentForm newAssignForm = AssignmentFormPresenter.openAssignmentForm((PersonnelForm)TopLevelControl, FormMode.New, "Individual", false, -1);
            newAssignForm.AssignmentTypeEnabled = false;
            newAssignForm.PersonnelSelectionEnabled = false;
            if ((newAssignForm != null) && (newAssignForm.ShowDialog() == DialogResult.OK))
            {
                loadGridData();
            }
            newAssignForm.Dispose();
        }

        private bool personnelIsActive(int personnelID)
        {
            BLL.Personnel person = new BLL.Personnel();
            person.LoadByPrimaryKey(personnelID);
            // Only the Active status passes, so any other Status_ID counts as inactive.
            return person.Status_ID == (int)BLL.Personnel.Status.Active;
        }

        private void loadRequiredTrainingReport(RequiredCoursesAllWithRequiredVersion requiredCourseData)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string statusMessage = "Please wait while Training Manager calculates the training status.";
                // The meter's maximum is the number of course rows, and each StatusValueUpdated
                // event adds one step to it.
                statusMeterForm = new StatusMeterForm(requiredCourseData.RowCount, statusMessage);
                statusMeterForm.Show();
                statusMeterForm.Refresh();

                // The handler is attached before UpdateForStatusReport runs, so progress events
                // raised during that call reach the meter.
                requiredCourseData.StatusValueUpdated += requiredCourseData_StatusValueUpdated;
                requiredCourseData.UpdateForStatusReport();
                requiredCourseData.AddCourseNameAndNumberColumn();
                var report = new RequiredTrainingByPersonReport();
                report.DataSource = requiredCourseData.DefaultView.Table;
                report.DataMember = requiredCourseData.DefaultView.Table.TableName;
                report.FilterLabel.Text = " ";
                // The page size is taken from the report's defaults for the configured paper kind.
                // The controls are then resized to fit that width.
                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                report.PageHeight = report.DefaultPageHeight;
                report.PageWidth = report.DefaultPageWidth;
                report.SizeControlsToFitWidth();

                Cursor.Current = Cursors.Default;
                // The meter and the wait cursor are cleared before ShowPreview, so the progress
                // window is gone while the preview is open. The finally block clears them again if
                // any step throws.
                statusMeterForm.Close();
                PrintTool previewTool = new ReportPrintTool(report);
                previewTool.PreviewForm.FormClosed += new FormClosedEventHandler(PreviewForm_FormClosed);
                previewTool.PreviewForm.SaveState = ReportUserControl.SaveReportState;
                previewTool.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                statusMeterForm.Close();
            }
        }

        private int getIntFromText(String textInt)
        {
            // Null or empty text maps to -1. Any other text goes through Convert.ToInt32, which
            // throws on non-numeric input such as 'abc'.
            if (String.IsNullOrEmpty(textInt))
            {
                return -1;
            }
            return Convert.ToInt32(textInt);
        }

        public TabPage TabPageControl
        {
            get { return tabPageControl; }
            set { tabPageControl = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // The Idle handler is removed whether or not disposing is true, so the static event no
            // longer holds this control.
            Application.Idle -= Application_Idle;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the tool strip. ToolStrip docks Top by default and later-added
        /// controls dock first, so the strip takes the top 25 pixels and the Fill grid takes the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonNewPlanEntry = new ToolStripButton();
            this.toolStripButtonPrintTrainingPlan = new ToolStripButton();
            this.toolStripButtonExport = new ToolStripButton();
            this.personnelTrainingPlanGrid1 = new PersonnelTrainingPlanGrid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonNewPlanEntry,
            this.toolStripButtonPrintTrainingPlan,
            this.toolStripButtonExport});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(626, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewPlanEntry
            // 
            this.toolStripButtonNewPlanEntry.Image = Resources.NewDocument16;
            this.toolStripButtonNewPlanEntry.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNewPlanEntry.Name = "toolStripButtonNewPlanEntry";
            this.toolStripButtonNewPlanEntry.Size = new Size(106, 22);
            this.toolStripButtonNewPlanEntry.Text = "New Assignment";
            this.toolStripButtonNewPlanEntry.Click += new EventHandler(this.toolStripButtonNewPlanEntry_Click);
            // 
            // toolStripButtonPrintTrainingPlan
            // 
            this.toolStripButtonPrintTrainingPlan.Image = Resources.preview16;
            this.toolStripButtonPrintTrainingPlan.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPrintTrainingPlan.Name = "toolStripButtonPrintTrainingPlan";
            this.toolStripButtonPrintTrainingPlan.Size = new Size(100, 22);
            this.toolStripButtonPrintTrainingPlan.Text = "Preview Report";
            this.toolStripButtonPrintTrainingPlan.Click += new EventHandler(this.toolStripButtonPrintTrainingPlan_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = Resources.Export22a;
            this.toolStripButtonExport.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new Size(57, 22);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.Click += new EventHandler(this.toolStripButtonExport_Click);
            // 
            // personnelTrainingPlanGrid1
            // 
            this.personnelTrainingPlanGrid1.BackColor = Color.White;
            this.personnelTrainingPlanGrid1.DataSource = null;
            this.personnelTrainingPlanGrid1.Dock = DockStyle.Fill;
            this.personnelTrainingPlanGrid1.GridID = -1;
            this.personnelTrainingPlanGrid1.GridItemType = "Item";
            this.personnelTrainingPlanGrid1.IncludeDefaultContextMenu = true;
            this.personnelTrainingPlanGrid1.Location = new Point(0, 25);
            this.personnelTrainingPlanGrid1.Name = "personnelTrainingPlanGrid1";
            this.personnelTrainingPlanGrid1.RecordType = "Record";
            this.personnelTrainingPlanGrid1.Size = new Size(626, 376);
            this.personnelTrainingPlanGrid1.TabIndex = 1;
            // 
            // PersonnelTrainingPlan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.personnelTrainingPlanGrid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PersonnelTrainingPlan";
            this.Size = new Size(626, 401);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
}
}
