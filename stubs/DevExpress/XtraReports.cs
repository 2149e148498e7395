// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI), written for this project from
// its callers: the report base with its data source and page settings, the label, picture and
// group footer band the project's reports hold, and the print tool that previews a report. A
// report is not laid out on paper; its preview shows the report's label texts, its picture and
// its data rows.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI
{
    public enum PageBreak
    {
        None,
        BeforeBandExceptFirstEntry
    }

    /// <summary>
    /// A report: the rows it shows (DataSource, a DataView or a DataTable whose TableName is
    /// DataMember) and its page settings, which are kept only. Page sizes are in hundredths of
    /// an inch.
    /// </summary>
    public class XtraReport : Component
    {
        private object dataSource;
        private string dataMember = string.Empty;
        private PaperKind paperKind = PaperKind.Letter;
        private int pageHeight = 1100;
        private int pageWidth = 850;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value; }
        }

        public PaperKind PaperKind
        {
            get { return paperKind; }
            set { paperKind = value; }
        }

        public int PageHeight
        {
            get { return pageHeight; }
            set { pageHeight = value; }
        }

        public int PageWidth
        {
            get { return pageWidth; }
            set { pageWidth = value; }
        }
    }

    /// <summary>
    /// A line of text on a report. The preview shows the Text of every XRLabel that the report
    /// exposes as a public property. Width (hundredths of an inch) is kept only.
    /// </summary>
    public class XRLabel : Component
    {
        private string text = string.Empty;
        private int width;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
    }

    /// <summary>
    /// A picture on a report. The preview shows the Image of the first XRPictureBox that the
    /// report exposes as a public property.
    /// </summary>
    public class XRPictureBox : Component
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; }
        }
    }

    /// <summary>
    /// The footer of a report group. PageBreak is kept only: the preview has no pages.
    /// </summary>
    public class GroupFooterBand : Component
    {
        private PageBreak pageBreak;

        public PageBreak PageBreak
        {
            get { return pageBreak; }
            set { pageBreak = value; }
        }
    }
}
