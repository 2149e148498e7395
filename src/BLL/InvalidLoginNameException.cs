using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when a login name is not valid (shorter than 3 characters or containing white space),
    /// or when a system role is given to a person without a saved login name.
    /// </summary>
    public class InvalidLoginNameException : Exception
    {
        public InvalidLoginNameException()
            : base("The login name is not valid.")
        {
        }

        public InvalidLoginNameException(string message)
            : base(message)
        {
        }
    }
}
