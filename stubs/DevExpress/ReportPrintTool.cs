// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI.ReportPrintTool), written for
// this project from its callers: the print tool of one report. When the preview is shown it
// hands the preview window the report's label texts, its picture and its rows.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : PrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
        }

        /// <summary>
        /// The report classes are the project's, so their labels and pictures are found by
        /// looking for public instance properties of type XRLabel and XRPictureBox; each label
        /// with a non-blank Text gives a line, and the first picture with an Image is shown.
        /// </summary>
        internal override void FillPreview(PrintPreviewFormEx form)
        {
            List<string> lines = new List<string>();
            Image picture = null;
            foreach (PropertyInfo property in report.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (typeof(XRLabel).IsAssignableFrom(property.PropertyType))
                {
                    XRLabel label = (XRLabel)property.GetValue(report, null);
                    if (label != null && label.Text != null && label.Text.Trim().Length > 0)
                    {
                        lines.Add(label.Text);
                    }
                }
                else if (picture == null && typeof(XRPictureBox).IsAssignableFrom(property.PropertyType))
                {
                    XRPictureBox pictureBox = (XRPictureBox)property.GetValue(report, null);
                    if (pictureBox != null)
                    {
                        picture = pictureBox.Image;
                    }
                }
            }
            form.ShowReport(lines.ToArray(), picture, report.DataSource, report.DataMember);
        }
    }
}
