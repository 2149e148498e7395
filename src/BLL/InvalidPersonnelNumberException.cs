using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when a person is saved with a personnel number that another person already has.
    /// </summary>
    public class InvalidPersonnelNumberException : Exception
    {
        public InvalidPersonnelNumberException()
            : base("The personnel number is already in use.")
        {
        }
    }
}
