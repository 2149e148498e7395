using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The training records: one per person and class session, with the training status
    /// (Status_ID, pick list 1). CompletionDate is kept for Completed and Exempt records only.
    /// </summary>
    public class Transcript : DAL._Transcript
    {
        /// <summary>
        /// Raised after a save; the sender is the saved Transcript.
        /// </summary>
        public static event EventHandler TranscriptChanged;

        /// <summary>
        /// Checks that the current user may change training records, saves, then raises
        /// TranscriptChanged.
        /// </summary>
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.TranscriptID, base.Save);
            if (TranscriptChanged != null)
            {
                TranscriptChanged(this, EventArgs.Empty);
            }
        }
    }
}
