using System;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    public class AssignmentFormPresenter
    {
        public static AssignmentForm openAssignmentForm(PersonnelForm owner, FormMode mode, string assignmentType, bool includeSubgroups, int trainingTemplateItemID)
        {
            throw new NotImplementedException();
        }
    }
}
