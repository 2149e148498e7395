using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelreRo.TrainingManager.UserControls.Reports
{
    partial class ReportUserControl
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
            this.listBoxReports = new ListBox();
            this.kryptonPanelFilters = new KryptonPanel();
            this.kryptonLabelCourse = new KryptonLabel();
            this.kryptonComboBoxCourse = new KryptonComboBox();
            this.kryptonLabelPersonnel = new KryptonLabel();
            this.kryptonComboBoxPersonnel = new KryptonComboBox();
            this.kryptonLabelGroup = new KryptonLabel();
            this.kryptonComboBoxGroup = new KryptonComboBox();
            this.kryptonCheckBoxChildGroups = new KryptonCheckBox();
            this.kryptonLabelCategory = new KryptonLabel();
            this.kryptonComboBoxCategory = new KryptonComboBox();
            this.kryptonCheckBoxChildCategories = new KryptonCheckBox();
            this.kryptonLabelJobRole = new KryptonLabel();
            this.kryptonComboBoxJobRole = new KryptonComboBox();
            this.kryptonLabelDateRange = new KryptonLabel();
            this.kryptonComboBoxDateRange = new KryptonComboBox();
            this.kryptonLabelDates = new KryptonLabel();
            this.kryptonDateTimePickerBegin = new KryptonDateTimePicker();
            this.kryptonDateTimePickerEnd = new KryptonDateTimePicker();
            this.kryptonLabelDays = new KryptonLabel();
            this.kryptonNumericUpDownDays = new KryptonNumericUpDown();
            this.kryptonLabelSource = new KryptonLabel();
            this.kryptonComboBoxSource = new KryptonComboBox();
            this.kryptonLabelRecordType = new KryptonLabel();
            this.kryptonComboBoxRecordType = new KryptonComboBox();
            this.kryptonLabelAction = new KryptonLabel();
            this.kryptonComboBoxAction = new KryptonComboBox();
            this.kryptonButtonPreview = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelFilters)).BeginInit();
            this.kryptonPanelFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNumericUpDownDays)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxReports
            // 
            this.listBoxReports.Dock = DockStyle.Left;
            this.listBoxReports.IntegralHeight = false;
            this.listBoxReports.Name = "listBoxReports";
            this.listBoxReports.Size = new Size(200, 460);
            this.listBoxReports.TabIndex = 0;
            this.listBoxReports.SelectedIndexChanged += new EventHandler(this.listBoxReports_SelectedIndexChanged);
            // 
            // kryptonPanelFilters
            // 
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelCourse);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxCourse);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelPersonnel);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxPersonnel);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelGroup);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxGroup);
            this.kryptonPanelFilters.Controls.Add(this.kryptonCheckBoxChildGroups);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelCategory);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxCategory);
            this.kryptonPanelFilters.Controls.Add(this.kryptonCheckBoxChildCategories);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelJobRole);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxJobRole);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelDateRange);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxDateRange);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelDates);
            this.kryptonPanelFilters.Controls.Add(this.kryptonDateTimePickerBegin);
            this.kryptonPanelFilters.Controls.Add(this.kryptonDateTimePickerEnd);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelDays);
            this.kryptonPanelFilters.Controls.Add(this.kryptonNumericUpDownDays);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelSource);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxSource);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelRecordType);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxRecordType);
            this.kryptonPanelFilters.Controls.Add(this.kryptonLabelAction);
            this.kryptonPanelFilters.Controls.Add(this.kryptonComboBoxAction);
            this.kryptonPanelFilters.Controls.Add(this.kryptonButtonPreview);
            this.kryptonPanelFilters.Dock = DockStyle.Fill;
            this.kryptonPanelFilters.Name = "kryptonPanelFilters";
            this.kryptonPanelFilters.TabIndex = 1;
            // 
            // kryptonLabelCourse
            // 
            this.kryptonLabelCourse.Location = new Point(12, 17);
            this.kryptonLabelCourse.Name = "kryptonLabelCourse";
            this.kryptonLabelCourse.Values.Text = "Course:";
            // 
            // kryptonComboBoxCourse
            // 
            this.kryptonComboBoxCourse.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxCourse.Location = new Point(130, 14);
            this.kryptonComboBoxCourse.Name = "kryptonComboBoxCourse";
            this.kryptonComboBoxCourse.Size = new Size(260, 21);
            this.kryptonComboBoxCourse.TabIndex = 1;
            // 
            // kryptonLabelPersonnel
            // 
            this.kryptonLabelPersonnel.Location = new Point(12, 47);
            this.kryptonLabelPersonnel.Name = "kryptonLabelPersonnel";
            this.kryptonLabelPersonnel.Values.Text = "Personnel:";
            // 
            // kryptonComboBoxPersonnel
            // 
            this.kryptonComboBoxPersonnel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxPersonnel.Location = new Point(130, 44);
            this.kryptonComboBoxPersonnel.Name = "kryptonComboBoxPersonnel";
            this.kryptonComboBoxPersonnel.Size = new Size(260, 21);
            this.kryptonComboBoxPersonnel.TabIndex = 2;
            // 
            // kryptonLabelGroup
            // 
            this.kryptonLabelGroup.Location = new Point(12, 77);
            this.kryptonLabelGroup.Name = "kryptonLabelGroup";
            this.kryptonLabelGroup.Values.Text = "Group:";
            // 
            // kryptonComboBoxGroup
            // 
            this.kryptonComboBoxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxGroup.Location = new Point(130, 74);
            this.kryptonComboBoxGroup.Name = "kryptonComboBoxGroup";
            this.kryptonComboBoxGroup.Size = new Size(260, 21);
            this.kryptonComboBoxGroup.TabIndex = 3;
            // 
            // kryptonCheckBoxChildGroups
            // 
            this.kryptonCheckBoxChildGroups.AutoSize = true;
            this.kryptonCheckBoxChildGroups.Location = new Point(400, 76);
            this.kryptonCheckBoxChildGroups.Name = "kryptonCheckBoxChildGroups";
            this.kryptonCheckBoxChildGroups.Values.Text = "Include subgroups";
            this.kryptonCheckBoxChildGroups.TabIndex = 4;
            // 
            // kryptonLabelCategory
            // 
            this.kryptonLabelCategory.Location = new Point(12, 107);
            this.kryptonLabelCategory.Name = "kryptonLabelCategory";
            this.kryptonLabelCategory.Values.Text = "Category:";
            // 
            // kryptonComboBoxCategory
            // 
            this.kryptonComboBoxCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxCategory.Location = new Point(130, 104);
            this.kryptonComboBoxCategory.Name = "kryptonComboBoxCategory";
            this.kryptonComboBoxCategory.Size = new Size(260, 21);
            this.kryptonComboBoxCategory.TabIndex = 5;
            // 
            // kryptonCheckBoxChildCategories
            // 
            this.kryptonCheckBoxChildCategories.AutoSize = true;
            this.kryptonCheckBoxChildCategories.Location = new Point(400, 106);
            this.kryptonCheckBoxChildCategories.Name = "kryptonCheckBoxChildCategories";
            this.kryptonCheckBoxChildCategories.Values.Text = "Include subcategories";
            this.kryptonCheckBoxChildCategories.TabIndex = 6;
            // 
            // kryptonLabelJobRole
            // 
            this.kryptonLabelJobRole.Location = new Point(12, 137);
            this.kryptonLabelJobRole.Name = "kryptonLabelJobRole";
            this.kryptonLabelJobRole.Values.Text = "Job role:";
            // 
            // kryptonComboBoxJobRole
            // 
            this.kryptonComboBoxJobRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxJobRole.Location = new Point(130, 134);
            this.kryptonComboBoxJobRole.Name = "kryptonComboBoxJobRole";
            this.kryptonComboBoxJobRole.Size = new Size(260, 21);
            this.kryptonComboBoxJobRole.TabIndex = 7;
            // 
            // kryptonLabelDateRange
            // 
            this.kryptonLabelDateRange.Location = new Point(12, 167);
            this.kryptonLabelDateRange.Name = "kryptonLabelDateRange";
            this.kryptonLabelDateRange.Values.Text = "Date range:";
            // 
            // kryptonComboBoxDateRange
            // 
            this.kryptonComboBoxDateRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxDateRange.DisplayMember = "DisplayValue";
            this.kryptonComboBoxDateRange.Location = new Point(130, 164);
            this.kryptonComboBoxDateRange.Name = "kryptonComboBoxDateRange";
            this.kryptonComboBoxDateRange.Size = new Size(260, 21);
            this.kryptonComboBoxDateRange.TabIndex = 8;
            this.kryptonComboBoxDateRange.SelectedIndexChanged += new EventHandler(this.kryptonComboBoxDateRange_SelectedIndexChanged);
            // 
            // kryptonLabelDates
            // 
            this.kryptonLabelDates.Location = new Point(12, 197);
            this.kryptonLabelDates.Name = "kryptonLabelDates";
            this.kryptonLabelDates.Values.Text = "Begin / end:";
            // 
            // kryptonDateTimePickerBegin
            // 
            this.kryptonDateTimePickerBegin.Format = DateTimePickerFormat.Short;
            this.kryptonDateTimePickerBegin.Location = new Point(130, 194);
            this.kryptonDateTimePickerBegin.Name = "kryptonDateTimePickerBegin";
            this.kryptonDateTimePickerBegin.Size = new Size(125, 21);
            this.kryptonDateTimePickerBegin.TabIndex = 9;
            // 
            // kryptonDateTimePickerEnd
            // 
            this.kryptonDateTimePickerEnd.Format = DateTimePickerFormat.Short;
            this.kryptonDateTimePickerEnd.Location = new Point(265, 194);
            this.kryptonDateTimePickerEnd.Name = "kryptonDateTimePickerEnd";
            this.kryptonDateTimePickerEnd.Size = new Size(125, 21);
            this.kryptonDateTimePickerEnd.TabIndex = 10;
            // 
            // kryptonLabelDays
            // 
            this.kryptonLabelDays.Location = new Point(12, 227);
            this.kryptonLabelDays.Name = "kryptonLabelDays";
            this.kryptonLabelDays.Values.Text = "Days to expiration:";
            // 
            // kryptonNumericUpDownDays
            // 
            this.kryptonNumericUpDownDays.Maximum = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.kryptonNumericUpDownDays.Location = new Point(130, 224);
            this.kryptonNumericUpDownDays.Name = "kryptonNumericUpDownDays";
            this.kryptonNumericUpDownDays.Size = new Size(80, 21);
            this.kryptonNumericUpDownDays.TabIndex = 11;
            // 
            // kryptonLabelSource
            // 
            this.kryptonLabelSource.Location = new Point(12, 257);
            this.kryptonLabelSource.Name = "kryptonLabelSource";
            this.kryptonLabelSource.Values.Text = "Audit source:";
            // 
            // kryptonComboBoxSource
            // 
            this.kryptonComboBoxSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxSource.Location = new Point(130, 254);
            this.kryptonComboBoxSource.Name = "kryptonComboBoxSource";
            this.kryptonComboBoxSource.Size = new Size(260, 21);
            this.kryptonComboBoxSource.TabIndex = 12;
            // 
            // kryptonLabelRecordType
            // 
            this.kryptonLabelRecordType.Location = new Point(12, 287);
            this.kryptonLabelRecordType.Name = "kryptonLabelRecordType";
            this.kryptonLabelRecordType.Values.Text = "Record type:";
            // 
            // kryptonComboBoxRecordType
            // 
            this.kryptonComboBoxRecordType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxRecordType.Location = new Point(130, 284);
            this.kryptonComboBoxRecordType.Name = "kryptonComboBoxRecordType";
            this.kryptonComboBoxRecordType.Size = new Size(260, 21);
            this.kryptonComboBoxRecordType.TabIndex = 13;
            // 
            // kryptonLabelAction
            // 
            this.kryptonLabelAction.Location = new Point(12, 317);
            this.kryptonLabelAction.Name = "kryptonLabelAction";
            this.kryptonLabelAction.Values.Text = "Action:";
            // 
            // kryptonComboBoxAction
            // 
            this.kryptonComboBoxAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.kryptonComboBoxAction.Location = new Point(130, 314);
            this.kryptonComboBoxAction.Name = "kryptonComboBoxAction";
            this.kryptonComboBoxAction.Size = new Size(260, 21);
            this.kryptonComboBoxAction.TabIndex = 14;
            // 
            // kryptonButtonPreview
            // 
            this.kryptonButtonPreview.Location = new Point(130, 350);
            this.kryptonButtonPreview.Name = "kryptonButtonPreview";
            this.kryptonButtonPreview.Size = new Size(90, 28);
            this.kryptonButtonPreview.TabIndex = 15;
            this.kryptonButtonPreview.Values.Text = "Preview";
            this.kryptonButtonPreview.Click += new EventHandler(this.kryptonButtonPreview_Click);
            // 
            // ReportUserControl
            // 
            this.Controls.Add(this.kryptonPanelFilters);
            this.Controls.Add(this.listBoxReports);
            this.Name = "ReportUserControl";
            this.Size = new Size(760, 460);
            this.VisibleChanged += new EventHandler(this.ReportUserControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelFilters)).EndInit();
            this.kryptonPanelFilters.ResumeLayout(false);
            this.kryptonPanelFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNumericUpDownDays)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ListBox listBoxReports;
        private KryptonPanel kryptonPanelFilters;
        private KryptonLabel kryptonLabelCourse;
        private KryptonComboBox kryptonComboBoxCourse;
        private KryptonLabel kryptonLabelPersonnel;
        private KryptonComboBox kryptonComboBoxPersonnel;
        private KryptonLabel kryptonLabelGroup;
        private KryptonComboBox kryptonComboBoxGroup;
        private KryptonCheckBox kryptonCheckBoxChildGroups;
        private KryptonLabel kryptonLabelCategory;
        private KryptonComboBox kryptonComboBoxCategory;
        private KryptonCheckBox kryptonCheckBoxChildCategories;
        private KryptonLabel kryptonLabelJobRole;
        private KryptonComboBox kryptonComboBoxJobRole;
        private KryptonLabel kryptonLabelDateRange;
        private KryptonComboBox kryptonComboBoxDateRange;
        private KryptonLabel kryptonLabelDates;
        private KryptonDateTimePicker kryptonDateTimePickerBegin;
        private KryptonDateTimePicker kryptonDateTimePickerEnd;
        private KryptonLabel kryptonLabelDays;
        private KryptonNumericUpDown kryptonNumericUpDownDays;
        private KryptonLabel kryptonLabelSource;
        private KryptonComboBox kryptonComboBoxSource;
        private KryptonLabel kryptonLabelRecordType;
        private KryptonComboBox kryptonComboBoxRecordType;
        private KryptonLabel kryptonLabelAction;
        private KryptonComboBox kryptonComboBoxAction;
        private KryptonButton kryptonButtonPreview;
    }
}
