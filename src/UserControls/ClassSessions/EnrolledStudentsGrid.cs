/*
 * Shows the students enrolled in a class session and lets the user change their training status. A
 * context-menu status item or a double-click passes a status to PromptForCompletionDate, which
 * prefills a CompletionDateForm from the first selected transcript and, on OK, raises
 * SetStatusClicked with the form's values and all selected transcript IDs. The session ID, end
 * date and default cost are read from the ClassSessionForm that holds this control. The
 * Application.Idle hook set here is removed in the designer part's Dispose.
 */
using System;
using System.Windows.Forms;

using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls.ClassSessions
{
	public partial class EnrolledStudentsGrid : GridBase
	{
        public delegate void SetStatusHandler(object sender, SetStatusEventArgs e);

		#region Events

        public event SetStatusHandler SetStatusClicked;
        public event EventHandler AddRemoveStudentsClicked;

		#endregion Events

		#region Constructors

		public EnrolledStudentsGrid()
		{
			InitializeComponent();

            GridView.ContextMenuStrip = contextMenuStrip2;

            GridView.DoubleClick += new EventHandler(GridView_DoubleClick);

            Application.Idle += new EventHandler(Application_Idle);
		}

		#endregion Constructors

		#region Properties

        /// <summary>
        /// The control must sit inside a ClassSessionForm; otherwise the as cast yields null and
        /// the property access throws.
        /// </summary>
        private Int32 ClassSessionID
        {
            get 
            { 

                return (TopLevelControl as ClassSessionForm).ClassSessionID;

            }
        }

        /// <summary>
        /// Rebuilt on every read, in SelectedRows order, so three selected rows give a
        /// three-element array. Each row must be bound to a DataRowView with a TRANSCRIPTID column.
        /// </summary>
        private Int32[] selectedTranscriptIDs
        {
            get
            {
                Int32[] transcriptIDs = new Int32[GridView.SelectedRows.Count];
                Int32 n = 0;
                foreach (DataGridViewRow row in GridView.SelectedRows)
                {
                    transcriptIDs[n] = Convert.ToInt32(((System.Data.DataRowView)row.DataBoundItem)["TRANSCRIPTID"]);
                    n++;
                }
                return transcriptIDs;
            }
        }

        #endregion

        #region Exposed Methods

        public void PromptForCompletionDate(Int32 statusID)
        {
            try
            {
                // With nothing selected no dialog opens and no event is raised.
                if (selectedTranscriptIDs.Length == 0) { return; }

                using (CompletionDateForm completionDateForm = new CompletionDateForm())
                {
                    completionDateForm.Status = statusID;

                    // Only the first selected transcript prefills the form, so a multi-row
                    // selection shows that one row's values and applies them to all the rows.
                    Transcript transcript = new Transcript();
                    transcript.LoadByPrimaryKey(selectedTranscriptIDs[0]);

                    if (transcript.RowCount > 0)
                    {
                        // A transcript with no completion date defaults to the session's end date.
                        if (transcript.IsColumnNull("CompletionDate"))
                        {
                            completionDateForm.CompletionDate = (TopLevelControl as ClassSessionForm).EndDate;
                        }
                        else
                        {
                            completionDateForm.CompletionDate = transcript.CompletionDate;
                        }
                        completionDateForm.Notes = transcript.Notes;
                        completionDateForm.Score = transcript.Score.ToString();
                        completionDateForm.StudentCost = transcript.StudentCost;
                    }
                    else
                    {
                        // When no transcript row loads, the form gets session defaults with empty
                        // notes and score.
                        completionDateForm.CompletionDate = (TopLevelControl as ClassSessionForm).EndDate;
                        completionDateForm.Notes = String.Empty;
                        completionDateForm.Score = String.Empty;
                        completionDateForm.StudentCost = (TopLevelControl as ClassSessionForm).DefaultStudentCost;
                    }
                   

                    // The event carries the status from the form, not statusID itself. The
                    // selected IDs are read again here, so they reflect the selection when the
                    // dialog closes.
                    if (completionDateForm.ShowDialog() == DialogResult.OK)
                    {
                        if (SetStatusClicked != null)
                        {
                            try
                            {
                                // The wait cursor lasts for the handler's run, and the finally
                                // block restores it even if the handler throws.
                                Cursor.Current = Cursors.WaitCursor;

                                this.SetStatusClicked(this, new SetStatusEventArgs(completionDateForm.Score, completionDateForm.Status, selectedTranscriptIDs, completionDateForm.CompletionDate,
                                this.ClassSessionID, completionDateForm.StudentCost, completionDateForm.Notes));
                            }
                            finally
                            {
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // Access-denied errors from the load or from the handler end in a message. Other
                // exceptions propagate to the caller.
                Authorization.DisplayAccessDeniedMessage();
            }

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs on every application idle pass, so the item's enabled state follows the selection
        /// without any selection-change handler.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            this.setStatusToolStripMenuItem.Enabled = (this.GridView.SelectedRows.Count > 0);
        }

        private void addRemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.AddRemoveStudentsClicked != null)
            {
                // Passes on the menu item as sender, not this grid.
                AddRemoveStudentsClicked.Invoke(sender, e);
            }
        }

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            if (this.GridView.SelectedRows.Count == 0) { return; }

            // The first selected row's current STATUSVALUE becomes the form's starting status, so
            // a double-click edits details without choosing a new status.
            Int32 statusvalue = Convert.ToInt32((this.GridView.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row["STATUSVALUE"]);
            PromptForCompletionDate(statusvalue);
        }

        private void enrolledToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int)TrainingStatus.Enrolled);
        }

        private void completedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int)TrainingStatus.Complete);
        }

        private void cancelledToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int)TrainingStatus.Cancelled);
        }

        private void failedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int)TrainingStatus.Failed);
        }

        private void noShowToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate((int)TrainingStatus.NoShow);
        }

        private void waitListedToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Wait-listed, pending and exempt come from PickListValues rather than the
            // TrainingStatus enum.
            PromptForCompletionDate(PickListValues.TrainingStatusWaitListed);
        }

        private void pendingToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate(PickListValues.TrainingStatusPending);
        }

        private void exemptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PromptForCompletionDate(PickListValues.TrainingStatusExempt);
        }

        #endregion

    }
}
