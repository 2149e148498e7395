namespace TelreRo.TrainingManager.UserControls.CourseCatalog
{
    partial class CourseVersionHistory
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewVersion = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditVersion = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteVersion = new System.Windows.Forms.ToolStripButton();
            this.courseVersionHistoryGrid1 = new TelreRo.TrainingManager.UserControls.CourseCatalog.CourseVersionHistoryGrid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewVersion,
            this.toolStripButtonEditVersion,
            this.toolStripButtonDeleteVersion});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(738, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewVersion
            // 
            this.toolStripButtonNewVersion.Image = global::TelreRo.TrainingManager.Properties.Resources.NewDocument16;
            this.toolStripButtonNewVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewVersion.Name = "toolStripButtonNewVersion";
            this.toolStripButtonNewVersion.Size = new System.Drawing.Size(87, 22);
            this.toolStripButtonNewVersion.Text = "New Version";
            this.toolStripButtonNewVersion.Click += new System.EventHandler(this.toolStripButtonNewVersion_Click);
            // 
            // toolStripButtonEditVersion
            // 
            this.toolStripButtonEditVersion.Image = global::TelreRo.TrainingManager.Properties.Resources.EditTable16;
            this.toolStripButtonEditVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditVersion.Name = "toolStripButtonEditVersion";
            this.toolStripButtonEditVersion.Size = new System.Drawing.Size(83, 22);
            this.toolStripButtonEditVersion.Text = "Edit Version";
            this.toolStripButtonEditVersion.Click += new System.EventHandler(this.toolStripButtonEditVersion_Click);
            // 
            // toolStripButtonDeleteVersion
            // 
            this.toolStripButtonDeleteVersion.Image = global::TelreRo.TrainingManager.Properties.Resources.Delete16;
            this.toolStripButtonDeleteVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteVersion.Name = "toolStripButtonDeleteVersion";
            this.toolStripButtonDeleteVersion.Size = new System.Drawing.Size(96, 22);
            this.toolStripButtonDeleteVersion.Text = "Delete Version";
            this.toolStripButtonDeleteVersion.Click += new System.EventHandler(this.toolStripButtonDeleteVersion_Click);
            // 
            // courseVersionHistoryGrid1
            // 
            this.courseVersionHistoryGrid1.BackColor = System.Drawing.Color.White;
            this.courseVersionHistoryGrid1.DataSource = null;
            this.courseVersionHistoryGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseVersionHistoryGrid1.GridID = -1;
            this.courseVersionHistoryGrid1.GridItemType = "Item";
            this.courseVersionHistoryGrid1.Location = new System.Drawing.Point(0, 25);
            this.courseVersionHistoryGrid1.Name = "courseVersionHistoryGrid1";
            this.courseVersionHistoryGrid1.RecordType = "Record";
            this.courseVersionHistoryGrid1.Size = new System.Drawing.Size(738, 220);
            this.courseVersionHistoryGrid1.TabIndex = 2;
            // 
            // CourseVersionHistory
            // 
            this.Controls.Add(this.courseVersionHistoryGrid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CourseVersionHistory";
            this.Size = new System.Drawing.Size(738, 245);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabPage tabPageControl;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewVersion;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditVersion;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteVersion;
        private CourseVersionHistoryGrid courseVersionHistoryGrid1;
    }
}
