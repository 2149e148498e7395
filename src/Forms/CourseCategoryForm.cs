/*
 * Shows a dialog for editing a course category's name and choosing its parent from the loaded
 * categories. The constructor builds the controls and then fills the parent list. That list gets
 * an extra top-level row with ID -1, which is selected by default. Callers set or read the name
 * and the parent through the two properties. The OK button stays disabled until the trimmed name
 * is non-empty.
 */
using System;
using System.Data;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Course Category Properties dialog: the category's name and its parent, -1 being the top
    /// level ("All Categories").
    /// </summary>
    public class CourseCategoryForm : TwoPanelFormBase
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelParent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCategory;
        private System.Windows.Forms.ComboBox comboBoxParentCategory;
        private System.Windows.Forms.TextBox textBoxCourseCategory;

        public CourseCategoryForm()
        {
            InitializeComponent();
            bindParentCategories();
        }

        public string CourseCategoryText
        {
            get { return textBoxCourseCategory.Text.Trim(); }
            set { textBoxCourseCategory.Text = value; }
        }

        public int ParentCourseCategoryID
        {
            // If nothing is selected, SelectedValue is null and Convert.ToInt32 returns 0, not -1.
            get { return Convert.ToInt32(comboBoxParentCategory.SelectedValue); }
            set { comboBoxParentCategory.SelectedValue = value; }
        }

        private void bindParentCategories()
        {
            CourseCategory categories = new CourseCategory();
            categories.LoadAll();
            DataTable table = categories.DefaultView.Table;
            // The top level sorts first; the categories follow in name order.
            table.Columns.Add("TopFirst", typeof(int), "IIF(" + CourseCategory.ColumnNames.CourseCategoryID + " = -1, 0, 1)");
            // The top-level row is added only to this in-memory table. Its computed TopFirst is 0
            // and the other rows get 1, so "All Categories" lists before, say, "Accounting".
            DataRow top = table.NewRow();
            top[CourseCategory.ColumnNames.CourseCategoryID] = -1;
            top[CourseCategory.ColumnNames.CourseCategoryName] = "All Categories";
            table.Rows.Add(top);
            categories.Sort = "TopFirst, " + CourseCategory.ColumnNames.CourseCategoryName;
            comboBoxParentCategory.DisplayMember = CourseCategory.ColumnNames.CourseCategoryName;
            comboBoxParentCategory.ValueMember = CourseCategory.ColumnNames.CourseCategoryID;
            comboBoxParentCategory.DataSource = categories.DefaultView;
            // This runs after DataSource and ValueMember are set, so the value -1 can match the
            // top-level row.
            comboBoxParentCategory.SelectedValue = -1;
        }

        private void CourseCategoryForm_Shown(object sender, EventArgs e)
        {
            // Shown fires once the dialog is visible, so the focus and selection take effect and a
            // preset name can be typed over.
            textBoxCourseCategory.Focus();
            textBoxCourseCategory.SelectAll();
        }

        private void textBoxCourseCategory_TextChanged(object sender, EventArgs e)
        {
            // A category needs a name.
            buttonOk.Enabled = CourseCategoryText.Length > 0;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBoxCourseCategory = new System.Windows.Forms.TextBox();
            this.comboBoxParentCategory = new System.Windows.Forms.ComboBox();
            this.labelCategory = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelParent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.comboBoxParentCategory);
            this.panelMiddle.Controls.Add(this.textBoxCourseCategory);
            this.panelMiddle.Controls.Add(this.labelParent);
            this.panelMiddle.Controls.Add(this.labelCategory);
            this.panelMiddle.Size = new System.Drawing.Size(320, 111);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 111);
            this.panelBottom.Size = new System.Drawing.Size(320, 50);
            // 
            // buttonOk
            // 
            this.buttonOk.Enabled = false;
            // 
            // comboBoxParentCategory
            // 
            this.comboBoxParentCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParentCategory.FormattingEnabled = true;
            this.comboBoxParentCategory.Location = new System.Drawing.Point(107, 31);
            this.comboBoxParentCategory.Name = "comboBoxParentCategory";
            this.comboBoxParentCategory.Size = new System.Drawing.Size(197, 21);
            this.comboBoxParentCategory.TabIndex = 1;
            // 
            // textBoxCourseCategory
            // 
            this.textBoxCourseCategory.Location = new System.Drawing.Point(107, 58);
            this.textBoxCourseCategory.MaxLength = 50;
            this.textBoxCourseCategory.Name = "textBoxCourseCategory";
            this.textBoxCourseCategory.Size = new System.Drawing.Size(197, 20);
            this.textBoxCourseCategory.TabIndex = 0;
            this.textBoxCourseCategory.TextChanged += new System.EventHandler(this.textBoxCourseCategory_TextChanged);
            // 
            // labelParent
            // 
            this.labelParent.Location = new System.Drawing.Point(7, 33);
            this.labelParent.Name = "labelParent";
            this.labelParent.Size = new System.Drawing.Size(99, 16);
            this.labelParent.TabIndex = 3;
            this.labelParent.Values.Text = "Parent Category:";
            // 
            // labelCategory
            // 
            this.labelCategory.Location = new System.Drawing.Point(7, 60);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(99, 16);
            this.labelCategory.TabIndex = 2;
            this.labelCategory.Values.Text = "Course Category:";
            // 
            // CourseCategoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 161);
            this.Name = "CourseCategoryForm";
            this.Text = "Course Category";
            this.Shown += new System.EventHandler(this.CourseCategoryForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
