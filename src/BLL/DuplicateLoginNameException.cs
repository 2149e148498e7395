using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when a person is saved with a login name that another person already has.
    /// </summary>
    public class DuplicateLoginNameException : Exception
    {
        public DuplicateLoginNameException()
            : base("The login name is already in use.")
        {
        }

        public DuplicateLoginNameException(string message)
            : base(message)
        {
        }
    }
}
