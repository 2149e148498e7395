using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls.Reports
{
    public class ReportUserControl : UserControl
    {
        public static bool SaveReportState
        {
            get { throw new NotImplementedException(); }
        }
    }
}
