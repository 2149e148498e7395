using System;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.Presenters
{
    public class ClassSessionFormPresenter
    {
        public void openClassSessionForm(FormMode mode, int classSessionID)
        {
            throw new NotImplementedException();
        }
    }
}
