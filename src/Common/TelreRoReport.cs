using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using DevExpress.XtraReports.UI;

namespace TelreRo.Common
{
    /// <summary>
    /// Base of the reports: the page size of the report's PaperKind, and its labels fitted to the
    /// page width. Sizes are in hundredths of an inch.
    /// </summary>
    public class TelreRoReport : XtraReport
    {
        public int DefaultPageHeight
        {
            get { return getPaperSize().Height; }
        }

        public int DefaultPageWidth
        {
            get { return getPaperSize().Width; }
        }

        /// <summary>
        /// Makes every label the report shows (its public XRLabel properties) as wide as the page.
        /// </summary>
        public void SizeControlsToFitWidth()
        {
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (property.PropertyType == typeof(XRLabel) && property.GetValue(this, null) != null)
                {
                    ((XRLabel)property.GetValue(this, null)).Width = PageWidth;
                }
            }
        }

        /// <summary>
        /// The portrait size of the common paper kinds; Letter for any other kind.
        /// </summary>
        private Size getPaperSize()
        {
            switch (PaperKind)
            {
                case PaperKind.Legal:
                    return new Size(850, 1400);
                case PaperKind.Executive:
                    return new Size(725, 1050);
                case PaperKind.A3:
                    return new Size(1169, 1654);
                case PaperKind.A4:
                    return new Size(827, 1169);
                case PaperKind.A5:
                    return new Size(583, 827);
                default:
                    return new Size(850, 1100);
            }
        }
    }
}
