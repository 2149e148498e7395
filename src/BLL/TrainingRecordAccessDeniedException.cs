using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when the current user lacks the role that a change needs.
    /// </summary>
    public class TrainingRecordAccessDeniedException : Exception
    {
        public TrainingRecordAccessDeniedException()
            : base("The current user may not make this change.")
        {
        }
    }
}
