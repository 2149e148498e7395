using TelreRo.TrainingManager.Properties;

namespace TelreRo.TrainingManager.Forms {
   partial class CourseVersionForm {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelCourseNumber = new System.Windows.Forms.Label();
            this.labelCourseTitle = new System.Windows.Forms.Label();
            this.dateTimePickerEffectiveDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.numericUpDownCourseVersion = new System.Windows.Forms.NumericUpDown();
            this.kryptonCheckBoxRetrainingRequired = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelCourseTitleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxDocumentVersion = new System.Windows.Forms.TextBox();
            this.textBoxDocumentNumber = new System.Windows.Forms.TextBox();
            this.textBoxDocumentTitle = new System.Windows.Forms.TextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCourseVersion)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(488, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the examp" +
    "le.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "Save";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(488, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = "Course Version Details";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.groupBox2);
            this.panelMiddle.Controls.Add(this.groupBox1);
            this.panelMiddle.Size = new System.Drawing.Size(488, 242);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(310, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(310, 2);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.labelCourseNumber);
            this.groupBox1.Controls.Add(this.labelCourseTitle);
            this.groupBox1.Controls.Add(this.dateTimePickerEffectiveDate);
            this.groupBox1.Controls.Add(this.numericUpDownCourseVersion);
            this.groupBox1.Controls.Add(this.kryptonCheckBoxRetrainingRequired);
            this.groupBox1.Controls.Add(this.kryptonLabel3);
            this.groupBox1.Controls.Add(this.kryptonLabel2);
            this.groupBox1.Controls.Add(this.kryptonLabel1);
            this.groupBox1.Controls.Add(this.kryptonLabelCourseTitleLabel);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(468, 125);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Course and Version Information";
            // 
            // labelCourseNumber
            // 
            this.labelCourseNumber.AutoEllipsis = true;
            this.labelCourseNumber.AutoSize = true;
            this.labelCourseNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelCourseNumber.Location = new System.Drawing.Point(102, 47);
            this.labelCourseNumber.Name = "labelCourseNumber";
            this.labelCourseNumber.Size = new System.Drawing.Size(80, 13);
            this.labelCourseNumber.TabIndex = 17;
            this.labelCourseNumber.Text = "Course Number";
            // 
            // labelCourseTitle
            // 
            this.labelCourseTitle.AutoEllipsis = true;
            this.labelCourseTitle.AutoSize = true;
            this.labelCourseTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelCourseTitle.Location = new System.Drawing.Point(102, 21);
            this.labelCourseTitle.Name = "labelCourseTitle";
            this.labelCourseTitle.Size = new System.Drawing.Size(63, 13);
            this.labelCourseTitle.TabIndex = 16;
            this.labelCourseTitle.Text = "Course Title";
            // 
            // dateTimePickerEffectiveDate
            // 
            this.dateTimePickerEffectiveDate.Location = new System.Drawing.Point(105, 98);
            this.dateTimePickerEffectiveDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimePickerEffectiveDate.Name = "dateTimePickerEffectiveDate";
            this.dateTimePickerEffectiveDate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerEffectiveDate.TabIndex = 15;
            // 
            // numericUpDownCourseVersion
            // 
            this.numericUpDownCourseVersion.Location = new System.Drawing.Point(105, 71);
            this.numericUpDownCourseVersion.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownCourseVersion.Name = "numericUpDownCourseVersion";
            this.numericUpDownCourseVersion.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownCourseVersion.TabIndex = 14;
            this.numericUpDownCourseVersion.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // kryptonCheckBoxRetrainingRequired
            // 
            this.kryptonCheckBoxRetrainingRequired.Location = new System.Drawing.Point(181, 73);
            this.kryptonCheckBoxRetrainingRequired.Name = "kryptonCheckBoxRetrainingRequired";
            this.kryptonCheckBoxRetrainingRequired.Size = new System.Drawing.Size(124, 16);
            this.kryptonCheckBoxRetrainingRequired.TabIndex = 13;
            this.kryptonCheckBoxRetrainingRequired.Values.Text = "Required";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 98);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(84, 16);
            this.kryptonLabel3.TabIndex = 12;
            this.kryptonLabel3.Values.Text = "Effective Date:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(7, 73);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(91, 16);
            this.kryptonLabel2.TabIndex = 11;
            this.kryptonLabel2.Values.Text = "Course Version:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(7, 45);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(93, 16);
            this.kryptonLabel1.TabIndex = 10;
            this.kryptonLabel1.Values.Text = "Course Number:";
            // 
            // kryptonLabelCourseTitleLabel
            // 
            this.kryptonLabelCourseTitleLabel.Location = new System.Drawing.Point(7, 19);
            this.kryptonLabelCourseTitleLabel.Name = "kryptonLabelCourseTitleLabel";
            this.kryptonLabelCourseTitleLabel.Size = new System.Drawing.Size(74, 16);
            this.kryptonLabelCourseTitleLabel.TabIndex = 9;
            this.kryptonLabelCourseTitleLabel.Values.Text = "Course Title:";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.textBoxDocumentVersion);
            this.groupBox2.Controls.Add(this.textBoxDocumentNumber);
            this.groupBox2.Controls.Add(this.textBoxDocumentTitle);
            this.groupBox2.Controls.Add(this.kryptonLabel4);
            this.groupBox2.Controls.Add(this.kryptonLabel5);
            this.groupBox2.Controls.Add(this.kryptonLabel6);
            this.groupBox2.Location = new System.Drawing.Point(11, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(467, 95);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Related Document Information";
            // 
            // textBoxDocumentVersion
            // 
            this.textBoxDocumentVersion.Location = new System.Drawing.Point(121, 67);
            this.textBoxDocumentVersion.MaxLength = 50;
            this.textBoxDocumentVersion.Name = "textBoxDocumentVersion";
            this.textBoxDocumentVersion.Size = new System.Drawing.Size(143, 20);
            this.textBoxDocumentVersion.TabIndex = 17;
            // 
            // textBoxDocumentNumber
            // 
            this.textBoxDocumentNumber.Location = new System.Drawing.Point(121, 41);
            this.textBoxDocumentNumber.MaxLength = 50;
            this.textBoxDocumentNumber.Name = "textBoxDocumentNumber";
            this.textBoxDocumentNumber.Size = new System.Drawing.Size(143, 20);
            this.textBoxDocumentNumber.TabIndex = 16;
            // 
            // textBoxDocumentTitle
            // 
            this.textBoxDocumentTitle.Location = new System.Drawing.Point(121, 15);
            this.textBoxDocumentTitle.MaxLength = 50;
            this.textBoxDocumentTitle.Name = "textBoxDocumentTitle";
            this.textBoxDocumentTitle.Size = new System.Drawing.Size(340, 20);
            this.textBoxDocumentTitle.TabIndex = 15;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 69);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(106, 16);
            this.kryptonLabel4.TabIndex = 14;
            this.kryptonLabel4.Values.Text = "Document Version:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 43);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(108, 16);
            this.kryptonLabel5.TabIndex = 13;
            this.kryptonLabel5.Values.Text = "Document Number:";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(6, 17);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(89, 16);
            this.kryptonLabel6.TabIndex = 12;
            this.kryptonLabel6.Values.Text = "Document Title:";
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 11);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 11;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // CourseVersionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 342);
            this.Name = "CourseVersionForm";
            this.Text = "Course Version";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCourseVersion)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Label labelCourseNumber;
      private System.Windows.Forms.Label labelCourseTitle;
      private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dateTimePickerEffectiveDate;
      private System.Windows.Forms.NumericUpDown numericUpDownCourseVersion;
      private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxRetrainingRequired;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelCourseTitleLabel;
      private System.Windows.Forms.GroupBox groupBox2;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
      private System.Windows.Forms.TextBox textBoxDocumentVersion;
      private System.Windows.Forms.TextBox textBoxDocumentNumber;
      private System.Windows.Forms.TextBox textBoxDocumentTitle;
      private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;
    }
}
