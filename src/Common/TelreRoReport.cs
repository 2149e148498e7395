using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using DevExpress.XtraReports.UI;
using TelreRo.Common.Forms.Controls;

namespace TelreRo.Common
{
    /// <summary>
    /// Base of the reports: the header, footer and company logo chosen in Tools > Options, the
    /// page size of the report's PaperKind, and its labels fitted to the page width. Sizes are in
    /// hundredths of an inch.
    /// </summary>
    public class TelreRoReport : XtraReport
    {
        private XRLabel headerLabel;
        private XRLabel footerLabel;
        private XRPictureBox logoPicture;

        /// <summary>
        /// Reads the choices saved on the Reports and Company Logo pages of Tools > Options. An
        /// empty header or footer, or an unticked logo, adds nothing.
        /// </summary>
        public TelreRoReport()
        {
            Dictionary<string, string> options = ReportOptions.ReadSettings();
            headerLabel = optionLabel(options, ReportOptions.headerKey);
            footerLabel = optionLabel(options, ReportOptions.footerKey);
            string value;
            bool showLogo;
            if (options.TryGetValue(ReportOptions.showLogoKey, out value) && bool.TryParse(value, out showLogo)
                && showLogo && File.Exists(LogoControl.storedLogoPath))
            {
                logoPicture = new XRPictureBox();
                logoPicture.Image = LogoControl.loadImage(LogoControl.storedLogoPath);
            }
        }

        /// <summary>
        /// The header text at the top of the report; null for none.
        /// </summary>
        public XRLabel HeaderLabel
        {
            get { return headerLabel; }
        }

        /// <summary>
        /// The footer text at the bottom of the report; null for none.
        /// </summary>
        public XRLabel FooterLabel
        {
            get { return footerLabel; }
        }

        /// <summary>
        /// The company logo; null when it is not shown.
        /// </summary>
        public XRPictureBox LogoPicture
        {
            get { return logoPicture; }
        }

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

        private static XRLabel optionLabel(Dictionary<string, string> options, string key)
        {
            string text;
            if (!options.TryGetValue(key, out text) || text.Trim().Length == 0)
            {
                return null;
            }
            XRLabel label = new XRLabel();
            label.Text = text;
            return label;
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
