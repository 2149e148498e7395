using System;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Thrown when the System Administrator role would be taken from the last active person who
    /// holds it.
    /// </summary>
    public class CannotRemoveLastSystemAdministratorException : Exception
    {
        public CannotRemoveLastSystemAdministratorException()
            : base("The last active system administrator cannot lose the System Administrator role.")
        {
        }
    }
}
