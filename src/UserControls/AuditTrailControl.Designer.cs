namespace TelreRo.TrainingManager.UserControls
{
    partial class AuditTrailControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroupBox3 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonButtonRefresh = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabelTotal = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabelBetween = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonGroupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonWrapLabelDateStatus = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonWrapLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonDateTimePickerFromDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonWrapLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonDateTimePickerToDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonWrapLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonButtonDeleteEntries = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.labelLogStatus = new System.Windows.Forms.Label();
            this.kryptonButtonToggleAuditTrailOnOff = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonWrapLabelAuditTrailStatus = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).BeginInit();
            this.kryptonGroupBox3.Panel.SuspendLayout();
            this.kryptonGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox3);
            this.kryptonPanel1.Controls.Add(this.kryptonWrapLabel5);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox2);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.kryptonPanel1.Size = new System.Drawing.Size(494, 325);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonGroupBox3
            // 
            this.kryptonGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox3.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.kryptonGroupBox3.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlRibbon;
            this.kryptonGroupBox3.Location = new System.Drawing.Point(314, 165);
            this.kryptonGroupBox3.Name = "kryptonGroupBox3";
            // 
            // kryptonGroupBox3.Panel
            // 
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonButtonRefresh);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonWrapLabelTotal);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonWrapLabelBetween);
            this.kryptonGroupBox3.Size = new System.Drawing.Size(160, 131);
            this.kryptonGroupBox3.TabIndex = 13;
            this.kryptonGroupBox3.Text = "Audit Trail Record Count";
            this.kryptonGroupBox3.Values.Heading = "Audit Trail Record Count";
            // 
            // kryptonButtonRefresh
            // 
            this.kryptonButtonRefresh.AutoSize = true;
            this.kryptonButtonRefresh.Location = new System.Drawing.Point(12, 63);
            this.kryptonButtonRefresh.Name = "kryptonButtonRefresh";
            this.kryptonButtonRefresh.Size = new System.Drawing.Size(86, 26);
            this.kryptonButtonRefresh.TabIndex = 7;
            this.kryptonButtonRefresh.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.reload_page;
            this.kryptonButtonRefresh.Values.Text = "Refresh";
            this.kryptonButtonRefresh.Click += new System.EventHandler(this.kryptonButtonRefresh_Click);
            // 
            // kryptonWrapLabelTotal
            // 
            this.kryptonWrapLabelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabelTotal.Location = new System.Drawing.Point(12, 23);
            this.kryptonWrapLabelTotal.Name = "kryptonWrapLabelTotal";
            this.kryptonWrapLabelTotal.Size = new System.Drawing.Size(34, 13);
            this.kryptonWrapLabelTotal.Text = "Total:";
            // 
            // kryptonWrapLabelBetween
            // 
            this.kryptonWrapLabelBetween.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelBetween.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabelBetween.Location = new System.Drawing.Point(12, 43);
            this.kryptonWrapLabelBetween.Name = "kryptonWrapLabelBetween";
            this.kryptonWrapLabelBetween.Size = new System.Drawing.Size(81, 13);
            this.kryptonWrapLabelBetween.Text = "Between dates:";
            this.kryptonWrapLabelBetween.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // kryptonWrapLabel5
            // 
            this.kryptonWrapLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonWrapLabel5.AutoSize = false;
            this.kryptonWrapLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel5.Location = new System.Drawing.Point(18, 10);
            this.kryptonWrapLabel5.Name = "kryptonWrapLabel5";
            this.kryptonWrapLabel5.Size = new System.Drawing.Size(456, 26);
            this.kryptonWrapLabel5.Text = "Only System Administrators can make changes to the audit trail settings.";
            this.kryptonWrapLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.kryptonGroupBox2.Location = new System.Drawing.Point(18, 165);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            // 
            // kryptonGroupBox2.Panel
            // 
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabelDateStatus);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabel2);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonDateTimePickerFromDate);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabel4);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonDateTimePickerToDate);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonWrapLabel3);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonButtonDeleteEntries);
            this.kryptonGroupBox2.Size = new System.Drawing.Size(290, 131);
            this.kryptonGroupBox2.TabIndex = 12;
            this.kryptonGroupBox2.Text = "Data Administration";
            this.kryptonGroupBox2.Values.Heading = "Data Administration";
            // 
            // kryptonWrapLabelDateStatus
            // 
            this.kryptonWrapLabelDateStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelDateStatus.ForeColor = System.Drawing.Color.Red;
            this.kryptonWrapLabelDateStatus.Location = new System.Drawing.Point(15, 87);
            this.kryptonWrapLabelDateStatus.Name = "kryptonWrapLabelDateStatus";
            this.kryptonWrapLabelDateStatus.Size = new System.Drawing.Size(253, 13);
            this.kryptonWrapLabelDateStatus.StateNormal.TextColor = System.Drawing.Color.Red;
            this.kryptonWrapLabelDateStatus.Text = "Select a 'From' date that comes before the 'To' date.";
            this.kryptonWrapLabelDateStatus.Visible = false;
            // 
            // kryptonWrapLabel2
            // 
            this.kryptonWrapLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel2.Location = new System.Drawing.Point(15, 11);
            this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
            this.kryptonWrapLabel2.Size = new System.Drawing.Size(124, 13);
            this.kryptonWrapLabel2.Text = "Delete audit trail records:";
            // 
            // kryptonDateTimePickerFromDate
            // 
            this.kryptonDateTimePickerFromDate.CalendarTodayDate = new System.DateTime(2013, 12, 10, 0, 0, 0, 0);
            this.kryptonDateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kryptonDateTimePickerFromDate.Location = new System.Drawing.Point(54, 36);
            this.kryptonDateTimePickerFromDate.Name = "kryptonDateTimePickerFromDate";
            this.kryptonDateTimePickerFromDate.Size = new System.Drawing.Size(90, 18);
            this.kryptonDateTimePickerFromDate.TabIndex = 4;
            this.kryptonDateTimePickerFromDate.ValueChanged += new System.EventHandler(this.kryptonDateTimePickerFromDate_ValueChanged);
            // 
            // kryptonWrapLabel4
            // 
            this.kryptonWrapLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel4.Location = new System.Drawing.Point(15, 38);
            this.kryptonWrapLabel4.Name = "kryptonWrapLabel4";
            this.kryptonWrapLabel4.Size = new System.Drawing.Size(33, 13);
            this.kryptonWrapLabel4.Text = "From:";
            // 
            // kryptonDateTimePickerToDate
            // 
            this.kryptonDateTimePickerToDate.CalendarTodayDate = new System.DateTime(2013, 12, 10, 0, 0, 0, 0);
            this.kryptonDateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kryptonDateTimePickerToDate.Location = new System.Drawing.Point(54, 58);
            this.kryptonDateTimePickerToDate.Name = "kryptonDateTimePickerToDate";
            this.kryptonDateTimePickerToDate.Size = new System.Drawing.Size(90, 18);
            this.kryptonDateTimePickerToDate.TabIndex = 5;
            this.kryptonDateTimePickerToDate.ValueChanged += new System.EventHandler(this.kryptonDateTimePickerToDate_ValueChanged);
            // 
            // kryptonWrapLabel3
            // 
            this.kryptonWrapLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel3.Location = new System.Drawing.Point(15, 60);
            this.kryptonWrapLabel3.Name = "kryptonWrapLabel3";
            this.kryptonWrapLabel3.Size = new System.Drawing.Size(23, 13);
            this.kryptonWrapLabel3.Text = "To:";
            // 
            // kryptonButtonDeleteEntries
            // 
            this.kryptonButtonDeleteEntries.Location = new System.Drawing.Point(150, 36);
            this.kryptonButtonDeleteEntries.Name = "kryptonButtonDeleteEntries";
            this.kryptonButtonDeleteEntries.Size = new System.Drawing.Size(106, 40);
            this.kryptonButtonDeleteEntries.TabIndex = 6;
            this.kryptonButtonDeleteEntries.Values.Text = "Delete Entries";
            this.kryptonButtonDeleteEntries.Click += new System.EventHandler(this.kryptonButtonDeleteEntries_Click);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(18, 39);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.labelLogStatus);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButtonToggleAuditTrailOnOff);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonWrapLabelAuditTrailStatus);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(456, 109);
            this.kryptonGroupBox1.TabIndex = 11;
            this.kryptonGroupBox1.Text = "Status";
            this.kryptonGroupBox1.Values.Heading = "Status";
            // 
            // labelLogStatus
            // 
            this.labelLogStatus.BackColor = System.Drawing.Color.Green;
            this.labelLogStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLogStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLogStatus.ForeColor = System.Drawing.Color.White;
            this.labelLogStatus.Location = new System.Drawing.Point(15, 26);
            this.labelLogStatus.Name = "labelLogStatus";
            this.labelLogStatus.Size = new System.Drawing.Size(129, 44);
            this.labelLogStatus.TabIndex = 2;
            this.labelLogStatus.Text = "ON";
            this.labelLogStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kryptonButtonToggleAuditTrailOnOff
            // 
            this.kryptonButtonToggleAuditTrailOnOff.Location = new System.Drawing.Point(150, 26);
            this.kryptonButtonToggleAuditTrailOnOff.Name = "kryptonButtonToggleAuditTrailOnOff";
            this.kryptonButtonToggleAuditTrailOnOff.Size = new System.Drawing.Size(106, 44);
            this.kryptonButtonToggleAuditTrailOnOff.TabIndex = 0;
            this.kryptonButtonToggleAuditTrailOnOff.Values.Text = "Turn OFF";
            this.kryptonButtonToggleAuditTrailOnOff.Click += new System.EventHandler(this.kryptonButtonToggleAuditTrailOnOff_Click);
            // 
            // kryptonWrapLabelAuditTrailStatus
            // 
            this.kryptonWrapLabelAuditTrailStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kryptonWrapLabelAuditTrailStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabelAuditTrailStatus.Location = new System.Drawing.Point(15, 10);
            this.kryptonWrapLabelAuditTrailStatus.Name = "kryptonWrapLabelAuditTrailStatus";
            this.kryptonWrapLabelAuditTrailStatus.Size = new System.Drawing.Size(90, 13);
            this.kryptonWrapLabelAuditTrailStatus.Text = "Audit Trail Status:";
            // 
            // AuditTrailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "AuditTrailControl";
            this.Size = new System.Drawing.Size(494, 325);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).EndInit();
            this.kryptonGroupBox3.Panel.ResumeLayout(false);
            this.kryptonGroupBox3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).EndInit();
            this.kryptonGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            this.kryptonGroupBox2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelAuditTrailStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonToggleAuditTrailOnOff;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerFromDate;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerToDate;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonDeleteEntries;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel5;
        private System.Windows.Forms.Label labelLogStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelBetween;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelTotal;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabelDateStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRefresh;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox3;
    }
}
