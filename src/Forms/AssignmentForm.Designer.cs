namespace TelreRo.TrainingManager.Forms
{
    partial class AssignmentForm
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
            System.Windows.Forms.Application.Idle -= new System.EventHandler(Application_Idle);
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxReqTypeValues = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.groupBoxRequirement = new System.Windows.Forms.GroupBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownRepeatValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.comboBoxRepeatFrequency = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.radioButtonWhenVersionChanges = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonRepeatEvery = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonOneTimeOnly = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.comboBoxCourses = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.kryptonLabelReqType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelCourse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxAssignmentType = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.kryptonNumericUpDownGracePeriod = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonDateTimePickerSpecificDate = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabelDays = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelGracePeriod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTrainingIsDue = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.kryptonButtonJobRoleGroupIndividualSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonCourseSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxSubgroups = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButtonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReqTypeValues)).BeginInit();
            this.groupBoxRequirement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRepeatFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAssignmentType)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTrainingIsDue)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(409, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the examp" +
    "le.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "&Save";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(409, 50);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = " Course Assignment";
            this.kryptonHeader1.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.korganizer_todo32;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.groupBox2);
            this.panelMiddle.Controls.Add(this.groupBox1);
            this.panelMiddle.Controls.Add(this.groupBoxRequirement);
            this.panelMiddle.Size = new System.Drawing.Size(409, 293);
            this.panelMiddle.TabIndex = 0;
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(231, 48);
            this.panelBottomLeft.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(231, 2);
            this.panel1.TabIndex = 1;
            // 
            // comboBoxReqTypeValues
            // 
            this.comboBoxReqTypeValues.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxReqTypeValues.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxReqTypeValues.DropDownWidth = 291;
            this.comboBoxReqTypeValues.Location = new System.Drawing.Point(61, 42);
            this.comboBoxReqTypeValues.Name = "comboBoxReqTypeValues";
            this.comboBoxReqTypeValues.Size = new System.Drawing.Size(291, 20);
            this.comboBoxReqTypeValues.TabIndex = 1;
            // 
            // groupBoxRequirement
            // 
            this.groupBoxRequirement.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxRequirement.Controls.Add(this.kryptonLabel3);
            this.groupBoxRequirement.Controls.Add(this.numericUpDownRepeatValue);
            this.groupBoxRequirement.Controls.Add(this.comboBoxRepeatFrequency);
            this.groupBoxRequirement.Controls.Add(this.radioButtonWhenVersionChanges);
            this.groupBoxRequirement.Controls.Add(this.radioButtonRepeatEvery);
            this.groupBoxRequirement.Controls.Add(this.radioButtonOneTimeOnly);
            this.groupBoxRequirement.Location = new System.Drawing.Point(12, 192);
            this.groupBoxRequirement.Name = "groupBoxRequirement";
            this.groupBoxRequirement.Size = new System.Drawing.Size(385, 90);
            this.groupBoxRequirement.TabIndex = 2;
            this.groupBoxRequirement.TabStop = false;
            this.groupBoxRequirement.Text = "Retraining Frequency:";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(254, 43);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(119, 16);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "from last training date";
            // 
            // numericUpDownRepeatValue
            // 
            this.numericUpDownRepeatValue.Location = new System.Drawing.Point(101, 42);
            this.numericUpDownRepeatValue.Name = "numericUpDownRepeatValue";
            this.numericUpDownRepeatValue.Size = new System.Drawing.Size(52, 19);
            this.numericUpDownRepeatValue.TabIndex = 2;
            this.numericUpDownRepeatValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxRepeatFrequency
            // 
            this.comboBoxRepeatFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRepeatFrequency.DropDownWidth = 89;
            this.comboBoxRepeatFrequency.Enabled = false;
            this.comboBoxRepeatFrequency.Items.AddRange(new object[] {
            "Days",
            "Weeks",
            "Months",
            "Years"});
            this.comboBoxRepeatFrequency.Location = new System.Drawing.Point(159, 42);
            this.comboBoxRepeatFrequency.Name = "comboBoxRepeatFrequency";
            this.comboBoxRepeatFrequency.Size = new System.Drawing.Size(89, 20);
            this.comboBoxRepeatFrequency.TabIndex = 3;
            // 
            // radioButtonWhenVersionChanges
            // 
            this.radioButtonWhenVersionChanges.Location = new System.Drawing.Point(4, 65);
            this.radioButtonWhenVersionChanges.Name = "radioButtonWhenVersionChanges";
            this.radioButtonWhenVersionChanges.Size = new System.Drawing.Size(211, 16);
            this.radioButtonWhenVersionChanges.TabIndex = 5;
            this.radioButtonWhenVersionChanges.Values.Text = "Repeat when course version changes";
            // 
            // radioButtonRepeatEvery
            // 
            this.radioButtonRepeatEvery.Location = new System.Drawing.Point(4, 42);
            this.radioButtonRepeatEvery.Name = "radioButtonRepeatEvery";
            this.radioButtonRepeatEvery.Size = new System.Drawing.Size(93, 16);
            this.radioButtonRepeatEvery.TabIndex = 1;
            this.radioButtonRepeatEvery.Values.Text = "Repeat every:";
            this.radioButtonRepeatEvery.CheckedChanged += new System.EventHandler(this.radioButtonRepeatEvery_CheckedChanged);
            // 
            // radioButtonOneTimeOnly
            // 
            this.radioButtonOneTimeOnly.Checked = true;
            this.radioButtonOneTimeOnly.Location = new System.Drawing.Point(4, 19);
            this.radioButtonOneTimeOnly.Name = "radioButtonOneTimeOnly";
            this.radioButtonOneTimeOnly.Size = new System.Drawing.Size(92, 16);
            this.radioButtonOneTimeOnly.TabIndex = 0;
            this.radioButtonOneTimeOnly.Values.Text = "One time only";
            // 
            // comboBoxCourses
            // 
            this.comboBoxCourses.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxCourses.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCourses.DropDownWidth = 317;
            this.comboBoxCourses.Location = new System.Drawing.Point(61, 69);
            this.comboBoxCourses.Name = "comboBoxCourses";
            this.comboBoxCourses.Size = new System.Drawing.Size(291, 20);
            this.comboBoxCourses.TabIndex = 4;
            this.comboBoxCourses.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCourses_SelectionChangeCommitted);
            // 
            // kryptonLabelReqType
            // 
            this.kryptonLabelReqType.Location = new System.Drawing.Point(2, 44);
            this.kryptonLabelReqType.Name = "kryptonLabelReqType";
            this.kryptonLabelReqType.Size = new System.Drawing.Size(45, 16);
            this.kryptonLabelReqType.TabIndex = 4;
            this.kryptonLabelReqType.Values.Text = "Group:";
            // 
            // kryptonLabelCourse
            // 
            this.kryptonLabelCourse.Location = new System.Drawing.Point(2, 71);
            this.kryptonLabelCourse.Name = "kryptonLabelCourse";
            this.kryptonLabelCourse.Size = new System.Drawing.Size(50, 16);
            this.kryptonLabelCourse.TabIndex = 5;
            this.kryptonLabelCourse.Values.Text = "Course:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(2, 19);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(45, 16);
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Values.Text = "Scope:";
            // 
            // comboBoxAssignmentType
            // 
            this.comboBoxAssignmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAssignmentType.DropDownWidth = 195;
            this.comboBoxAssignmentType.Location = new System.Drawing.Point(61, 16);
            this.comboBoxAssignmentType.Name = "comboBoxAssignmentType";
            this.comboBoxAssignmentType.Size = new System.Drawing.Size(174, 20);
            this.comboBoxAssignmentType.TabIndex = 0;
            this.comboBoxAssignmentType.SelectedIndexChanged += new System.EventHandler(this.comboBoxAssignmentType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.kryptonNumericUpDownGracePeriod);
            this.groupBox1.Controls.Add(this.kryptonDateTimePickerSpecificDate);
            this.groupBox1.Controls.Add(this.kryptonLabelDays);
            this.groupBox1.Controls.Add(this.kryptonLabel2);
            this.groupBox1.Controls.Add(this.kryptonLabelGracePeriod);
            this.groupBox1.Controls.Add(this.comboBoxTrainingIsDue);
            this.groupBox1.Location = new System.Drawing.Point(12, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(385, 77);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Initial Training";
            // 
            // kryptonNumericUpDownGracePeriod
            // 
            this.kryptonNumericUpDownGracePeriod.Location = new System.Drawing.Point(144, 47);
            this.kryptonNumericUpDownGracePeriod.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.kryptonNumericUpDownGracePeriod.Name = "kryptonNumericUpDownGracePeriod";
            this.kryptonNumericUpDownGracePeriod.Size = new System.Drawing.Size(48, 19);
            this.kryptonNumericUpDownGracePeriod.TabIndex = 3;
            this.kryptonNumericUpDownGracePeriod.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // kryptonDateTimePickerSpecificDate
            // 
            this.kryptonDateTimePickerSpecificDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kryptonDateTimePickerSpecificDate.Location = new System.Drawing.Point(199, 19);
            this.kryptonDateTimePickerSpecificDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.kryptonDateTimePickerSpecificDate.Name = "kryptonDateTimePickerSpecificDate";
            this.kryptonDateTimePickerSpecificDate.Size = new System.Drawing.Size(104, 18);
            this.kryptonDateTimePickerSpecificDate.TabIndex = 1;
            this.kryptonDateTimePickerSpecificDate.ValueNullable = new System.DateTime(2010, 10, 13, 0, 0, 0, 0);
            this.kryptonDateTimePickerSpecificDate.Visible = false;
            // 
            // kryptonLabelDays
            // 
            this.kryptonLabelDays.Location = new System.Drawing.Point(194, 48);
            this.kryptonLabelDays.Name = "kryptonLabelDays";
            this.kryptonLabelDays.Size = new System.Drawing.Size(107, 16);
            this.kryptonLabelDays.TabIndex = 4;
            this.kryptonLabelDays.Values.Text = "days from hire date";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(2, 21);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(34, 16);
            this.kryptonLabel2.TabIndex = 14;
            this.kryptonLabel2.Values.Text = "Due:";
            // 
            // kryptonLabelGracePeriod
            // 
            this.kryptonLabelGracePeriod.Location = new System.Drawing.Point(2, 48);
            this.kryptonLabelGracePeriod.Name = "kryptonLabelGracePeriod";
            this.kryptonLabelGracePeriod.Size = new System.Drawing.Size(124, 16);
            this.kryptonLabelGracePeriod.TabIndex = 2;
            this.kryptonLabelGracePeriod.Values.Text = "New hire grace period:";
            // 
            // comboBoxTrainingIsDue
            // 
            this.comboBoxTrainingIsDue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrainingIsDue.DropDownWidth = 146;
            this.comboBoxTrainingIsDue.Items.AddRange(new object[] {
            "Immediately",
            "By Hire Date",
            "By Specific Date"});
            this.comboBoxTrainingIsDue.Location = new System.Drawing.Point(61, 19);
            this.comboBoxTrainingIsDue.Name = "comboBoxTrainingIsDue";
            this.comboBoxTrainingIsDue.Size = new System.Drawing.Size(129, 20);
            this.comboBoxTrainingIsDue.TabIndex = 0;
            this.comboBoxTrainingIsDue.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrainingIsDue_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.kryptonButtonJobRoleGroupIndividualSearch);
            this.groupBox2.Controls.Add(this.kryptonButtonCourseSearch);
            this.groupBox2.Controls.Add(this.kryptonCheckBoxSubgroups);
            this.groupBox2.Controls.Add(this.comboBoxAssignmentType);
            this.groupBox2.Controls.Add(this.comboBoxReqTypeValues);
            this.groupBox2.Controls.Add(this.kryptonLabel1);
            this.groupBox2.Controls.Add(this.comboBoxCourses);
            this.groupBox2.Controls.Add(this.kryptonLabelReqType);
            this.groupBox2.Controls.Add(this.kryptonLabelCourse);
            this.groupBox2.Location = new System.Drawing.Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(385, 99);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Assignment";
            // 
            // kryptonButtonJobRoleGroupIndividualSearch
            // 
            this.kryptonButtonJobRoleGroupIndividualSearch.Location = new System.Drawing.Point(358, 41);
            this.kryptonButtonJobRoleGroupIndividualSearch.Name = "kryptonButtonJobRoleGroupIndividualSearch";
            this.kryptonButtonJobRoleGroupIndividualSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonJobRoleGroupIndividualSearch.TabIndex = 2;
            this.kryptonButtonJobRoleGroupIndividualSearch.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.magnifier16;
            this.kryptonButtonJobRoleGroupIndividualSearch.Values.Text = "";
            this.kryptonButtonJobRoleGroupIndividualSearch.Click += new System.EventHandler(this.kryptonButtonJobRoleGroupIndividualSearch_Click);
            // 
            // kryptonButtonCourseSearch
            // 
            this.kryptonButtonCourseSearch.Location = new System.Drawing.Point(358, 68);
            this.kryptonButtonCourseSearch.Name = "kryptonButtonCourseSearch";
            this.kryptonButtonCourseSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonCourseSearch.TabIndex = 5;
            this.kryptonButtonCourseSearch.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.magnifier16;
            this.kryptonButtonCourseSearch.Values.Text = "";
            this.kryptonButtonCourseSearch.Click += new System.EventHandler(this.kryptonButtonCourseSearch_Click);
            // 
            // kryptonCheckBoxSubgroups
            // 
            this.kryptonCheckBoxSubgroups.Checked = true;
            this.kryptonCheckBoxSubgroups.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.kryptonCheckBoxSubgroups.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxSubgroups.Location = new System.Drawing.Point(241, 19);
            this.kryptonCheckBoxSubgroups.Name = "kryptonCheckBoxSubgroups";
            this.kryptonCheckBoxSubgroups.Size = new System.Drawing.Size(118, 16);
            this.kryptonCheckBoxSubgroups.TabIndex = 3;
            this.kryptonCheckBoxSubgroups.Text = "Include Subgroups";
            this.kryptonCheckBoxSubgroups.ThreeState = true;
            this.kryptonCheckBoxSubgroups.Values.Text = "Include Subgroups";
            this.kryptonCheckBoxSubgroups.CheckStateChanged += new System.EventHandler(this.kryptonCheckBoxSubgroups_CheckStateChanged);
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(11, 12);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 0;
            this.kryptonButtonHelp.Values.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // AssignmentForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 393);
            this.Name = "AssignmentForm";
            this.Text = "Training Manager";
            this.Load += new System.EventHandler(this.AssignmentForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssignmentForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReqTypeValues)).EndInit();
            this.groupBoxRequirement.ResumeLayout(false);
            this.groupBoxRequirement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxRepeatFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAssignmentType)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTrainingIsDue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion              
        private Common.Forms.Controls.KZComboBox comboBoxReqTypeValues;
        private Common.Forms.Controls.KZComboBox comboBoxCourses;
        private System.Windows.Forms.GroupBox groupBoxRequirement;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownRepeatValue;
        private Common.Forms.Controls.KZComboBox comboBoxRepeatFrequency;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonWhenVersionChanges;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonRepeatEvery;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonOneTimeOnly;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelCourse;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelReqType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private Common.Forms.Controls.KZComboBox comboBoxAssignmentType;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDays;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDownGracePeriod;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTrainingIsDue;
        private System.Windows.Forms.GroupBox groupBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePickerSpecificDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelGracePeriod;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonHelp;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSubgroups;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCourseSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonJobRoleGroupIndividualSearch;
    }
}
