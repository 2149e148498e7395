/*
 * Each class derives from TrainingManagerReport, and its constructor does the same two things. It
 * gives the base a new XRLabel as FilterLabel and a new GroupFooterBand. It then sets the Include
 * flags that this report changes. Most of them switch filters off. One switches the
 * days-to-expiration filter on. Any flag a constructor does not set keeps the value
 * TrainingManagerReport gives it.
 */
using DevExpress.XtraReports.UI;

// The reports of the report screen other than TranscriptReport and RequiredTrainingByPersonReport.
// Each class is named as the ReportData report name it shows.
namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Session list.
    /// </summary>
    public class ClassSessionsReport : TrainingManagerReport
    {
        public ClassSessionsReport()
        {
            // Each report gets its own label and footer band instances, so no two reports share
            // them.
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // The chained assignment is evaluated right to left, so all three flags get false.
            // These are the three filters that select people: personnel, personnel group and job
            // role.
            IncludePersonnelFilter = IncludePersonnelGroupFilter = IncludeJobRoleFilter = false;
        }
    }

    /// <summary>
    /// The class rosters: the students of each session.
    /// </summary>
    public class ClassSessionsDetailReport : TrainingManagerReport
    {
        public ClassSessionsDetailReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Only the job role filter is turned off. The personnel and personnel group filters
            // keep the base values.
            IncludeJobRoleFilter = false;
        }
    }

    public class PersonnelListByJobRoleReport : TrainingManagerReport
    {
        public PersonnelListByJobRoleReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // All three personnel lists turn off the same three filters: date, course and
            // category. This leaves the filters that select people.
            IncludeDateFilter = IncludeCourseFilter = IncludeCategoryFilter = false;
        }
    }

    public class PersonnelListBySystemRoleReport : TrainingManagerReport
    {
        public PersonnelListBySystemRoleReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Same three filters off as PersonnelListByJobRoleReport.
            IncludeDateFilter = IncludeCourseFilter = IncludeCategoryFilter = false;
        }
    }

    public class PersonnelListReport : TrainingManagerReport
    {
        public PersonnelListReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Same three filters off as the other personnel lists.
            IncludeDateFilter = IncludeCourseFilter = IncludeCategoryFilter = false;
        }
    }

    public class CompletedTrainingListReport : TrainingManagerReport
    {
        public CompletedTrainingListReport()
        {
            FilterLabel = new XRLabel();
            // No Include flag is set, so every filter keeps the base value.
            GroupFooter = new GroupFooterBand();
        }
    }

    public class CompletedTrainingByCourseReport : TrainingManagerReport
    {
        public CompletedTrainingByCourseReport()
        {
            FilterLabel = new XRLabel();
            // As with CompletedTrainingListReport, no flag is changed.
            GroupFooter = new GroupFooterBand();
        }
    }

    /// <summary>
    /// The personnel filter is the trainer.
    /// </summary>
    public class CompletedTrainingByTrainerReport : TrainingManagerReport
    {
        public CompletedTrainingByTrainerReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // The personnel filter stays, as the trainer. The group and job role filters are
            // turned off.
            IncludePersonnelGroupFilter = IncludeJobRoleFilter = false;
        }
    }

    public class TrainingAssignmentsByGroupReport : TrainingManagerReport
    {
        public TrainingAssignmentsByGroupReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // The three assignment and required-training reports each turn off only the date
            // filter.
            IncludeDateFilter = false;
        }
    }

    public class TrainingAssignmentsByJobRoleReport : TrainingManagerReport
    {
        public TrainingAssignmentsByJobRoleReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Only the date filter is off, as in TrainingAssignmentsByGroupReport.
            IncludeDateFilter = false;
        }
    }

    public class RequiredTrainingReport : TrainingManagerReport
    {
        public RequiredTrainingReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Only the date filter is off, as in the two assignment reports.
            IncludeDateFilter = false;
        }
    }

    public class OverdueAndUpcomingStatusReport : TrainingManagerReport
    {
        public OverdueAndUpcomingStatusReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            IncludeDateFilter = false;
            // The only constructor here that turns a filter on. The date filter is switched off
            // and the days-to-expiration filter on.
            IncludeDaysToExpirationFilter = true;
        }
    }

    /// <summary>
    /// The personnel filter is the course's default trainer.
    /// </summary>
    public class CourseCatalogReport : TrainingManagerReport
    {
        public CourseCatalogReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Three flags go false. The personnel filter is left as the base sets it.
            IncludePersonnelGroupFilter = IncludeJobRoleFilter = IncludeDateFilter = false;
        }
    }

    public class TrainingCostDetailReport : TrainingManagerReport
    {
        public TrainingCostDetailReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Only the job role filter is off, as in ClassSessionsDetailReport.
            IncludeJobRoleFilter = false;
        }
    }

    /// <summary>
    /// The personnel filter is the user who made the change.
    /// </summary>
    public class AuditTrailReport : TrainingManagerReport
    {
        public AuditTrailReport()
        {
            FilterLabel = new XRLabel();
            GroupFooter = new GroupFooterBand();
            // Four flags go false. The personnel and date filters are left untouched.
            IncludePersonnelGroupFilter = IncludeJobRoleFilter = IncludeCourseFilter = IncludeCategoryFilter = false;
        }
    }
}
