using System;

namespace TelreRo.TrainingManager.Reports
{
    public class RequiredTrainingByPersonReport : TrainingManagerReport
    {
        public RequiredTrainingByPersonReport()
        {
            throw new NotImplementedException();
        }
    }
}
