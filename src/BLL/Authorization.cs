using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Who may change data. Changing training data needs the Training Records Administrator role;
    /// the screens that need the System Administrator role check it themselves.
    /// </summary>
    public static class Authorization
    {
        private const string AccessDeniedCaption = "Access denied";

        /// <summary>
        /// Throws TrainingRecordAccessDeniedException unless the current user is a Training Records
        /// Administrator.
        /// </summary>
        public static void CheckModifyPriviliges()
        {
            if (Personnel.CurrentUser == null || !Personnel.CurrentUser.IsTrainingRecordsAdministrator)
            {
                throw new TrainingRecordAccessDeniedException();
            }
        }

        public static void DisplayAccessDeniedMessage()
        {
            MessageBoxInformation.Show("You do not have permission to make this change. Only a Training Records Administrator can add, change or delete records.", AccessDeniedCaption);
        }

        public static void DisplayAccessDeniedSystemAdministratorMessage()
        {
            MessageBoxInformation.Show("You do not have permission to make this change. Only a System Administrator can do this.", AccessDeniedCaption);
        }
    }
}
