using DevExpress.XtraReports.UI;

namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Required training and its status, grouped by person.
    /// </summary>
    public class RequiredTrainingByPersonReport : TrainingManagerReport
    {
        public RequiredTrainingByPersonReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            IncludeDateFilter = false;
        }
    }
}
