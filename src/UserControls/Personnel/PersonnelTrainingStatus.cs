/*
 * Lays out a training status view: a tool strip with Preview Report and Export buttons above a
 * PersonnelTrainingStatusGrid that fills the rest of the control. The button images are read by
 * name from the control's resource file.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using FirebirdSql.Data.FirebirdClient;
using DAL;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.Properties;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.Reports.ReportUserControls;
using TelreRo.TrainingManager.UserControls.Reports;
using TelreRo.TrainingManager.UserControls.Courses;
using TelreRo.TrainingManager.UserControls.Personnel;
using TelreRo.Common;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelTrainingStatus : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonPrintStatusReport;
        private ToolStripButton toolStripButtonExport;
        private PersonnelTrainingStatusGrid personnelTrainingStatusGrid1;

        public PersonnelTrainingStatus()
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

        /// <summary>
        /// The grid is added before the strip, so the strip docks at the top first and the Fill
        /// grid takes the remaining 355 of the 380 pixels of height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelTrainingStatus));
            this.toolStrip1 = new ToolStrip();
            this.personnelTrainingStatusGrid1 = new PersonnelTrainingStatusGrid();
            this.toolStripButtonPrintStatusReport = new ToolStripButton();
            this.toolStripButtonExport = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonPrintStatusReport,
            this.toolStripButtonExport});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(574, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // personnelTrainingStatusGrid1
            // 
            this.personnelTrainingStatusGrid1.Dock = DockStyle.Fill;
            this.personnelTrainingStatusGrid1.Location = new Point(0, 25);
            this.personnelTrainingStatusGrid1.Name = "personnelTrainingStatusGrid1";
            this.personnelTrainingStatusGrid1.Size = new Size(574, 355);
            this.personnelTrainingStatusGrid1.TabIndex = 1;
            // 
            // toolStripButtonPrintStatusReport
            // 
            this.toolStripButtonPrintStatusReport.Image = ((Image)(resources.GetObject("toolStripButtonPrintStatusReport.Image")));
            this.toolStripButtonPrintStatusReport.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPrintStatusReport.Name = "toolStripButtonPrintStatusReport";
            this.toolStripButtonPrintStatusReport.Size = new Size(100, 22);
            this.toolStripButtonPrintStatusReport.Text = "Preview Report";
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = ((Image)(resources.GetObject("toolStripButtonExport.Image")));
            this.toolStripButtonExport.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new Size(57, 22);
            this.toolStripButtonExport.Text = "Export";
            // 
            // PersonnelTrainingStatus
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.personnelTrainingStatusGrid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PersonnelTrainingStatus";
            this.Size = new Size(574, 380);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
