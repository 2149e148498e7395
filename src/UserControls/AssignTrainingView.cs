/*
 * Displays the training assignments grid with a toolbar, a header of four mutually exclusive
 * filter buttons (All, Group, Job Role, Individual) and one combo box for the filter value. The
 * view acts on nothing itself: it relays toolbar clicks, grid clicks and filter changes as its own
 * events. A listener then reads the current choice back through RequirementTypeFilter, ReqID and
 * ReqName. Three data source properties rebind the single combo, each guarded by loadingCombo so
 * that rebinding does not raise NewSubFilterSelected. An Application.Idle handler keeps the
 * toolbar buttons in step with the grid selection and merges database changes once while the
 * assignments tab is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.WinFormsUI;
using TelreRo.TrainingManager.Properties;

namespace TelreRo.TrainingManager.UserControls
{
    public partial class AssignTrainingView : TwoPanelViewBase
    {
        #region Private Members
        /// <summary>
        /// Kept only for the getter; the combo itself is bound to the table's DefaultView, not to
        /// this object.
        /// </summary>
        private PersonnelGroups groupFilterDataSource;
        private PickListValues jobsFilterDataSource;
        #endregion

        #region De/Constructor

        public AssignTrainingView()
        {
            InitializeComponent();
            // The designer starts with All checked, so the value combo begins hidden and appears
            // only once a specific filter type is chosen.
            this.toolStripComboBoxFilterValue.Visible = this.buttonSpecAll.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Exposes the inner assignments grid; Application_Idle also reads its selected rows.
        /// </summary>
        public AssigmentsGrid Grid
        {
            get { return this.assigmentsGrid1; }
        }

        public PersonnelGroups AssignmentsGroupFilterDataSource
        {
            get
            {
                return groupFilterDataSource;
            }
            set
            {
                groupFilterDataSource = value;
                // The flag silences toolStripComboBoxFilterValue_SelectedIndexChanged while the
                // combo is rebound, because clearing and resetting DataSource changes the selected
                // index.
                this.loadingCombo = true;
                // DataSource is cleared before the member names change, since setting ValueMember
                // while still bound to a source without that column makes the combo throw.
                this.toolStripComboBoxFilterValue.ComboBox.DataSource = null;
                this.toolStripComboBoxFilterValue.ComboBox.DisplayMember = "PersonnelGroupName";
                this.toolStripComboBoxFilterValue.ComboBox.ValueMember = "PersonnelGroupID";
                this.toolStripComboBoxFilterValue.ComboBox.DataSource = value.DefaultView;
                this.loadingCombo = false;
            }
        }

        public PickListValues AssignmentsJobsFilterDataSource
        {
            get
            {
                return jobsFilterDataSource;
            }
            set
            {
                jobsFilterDataSource = value;
                // Same rebinding sequence as the group source, using the pick list's DisplayText
                // and PickListValueID columns.
                this.loadingCombo = true;
                this.toolStripComboBoxFilterValue.ComboBox.DataSource = null;
                this.toolStripComboBoxFilterValue.ComboBox.DisplayMember = "DisplayText";
                this.toolStripComboBoxFilterValue.ComboBox.ValueMember = "PickListValueID";
                this.toolStripComboBoxFilterValue.ComboBox.DataSource = value.DefaultView;
                this.loadingCombo = false;
            }
        }

        public PersonnelDataView AssignmentsIndividualFilterDataSource
        {
            get
            {
                return (PersonnelDataView)this.toolStripComboBoxFilterValue.ComboBox.DataSource;
            }
            set
            {
                // Same rebinding sequence, binding to the personnel view's DISPLAYNAME and
                // PERSONNELID columns.
                this.loadingCombo = true;
                this.toolStripComboBoxFilterValue.ComboBox.DataSource = null;
                this.toolStripComboBoxFilterValue.ComboBox.DisplayMember = "DISPLAYNAME";
                this.toolStripComboBoxFilterValue.ComboBox.ValueMember = "PERSONNELID";
                this.toolStripComboBoxFilterValue.ComboBox.DataSource = value.DefaultView;
                this.loadingCombo = false;
            }
        }

        /// <summary>
        /// Returns the label of the first checked filter button, tested in the order Group,
        /// Individual, Job Role, All, or an empty string if none is checked. The click handlers
        /// leave exactly one button checked, so after clicking Job Role this returns "Job Role".
        /// </summary>
        public string RequirementTypeFilter
        {
            get
            {
                
                if (this.buttonSpecGroup.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                {
                    return "Group";
                }

                if (this.buttonSpecIndividual.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                {
                    return "Individual";
                }

                if (this.buttonSpecJobFunction.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                {
                    return "Job Role";
                }
                if (this.buttonSpecAll.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                {
                    return "All";
                }
                return string.Empty;
            }
        }

        public string ReqName
        {
            get
            {
                // Gives the display text of the selected row, not its ID.
                return this.toolStripComboBoxFilterValue.Text;
            }
        }

        public int ReqID
        {
            get
            {
                // Reads column 0 of the selected row rather than ValueMember, so the first column
                // of each bound table must be its integer ID. For example, a selected group row
                // whose first column holds 7 gives 7. Returns -1 when nothing is selected.
                if (this.toolStripComboBoxFilterValue.SelectedItem != null)
                {
                    return (int)((DataRowView)this.toolStripComboBoxFilterValue.SelectedItem)[0];
                }
                return -1;
            }
        }

        public void ResetSecondaryFilter()
        {
            // Selecting the first item is not guarded by loadingCombo, so if the index actually
            // changes this raises NewSubFilterSelected.
            if (this.toolStripComboBoxFilterValue.Items.Count > 0)
            {
                this.toolStripComboBoxFilterValue.SelectedIndex = 0;
            }
        }

        #endregion
        #region AssignmentsListRowCountChanged Event

        public event EventHandler AssignmentsListRowCountChanged;

        public void ShowNoResultsMessage(bool displayMessage)
        {
        }

        #endregion

        #region public event handlers

        #region View Lifecycle

        private void AssignTrainingView_Load(object sender, EventArgs e)
        {
            InstructionText = "";

            // Only the right header is shown; it carries the four filter buttons.
            this.LeftHeader.Visible = false;
            this.RightHeader.Visible = true;

            // Grid actions are routed to the same events as the matching toolbar buttons.
            this.Grid.ItemClicked += new EventHandler(this.Grid_ItemClicked);
            this.Grid.NewItemClicked += new EventHandler(this.Grid_NewItemClicked);
            this.Grid.DeleteItemClicked += new EventHandler(this.Grid_DeleteItemClicked);

            this.Grid.RowCountChanged += new EventHandler(this.Grid_RowCountChanged);

            // Idle fires each time the message queue empties, so the handler runs often. Dispose
            // removes it, because the static event would otherwise keep calling this view.
            Application.Idle += new EventHandler(this.Application_Idle);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Edit, Delete and Export are enabled only while the grid has at least one selected
            // row.
            this.toolStripButtonDeleteAssignment.Enabled = this.Grid.GridView.SelectedRows.Count > 0;
            this.toolStripButtonEditAssignment.Enabled = this.Grid.GridView.SelectedRows.Count > 0;
            this.toolStripButtonExportAssignments.Enabled = this.Grid.GridView.SelectedRows.Count > 0;

            // Merges once per reset of the static Refreshed flag, and only while the assign
            // training tab is selected and the presenter exists.
            if (Refreshed == false && Program.MainView.SelectedTab.Name == "tabPageAssignTraining")
            {
                if (Program.AssignmentsListPresenter != null)
                {
                    try
                    {
                        AssignmentsListPresenter.MergeChangesFromDatabase();
                        AssignmentsListPresenter.MergeDeletedRecordsFromDatabase(true);
                    }
                    finally
                    {
                        // Set in finally so that a failing merge is not retried on every idle
                        // tick; the exception still propagates.
                        Refreshed = true;
                    }
                }
            }
        }

        #endregion

        #region Assignments

        /// <summary>
        /// Static, so it is shared by all instances; setting it back to false makes the next idle
        /// tick on the tab merge again.
        /// </summary>
        public static bool Refreshed = false;

        private void Grid_RowCountChanged(object sender, EventArgs e)
        {
            // Forwards the grid's sender unchanged.
            if (this.AssignmentsListRowCountChanged != null)
            {
                this.AssignmentsListRowCountChanged(sender, e);
            }
        }

        /// <summary>
        /// Each filter button handler unchecks the other three buttons and then checks the sender
        /// explicitly, so the clicked button ends checked whatever its previous state. It then sets
        /// the combo's visibility and raises NewFilterSelected with the button as sender. All hides
        /// the combo.
        /// </summary>
        private void buttonSpecAll_Click(object sender, EventArgs e)
        {
            this.toolStripComboBoxFilterValue.Visible = false;
            this.buttonSpecIndividual.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecJobFunction.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecGroup.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            if (this.NewFilterSelected != null)
            {
                this.NewFilterSelected(sender, e);
            }
        }

        private void buttonSpecGroup_Click(object sender, EventArgs e)
        {
            // Group, Job Role and Individual all show the value combo.
            this.toolStripComboBoxFilterValue.Visible = true;
            this.buttonSpecIndividual.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecJobFunction.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            if (this.NewFilterSelected != null)
            {
                this.NewFilterSelected(sender, e);
            }
        }

        private void buttonSpecJobFunction_Click(object sender, EventArgs e)
        {
            this.toolStripComboBoxFilterValue.Visible = true;
            this.buttonSpecIndividual.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecGroup.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;

            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            if (this.NewFilterSelected != null)
            {
                this.NewFilterSelected(sender, e);
            }
        }

        private void buttonSpecIndividual_Click(object sender, EventArgs e)
        {
            this.toolStripComboBoxFilterValue.Visible = true;
            this.buttonSpecGroup.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecJobFunction.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            if (this.NewFilterSelected != null)
            {
                this.NewFilterSelected(sender, e);
            }
        }

        private void toolStripButtonNewAssignment_Click(object sender, EventArgs e)
        {
            // NewAssignmentClicked is raised both here and from the grid's NewItemClicked, so the
            // sender may be either the toolbar button or whatever the grid passed.
            if (this.NewAssignmentClicked != null)
            {
                this.NewAssignmentClicked(sender, e);
            }
        }

        #region NewAssignmentClicked Event

        public event EventHandler NewAssignmentClicked;

        private void Grid_NewItemClicked(object sender, EventArgs e)
        {
            if (this.NewAssignmentClicked != null)
            {
                this.NewAssignmentClicked(sender, e);
            }
        }

        #endregion

        #region EditAssignmentClicked Event

        private void toolStripButtonEditAssignment_Click(object sender, EventArgs e)
        {
            // The Edit button and a grid item click both raise AssignmentClicked.
            if (this.AssignmentClicked != null)
            {
                this.AssignmentClicked(sender, e);
            }
        }

        #endregion

        #region AssignmentClicked Event

        public event EventHandler AssignmentClicked;

        private void Grid_ItemClicked(object sender, EventArgs e)
        {
            if (this.AssignmentClicked != null)
            {
                this.AssignmentClicked(sender, e);
            }
        }

        #endregion

        #region DeleteAssignmentClicked Event

        public event EventHandler DeleteAssignmentClicked;
        private void toolStripButtonDeleteAssignment_Click(object sender, EventArgs e)
        {
            // The toolbar Delete button and the grid's DeleteItemClicked both raise this event.
            if (this.DeleteAssignmentClicked != null)
            {
                this.DeleteAssignmentClicked(sender, e);
            }
        }

        #endregion

        #region DeleteAssigmentClicked  Event

        private void Grid_DeleteItemClicked(object sender, EventArgs e)
        {
            if (this.DeleteAssignmentClicked != null)
            {
                this.DeleteAssignmentClicked(sender, e);
            }
        }

        #endregion
        #region NewFilterSelected Event

        public event EventHandler NewFilterSelected;

        #endregion
        #region NewSubFilterSelected Event

        /// <summary>
        /// Raised when the combo's selected index changes outside a data source setter, including
        /// through ResetSecondaryFilter.
        /// </summary>
        public event EventHandler NewSubFilterSelected;

        #endregion
        #region ExportAssignmentsClicked Event
        public event EventHandler ExportAssignmentsClicked;
        private void toolStripButtonExportAssignments_Click(object sender, EventArgs e)
        {
            
            if (this.ExportAssignmentsClicked != null)
            {
                this.ExportAssignmentsClicked(sender, e);
            }
        }

        /// <summary>
        /// True only inside the three data source setters.
        /// </summary>
        private bool loadingCombo;

        private void toolStripComboBoxFilterValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loadingCombo && this.NewSubFilterSelected != null)
            {
                this.NewSubFilterSelected(sender, e);
            }
        }
        #endregion

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp(string.Empty);  // This opens the Table of Contents page.
        }
        #endregion

        #region RefreshClicked event

        public event EventHandler RefreshClicked;

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.RefreshClicked != null)
            {
                // Unlike the other relays, this is raised with a null sender and null arguments.
                this.RefreshClicked(null, null);
            }
        }

        #endregion

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Idle is removed before the base disposal. A new delegate for the same method and
            // instance compares equal, so this removes the handler added in Load.
            Application.Idle -= new EventHandler(this.Application_Idle);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSpecIndividual = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecJobFunction = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecGroup = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportAssignments = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxFilterValue = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.assigmentsGrid1 = new TelreRo.TrainingManager.UserControls.Assignments.AssigmentsGrid();
            this.buttonSpecAll = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Panel1Collapsed = true;
            // 
            // kryptonHeaderLeftPane
            // 
            this.kryptonHeaderLeftPane.Values.Description = " ";
            this.kryptonHeaderLeftPane.Values.Heading = " ";
            this.kryptonHeaderLeftPane.Values.Image = null;
            // 
            // kryptonHeaderRightPane
            // 
            this.kryptonHeaderRightPane.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAll,
            this.buttonSpecGroup,
            this.buttonSpecJobFunction,
            this.buttonSpecIndividual});
            this.kryptonHeaderRightPane.Size = new System.Drawing.Size(591, 26);
            this.kryptonHeaderRightPane.Values.Description = " ";
            this.kryptonHeaderRightPane.Values.Heading = " Assignments";
            this.kryptonHeaderRightPane.Values.Image = null;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.assigmentsGrid1);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            this.kryptonPanel1.Size = new System.Drawing.Size(591, 376);
            // 
            // buttonSpecIndividual
            // 
            this.buttonSpecIndividual.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecIndividual.Text = "Individual";
            this.buttonSpecIndividual.UniqueName = "D705A1457A394625D705A1457A394625";
            this.buttonSpecIndividual.Click += new System.EventHandler(this.buttonSpecIndividual_Click);
            // 
            // buttonSpecJobFunction
            // 
            this.buttonSpecJobFunction.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecJobFunction.Text = "Job Role";
            this.buttonSpecJobFunction.UniqueName = "0BCC768C964E4D760BCC768C964E4D76";
            this.buttonSpecJobFunction.Click += new System.EventHandler(this.buttonSpecJobFunction_Click);
            // 
            // buttonSpecGroup
            // 
            this.buttonSpecGroup.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecGroup.Text = "Group";
            this.buttonSpecGroup.UniqueName = "1D6C6E59DF414C0B1D6C6E59DF414C0B";
            this.buttonSpecGroup.Click += new System.EventHandler(this.buttonSpecGroup_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewAssignment,
            this.toolStripButtonEditAssignment,
            this.toolStripButtonDeleteAssignment,
            this.toolStripButtonExportAssignments,
            this.toolStripComboBoxFilterValue,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(591, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewAssignment
            // 
            this.toolStripButtonNewAssignment.Image = global::TelreRo.TrainingManager.Properties.Resources.NewDocument16;
            this.toolStripButtonNewAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewAssignment.Name = "toolStripButtonNewAssignment";
            this.toolStripButtonNewAssignment.Size = new System.Drawing.Size(106, 22);
            this.toolStripButtonNewAssignment.Text = "&New Assignment";
            this.toolStripButtonNewAssignment.Click += new System.EventHandler(this.toolStripButtonNewAssignment_Click);
            // 
            // toolStripButtonEditAssignment
            // 
            this.toolStripButtonEditAssignment.Image = global::TelreRo.TrainingManager.Properties.Resources.EditTable16;
            this.toolStripButtonEditAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditAssignment.Name = "toolStripButtonEditAssignment";
            this.toolStripButtonEditAssignment.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonEditAssignment.Text = "&Edit";
            this.toolStripButtonEditAssignment.Click += new System.EventHandler(this.toolStripButtonEditAssignment_Click);
            // 
            // toolStripButtonDeleteAssignment
            // 
            this.toolStripButtonDeleteAssignment.Image = global::TelreRo.TrainingManager.Properties.Resources.Delete16;
            this.toolStripButtonDeleteAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteAssignment.Name = "toolStripButtonDeleteAssignment";
            this.toolStripButtonDeleteAssignment.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonDeleteAssignment.Text = "&Delete";
            this.toolStripButtonDeleteAssignment.Click += new System.EventHandler(this.toolStripButtonDeleteAssignment_Click);
            // 
            // toolStripButtonExportAssignments
            // 
            this.toolStripButtonExportAssignments.Image = global::TelreRo.TrainingManager.Properties.Resources.Export22a;
            this.toolStripButtonExportAssignments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportAssignments.Name = "toolStripButtonExportAssignments";
            this.toolStripButtonExportAssignments.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExportAssignments.Text = "Export";
            this.toolStripButtonExportAssignments.Click += new System.EventHandler(this.toolStripButtonExportAssignments_Click);
            // 
            // toolStripComboBoxFilterValue
            // 
            this.toolStripComboBoxFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilterValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilterValue.Name = "toolStripComboBoxFilterValue";
            this.toolStripComboBoxFilterValue.Size = new System.Drawing.Size(150, 25);
            this.toolStripComboBoxFilterValue.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFilterValue_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHelp.Text = "&Help";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // assigmentsGrid1
            // 
            this.assigmentsGrid1.BackColor = System.Drawing.Color.White;
            this.assigmentsGrid1.DataSource = null;
            this.assigmentsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assigmentsGrid1.GridID = -1;
            this.assigmentsGrid1.GridItemType = "Item";
            this.assigmentsGrid1.IncludeDefaultContextMenu = true;
            this.assigmentsGrid1.Location = new System.Drawing.Point(0, 25);
            this.assigmentsGrid1.Name = "assigmentsGrid1";
            this.assigmentsGrid1.RecordType = "Record";
            this.assigmentsGrid1.Size = new System.Drawing.Size(591, 351);
            this.assigmentsGrid1.TabIndex = 1;
            // 
            // buttonSpecAll
            // 
            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this.buttonSpecAll.Text = "All";
            this.buttonSpecAll.UniqueName = "13873AEBC9464ABD13873AEBC9464ABD";
            this.buttonSpecAll.Click += new System.EventHandler(this.buttonSpecAll_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::TelreRo.TrainingManager.Properties.Resources.reload_page;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 22);
            this.toolStripButton1.Text = "&Refresh";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // AssignTrainingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.InstructionText = " ";
            this.Name = "AssignTrainingView";
            this.Load += new System.EventHandler(this.AssignTrainingView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecIndividual;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecJobFunction;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecGroup;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private Assignments.AssigmentsGrid assigmentsGrid1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportAssignments;
        /// <summary>
        /// One combo serves the Group, Job Role and Individual filters; the data source setters
        /// rebind it for each.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilterValue;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        /// <summary>
        /// The Refresh button; its click raises RefreshClicked.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
