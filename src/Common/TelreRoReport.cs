using System;
using DevExpress.XtraReports.UI;

namespace TelreRo.Common
{
    public class TelreRoReport : XtraReport
    {
        public int DefaultPageHeight
        {
            get { throw new NotImplementedException(); }
        }

        public int DefaultPageWidth
        {
            get { throw new NotImplementedException(); }
        }

        public void SizeControlsToFitWidth()
        {
            throw new NotImplementedException();
        }
    }
}
