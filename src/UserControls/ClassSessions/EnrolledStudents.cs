/*
 * A WinForms user control that shows a class session's student list in an EnrolledStudentsGrid,
 * under a header and a toolbar. The caller assigns an EnrolledStudentsView through DataSource, and
 * its DefaultView becomes the grid's data source. The summary properties read the whole underlying
 * DataTable behind that view. Add/remove requests from both the toolbar and the grid are not
 * handled here but re-raised through the AddStudent event. The status menu items pass a status
 * code to the grid's PromptForCompletionDate, and the header's "Confirmed Seats" text is
 * recomputed whenever the grid reports a row-count change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Properties;

namespace TelreRo.TrainingManager.UserControls.ClassSessions
{
    public class EnrolledStudents : UserControl
    {

        private IContainer components;
        private KryptonHeader kryptonHeader1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonAddStudent;
        private EnrolledStudentsGrid enrolledStudentsGrid1;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem enrolledToolStripMenuItem;
        private ToolStripMenuItem cancelledToolStripMenuItem;
        private ToolStripMenuItem failedToolStripMenuItem;
        private ToolStripMenuItem noShowToolStripMenuItem;
        private ToolStripMenuItem exemptToolStripMenuItem;
        private ToolStripMenuItem completeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonSelectAll;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripMenuItem pendingToolStripMenuItem;
        private ToolStripMenuItem waitListedToolStripMenuItem;
        /// <summary>
        /// Last non-null view assigned through DataSource; the grid is bound to its DefaultView,
        /// not to the view object itself.
        /// </summary>
        private EnrolledStudentsView dataSource;

        public EnrolledStudents()
        {
            InitializeComponent();

            // Subscriptions must follow InitializeComponent, because that is where
            // enrolledStudentsGrid1, and so Grid, is created.
            this.Grid.NewItemClicked += new EventHandler(Grid_NewItemClicked);
            this.Grid.DeleteItemClicked += new EventHandler(Grid_DeleteItemClicked);
            this.Grid.AddRemoveStudentsClicked += new EventHandler(Grid_AddRemoveStudentsClicked);

            this.Grid.RowCountChanged += new EventHandler(Grid_RowCountChanged);
        }

        public EnrolledStudentsView DataSource
        {
            get { return dataSource; }
            set
            {
                // Assigning null is ignored, so the previous view and grid binding stay in place;
                // this setter cannot unbind the grid.
                if ((value != null))
                {
                    dataSource = value;
                    this.enrolledStudentsGrid1.DataSource = value.DefaultView;
                }
            }
        }
        public EnrolledStudentsGrid Grid
        { get { return this.enrolledStudentsGrid1; } }

        public bool ContainsCompletedTraining
        {
            get
            {
                // Returns false while no data has been bound.
                if (this.enrolledStudentsGrid1.DataSource != null)
                {
                    string filter = "STATUSVALUE = " + (int)TrainingStatus.Complete;
                    // Assumes the grid's DataSource is a DataView, which the DataSource setter
                    // guarantees; any other object bound directly to the grid makes this cast
                    // throw.
                    DataView view = (DataView)this.enrolledStudentsGrid1.DataSource;
                    // Select runs on the view's Table, so a row filter on the view does not limit
                    // which rows are found.
                    DataRow[] rows = view.Table.Select(filter);

                    return (rows.Length > 0);
                }
                else
                { return false; }
            }
        }
     
        public int AttendingStudentsCount
        {
            get
            {
                if (this.enrolledStudentsGrid1.DataSource != null)
                {
                    // Confirmed seats are Enrolled, Complete, Failed and the pending pick-list
                    // value; wait-listed, cancelled, no-show and exempt rows are left out. For
                    // example, 2 Enrolled, 1 Complete and 1 Cancelled gives 3.
                    string filter = "STATUSVALUE = " + (int)TrainingStatus.Enrolled + " OR STATUSVALUE = " + (int)TrainingStatus.Complete + " OR STATUSVALUE = " + (int)TrainingStatus.Failed + " OR STATUSVALUE = " + PickListValues.TrainingStatusPending;

                    DataView view = (DataView)this.enrolledStudentsGrid1.DataSource;
                    DataRow[] rows = view.Table.Select(filter);
                    return rows.Length;
                }
                else
                { return 0; }
            }
        }

        public decimal StudentCost
        {
            get
            {
                decimal result = 0;
                if (this.enrolledStudentsGrid1.DataSource != null)
                {
                    DataView view = (DataView)this.enrolledStudentsGrid1.DataSource;
                    // Sums every row of the table whatever its status, so cancelled or wait-listed
                    // students still add their cost.
                    foreach (DataRow rw in view.Table.Rows)
                    {
                        // Convert.ToDecimal throws on a DBNull value, so every row needs a value
                        // in STUDENTCOST.
                        result = result + Convert.ToDecimal(rw["STUDENTCOST"]);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Only the add/remove button and the status split button are toggled; Select All, Help and
        /// the grid's own events stay active.
        /// </summary>
        public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
        {
            this.toolStripButtonAddStudent.Enabled = allowTrainingRecordsAdminFunctions;
            this.toolStripSplitButton1.Enabled = allowTrainingRecordsAdminFunctions;
        }
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp("Enrolled_Students.htm");
        }


        private void toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Marks each grid row selected one at a time, so the grid's selection mode decides
            // whether all of them stay selected.
            foreach (DataGridViewRow dr in this.Grid.GridView.Rows)
            {
                dr.Selected = true;
            }
        }

        private void Grid_RowCountChanged(object sender, EventArgs e)
        {
            // Recounts from the table on every change rather than adjusting a running total, so
            // the header always matches the data.
            this.kryptonHeader1.Values.Description = "Confirmed Seats: " + this.AttendingStudentsCount.ToString();
        }

        private void Grid_AddRemoveStudentsClicked(object sender, EventArgs e)
        {
            // The top-level control is passed as sender so handlers get the hosting form as the
            // owner for any dialog they open.
            if (this.AddStudent != null)
            {
                this.AddStudent(this.TopLevelControl, e);
            }
        }
       
        private void toolStripButtonAddStudent_Click(object sender, EventArgs e)
        {
            if (this.AddStudent != null)
            {
                this.AddStudent(this.TopLevelControl, e);
            }
        }

        private void Grid_NewItemClicked(object sender, EventArgs e)
        {
            if (this.AddStudent != null)
            {
                // Unlike the toolbar path, this passes the grid's own sender through unchanged.
                this.AddStudent(sender, e);
            }
        }

        private void toolStripButtonRemoveStudent_Click(object sender, EventArgs e)
        {
            if (this.RemoveStudent != null)
            {
                this.RemoveStudent(sender, null);
            }
        }

        private void Grid_DeleteItemClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised for both toolbar and grid add/remove requests; with no subscriber the clicks do
        /// nothing.
        /// </summary>
        public event EventHandler AddStudent;
        public event EventHandler RemoveStudent;

        private void enrolledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each status item passes an int code to the grid, which prompts for a completion date
            // before applying it; some codes come from TrainingStatus and others from
            // PickListValues.
            this.Grid.PromptForCompletionDate((int)TrainingStatus.Enrolled);
        }

        private void cancelledToolStripMenuItem_Click(object sender, EventArgs e)
        {
           this.Grid.PromptForCompletionDate((int)TrainingStatus.Cancelled);
        }

        private void failedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Grid.PromptForCompletionDate((int)TrainingStatus.Failed);
        }

        private void noShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Grid.PromptForCompletionDate((int)TrainingStatus.NoShow);
        }

        private void exemptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Grid.PromptForCompletionDate(PickListValues.TrainingStatusExempt);
        }

        private void completeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Grid.PromptForCompletionDate((int)TrainingStatus.Complete);
        }

        private void waitListedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Grid.PromptForCompletionDate(PickListValues.TrainingStatusWaitListed);
        }

        private void pendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Grid.PromptForCompletionDate(PickListValues.TrainingStatusPending);
        }

        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            // The split button's main face does the same as the Completed menu item, matching its
            // "Set Status: Completed" caption.
            this.Grid.PromptForCompletionDate((int)TrainingStatus.Complete);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnrolledStudents));
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddStudent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.completeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exemptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enrolledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waitListedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.failedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.enrolledStudentsGrid1 = new TelreRo.TrainingManager.UserControls.ClassSessions.EnrolledStudentsGrid();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(398, 26);
            this.kryptonHeader1.TabIndex = 2;
            this.kryptonHeader1.Values.Description = "Confirmed Seats: ";
            this.kryptonHeader1.Values.Heading = "Student List";
            this.kryptonHeader1.Values.Image = null;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddStudent,
            this.toolStripSeparator1,
            this.toolStripButtonSelectAll,
            this.toolStripSeparator2,
            this.toolStripSplitButton1,
            this.toolStripSeparator3,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(398, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonAddStudent
            // 
            this.toolStripButtonAddStudent.Image = global::TelreRo.TrainingManager.Properties.Resources.EnrollStudent;
            this.toolStripButtonAddStudent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddStudent.Name = "toolStripButtonAddStudent";
            this.toolStripButtonAddStudent.Size = new System.Drawing.Size(142, 22);
            this.toolStripButtonAddStudent.Text = "Add/Remove Student(s)";
            this.toolStripButtonAddStudent.Click += new System.EventHandler(this.toolStripButtonAddStudent_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSelectAll
            // 
            this.toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelectAll.Image")));
            this.toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
            this.toolStripButtonSelectAll.Size = new System.Drawing.Size(55, 22);
            this.toolStripButtonSelectAll.Text = "Select All";
            this.toolStripButtonSelectAll.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.completeToolStripMenuItem,
            this.exemptToolStripMenuItem,
            this.enrolledToolStripMenuItem,
            this.pendingToolStripMenuItem,
            this.waitListedToolStripMenuItem,
            this.failedToolStripMenuItem,
            this.cancelledToolStripMenuItem,
            this.noShowToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::TelreRo.TrainingManager.Properties.Resources.korganizer_todo1;
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(144, 22);
            this.toolStripSplitButton1.Text = "Set Status: Completed";
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            // 
            // completeToolStripMenuItem
            // 
            this.completeToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.GreenSquare14;
            this.completeToolStripMenuItem.Name = "completeToolStripMenuItem";
            this.completeToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.completeToolStripMenuItem.Text = "Completed";
            this.completeToolStripMenuItem.Click += new System.EventHandler(this.completeToolStripMenuItem_Click);
            // 
            // exemptToolStripMenuItem
            // 
            this.exemptToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.GreenSquare14;
            this.exemptToolStripMenuItem.Name = "exemptToolStripMenuItem";
            this.exemptToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.exemptToolStripMenuItem.Text = "Exempt";
            this.exemptToolStripMenuItem.Click += new System.EventHandler(this.exemptToolStripMenuItem_Click);
            // 
            // enrolledToolStripMenuItem
            // 
            this.enrolledToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.YellowSquare14;
            this.enrolledToolStripMenuItem.Name = "enrolledToolStripMenuItem";
            this.enrolledToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.enrolledToolStripMenuItem.Text = "Enrolled";
            this.enrolledToolStripMenuItem.Click += new System.EventHandler(this.enrolledToolStripMenuItem_Click);
            // 
            // pendingToolStripMenuItem
            // 
            this.pendingToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.YellowSquare14;
            this.pendingToolStripMenuItem.Name = "pendingToolStripMenuItem";
            this.pendingToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.pendingToolStripMenuItem.Text = "Pending";
            this.pendingToolStripMenuItem.Click += new System.EventHandler(this.pendingToolStripMenuItem_Click);
            // 
            // waitListedToolStripMenuItem
            // 
            this.waitListedToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.YellowSquare14;
            this.waitListedToolStripMenuItem.Name = "waitListedToolStripMenuItem";
            this.waitListedToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.waitListedToolStripMenuItem.Text = "Wait-Listed";
            this.waitListedToolStripMenuItem.Click += new System.EventHandler(this.waitListedToolStripMenuItem_Click);
            // 
            // failedToolStripMenuItem
            // 
            this.failedToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.RedSquare14;
            this.failedToolStripMenuItem.Name = "failedToolStripMenuItem";
            this.failedToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.failedToolStripMenuItem.Text = "Failed";
            this.failedToolStripMenuItem.Click += new System.EventHandler(this.failedToolStripMenuItem_Click);
            // 
            // cancelledToolStripMenuItem
            // 
            this.cancelledToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.RedSquare14;
            this.cancelledToolStripMenuItem.Name = "cancelledToolStripMenuItem";
            this.cancelledToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.cancelledToolStripMenuItem.Text = "Cancelled";
            this.cancelledToolStripMenuItem.Click += new System.EventHandler(this.cancelledToolStripMenuItem_Click);
            // 
            // noShowToolStripMenuItem
            // 
            this.noShowToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.RedSquare14;
            this.noShowToolStripMenuItem.Name = "noShowToolStripMenuItem";
            this.noShowToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.noShowToolStripMenuItem.Text = "No Show";
            this.noShowToolStripMenuItem.Click += new System.EventHandler(this.noShowToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::TelreRo.TrainingManager.Properties.Resources.help16;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHelp.Text = "Help";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // enrolledStudentsGrid1
            // 
            this.enrolledStudentsGrid1.BackColor = System.Drawing.Color.White;
            this.enrolledStudentsGrid1.DataSource = null;
            this.enrolledStudentsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enrolledStudentsGrid1.GridID = -1;
            this.enrolledStudentsGrid1.GridItemType = "Item";
            this.enrolledStudentsGrid1.Location = new System.Drawing.Point(0, 51);
            this.enrolledStudentsGrid1.Name = "enrolledStudentsGrid1";
            this.enrolledStudentsGrid1.RecordType = "Record";
            this.enrolledStudentsGrid1.Size = new System.Drawing.Size(398, 225);
            this.enrolledStudentsGrid1.TabIndex = 4;
            // 
            // EnrolledStudents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enrolledStudentsGrid1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.kryptonHeader1);
            this.Name = "EnrolledStudents";
            this.Size = new System.Drawing.Size(398, 276);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not when the
            // finalizer runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
