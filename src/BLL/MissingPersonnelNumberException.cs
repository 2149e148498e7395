using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when a person is saved without a personnel number while the number is not automatic.
    /// </summary>
    public class MissingPersonnelNumberException : Exception
    {
        public MissingPersonnelNumberException()
            : base("The personnel number has not been entered.")
        {
        }
    }
}
