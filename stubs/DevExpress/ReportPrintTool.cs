// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI.ReportPrintTool), written for
// this project from its callers: the print tool of one report. When the preview is shown it
// hands the preview window the report's label texts and its rows.
using System.Collections.Generic;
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
        /// The report classes are the project's, so their labels are found by looking for public
        /// instance properties of type XRLabel; each one with a non-blank Text gives a line.
        /// </summary>
        internal override void FillPreview(PrintPreviewFormEx form)
        {
            List<string> lines = new List<string>();
            foreach (PropertyInfo property in report.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!typeof(XRLabel).IsAssignableFrom(property.PropertyType) || !property.CanRead
                    || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                XRLabel label = (XRLabel)property.GetValue(report, null);
                if (label != null && label.Text != null && label.Text.Trim().Length > 0)
                {
                    lines.Add(label.Text);
                }
            }
            form.ShowReport(lines.ToArray(), report.DataSource, report.DataMember);
        }
    }
}
