using System;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.UserControls.ClassSessions
{
    partial class EnrolledStudentsGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);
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
            this.components = new System.ComponentModel.Container();
            this.setStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enrolledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.completedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.failedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setStatusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enrolledToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.completedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.failedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.noShowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setStatusToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setStatusToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.completedToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exemptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enrolledToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pendingToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.waitListedToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.failedToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.noShowToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addRemoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // setStatusToolStripMenuItem
            // 
            this.setStatusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enrolledToolStripMenuItem,
            this.cancelledToolStripMenuItem,
            this.completedToolStripMenuItem,
            this.failedToolStripMenuItem,
            this.noShowToolStripMenuItem});
            this.setStatusToolStripMenuItem.Name = "setStatusToolStripMenuItem";
            this.setStatusToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.setStatusToolStripMenuItem.Text = "Set Status";
            // 
            // enrolledToolStripMenuItem
            // 
            this.enrolledToolStripMenuItem.Name = "enrolledToolStripMenuItem";
            this.enrolledToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.enrolledToolStripMenuItem.Text = "Enrolled";
            // 
            // cancelledToolStripMenuItem
            // 
            this.cancelledToolStripMenuItem.Name = "cancelledToolStripMenuItem";
            this.cancelledToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.cancelledToolStripMenuItem.Text = "Cancelled";
            // 
            // completedToolStripMenuItem
            // 
            this.completedToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.completedToolStripMenuItem.Name = "completedToolStripMenuItem";
            this.completedToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.completedToolStripMenuItem.Text = "Completed";
            // 
            // failedToolStripMenuItem
            // 
            this.failedToolStripMenuItem.Name = "failedToolStripMenuItem";
            this.failedToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.failedToolStripMenuItem.Text = "Failed";
            // 
            // noShowToolStripMenuItem
            // 
            this.noShowToolStripMenuItem.Name = "noShowToolStripMenuItem";
            this.noShowToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.noShowToolStripMenuItem.Text = "No Show";
            // 
            // setStatusToolStripMenuItem1
            // 
            this.setStatusToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enrolledToolStripMenuItem1,
            this.cancelledToolStripMenuItem1,
            this.completedToolStripMenuItem1,
            this.failedToolStripMenuItem1,
            this.noShowToolStripMenuItem1});
            this.setStatusToolStripMenuItem1.Name = "setStatusToolStripMenuItem1";
            this.setStatusToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.setStatusToolStripMenuItem1.Text = "Set Status";
            // 
            // enrolledToolStripMenuItem1
            // 
            this.enrolledToolStripMenuItem1.Name = "enrolledToolStripMenuItem1";
            this.enrolledToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.enrolledToolStripMenuItem1.Text = "Enrolled";
            // 
            // cancelledToolStripMenuItem1
            // 
            this.cancelledToolStripMenuItem1.Name = "cancelledToolStripMenuItem1";
            this.cancelledToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.cancelledToolStripMenuItem1.Text = "Cancelled";
            // 
            // completedToolStripMenuItem1
            // 
            this.completedToolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.completedToolStripMenuItem1.Name = "completedToolStripMenuItem1";
            this.completedToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.completedToolStripMenuItem1.Text = "Completed";
            // 
            // failedToolStripMenuItem1
            // 
            this.failedToolStripMenuItem1.Name = "failedToolStripMenuItem1";
            this.failedToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.failedToolStripMenuItem1.Text = "Failed";
            // 
            // noShowToolStripMenuItem1
            // 
            this.noShowToolStripMenuItem1.Name = "noShowToolStripMenuItem1";
            this.noShowToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.noShowToolStripMenuItem1.Text = "No Show";
            // 
            // setStatusToolStripMenuItem2
            // 
            this.setStatusToolStripMenuItem2.Name = "setStatusToolStripMenuItem2";
            this.setStatusToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.setStatusToolStripMenuItem2.Text = "Set Status";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setStatusToToolStripMenuItem,
            this.addRemoveToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(187, 70);
            // 
            // setStatusToToolStripMenuItem
            // 
            this.setStatusToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.completedToolStripMenuItem2,
            this.exemptToolStripMenuItem,
            this.enrolledToolStripMenuItem2,
            this.pendingToolStripMenuItem2,
            this.waitListedToolStripMenuItem2,
            this.failedToolStripMenuItem2,
            this.cancelledToolStripMenuItem2,
            this.noShowToolStripMenuItem2});
            this.setStatusToToolStripMenuItem.Name = "setStatusToToolStripMenuItem";
            this.setStatusToToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.setStatusToToolStripMenuItem.Text = "Set Status To";
            // 
            // completedToolStripMenuItem2
            // 
            this.completedToolStripMenuItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.completedToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.GreenSquare14;
            this.completedToolStripMenuItem2.Name = "completedToolStripMenuItem2";
            this.completedToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.completedToolStripMenuItem2.Text = "Completed";
            this.completedToolStripMenuItem2.Click += new System.EventHandler(this.completedToolStripMenuItem2_Click);
            // 
            // exemptToolStripMenuItem
            // 
            this.exemptToolStripMenuItem.Image = global::TelreRo.TrainingManager.Properties.Resources.GreenSquare14;
            this.exemptToolStripMenuItem.Name = "exemptToolStripMenuItem";
            this.exemptToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exemptToolStripMenuItem.Text = "Exempt";
            this.exemptToolStripMenuItem.Click += new System.EventHandler(this.exemptToolStripMenuItem_Click);
            // 
            // enrolledToolStripMenuItem2
            // 
            this.enrolledToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.YellowSquare14;
            this.enrolledToolStripMenuItem2.Name = "enrolledToolStripMenuItem2";
            this.enrolledToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.enrolledToolStripMenuItem2.Text = "Enrolled";
            this.enrolledToolStripMenuItem2.Click += new System.EventHandler(this.enrolledToolStripMenuItem2_Click);
            // 
            // pendingToolStripMenuItem2
            // 
            this.pendingToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.YellowSquare14;
            this.pendingToolStripMenuItem2.Name = "pendingToolStripMenuItem2";
            this.pendingToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.pendingToolStripMenuItem2.Text = "Pending";
            this.pendingToolStripMenuItem2.Click += new System.EventHandler(this.pendingToolStripMenuItem2_Click);
            // 
            // waitListedToolStripMenuItem2
            // 
            this.waitListedToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.YellowSquare14;
            this.waitListedToolStripMenuItem2.Name = "waitListedToolStripMenuItem2";
            this.waitListedToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.waitListedToolStripMenuItem2.Text = "Wait-Listed";
            this.waitListedToolStripMenuItem2.Click += new System.EventHandler(this.waitListedToolStripMenuItem2_Click);
            // 
            // failedToolStripMenuItem2
            // 
            this.failedToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.RedSquare14;
            this.failedToolStripMenuItem2.Name = "failedToolStripMenuItem2";
            this.failedToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.failedToolStripMenuItem2.Text = "Failed";
            this.failedToolStripMenuItem2.Click += new System.EventHandler(this.failedToolStripMenuItem2_Click);
            // 
            // cancelledToolStripMenuItem2
            // 
            this.cancelledToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.RedSquare14;
            this.cancelledToolStripMenuItem2.Name = "cancelledToolStripMenuItem2";
            this.cancelledToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.cancelledToolStripMenuItem2.Text = "Cancelled";
            this.cancelledToolStripMenuItem2.Click += new System.EventHandler(this.cancelledToolStripMenuItem2_Click);
            // 
            // noShowToolStripMenuItem2
            // 
            this.noShowToolStripMenuItem2.Image = global::TelreRo.TrainingManager.Properties.Resources.RedSquare14;
            this.noShowToolStripMenuItem2.Name = "noShowToolStripMenuItem2";
            this.noShowToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.noShowToolStripMenuItem2.Text = "No Show";
            this.noShowToolStripMenuItem2.Click += new System.EventHandler(this.noShowToolStripMenuItem2_Click);
            // 
            // addRemoveToolStripMenuItem
            // 
            this.addRemoveToolStripMenuItem.Name = "addRemoveToolStripMenuItem";
            this.addRemoveToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.addRemoveToolStripMenuItem.Text = "Add/Remove Students";
            this.addRemoveToolStripMenuItem.Click += new System.EventHandler(this.addRemoveToolStripMenuItem_Click);
            // 
            // EnrolledStudentsGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "EnrolledStudentsGrid";
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem setStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enrolledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem completedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem failedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setStatusToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enrolledToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cancelledToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem completedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem failedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem noShowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setStatusToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem setStatusToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enrolledToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem completedToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cancelledToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem failedToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem noShowToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addRemoveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exemptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pendingToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem waitListedToolStripMenuItem2;
    }

    public class SetStatusEventArgs : EventArgs    {

        public SetStatusEventArgs(String score, Int32 statusValue, Int32[] transcriptIDs, DateTime completionDate, Int32 classSessionID, Decimal studentCost, String notes)
        {
            StatusValue = statusValue;
            _transcriptIds = transcriptIDs;
            _completiondate = completionDate;
            ClassSessionID = classSessionID;
            Score = score;
            Notes = notes;
            _studentcost = studentCost;
        }

        private int _statusValue;
        private int _classSessionID;
        private int[] _transcriptIds;
        private DateTime _completiondate;
        private String _score;
        private String _notes;
        private Decimal _studentcost;

        public int StatusValue
        {
            get { return _statusValue; }
            set { _statusValue = value; }
        }
        public int ClassSessionID
        {
            get { return _classSessionID; }
            set { _classSessionID = value; }
        }
        public int[] TranscriptIDs
        {
            get { return _transcriptIds; }
        }
        public DateTime CompletionDate
        {
            get { return _completiondate; }
        }
        public decimal StudentCost
        {
            get { return _studentcost; }
        }
        public String Score
        {
            get { return _score; }
            set { _score = value; }
        }
        public String Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

    }
}
