using System;

namespace TelreRo.TrainingManager.Reports
{
    public class TranscriptReport : TrainingManagerReport
    {
        public TranscriptReport()
        {
            throw new NotImplementedException();
        }
    }
}
