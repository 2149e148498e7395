using System;

namespace TelreRo.TrainingManager.Presenters
{
    public class AssignmentsListPresenter
    {
        public static void MergeChangesFromDatabase()
        {
            throw new NotImplementedException();
        }

        public static void MergeDeletedRecordsFromDatabase(bool showMessage)
        {
            throw new NotImplementedException();
        }
    }
}
