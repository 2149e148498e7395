/*
 * Binds training reports to a ReportData source and builds a caption for a filter label that lists
 * the criteria the data was selected with. Assigning CustomDataSource binds the report to the
 * data's default view and, if FilterLabel is already set, calls setReportFilter. That method turns
 * the source's IDs into display names through the BLL lookups and joins the clauses that are both
 * switched on and non-empty. FilterLabel and the Include flags must therefore be set before
 * CustomDataSource, because the caption is built only at that moment. PageBreak reads and writes
 * the page-break setting of GroupFooter, so GroupFooter must be assigned before PageBreak is used.
 */
namespace TelreRo.TrainingManager.Reports
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using TelreRo.Common;
    using BLL = TelreRo.TrainingManager.BLL;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Derived reports set FilterLabel, GroupFooter and the Include flags, then assign
    /// CustomDataSource.
    /// </summary>
    public class TrainingManagerReport : TelreRoReport 
    {

        #region TrainingManager Report Properties

        #region Base Properties
        private ReportData customDataSource;
        public virtual ReportData CustomDataSource
        {
            get { return customDataSource; }
            set
            {
                customDataSource = value;
                // The value must not be null: the field is stored first, then DefaultView is read
                // from it and becomes the bound data.
                this.DataSource = value.DefaultView;
                
                //Set the Report Filter Label (if it exists)
                if (this.FilterLabel != null)
                {
                    // The caption is built only here, so changing an Include flag afterwards has
                    // no effect until the data source is assigned again.
                    this.setReportFilter(value);
                }
            }
        }
        #endregion //Base Properties

        private XRLabel filterLabel;
        public XRLabel FilterLabel
        {
            get { return filterLabel; }
            set { filterLabel = value; }
        }

        private bool includeDateFilter = true;
        public bool IncludeDateFilter
        {
            get { return includeDateFilter; }
            set { includeDateFilter = value; }
        }

        private bool includePersonnelFilter = true;
        public bool IncludePersonnelFilter
        {
            get { return includePersonnelFilter; }
            set { includePersonnelFilter = value; }
        }

        private bool includePersonnelGroupFilter = true;
        public bool IncludePersonnelGroupFilter
        {
            get { return includePersonnelGroupFilter; }
            set { includePersonnelGroupFilter = value; }
        }

        private bool includeJobRoleFilter = true;
        public bool IncludeJobRoleFilter
        {
            get { return includeJobRoleFilter; }
            set { includeJobRoleFilter = value; }
        }

        private bool includeCourseFilter = true;
        public bool IncludeCourseFilter
        {
            get { return includeCourseFilter; }
            set { includeCourseFilter = value; }
        }

        private bool includeCategoryFilter = true;
        public bool IncludeCategoryFilter
        {
            get { return includeCategoryFilter; }
            set { includeCategoryFilter = value; }
        }

        /// <summary>
        /// Unlike the other flags this one defaults to false, so the expiration clause appears only
        /// when a report turns it on.
        /// </summary>
        private bool includeDaysToExpirationFilter = false;
        public bool IncludeDaysToExpirationFilter
        {
            get { return includeDaysToExpirationFilter; }
            set { includeDaysToExpirationFilter = value; }
        }

        private GroupFooterBand groupFooter;
        public GroupFooterBand GroupFooter
        {
            get { return groupFooter; }
            set { groupFooter = value; }
        }

        public bool PageBreak
        {
            // Reads true only for BeforeBandExceptFirstEntry; every other page-break value reads
            // as false, and a null GroupFooter throws.
            get { return GroupFooter.PageBreak == DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry; }
            set
            {
                if (value)
                {
                    // The page break comes before each group footer except the first one.
                    GroupFooter.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                }
                else
                {
                    GroupFooter.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                }
            }
        }


        #endregion //TrainingManager Report Properties

        #region Class Methods
        /// <summary>
        /// This function creates the report filter string and assigns it to the Reports Filter Label.
        /// </summary>
        /// <param name="reportData">ReportData</param>
        private void setReportFilter(ReportData reportData)
        {
            string filter = string.Empty;
            // All five lookups run whatever the flags say; a null or empty name drops its clause.
            string jobRoleName = BLL.PickListValues.GetJobRoleNameByID(reportData.JobRoleID);
            string courseName = BLL.Courses.GetCourseNameAndNumberByID(reportData.CourseID);
            string personnelName = BLL.Personnel.GetPersonnelNameAndNumberByID(reportData.PersonnelID);
            string categoryName = BLL.CourseCategory.GetCourseCategoryNameByID(reportData.CourseCategoryID);
            string personnelGroupName = BLL.PersonnelGroups.GetPersonnelGroupNameByID(reportData.PersonnelGroupID);

            if (includeDaysToExpirationFilter)
            {
                // This clause does not depend on any lookup; with DaysToExpiration 30 it adds
                // "Status is Overdue or Expires within the next 30 days, ".
                filter += "Status is Overdue or Expires within the next " + reportData.DaysToExpiration.ToString() + " days, ";
            }

            //Date Clause (Note that the minimum date/time is considered an empty value)
            if (reportData.BeginDate != DateTimePicker.MinimumDateTime && IncludeDateFilter)
            {
                // Only BeginDate is tested against the empty value, so EndDate is printed whenever
                // BeginDate is set.
                filter += "Begin: " + reportData.BeginDate.ToShortDateString() + ", ";
                filter += "End: " + reportData.EndDate.ToShortDateString() + ", ";
            }

            //Personnel Clause
            if (!string.IsNullOrEmpty(personnelName) && includePersonnelFilter)
            {
                filter += "Personnel: " + personnelName + ", ";
            }

            //Job Role Clause
            if (!string.IsNullOrEmpty(jobRoleName) && IncludeJobRoleFilter)
            {
                filter += "Job Role: " + jobRoleName + ", ";
            }

            //Personnel Group
            if (!string.IsNullOrEmpty(personnelGroupName) && IncludePersonnelGroupFilter)
            {
                // When IncludeChildGroups is true the caption reads "Group: <name> + Subgroups".
                if ( reportData.IncludeChildGroups )
                    filter += "Group: " + personnelGroupName + " + Subgroups, ";
                else
                    filter += "Group: " + personnelGroupName + ", ";
            }

            //Course Clause
            if (!string.IsNullOrEmpty(courseName) && IncludeCourseFilter)
            {
                filter += "Course: " + courseName + ", ";
            }

            //Course Category Clause
            if (!string.IsNullOrEmpty(categoryName) && IncludeCategoryFilter)
            {
                if (reportData.IncludeChildCategories)
                    filter += "Category: " + categoryName + " + Subcategories, ";
                else
                    filter += "Category: " + categoryName + ", ";
            }

            //Make sure we don't end up with any excess characters at the end of the filter string
            char[] removeChars = { ',', ' ' };
            // Every clause ends in ", ", and TrimEnd strips all trailing commas and spaces; for
            // example "Job Role: Pilot, Course: Safety, " becomes "Job Role: Pilot, Course:
            // Safety".
            filter = filter.TrimEnd(removeChars);

            //Now, assign the filter to the Report, if nothing to assign, put a space (so that the label still re-sizes to null).
            if (filter != string.Empty)
            {
                this.FilterLabel.Text = "Filter: " + filter;
            }
            else
            {
                // A single space rather than an empty string, so the label still resizes when no
                // clause applies.
                this.FilterLabel.Text = " ";
            }
        }
        #endregion //Class Methods
    }
}
