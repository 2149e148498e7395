namespace TelreRo.TrainingManager.Forms
{
    partial class UpdateDataForWebEdition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            System.Windows.Forms.Application.Idle -= new System.EventHandler(Application_Idle);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnViewValidationReport = new System.Windows.Forms.Button();
            this.btnRunSqlUpdates = new System.Windows.Forms.Button();
            this.txtValidationKey = new System.Windows.Forms.TextBox();
            this.btnDeleteSessionsWithNoRecords = new System.Windows.Forms.Button();
            this.btnDeleteLargeFileAttachments = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnViewValidationReport
            // 
            this.btnViewValidationReport.Location = new System.Drawing.Point(12, 57);
            this.btnViewValidationReport.Name = "btnViewValidationReport";
            this.btnViewValidationReport.Size = new System.Drawing.Size(218, 49);
            this.btnViewValidationReport.TabIndex = 0;
            this.btnViewValidationReport.Text = "ViewValidationReport";
            this.btnViewValidationReport.UseVisualStyleBackColor = true;
            this.btnViewValidationReport.Click += new System.EventHandler(this.BtnViewValidationReport_Click);
            // 
            // btnRunSqlUpdates
            // 
            this.btnRunSqlUpdates.Location = new System.Drawing.Point(236, 57);
            this.btnRunSqlUpdates.Name = "btnRunSqlUpdates";
            this.btnRunSqlUpdates.Size = new System.Drawing.Size(218, 49);
            this.btnRunSqlUpdates.TabIndex = 1;
            this.btnRunSqlUpdates.Text = "Run SQL Updates";
            this.btnRunSqlUpdates.UseVisualStyleBackColor = true;
            this.btnRunSqlUpdates.Click += new System.EventHandler(this.BtnRunSqlUpdates_Click);
            // 
            // txtValidationKey
            // 
            this.txtValidationKey.Location = new System.Drawing.Point(12, 21);
            this.txtValidationKey.Name = "txtValidationKey";
            this.txtValidationKey.Size = new System.Drawing.Size(100, 20);
            this.txtValidationKey.TabIndex = 2;
            // 
            // btnDeleteSessionsWithNoRecords
            // 
            this.btnDeleteSessionsWithNoRecords.Location = new System.Drawing.Point(236, 112);
            this.btnDeleteSessionsWithNoRecords.Name = "btnDeleteSessionsWithNoRecords";
            this.btnDeleteSessionsWithNoRecords.Size = new System.Drawing.Size(218, 49);
            this.btnDeleteSessionsWithNoRecords.TabIndex = 3;
            this.btnDeleteSessionsWithNoRecords.Text = "Delete Sessions With No Training Records";
            this.btnDeleteSessionsWithNoRecords.UseVisualStyleBackColor = true;
            this.btnDeleteSessionsWithNoRecords.Click += new System.EventHandler(this.BtnDeleteSessionsWithNoRecords_Click);
            // 
            // btnDeleteLargeFileAttachments
            // 
            this.btnDeleteLargeFileAttachments.Location = new System.Drawing.Point(236, 167);
            this.btnDeleteLargeFileAttachments.Name = "btnDeleteLargeFileAttachments";
            this.btnDeleteLargeFileAttachments.Size = new System.Drawing.Size(218, 49);
            this.btnDeleteLargeFileAttachments.TabIndex = 5;
            this.btnDeleteLargeFileAttachments.Text = "Delete Null and Large File Attachments";
            this.btnDeleteLargeFileAttachments.UseVisualStyleBackColor = true;
            this.btnDeleteLargeFileAttachments.Click += new System.EventHandler(this.BtnDeleteLargeFileAttachments_Click);
            // 
            // UpdateDataForWebEdition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 230);
            this.Controls.Add(this.btnDeleteLargeFileAttachments);
            this.Controls.Add(this.btnDeleteSessionsWithNoRecords);
            this.Controls.Add(this.txtValidationKey);
            this.Controls.Add(this.btnRunSqlUpdates);
            this.Controls.Add(this.btnViewValidationReport);
            this.Name = "UpdateDataForWebEdition";
            this.Text = "UpdateDataForWebEdition";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnViewValidationReport;
        private System.Windows.Forms.Button btnRunSqlUpdates;
        private System.Windows.Forms.TextBox txtValidationKey;
        private System.Windows.Forms.Button btnDeleteSessionsWithNoRecords;
        private System.Windows.Forms.Button btnDeleteLargeFileAttachments;
    }
}
