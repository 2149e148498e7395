namespace TelreRo.TrainingManager
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPersonnelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCoursesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importTrainingRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.logOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDataForWebEditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCourseCatalog = new System.Windows.Forms.TabPage();
            this.courseCatalogView1 = new TelreRo.TrainingManager.UserControls.CourseCatalogView();
            this.tabPagePersonnel = new System.Windows.Forms.TabPage();
            this.personnelView1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelView();
            this.tabPageAssignTraining = new System.Windows.Forms.TabPage();
            this.assignTrainingView1 = new TelreRo.TrainingManager.UserControls.AssignTrainingView();
            this.tabPageReports = new System.Windows.Forms.TabPage();
            this.reportUserControl1 = new TelreRo.TrainingManager.UserControls.Reports.ReportUserControl();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRowCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.loginControl1 = new TelreRo.TrainingManager.LoginControl();
            this.menuStripMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageCourseCatalog.SuspendLayout();
            this.tabPagePersonnel.SuspendLayout();
            this.tabPageAssignTraining.SuspendLayout();
            this.tabPageReports.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(780, 24);
            this.menuStripMain.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importPersonnelToolStripMenuItem,
            this.importCoursesToolStripMenuItem,
            this.importTrainingRecordsToolStripMenuItem,
            this.importToolStripSeparator,
            this.logOffToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importPersonnelToolStripMenuItem
            // 
            this.importPersonnelToolStripMenuItem.Name = "importPersonnelToolStripMenuItem";
            this.importPersonnelToolStripMenuItem.Text = "Import &Personnel...";
            this.importPersonnelToolStripMenuItem.Click += new System.EventHandler(this.importPersonnelToolStripMenuItem_Click);
            // 
            // importCoursesToolStripMenuItem
            // 
            this.importCoursesToolStripMenuItem.Name = "importCoursesToolStripMenuItem";
            this.importCoursesToolStripMenuItem.Text = "Import &Courses...";
            this.importCoursesToolStripMenuItem.Click += new System.EventHandler(this.importCoursesToolStripMenuItem_Click);
            // 
            // importTrainingRecordsToolStripMenuItem
            // 
            this.importTrainingRecordsToolStripMenuItem.Name = "importTrainingRecordsToolStripMenuItem";
            this.importTrainingRecordsToolStripMenuItem.Text = "Import &Training Records...";
            this.importTrainingRecordsToolStripMenuItem.Click += new System.EventHandler(this.importTrainingRecordsToolStripMenuItem_Click);
            // 
            // importToolStripSeparator
            // 
            this.importToolStripSeparator.Name = "importToolStripSeparator";
            // 
            // logOffToolStripMenuItem
            // 
            this.logOffToolStripMenuItem.Name = "logOffToolStripMenuItem";
            this.logOffToolStripMenuItem.Text = "&Log Off";
            this.logOffToolStripMenuItem.Click += new System.EventHandler(this.logOffToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changePasswordToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.selectionFieldsToolStripMenuItem,
            this.updateDataForWebEditionToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Text = "Change &Password...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // selectionFieldsToolStripMenuItem
            // 
            this.selectionFieldsToolStripMenuItem.Name = "selectionFieldsToolStripMenuItem";
            this.selectionFieldsToolStripMenuItem.Text = "&Selection Fields...";
            this.selectionFieldsToolStripMenuItem.Click += new System.EventHandler(this.selectionFieldsToolStripMenuItem_Click);
            // 
            // updateDataForWebEditionToolStripMenuItem
            // 
            this.updateDataForWebEditionToolStripMenuItem.Name = "updateDataForWebEditionToolStripMenuItem";
            this.updateDataForWebEditionToolStripMenuItem.Text = "&Update Data for Web Edition...";
            this.updateDataForWebEditionToolStripMenuItem.Click += new System.EventHandler(this.updateDataForWebEditionToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCourseCatalog);
            this.tabControlMain.Controls.Add(this.tabPagePersonnel);
            this.tabControlMain.Controls.Add(this.tabPageAssignTraining);
            this.tabControlMain.Controls.Add(this.tabPageReports);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 24);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(780, 512);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPageCourseCatalog
            // 
            this.tabPageCourseCatalog.Controls.Add(this.courseCatalogView1);
            this.tabPageCourseCatalog.Name = "tabPageCourseCatalog";
            this.tabPageCourseCatalog.Text = "Course Catalog";
            // 
            // courseCatalogView1
            // 
            this.courseCatalogView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseCatalogView1.Name = "courseCatalogView1";
            // 
            // tabPagePersonnel
            // 
            this.tabPagePersonnel.Controls.Add(this.personnelView1);
            this.tabPagePersonnel.Name = "tabPagePersonnel";
            this.tabPagePersonnel.Text = "Personnel";
            // 
            // personnelView1
            // 
            this.personnelView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personnelView1.Name = "personnelView1";
            // 
            // tabPageAssignTraining
            // 
            this.tabPageAssignTraining.Controls.Add(this.assignTrainingView1);
            this.tabPageAssignTraining.Name = "tabPageAssignTraining";
            this.tabPageAssignTraining.Text = "Assign Training";
            // 
            // assignTrainingView1
            // 
            this.assignTrainingView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assignTrainingView1.Name = "assignTrainingView1";
            // 
            // tabPageReports
            // 
            this.tabPageReports.Controls.Add(this.reportUserControl1);
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Text = "Reports";
            // 
            // reportUserControl1
            // 
            this.reportUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportUserControl1.Name = "reportUserControl1";
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUser,
            this.toolStripStatusLabelRowCount});
            this.statusStripMain.Location = new System.Drawing.Point(0, 536);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(780, 22);
            this.statusStripMain.TabIndex = 2;
            // 
            // toolStripStatusLabelUser
            // 
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            this.toolStripStatusLabelUser.Spring = true;
            this.toolStripStatusLabelUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelRowCount
            // 
            this.toolStripStatusLabelRowCount.Name = "toolStripStatusLabelRowCount";
            // 
            // loginControl1
            // 
            this.loginControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginControl1.Name = "loginControl1";
            this.loginControl1.TabIndex = 3;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(780, 558);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.loginControl1);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Training Manager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCourseCatalog.ResumeLayout(false);
            this.tabPagePersonnel.ResumeLayout(false);
            this.tabPageAssignTraining.ResumeLayout(false);
            this.tabPageReports.ResumeLayout(false);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importPersonnelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importCoursesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importTrainingRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator importToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem logOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectionFieldsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateDataForWebEditionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageCourseCatalog;
        private TelreRo.TrainingManager.UserControls.CourseCatalogView courseCatalogView1;
        private System.Windows.Forms.TabPage tabPagePersonnel;
        private TelreRo.TrainingManager.UserControls.Personnel.PersonnelView personnelView1;
        private System.Windows.Forms.TabPage tabPageAssignTraining;
        private TelreRo.TrainingManager.UserControls.AssignTrainingView assignTrainingView1;
        private System.Windows.Forms.TabPage tabPageReports;
        private TelreRo.TrainingManager.UserControls.Reports.ReportUserControl reportUserControl1;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelRowCount;
        private TelreRo.TrainingManager.LoginControl loginControl1;
    }
}
