/*
 * Hosts the course catalog screen, with the category tree in the left pane and a toolbar, a
 * no-results label and the course grid in the right pane. It handles the child controls' events
 * and toolbar clicks by raising its own public events, so the owner does the actual work. Three
 * header buttons act as a one-of-three Active/Inactive/All filter, and the search box placeholder
 * follows the chosen filter. The constructor wires the grid, tree and Application.Idle handlers,
 * and Dispose unhooks the Idle handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.TrainingManager.UserControls.Reports;
using TelreRo.TrainingManager.UserControls.Courses;
using TelreRo.TrainingManager.Data;

namespace TelreRo.TrainingManager.UserControls
{
	/// <summary>
	/// Summary description for CourseCatalogView.
	/// </summary>
	public class CourseCatalogView : TelreRo.TrainingManager.UserControls.TwoPanelViewBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private TelreRo.TrainingManager.UserControls.CourseCatalogGrid courseCatalogGrid1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewCourse;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditCourse;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteCourse;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportCourses;
        /// <summary>
        /// The constructor assigns this box to the base class's SearchBox property, which
        /// ShowNoResultsMessage and the filter handlers then read. Its DefaultText is the grey
        /// placeholder, and the filter buttons rewrite it.
        /// </summary>
        private TelreRo.Common.Forms.ToolStripTextSearchBox toolStripTextBoxSearchCourses;
        private TelreRo.TrainingManager.UserControls.Courses.CourseCatalogGroupsTreeView courseCatalogGroupsTreeView1;
        private ToolStripButton toolStripButton1;
        private Label labelNoResults;
        private Label labelNoResults1;
        /// <summary>
        /// These three header buttons work as a radio group: each click handler unchecks the other
        /// two and checks itself. Active starts checked, which matches the initial placeholder
        /// text.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecActive;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecInactive;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonRefresh;

		/// <summary>
		/// Raised with the selected group ID, boxed, as the sender and null as the event args,
		/// rather than the tree itself.
		/// </summary>
		public event EventHandler SelectedCourseCategoryChanged;
		public event EventHandler CourseCatalogRowCountChanged;
		public event EventHandler NewCourseClicked;
		public event EventHandler CourseClicked;
		public event EventHandler EditCourseClicked;
		public event EventHandler DeleteCourseClicked;
		public event EventHandler ExportCoursesClicked;
        public event EventHandler NewFilterSelected;
        public event EventHandler RefreshClicked;
		public CourseCatalogView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Two assignments in a row: the empty string written on the next line is the value
			// that stays.
			this.InstructionText = "Instructions: Organize your Course Catalog by creating new course categories using the folder structure in the left pane and adding courses on the right pane.";
			this.InstructionText = string.Empty; 

			this.SearchBox = this.toolStripTextBoxSearchCourses;
			// The grid and tree are created in InitializeComponent, so these subscriptions must
			// come after that call.
			this.Grid.ItemClicked += new EventHandler(courseCatalogGrid1_ItemClicked);
			this.Grid.NewItemClicked +=new EventHandler(Grid_NewItemClicked);
			this.Grid.RowCountChanged +=new EventHandler(courseCatalogGrid1_RowCountChanged);
			this.CourseTreeView.CourseCategoryChanged += new EventHandler(CourseTreeView_CourseCategoryChanged);
            // Application.Idle is a static event and holds this control until the handler is
            // removed, which Dispose does.
            Application.Idle += new EventHandler(Application_Idle);
            
		}

		private void CourseTreeView_CourseCategoryChanged(object sender, EventArgs e)
		{
			if (this.SelectedCourseCategoryChanged != null)
				this.SelectedCourseCategoryChanged(this.courseCatalogGroupsTreeView1.SelectedGroupID, null);
		}

		/// <summary>
		/// Runs each time the message queue empties, so the Edit and Delete buttons follow the grid
		/// selection without any selection-changed event. With 3 rows selected, Delete is enabled
		/// and Edit is disabled; with 1 row selected, both are enabled.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			this.toolStripButtonDeleteCourse.Enabled = this.Grid.GridView.SelectedRows.Count > 0;
			this.toolStripButtonEditCourse.Enabled = this.Grid.GridView.SelectedRows.Count == 1;
		}

        private void courseCatalogGrid1_RowCountChanged(object sender, EventArgs e)
		{
			if (this.CourseCatalogRowCountChanged != null)
				this.CourseCatalogRowCountChanged(sender, e);
		}

		/// <summary>
		/// Passes on the grid's sender, but always with null args.
		/// </summary>
		private void courseCatalogGrid1_ItemClicked(object sender, EventArgs e)
		{
			if (this.CourseClicked != null)
				this.CourseClicked(sender, null);
		}

		/// <summary>
		/// A new-item request from the grid and the New Course button raise the same event, both
		/// with null sender and args.
		/// </summary>
		private void Grid_NewItemClicked(object sender, EventArgs e)
		{
			if (this.NewCourseClicked != null)
				this.NewCourseClicked(null, null);
		}

		private void toolStripButtonNewCourse_Click(object sender, EventArgs e)
		{
			if (this.NewCourseClicked != null)
				this.NewCourseClicked(null, null);
		}

		private void toolStripButtonEditCourse_Click(object sender, EventArgs e)
		{
			if (this.EditCourseClicked != null)
				this.EditCourseClicked(null, null);
		}

		private void toolStripButtonDeleteCourse_Click(object sender, EventArgs e)
		{
			if (this.DeleteCourseClicked != null)
				this.DeleteCourseClicked(null, null);
		}

		private void toolStripButtonExportCourses_Click(object sender, EventArgs e)
		{
			if (this.ExportCoursesClicked != null)
				this.ExportCoursesClicked(null, null);
		}
		public TelreRo.TrainingManager.UserControls.Courses.CourseCatalogGroupsTreeView CourseTreeView
		{
			get {return this.courseCatalogGroupsTreeView1;}
		}
		public CourseCatalogGrid Grid
		{
			get {return this.courseCatalogGrid1;}
		}
		/// <summary>
		/// Read directly from the tree each time it is accessed. The designer sets the tree's
		/// SelectedGroupID to -1 at startup.
		/// </summary>
		public int SelectedCategoryID
		{
			get {return courseCatalogGroupsTreeView1.SelectedGroupID;}
		}

		public string SelectedCategoryText
		{
			get {return this.courseCatalogGroupsTreeView1.SelectedGroupText;}
		}

		/// <summary>
		/// Sets the placeholder again on load so it matches the Active filter, which starts
		/// checked.
		/// </summary>
		private void CourseCatalogView_Load(object sender, EventArgs e)
		{
            this.toolStripTextBoxSearchCourses.DefaultText = " Search Active Courses";
		}

        /// <summary>
        /// Search text counts as a real query only when, after trimming, it is neither blank nor
        /// the placeholder. With text " Search Active Courses" the trimmed value equals the
        /// placeholder, so the empty-group message is shown. With text "math" the label reads No
        /// matches found for "math".
        /// </summary>
        public void ShowNoResultsMessage(bool displayMessage)
        {
            this.labelNoResults.Visible = displayMessage;

            if (displayMessage)
            {
                if (this.SearchBox.Text.Trim() != string.Empty &&
                    this.SearchBox.Text.Trim() != this.SearchBox.DefaultText.Trim())
                {
                    this.labelNoResults.Text = "No matches found for \"" + this.SearchBox.Text + "\"";
                }
                else
                {
                    this.labelNoResults.Text = "There are no courses in the current group.";
                }
            }
        }

        /// <summary>
        /// Raises NewFilterSelected only when the text is not the untrimmed placeholder and the
        /// grid already has a data source. Restoring the placeholder, or typing before any data is
        /// bound, raises nothing.
        /// </summary>
        private void toolStripTextBoxSearchCourses_TextChanged(object sender, EventArgs e)
        {
            if ((this.toolStripTextBoxSearchCourses.Text != this.toolStripTextBoxSearchCourses.DefaultText) &&
                this.courseCatalogGrid1.GridView.DataSource != null)
            {
                if (this.NewFilterSelected != null)
                    this.NewFilterSelected(sender, e);
            }
        }

        /// <summary>
        /// Unchecks the other two buttons before checking the sender, so exactly one filter is
        /// checked afterwards. The sender is cast to ButtonSpecAny, so this handler only suits
        /// button-spec clicks.
        /// </summary>
        private void buttonSpecActive_Click(object sender, EventArgs e)
        {
            this.buttonSpecInactive.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked; 
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            // The placeholder is updated before the event is raised, so handlers that read
            // SearchBox.DefaultText see the new filter's wording.
            this.SearchBox.DefaultText = " Search Active Courses";
            if (this.NewFilterSelected != null)
                this.NewFilterSelected(sender, e);
        }

        private void buttonSpecInactive_Click(object sender, EventArgs e)
        {
            this.buttonSpecActive.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this.SearchBox.DefaultText = " Search Inactive Courses";
            if (this.NewFilterSelected != null)
                this.NewFilterSelected(sender, e);
        }

        /// <summary>
        /// Works the same way as the Active handler, except for the placeholder wording.
        /// </summary>
        private void buttonSpecAll_Click(object sender, EventArgs e)
        {
            this.buttonSpecInactive.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecActive.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked; 
            ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)sender).Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this.SearchBox.DefaultText = " Search All Courses";
            if (this.NewFilterSelected != null)
                this.NewFilterSelected(sender, e);
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens help with an empty topic string.
            Program.OpenHelp("");
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (this.RefreshClicked != null) 
                this.RefreshClicked(null, null);
        }
        /// <summary>
        /// Checks Inactive first, then Active, then All, and returns the label of the first one
        /// checked. It returns an empty string if none of the three is checked.
        /// </summary>
        public string ActiveFilter
        {
            get 
            {
                if (this.buttonSpecInactive.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                    return "Inactive Courses";
                 else if  (this.buttonSpecActive.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                     return "Active Courses";
                 else if (this.buttonSpecAll.Checked == ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked)
                    return "All Courses";
                 else
                    return string.Empty;
            }
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// This runs on both the disposing and the finalizer paths. A new delegate built for
			// the same method and target matches the one added in the constructor, so the removal
			// takes effect.
			Application.Idle -= new EventHandler(Application_Idle);
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportCourses = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxSearchCourses = new TelreRo.Common.Forms.ToolStripTextSearchBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.courseCatalogGrid1 = new TelreRo.TrainingManager.UserControls.CourseCatalogGrid();
            this.courseCatalogGroupsTreeView1 = new TelreRo.TrainingManager.UserControls.Courses.CourseCatalogGroupsTreeView();
            this.labelNoResults = new System.Windows.Forms.Label();
            this.labelNoResults1 = new System.Windows.Forms.Label();
            this.buttonSpecActive = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecInactive = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecAll = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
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
            this.kryptonPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(778, 441);
            this.kryptonSplitContainer1.SplitterDistance = 171;
            // 
            // kryptonHeaderLeftPane
            // 
            this.kryptonHeaderLeftPane.Size = new System.Drawing.Size(171, 26);
            this.kryptonHeaderLeftPane.Values.Description = "";
            this.kryptonHeaderLeftPane.Values.Heading = "Course Categories";
            this.kryptonHeaderLeftPane.Values.Image = null;
            // 
            // kryptonHeaderRightPane
            // 
            this.kryptonHeaderRightPane.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecActive,
            this.buttonSpecInactive,
            this.buttonSpecAll});
            this.kryptonHeaderRightPane.Size = new System.Drawing.Size(602, 26);
            this.kryptonHeaderRightPane.Values.Description = "";
            this.kryptonHeaderRightPane.Values.Heading = "Course List";
            this.kryptonHeaderRightPane.Values.Image = null;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelNoResults);
            this.kryptonPanel1.Controls.Add(this.courseCatalogGrid1);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            this.kryptonPanel1.Size = new System.Drawing.Size(602, 415);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.courseCatalogGroupsTreeView1);
            this.kryptonPanel2.Size = new System.Drawing.Size(171, 415);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewCourse,
            this.toolStripButtonEditCourse,
            this.toolStripButtonDeleteCourse,
            this.toolStripButtonExportCourses,
            this.toolStripButton1,
            this.toolStripTextBoxSearchCourses,
            this.toolStripSeparator2,
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(602, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewCourse
            // 
            this.toolStripButtonNewCourse.Image = global::TelreRo.TrainingManager.Properties.Resources.NewDocument16;
            this.toolStripButtonNewCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewCourse.Name = "toolStripButtonNewCourse";
            this.toolStripButtonNewCourse.Size = new System.Drawing.Size(85, 22);
            this.toolStripButtonNewCourse.Text = "&New Course";
            this.toolStripButtonNewCourse.Click += new System.EventHandler(this.toolStripButtonNewCourse_Click);
            // 
            // toolStripButtonEditCourse
            // 
            this.toolStripButtonEditCourse.Image = global::TelreRo.TrainingManager.Properties.Resources.EditTable16;
            this.toolStripButtonEditCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditCourse.Name = "toolStripButtonEditCourse";
            this.toolStripButtonEditCourse.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonEditCourse.Text = "&Edit";
            this.toolStripButtonEditCourse.Click += new System.EventHandler(this.toolStripButtonEditCourse_Click);
            // 
            // toolStripButtonDeleteCourse
            // 
            this.toolStripButtonDeleteCourse.Image = global::TelreRo.TrainingManager.Properties.Resources.Delete16;
            this.toolStripButtonDeleteCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteCourse.Name = "toolStripButtonDeleteCourse";
            this.toolStripButtonDeleteCourse.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonDeleteCourse.Text = "&Delete";
            this.toolStripButtonDeleteCourse.Click += new System.EventHandler(this.toolStripButtonDeleteCourse_Click);
            // 
            // toolStripButtonExportCourses
            // 
            this.toolStripButtonExportCourses.Image = global::TelreRo.TrainingManager.Properties.Resources.Export22a;
            this.toolStripButtonExportCourses.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportCourses.Name = "toolStripButtonExportCourses";
            this.toolStripButtonExportCourses.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExportCourses.Text = "Export";
            this.toolStripButtonExportCourses.Click += new System.EventHandler(this.toolStripButtonExportCourses_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::TelreRo.TrainingManager.Properties.Resources.magnifier16;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.ToolTipText = "Search";
            // 
            // toolStripTextBoxSearchCourses
            // 
            this.toolStripTextBoxSearchCourses.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxSearchCourses.AutoSize = false;
            this.toolStripTextBoxSearchCourses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearchCourses.DefaultText = " Search Active Courses";
            this.toolStripTextBoxSearchCourses.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripTextBoxSearchCourses.Name = "toolStripTextBoxSearchCourses";
            this.toolStripTextBoxSearchCourses.Size = new System.Drawing.Size(150, 21);
            this.toolStripTextBoxSearchCourses.Text = " Search Active Courses";
            this.toolStripTextBoxSearchCourses.TextChanged += new System.EventHandler(this.toolStripTextBoxSearchCourses_TextChanged);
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
            // courseCatalogGrid1
            // 
            this.courseCatalogGrid1.AllowDrop = true;
            this.courseCatalogGrid1.BackColor = System.Drawing.Color.White;
            this.courseCatalogGrid1.DataSource = null;
            this.courseCatalogGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseCatalogGrid1.GridID = -1;
            this.courseCatalogGrid1.GridItemType = "Item";
            this.courseCatalogGrid1.IncludeDefaultContextMenu = true;
            this.courseCatalogGrid1.Location = new System.Drawing.Point(0, 25);
            this.courseCatalogGrid1.Name = "courseCatalogGrid1";
            this.courseCatalogGrid1.RecordType = "Record";
            this.courseCatalogGrid1.Size = new System.Drawing.Size(602, 390);
            this.courseCatalogGrid1.TabIndex = 1;
            // 
            // courseCatalogGroupsTreeView1
            // 
            this.courseCatalogGroupsTreeView1.AllowDrop = true;
            this.courseCatalogGroupsTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseCatalogGroupsTreeView1.Location = new System.Drawing.Point(0, 0);
            this.courseCatalogGroupsTreeView1.Name = "courseCatalogGroupsTreeView1";
            this.courseCatalogGroupsTreeView1.SelectedGroupID = -1;
            this.courseCatalogGroupsTreeView1.Size = new System.Drawing.Size(171, 415);
            this.courseCatalogGroupsTreeView1.TabIndex = 0;
            // 
            // labelNoResults
            // 
            this.labelNoResults.BackColor = System.Drawing.Color.White;
            this.labelNoResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNoResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoResults.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNoResults.Location = new System.Drawing.Point(0, 25);
            this.labelNoResults.Name = "labelNoResults";
            this.labelNoResults.Size = new System.Drawing.Size(602, 62);
            this.labelNoResults.TabIndex = 2;
            this.labelNoResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNoResults.Visible = false;
            // 
            // labelNoResults1
            // 
            this.labelNoResults1.BackColor = System.Drawing.Color.White;
            this.labelNoResults1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNoResults1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoResults1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNoResults1.Location = new System.Drawing.Point(0, 25);
            this.labelNoResults1.Name = "labelNoResults1";
            this.labelNoResults1.Size = new System.Drawing.Size(633, 62);
            this.labelNoResults1.TabIndex = 2;
            this.labelNoResults1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSpecActive
            // 
            this.buttonSpecActive.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this.buttonSpecActive.Text = "Active";
            this.buttonSpecActive.UniqueName = "64CECCA37EC045D664CECCA37EC045D6";
            this.buttonSpecActive.Click += new System.EventHandler(this.buttonSpecActive_Click);
            // 
            // buttonSpecInactive
            // 
            this.buttonSpecInactive.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecInactive.Text = "Inactive";
            this.buttonSpecInactive.UniqueName = "6F958C4D91624BC56F958C4D91624BC5";
            this.buttonSpecInactive.Click += new System.EventHandler(this.buttonSpecInactive_Click);
            // 
            // buttonSpecAll
            // 
            this.buttonSpecAll.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Text = "All";
            this.buttonSpecAll.UniqueName = "671A7B1A830C498F671A7B1A830C498F";
            this.buttonSpecAll.Click += new System.EventHandler(this.buttonSpecAll_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = global::TelreRo.TrainingManager.Properties.Resources.reload_page;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonRefresh.Text = "&Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // CourseCatalogView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CourseCatalogView";
            this.Size = new System.Drawing.Size(778, 471);
            this.Load += new System.EventHandler(this.CourseCatalogView_Load);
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
            this.kryptonPanel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
