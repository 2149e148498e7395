using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when a person is saved with neither a first nor a last name.
    /// </summary>
    public class MissingFirstAndLastNameException : Exception
    {
        public MissingFirstAndLastNameException()
            : base("Neither a first nor a last name has been entered.")
        {
        }
    }
}
