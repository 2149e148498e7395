using System;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    public class PersonnelFormPresenter
    {
        public static bool SavePersonnelForm(PersonnelForm form)
        {
            throw new NotImplementedException();
        }
    }
}
