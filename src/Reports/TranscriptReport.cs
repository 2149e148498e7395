using DevExpress.XtraReports.UI;

namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Training records grouped by person.
    /// </summary>
    public class TranscriptReport : TrainingManagerReport
    {
        public TranscriptReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
        }
    }
}
