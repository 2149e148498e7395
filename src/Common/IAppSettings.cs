using System.Drawing.Printing;

namespace TelreRo.Common
{
    /// <summary>
    /// The user settings the shared library reads and writes. The program's settings class
    /// (Properties.RoamingSettings) implements it, and start-up hands that object to
    /// AppSettings.Default.
    /// </summary>
    public interface IAppSettings
    {
        string LoginName { get; set; }

        string SortExpressionCourses { get; set; }

        int ClassRosterExtraRows { get; set; }

        bool ClassRosterBlankHeader { get; set; }

        bool ClassRosterBlankStudentList { get; set; }

        PaperKind DefaultPaperKind { get; set; }
    }
}
