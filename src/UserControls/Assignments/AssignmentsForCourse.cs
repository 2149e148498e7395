/*
 * Shows a course's assignments in a four-column grid and keeps their count on the owning tab's
 * text. The constructor builds the controls first, then subscribes to the grid's RowCountChanged.
 * The handler passes TabPageControl to Utilities.AddNumberToTabPageText, so the form has to assign
 * the tab.
 */
using System;
using System.Windows.Forms;
using TelreRo.Common;

namespace TelreRo.TrainingManager.UserControls.Assignments
{
    /// <summary>
    /// The Assignments tab of the course form: who the course is assigned to (rows of
    /// RequiredCoursesAllDistinct), with their number on the tab.
    /// </summary>
    public class AssignmentsForCourse : UserControl
    {
        private TabPage tabPageControl;
        private AssigmentsGrid assigmentsGrid1;
        private DataGridViewTextBoxColumn columnAssignedTo;
        private DataGridViewTextBoxColumn columnAssignmentType;
        private DataGridViewTextBoxColumn columnRecurrence;
        private DataGridViewTextBoxColumn columnInitialDueDate;

        public AssignmentsForCourse()
        {
            InitializeComponent();
            assigmentsGrid1.RowCountChanged += new EventHandler(assigmentsGrid1_RowCountChanged);
        }

        public TabPage TabPageControl
        {
            get { return tabPageControl; }
            set { tabPageControl = value; }
        }

        public AssigmentsGrid Grid
        {
            get { return assigmentsGrid1; }
        }

        private void assigmentsGrid1_RowCountChanged(object sender, EventArgs e)
        {
            // The event's sender is the row count itself, not the grid. Convert.ToInt32 turns it
            // into the number shown on the tab.
            Utilities.AddNumberToTabPageText(tabPageControl, Convert.ToInt32(sender));
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.assigmentsGrid1 = new TelreRo.TrainingManager.UserControls.Assignments.AssigmentsGrid();
            this.columnAssignedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAssignmentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRecurrence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInitialDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // assigmentsGrid1
            // 
            this.assigmentsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assigmentsGrid1.GridItemType = "Assignment";
            this.assigmentsGrid1.IncludeDefaultContextMenu = false;
            this.assigmentsGrid1.Name = "assigmentsGrid1";
            this.assigmentsGrid1.TabIndex = 0;
            this.assigmentsGrid1.GridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnAssignedTo,
            this.columnAssignmentType,
            this.columnRecurrence,
            this.columnInitialDueDate});
            // 
            // columnAssignedTo
            // 
            this.columnAssignedTo.DataPropertyName = "REQNAME";
            this.columnAssignedTo.HeaderText = "Assigned To";
            this.columnAssignedTo.Width = 200;
            // 
            // columnAssignmentType
            // 
            this.columnAssignmentType.DataPropertyName = "REQTYPE";
            this.columnAssignmentType.HeaderText = "Assignment Type";
            this.columnAssignmentType.Width = 120;
            // 
            // columnRecurrence
            // 
            this.columnRecurrence.DataPropertyName = "RECURRENCE";
            this.columnRecurrence.HeaderText = "Recurrence";
            this.columnRecurrence.Width = 150;
            // 
            // columnInitialDueDate
            // 
            this.columnInitialDueDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnInitialDueDate.DataPropertyName = "INITIALDUEDATE";
            this.columnInitialDueDate.HeaderText = "Initial Due Date";
            // 
            // AssignmentsForCourse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.assigmentsGrid1);
            this.Name = "AssignmentsForCourse";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
