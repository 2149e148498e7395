/*
 * Holds the filter values a user picks for a training report and turns them into a loaded dOOdads
 * business entity for one of a fixed set of report names. Each filter setter ignores a repeated
 * value and otherwise raises PropertiesChanged. Build runs only while that flag is set:
 * createDataSource picks a fresh entity type for the name, setWhereClause adds query terms from
 * the filters, and loadData runs the query plus any post-load steps. For the required-training
 * reports the where-clause step also loads the rows and computes training status behind a shared
 * progress form. Callers read the result through DefaultView or DooDad.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using MyGeneration.dOOdads;
 
namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// An instance keeps its last built entity in DooDad between Build calls, so a caller can
    /// change one filter and call Build again; if no tracked filter changed, Build issues no new
    /// query and the old rows stay in place.
    /// </summary>
    public class ReportData
    {
        /// <summary>
        /// Starts empty, so the first assignment of any non-empty report name counts as a change,
        /// and the empty string never matches the "Required" rule in the ReportName setter.
        /// </summary>
        string reportName = string.Empty;
        /// <summary>
        /// In the where-clause builders -1 means "no filter" for every ID. PersonnelID above zero
        /// picks one person and -2 picks active personnel only; CourseID -2 picks deactivated
        /// courses in the builders that test for it. Zero is not a skip value, so callers set each
        /// ID they do not want applied to -1 before the first Build.
        /// </summary>
        private int courseID;
        private int personnelID;
        private int personnelGroupID;
        private int courseCategoryID;
        private int jobRoleID;
        /// <summary>
        /// beginDate keeps only the date part of what was assigned; endDate keeps the last
        /// millisecond of its day unless a sentinel maximum was assigned.
        /// </summary>
        private DateTime beginDate;
        private DateTime endDate;
        /// <summary>
        /// Read only by the overdue-and-upcoming report, which adds this many days to today to find
        /// the upper expiration bound.
        /// </summary>
        private int daysToExpiration;
        /// <summary>
        /// Replaced by createDataSource on every Build that runs, so each query starts with an
        /// entity that carries no where terms from earlier builds.
        /// </summary>
        private BusinessEntity dooDad;
        /// <summary>
        /// Static because calculateTrainingStatus and its event handler are static; the handler
        /// reads this field to advance the meter, so all instances share one progress form at a
        /// time.
        /// </summary>
        static StatusMeterForm statusMeterForm = null;
        /// <summary>
        /// Both child flags widen a group or category filter to the ids returned by GetChildGroups
        /// or GetChildCategories, each joined with OR.
        /// </summary>
        private bool includeChildGroups = false;
        private bool includeChildCategories = false;
        /// <summary>
        /// Dirty flag checked and cleared by Build; every tracked setter raises it only when the
        /// stored value actually changes.
        /// </summary>
        private bool propertiesChanged = false;

        /// <summary>
        /// Used only by the audit trail builder, where the text "*All*" means no filter on that
        /// column. Their setters do not raise PropertiesChanged, so changing only these leaves
        /// Build idle unless the flag is set by something else.
        /// </summary>
        private string action;
        private string recordType;
        private string source;

        /// <summary>
        /// Leaves reportName empty; a caller must set ReportName before Build, since an empty name
        /// matches no case and Build would leave DooDad unset.
        /// </summary>
        public ReportData()
        {
        }
        
        
        /// <summary>
        /// Goes through the ReportName setter, so any non-empty name raises propertiesChanged and
        /// the first Build queries the database.
        /// </summary>
        public ReportData(string ReportName)
        {
            this.ReportName = ReportName;
        }

        
        
        /// <summary>
        /// Plain storage with no change tracking; see the audit trail builder for how "*All*" is
        /// handled.
        /// </summary>
        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        
        public string RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }

        
        
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        
        
        /// <summary>
        /// Public setter lets a caller force the next Build to re-query by setting true, even when
        /// no filter value changed.
        /// </summary>
        public bool PropertiesChanged
        {
            get
            {
                return propertiesChanged;
            }
            set
            {
                propertiesChanged = value;
            }
        }

        
        /// <summary>
        /// Only a real change raises the dirty flag, so re-ticking the same checkbox state causes
        /// no reload.
        /// </summary>
        public bool IncludeChildGroups
        {
            get
            {
                return includeChildGroups;
            }
            set
            {
                if (includeChildGroups == value)
                    return;
                includeChildGroups = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Same change rule as IncludeChildGroups; read by every builder that filters on a course
        /// category.
        /// </summary>
        public bool IncludeChildCategories
        {
            get
            {
                return includeChildCategories;
            }
            set
            {
                if (includeChildCategories == value)
                    return;
                includeChildCategories = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Changing the name is what makes Build create a different entity type, since
        /// createDataSource, setWhereClause and loadData all switch on it.
        /// </summary>
        public string ReportName
        {
            get
            {
                return reportName;
            }
            set
            {
                if (reportName == value)
                    return;

                //Changing the ReportName threw it as changed.  That way, if the user selected another
                //value using the same report, the data will refresh.  But, by adding the check below,
                //the user can change between two Required types of reports without it throwing it as changed,
                //causing the loss of data from the first report.
                if (reportName.Contains("Required") && value.Contains("Required"))
                    return;

                // Example: moving from "RequiredTrainingReport" to
                // "RequiredTrainingByPersonReport" returns early and the stored name stays
                // "RequiredTrainingReport"; both names use the same entity type and where-clause
                // builder, so the built rows still apply. Moving from either to
                // "CourseCatalogReport" reaches here and raises the flag.
                reportName = value;
                propertiesChanged = true;
            }
        }

        /// <summary>
        /// Reads through DooDad, so Build must first have run with a recognised report name; before
        /// that DooDad is null and this getter throws a NullReferenceException.
        /// </summary>
        public DataView DefaultView
        {
            get
            {
                return this.DooDad.DefaultView;
            }
        }

        /// <summary>
        /// Has no change tracking; assigning an entity here does not affect PropertiesChanged, and
        /// the next Build that runs replaces it.
        /// </summary>
        public BusinessEntity DooDad
        {
            get
            {
                return this.dooDad;
            }
            set
            {
                this.dooDad = value;
            }
        }

        /// <summary>
        /// Besides real course ids, the builders recognise -1 as no course filter and -2 as
        /// deactivated courses only.
        /// </summary>
        public int CourseID
        {
            get
            {
                return this.courseID;
            }
            set
            {
                if (courseID == value)
                    return;

                courseID = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Builders filter on the personnel or trainer column only for values above zero; -2 adds
        /// an "Active" status term instead, and other values add nothing.
        /// </summary>
        public int PersonnelID
        {
            get
            {
                return this.personnelID;
            }
            set
            {
                if (personnelID == value)
                    return;

                personnelID = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Writes the field directly rather than through PropertiesChanged; the property setter
        /// only assigns the same field, so the effect is identical.
        /// </summary>
        public int PersonnelGroupID
        {
            get
            {
                return this.personnelGroupID;
            }
            set
            {
                if (personnelGroupID == value)
                    return;

                personnelGroupID = value;
                propertiesChanged = true;
            }
        }

        public int CourseCategoryID
        {
            get
            {
                return this.courseCategoryID;
            }
            set
            {
                if (courseCategoryID == value)
                    return;

                courseCategoryID = value;
                PropertiesChanged = true;
            }
        }

        public int JobRoleID
        {
            get
            {
                return this.jobRoleID;
            }
            set
            {
                if (jobRoleID == value)
                    return;

                jobRoleID = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Stored as midnight of the given day, so a later EndDate on the same day gives a full-day
        /// range.
        /// </summary>
        public DateTime BeginDate
        {
            get
            {
                return this.beginDate;
            }
            set
            {
                // Compares against the date part, so assigning the same day at another time of day
                // is not treated as a change.
                if (beginDate == value.Date)
                    return;

                beginDate = value.Date;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Rounds up to the last millisecond of the day so a Between range includes the whole end
        /// day. Example: any value on a day at 14:30 is stored as that same day at 23:59:59.999.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                // Either form counts as unchanged: the exact stored value, or a time on the same
                // day whose rounded-up form equals what is stored, so picking the same day again
                // does not raise the flag.
                if (endDate == value ||
                    endDate == value.Date.AddDays(1).AddMilliseconds(-1))
                    return;

                // These two maxima are stored as given instead of being moved to the end of their
                // day.
                if (value == DateTime.MaxValue ||
                    value == DateTimePicker.MaximumDateTime)
                    endDate = value;
                else
                    this.endDate = value.Date.AddDays(1).AddMilliseconds(-1);
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// A change here raises the flag, so the overdue report is rebuilt with the new window on
        /// the next Build.
        /// </summary>
        public int DaysToExpiration
        {
            get
            {
                return this.daysToExpiration;
            }
            set
            {
                if (daysToExpiration == value)
                    return;

                daysToExpiration = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Runs the three steps in this order because each depends on the previous one: the entity
        /// must exist before terms are added, and the terms must be in place before Query.Load
        /// runs. Without a change it does nothing and DooDad keeps its rows.
        /// </summary>
        public void Build()
        {
            // The flag is cleared only after all three steps return, so if any step throws it
            // stays set and the next Build retries from a fresh entity.
            if (PropertiesChanged)
            {
                //If the report name changed, we need to create a new data source
                createDataSource(ReportName);

                //Next, update the where clause for the dataset based on
                //the properties selected
                setWhereClause(ReportName);

                //Then, get the data using the report type (based on the where clause
                //that is needed for that type of report)
                loadData(ReportName);

                // Cleared through the property; ReportName and PersonnelGroupID setters write the
                // field itself, which is the same storage.
                PropertiesChanged = false;
            }
        }

        /// <summary>
        /// Maps each report name to a new entity instance. A name that matches no case leaves
        /// DooDad as it was, and the later steps also skip it.
        /// </summary>
        private void createDataSource(string ReportName)
        {
            switch (ReportName)
            {
                case "ClassSessionsReport":
                    DooDad = new ClassSessionsDataView();
                    break;

                case "ClassSessionsDetailReport":
                    DooDad = new ClassRosterView();
                    break;

                case "PersonnelListByJobRoleReport":
                    DooDad = new PersonnelDataViewWithJobRoles();
                    break;

                case "PersonnelListBySystemRoleReport":
                    DooDad = new PersonnelDataViewWithSystemRoles();
                    break;

                case "PersonnelListReport":
                    DooDad = new PersonnelDataViewWithSupv();
                    break;

                // Three report names share TranscriptView; they differ in the where clause and
                // post-load steps, not the entity.
                case "CompletedTrainingListReport":
                    DooDad = new TranscriptView();
                    break;

                case "CompletedTrainingByCourseReport":
                    DooDad = new TranscriptView();
                    break;

                case "CompletedTrainingByTrainerReport":
                    DooDad = new TranscriptTrainerView();
                    break;

                case "TranscriptReport":
                    DooDad = new TranscriptView();
                    break;

                // Five report names share this entity; the where-clause step for each of them also
                // loads the rows and computes status.
                case "TrainingAssignmentsByGroupReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;

                case "TrainingAssignmentsByJobRoleReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;

                case "RequiredTrainingByPersonReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;

                case "RequiredTrainingReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;

                case "OverdueAndUpcomingStatusReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;

                case "CourseCatalogReport":
                    DooDad = new CourseCatalogWithNotes();
                    break;

                case "TrainingCostDetailReport":
                    DooDad = new TrainingCost();
                    break;

                case "AuditTrailReport":
                    DooDad = new AuditTrailLog();
                    break;

                // Unknown names fall through with no entity created.
                default:
                    break;
            }
        }

        /// <summary>
        /// Casts DooDad to the type createDataSource chose for the same name, so the two switches
        /// must list matching types or the cast throws InvalidCastException.
        /// </summary>
        private void setWhereClause(string ReportName)
        {
            switch (ReportName)
            {
                case "ClassSessionsReport":
                    setClassSessionDataWhereClause((ClassSessionsDataView)DooDad);
                    break;
                // The sort is set on the entity after its where terms and before loadData loads
                // it.
                case "ClassSessionsDetailReport":
                    setClassSessionDetailsWhereClause((ClassRosterView)DooDad);
                    ((ClassRosterView)DooDad).Sort = "STARTDATETIME";
                    break;
                case "PersonnelListByJobRoleReport":
                    setPersonnelDataWithJobRolesWhereClause((PersonnelDataViewWithJobRoles)DooDad);
                    break;
                case "PersonnelListBySystemRoleReport":
                    setPersonnelDataWithSystemRolesWhereClause((PersonnelDataViewWithSystemRoles)DooDad);
                    break;
                case "PersonnelListReport":
                    setPersonnelDataViewWithSupvWhereClause((PersonnelDataViewWithSupv)DooDad);
                    break;
                case "CompletedTrainingListReport":
                    setCompletedTranscriptViewWhereClause((TranscriptView)DooDad);
                    break;
                case "CompletedTrainingByCourseReport":
                    setCompletedTranscriptViewWhereClause((TranscriptView)DooDad);
                    break;
                case "CompletedTrainingByTrainerReport":
                    setTranscriptTrainerViewWhereClause((TranscriptTrainerView)DooDad);
                    break;
                case "TranscriptReport":
                    setTranscriptViewWhereClause((TranscriptView)DooDad);
                    break;
                // Both assignment reports use one builder that branches on whether the name
                // contains "Group" or "Job".
                case "TrainingAssignmentsByGroupReport":
                    setTrainingAssignmentsWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                case "TrainingAssignmentsByJobRoleReport":
                    setTrainingAssignmentsWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                // This builder finishes by calling calculateTrainingStatus, which loads the rows,
                // so loadData has nothing left to do for these names.
                case "RequiredTrainingReport":
                    setRequiredCoursesAllWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                case "RequiredTrainingByPersonReport":
                    setRequiredCoursesAllWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                // Reuses the required-courses builder and then adds a row filter on the loaded
                // rows.
                case "OverdueAndUpcomingStatusReport":
                    setRequiredCoursesAllWithRequiredVersionByExpirationDaysWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                case "CourseCatalogReport":
                    setCourseCatalogWhereClause((CourseCatalogWithNotes)DooDad);
                    break;
                case "TrainingCostDetailReport":
                    setTrainingCostDetailWhereClause((TrainingCost)DooDad);
                    break;
                case "AuditTrailReport":
                    setAuditTrailWhereClause((AuditTrailLog)DooDad);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the query built by setWhereClause and then any steps that work on the loaded rows.
        /// The order within a case matters because the follow-up calls act on rows already in
        /// memory.
        /// </summary>
        private void loadData(string ReportName)
        {
            switch (ReportName)
            {
                case "ClassSessionsReport":
                    ((ClassSessionsDataView)DooDad).Query.Load();
                    break;
                case "ClassSessionsDetailReport":
                    ((ClassRosterView)DooDad).Query.Load();
                    break;
                case "PersonnelListByJobRoleReport":
                    ((PersonnelDataViewWithJobRoles)DooDad).Query.Load();
                    break;
                // The system-role where clause has no job-role term, so the job role is applied
                // after loading through FilterByJobRoleID.
                case "PersonnelListBySystemRoleReport":
                    ((PersonnelDataViewWithSystemRoles)DooDad).Query.Load();
                    ((PersonnelDataViewWithSystemRoles)DooDad).FilterByJobRoleID(JobRoleID);
                    break;
                case "PersonnelListReport":
                    ((PersonnelDataViewWithSupv)DooDad).Query.Load();
                    break;
                // FilterByJobRoleID runs after the load, on the rows already selected by the
                // completed-training where clause.
                case "CompletedTrainingListReport":
                    ((TranscriptView)DooDad).Query.Load();
                    ((TranscriptView)DooDad).FilterByJobRoleID(JobRoleID);
                    break;
                case "CompletedTrainingByCourseReport":
                    ((TranscriptView)DooDad).Query.Load();
                    ((TranscriptView)DooDad).FilterByJobRoleID(JobRoleID);
                    break;
                case "CompletedTrainingByTrainerReport":
                    ((TranscriptTrainerView)DooDad).Query.Load();
                    break;
                // Loads, applies the job-role filter, then runs UpdateCompletionDateBasedOnStatus
                // on the remaining rows, in that order.
                case "TranscriptReport":
                    ((TranscriptView)DooDad).Query.Load();
                    ((TranscriptView)DooDad).FilterByJobRoleID(JobRoleID);
                    ((TranscriptView)DooDad).UpdateCompletionDateBasedOnStatus();
                    break;
                // No load here: the required-training builders already loaded and processed the
                // rows through calculateTrainingStatus, and another Query.Load would replace those
                // processed rows.
                case "TrainingAssignmentsByGroupReport":
                    break;
                case "TrainingAssignmentsByJobRoleReport":
                    break;
                case "RequiredTrainingReport":
                    break;
                case "RequiredTrainingByPersonReport":
                    break;
                case "OverdueAndUpcomingStatusReport":
                    break;
                // ConvertNotesFromBlobsToStrings and AddCourseDocVersion run on the loaded rows,
                // so both must follow Query.Load.
                case "CourseCatalogReport":
                    ((CourseCatalogWithNotes)DooDad).Query.Load();
                    ((CourseCatalogWithNotes)DooDad).ConvertNotesFromBlobsToStrings();
                    ((CourseCatalogWithNotes)DooDad).AddCourseDocVersion();
                    break;
                case "TrainingCostDetailReport":
                    ((TrainingCost)DooDad).Query.Load();
                    break;
                case "AuditTrailReport":
                    ((AuditTrailLog)DooDad).Query.Load();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one AND term per active filter. The text "*All*" in Source, RecordType or Action
        /// skips that column; any other value, including one never set, becomes an equality term.
        /// </summary>
        private void setAuditTrailWhereClause(AuditTrailLog AuditTrailData)
        {
            if (PersonnelID > 0)
            {
                AuditTrailData.Where.APPUSERSYSTEMID.Value = PersonnelID;
                AuditTrailData.Where.APPUSERSYSTEMID.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.APPUSERSYSTEMID.Conjuction = WhereParameter.Conj.And;
            }
            // Only the DateTimePicker minimum means no date range here, so a BeginDate never
            // assigned (DateTime.MinValue) still adds a Between term.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                // Both local day bounds are converted to UTC before comparison with
                // AUDITTIMESTAMP.
                AuditTrailData.Where.AUDITTIMESTAMP.BetweenBeginValue = BeginDate.ToUniversalTime();
                AuditTrailData.Where.AUDITTIMESTAMP.BetweenEndValue = EndDate.ToUniversalTime();
                AuditTrailData.Where.AUDITTIMESTAMP.Operator = WhereParameter.Operand.Between;
                AuditTrailData.Where.AUDITTIMESTAMP.Conjuction = WhereParameter.Conj.And;
            }
            if (Source != "*All*")
            {
                AuditTrailData.Where.SOURCE.Value = Source;
                AuditTrailData.Where.SOURCE.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.SOURCE.Conjuction = WhereParameter.Conj.And;
            }
            if (RecordType != "*All*")
            {
                AuditTrailData.Where.RECORDTYPE.Value = RecordType;
                AuditTrailData.Where.RECORDTYPE.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.RECORDTYPE.Conjuction = WhereParameter.Conj.And;
            }
            if (Action != "*All*")
            {
                AuditTrailData.Where.ACTION.Value = Action;
                AuditTrailData.Where.ACTION.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.ACTION.Conjuction = WhereParameter.Conj.And;                
            }
        }

        /// <summary>
        /// Builds the class-session query from course, category and date filters. wherePresent
        /// tracks whether any term exists yet, so an explicit AND is added only between groups and
        /// never before the first one.
        /// </summary>
        private void setClassSessionDataWhereClause(ClassSessionsDataView ClassSessionsData)
        {
            bool wherePresent = false;
            
            // Both skip values must be excluded; -2 means deactivated courses elsewhere, but this
            // report adds no status term for it.
            if (CourseID != -1 &&
                CourseID != -2)
            {
                wherePresent = true;
                ClassSessionsData.Where.COURSE_ID.Value = CourseID;
                ClassSessionsData.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
                ClassSessionsData.Where.COURSE_ID.Conjuction = WhereParameter.Conj.And;
            }

            // Opens an outer parenthesis around the parent category term and any child terms, so
            // the ORs stay inside it. Example: category 3 with children 7 and 9 gives roughly
            // ((COURSECATEGORY_ID = 3) OR (COURSECATEGORY_ID = 7) OR (COURSECATEGORY_ID = 9)).
            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    ClassSessionsData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                ClassSessionsData.Query.OpenParenthesis();
                ClassSessionsData.Query.OpenParenthesis();
                ClassSessionsData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                ClassSessionsData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                ClassSessionsData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        ClassSessionsData.Query.AddConjunction(WhereParameter.Conj.Or);
                        ClassSessionsData.Query.OpenParenthesis();

                        // A torn-off parameter gives each child id its own COURSECATEGORY_ID term;
                        // reusing Where.COURSECATEGORY_ID would overwrite the parent term instead
                        // of adding one.
                        WhereParameter newWhereClause = ClassSessionsData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        ClassSessionsData.Query.CloseParenthesis();
                    }
                }
                ClassSessionsData.Query.CloseParenthesis();
            }

            // The date group always comes last; this AND joins it to whichever earlier group
            // exists.
            if (wherePresent)
                ClassSessionsData.Query.AddConjunction(WhereParameter.Conj.And);

            // Start and end terms share one parenthesis joined with OR, so a session is kept when
            // either its start or its end falls in the range. A BeginDate left at
            // DateTime.MinValue skips the start term.
            ClassSessionsData.Query.OpenParenthesis();
            if (BeginDate != DateTime.MinValue)
            {
                ClassSessionsData.Where.STARTDATETIME.BetweenBeginValue = BeginDate;
                ClassSessionsData.Where.STARTDATETIME.BetweenEndValue = EndDate;
                ClassSessionsData.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                ClassSessionsData.Where.STARTDATETIME.Conjuction = WhereParameter.Conj.Or;
            }

            if (EndDate != DateTime.MinValue)
            {
                ClassSessionsData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                ClassSessionsData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                ClassSessionsData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                ClassSessionsData.Where.ENDDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            ClassSessionsData.Query.CloseParenthesis();
        }

        /// <summary>
        /// Same structure as the class-session builder with person and personnel-group filters
        /// added; each group of terms is joined by AND only after wherePresent shows that something
        /// came before it.
        /// </summary>
        private void setClassSessionDetailsWhereClause(ClassRosterView ClassRosterData)
        {
            bool wherePresent = false;

            if (PersonnelID > 0)
            {
                ClassRosterData.Where.PERSONNELID.Value = PersonnelID;
                ClassRosterData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
                wherePresent = true;
            }

            // -2 adds a status term for active personnel rather than a person id; any other
            // non-positive value adds no person term.
            if (PersonnelID == -2)
            {
                ClassRosterData.Where.PERSONNELSTATUS.Value = "Active";
                ClassRosterData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
                wherePresent = true;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                ClassRosterData.Where.COURSE_ID.Value = CourseID;
                ClassRosterData.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Where.COURSE_ID.Conjuction = WhereParameter.Conj.And;
                wherePresent = true;
            }

            // Parent and child groups are wrapped in an outer parenthesis so the ORs between them
            // cannot mix with the ANDs of other filters.
            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    ClassRosterData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                ClassRosterData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        ClassRosterData.Query.AddConjunction(WhereParameter.Conj.Or);
                        ClassRosterData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = ClassRosterData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        ClassRosterData.Query.CloseParenthesis();
                    }
                }
                ClassRosterData.Query.CloseParenthesis();
            }

            // Category filtering follows the group block and is joined to it with AND when earlier
            // terms exist.
            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    ClassRosterData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                ClassRosterData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Query.CloseParenthesis();


                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        ClassRosterData.Query.AddConjunction(WhereParameter.Conj.Or);
                        ClassRosterData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = ClassRosterData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        ClassRosterData.Query.CloseParenthesis();
                    }
                }
                ClassRosterData.Query.CloseParenthesis();
            }

            if (wherePresent)
                ClassRosterData.Query.AddConjunction(WhereParameter.Conj.And);

            ClassRosterData.Query.OpenParenthesis();
            if (BeginDate != DateTime.MinValue)
            {
                ClassRosterData.Where.STARTDATETIME.BetweenBeginValue = BeginDate;
                ClassRosterData.Where.STARTDATETIME.BetweenEndValue = EndDate;
                ClassRosterData.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                ClassRosterData.Where.STARTDATETIME.Conjuction = WhereParameter.Conj.Or;
            }

            if (EndDate != DateTime.MinValue)
            {
                ClassRosterData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                ClassRosterData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                ClassRosterData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                ClassRosterData.Where.ENDDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            ClassRosterData.Query.CloseParenthesis();
        }

        /// <summary>
        /// Person and group terms work as in the roster builder; the job-role term is an exact
        /// match on JOBROLEID, with no child expansion.
        /// </summary>
        private void setPersonnelDataWithJobRolesWhereClause(PersonnelDataViewWithJobRoles personnelData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                wherePresent = true;
                personnelData.Where.PERSONNELID.Value = PersonnelID;
                personnelData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == -2)
            {
                wherePresent = true;
                personnelData.Where.PERSONNELSTATUS.Value = "Active";
                personnelData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                personnelData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                personnelData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                        personnelData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = personnelData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        personnelData.Query.CloseParenthesis();
                    }
                }
                personnelData.Query.CloseParenthesis();
            }

            // wherePresent is not raised here because no later block reads it.
            if (JobRoleID != -1)
            {
                if (wherePresent)
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);

                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.JOBROLEID.Value = JobRoleID;
                personnelData.Where.JOBROLEID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.JOBROLEID.Conjuction = WhereParameter.Conj.And;
                personnelData.Query.CloseParenthesis();

                //No children
                personnelData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// Filters only by person, active status and group; the job role for this report is applied
        /// after loading in loadData.
        /// </summary>
        private void setPersonnelDataWithSystemRolesWhereClause(PersonnelDataViewWithSystemRoles personnelData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                wherePresent = true;
                personnelData.Where.PERSONNELID.Value = PersonnelID;
                personnelData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == -2)
            {
                wherePresent = true;
                personnelData.Where.PERSONNELSTATUS.Value = "Active";
                personnelData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);

                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                personnelData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                personnelData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                        personnelData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = personnelData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        personnelData.Query.CloseParenthesis();
                    }
                }
                personnelData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// Adds person, group and job-role terms; the job role is matched inside JOBROLEIDSUMMARY,
        /// which holds several ids separated by ", ".
        /// </summary>
        private void setPersonnelDataViewWithSupvWhereClause(PersonnelDataViewWithSupv personnelData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                wherePresent = true;
                personnelData.Where.PERSONNELID.Value = PersonnelID;
                personnelData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == -2)
            {
                wherePresent = true;
                personnelData.Where.PERSONNELSTATUS.Value = "Active";
                personnelData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                personnelData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                personnelData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                        personnelData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = personnelData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        personnelData.Query.CloseParenthesis();
                    }
                }
                personnelData.Query.CloseParenthesis();
            }

            // Four alternatives cover where the id can sit in the list. Example with JobRoleID 4:
            // "4" matches the equality term, "4, 9" matches "4, %", "2, 4, 9" matches "%, 4, %",
            // and "2, 4" matches "%, 4%".
            if (JobRoleID != -1)
            {
                if (wherePresent)
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);

                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.JOBROLEIDSUMMARY.Value = JobRoleID;
                personnelData.Where.JOBROLEIDSUMMARY.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.JOBROLEIDSUMMARY.Conjuction = WhereParameter.Conj.And;
                personnelData.Query.CloseParenthesis();

                // Each LIKE uses its own torn-off parameter so all four patterns stay in the query
                // side by side.
                personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                personnelData.Query.OpenParenthesis();
                WhereParameter newWhereClause = personnelData.Where.TearOff.JOBROLEIDSUMMARY;
                newWhereClause.Value = JobRoleID + ", %";
                newWhereClause.Operator = WhereParameter.Operand.Like;
                personnelData.Query.CloseParenthesis();

                personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                personnelData.Query.OpenParenthesis();
                WhereParameter newWhereClause2 = personnelData.Where.TearOff.JOBROLEIDSUMMARY;
                newWhereClause2.Value = "%, " + JobRoleID + ", %";
                newWhereClause2.Operator = WhereParameter.Operand.Like;
                personnelData.Query.CloseParenthesis();

                personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                personnelData.Query.OpenParenthesis();
                WhereParameter newWhereClause3 = personnelData.Where.TearOff.JOBROLEIDSUMMARY;
                newWhereClause3.Value = "%, " + JobRoleID + "%";
                newWhereClause3.Operator = WhereParameter.Operand.Like;
                personnelData.Query.CloseParenthesis();
                personnelData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// Always starts with STATUSVALUE equal to Complete, so every later group can be joined
        /// with AND without checking wherePresent.
        /// </summary>
        private void setCompletedTranscriptViewWhereClause(TranscriptView TranscriptData)
        {
            TranscriptData.Where.STATUSVALUE.Value = (int)TrainingStatus.Complete;
            TranscriptData.Where.STATUSVALUE.Operator = WhereParameter.Operand.Equal;
            TranscriptData.Where.STATUSVALUE.Conjuction = WhereParameter.Conj.And;

            if (PersonnelID > 0)
            {
                TranscriptData.Where.PERSONNELID.Value = PersonnelID;
                TranscriptData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                TranscriptData.Where.COURSEID.Value = CourseID;
                TranscriptData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }

            // Category group is parenthesised the same way as in the other builders, with children
            // joined by OR.
            if (CourseCategoryID != -1)
            {
                TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                TranscriptData.Query.OpenParenthesis();
                
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                TranscriptData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TranscriptData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }

            // The job-role block sits inside this group block, so job-role terms are added only
            // when a personnel group is also chosen; loadData still applies FilterByJobRoleID
            // after loading either way.
            if (PersonnelGroupID != -1)
            {
                TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                TranscriptData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TranscriptData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();

                // Same list-matching patterns as elsewhere: with JobRoleID 4, "%4, %" matches "2,
                // 4, 9" and "%, 4%" matches "9, 4".
                if (JobRoleID != -1)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                    TranscriptData.Query.OpenParenthesis();
                    TranscriptData.Query.OpenParenthesis();
                    TranscriptData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                    TranscriptData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                    TranscriptData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                    TranscriptData.Query.OpenParenthesis();
                    WhereParameter newWhereClause = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                    newWhereClause.Value = JobRoleID + ", %";
                    newWhereClause.Operator = WhereParameter.Operand.Like;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                    TranscriptData.Query.OpenParenthesis();
                    WhereParameter newWhereClause2 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                    newWhereClause2.Value = "%" + JobRoleID + ", %";
                    newWhereClause2.Operator = WhereParameter.Operand.Like;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                    TranscriptData.Query.OpenParenthesis();
                    WhereParameter newWhereClause3 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                    newWhereClause3.Value = "%, " + JobRoleID + "%";
                    newWhereClause3.Operator = WhereParameter.Operand.Like;
                    TranscriptData.Query.CloseParenthesis();
                    TranscriptData.Query.CloseParenthesis();
                }
            }

            // Restricts COMPLETIONDATE only; any other BeginDate, including DateTime.MinValue,
            // applies the range.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                TranscriptData.Where.COMPLETIONDATE.BetweenBeginValue = BeginDate;
                TranscriptData.Where.COMPLETIONDATE.BetweenEndValue = EndDate;
                TranscriptData.Where.COMPLETIONDATE.Operator = WhereParameter.Operand.Between;
            }

            // The active-status term is added last, after the date term, and joined with AND.
            if (PersonnelID == -2)
            {
                TranscriptData.Where.PERSONNELSTATUS.Value = "Active";
                TranscriptData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
        }

        /// <summary>
        /// Builds the transcript query; unlike the completed-training builder it has no fixed
        /// status term, so it relies on wherePresent to decide when an AND is needed.
        /// </summary>
        private void setTranscriptViewWhereClause(TranscriptView TranscriptData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                wherePresent = true;
                TranscriptData.Where.PERSONNELID.Value = PersonnelID;
                TranscriptData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                wherePresent = true;
                TranscriptData.Where.COURSEID.Value = CourseID;
                TranscriptData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                TranscriptData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TranscriptData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }

            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                TranscriptData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TranscriptData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }

            // Marks wherePresent so the job-role and date groups that follow are joined with AND.
            if (PersonnelID == -2)
            {
                wherePresent = true;
                TranscriptData.Where.PERSONNELSTATUS.Value = "Active";
                TranscriptData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }

            // Same four-way match on PERSONNELJOBROLEIDS; with JobRoleID 4, the list "4, 9"
            // matches "4, %".
            if (JobRoleID != -1)
            {
                if (wherePresent)
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                TranscriptData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                WhereParameter newWhereClause = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                newWhereClause.Value = JobRoleID + ", %";
                newWhereClause.Operator = WhereParameter.Operand.Like;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                WhereParameter newWhereClause2 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                newWhereClause2.Value = "%" + JobRoleID + ", %";
                newWhereClause2.Operator = WhereParameter.Operand.Like;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                WhereParameter newWhereClause3 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                newWhereClause3.Value = "%, " + JobRoleID + "%";
                newWhereClause3.Operator = WhereParameter.Operand.Like;
                TranscriptData.Query.CloseParenthesis();
                TranscriptData.Query.CloseParenthesis();
            }

            // A transcript row falls in the range when either ENDDTATETIME or COMPLETIONDATE lies
            // between BeginDate and EndDate; the two Between terms are ORed inside one outer
            // parenthesis.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                if (wherePresent)
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                TranscriptData.Query.OpenParenthesis();

                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.ENDDTATETIME.BetweenBeginValue = BeginDate;
                TranscriptData.Where.ENDDTATETIME.BetweenEndValue = EndDate;
                TranscriptData.Where.ENDDTATETIME.Operator = WhereParameter.Operand.Between;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);

                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COMPLETIONDATE.BetweenBeginValue = BeginDate;
                TranscriptData.Where.COMPLETIONDATE.BetweenEndValue = EndDate;
                TranscriptData.Where.COMPLETIONDATE.Operator = WhereParameter.Operand.Between;
                TranscriptData.Query.CloseParenthesis();
                TranscriptData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// For this report PersonnelID selects the trainer, through TRAINER_ID, not the trainee.
        /// </summary>
        private void setTranscriptTrainerViewWhereClause(TranscriptTrainerView TranscriptData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                wherePresent = true;
                TranscriptData.Where.TRAINER_ID.Value = PersonnelID;
                TranscriptData.Where.TRAINER_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.TRAINER_ID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                wherePresent = true;
                TranscriptData.Where.COURSE_ID.Value = CourseID;
                TranscriptData.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.COURSE_ID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                TranscriptData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TranscriptData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }

            // Only ENDDATETIME is range-checked; the outer parenthesis keeps the term separate
            // from earlier ANDed groups.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                if (wherePresent)
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);

                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                TranscriptData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                TranscriptData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                TranscriptData.Query.CloseParenthesis();
                TranscriptData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// Adds person, course, category, group and job-role terms, then hands the entity to
        /// calculateTrainingStatus, which performs the load. Callers must not load the entity again
        /// afterwards.
        /// </summary>
        private void setRequiredCoursesAllWithRequiredVersionWhereClause(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            bool wherePresent = false;

            if (PersonnelID > 0)
            {
                wherePresent = true;
                RequiredCourseData.Where.PERSONNELID.Value = PersonnelID;
                RequiredCourseData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == -2)
            {
                wherePresent = true;
                RequiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
                RequiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                wherePresent = true;
                RequiredCourseData.Where.COURSEID.Value = CourseID;
                RequiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }

            // -2 restricts to courses whose STATUS_ID equals the Deactivated value, cast to int
            // for the comparison.
            if (CourseID == -2)
            {
                wherePresent = true;
                RequiredCourseData.Where.STATUS_ID.Value = (int)Courses.Status.Deactivated;
                RequiredCourseData.Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.STATUS_ID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                RequiredCourseData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                        RequiredCourseData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        RequiredCourseData.Query.CloseParenthesis();
                    }
                }
                RequiredCourseData.Query.CloseParenthesis();
            }

            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                RequiredCourseData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                        RequiredCourseData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        RequiredCourseData.Query.CloseParenthesis();
                    }
                }
                RequiredCourseData.Query.CloseParenthesis();
            }

            // Same four LIKE patterns as the transcript builders, applied to PERSONNELJOBROLEIDS.
            if (JobRoleID != -1)
            {
                if (wherePresent)
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                RequiredCourseData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;

                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                RequiredCourseData.Query.OpenParenthesis();
                WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                newWhereClause.Value = JobRoleID + ", %";
                newWhereClause.Operator = WhereParameter.Operand.Like;
                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                RequiredCourseData.Query.OpenParenthesis();
                WhereParameter newWhereClause2 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                newWhereClause2.Value = "%" + JobRoleID + ", %";
                newWhereClause2.Operator = WhereParameter.Operand.Like;
                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                RequiredCourseData.Query.OpenParenthesis();
                WhereParameter newWhereClause3 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                newWhereClause3.Value = "%, " + JobRoleID + "%";
                newWhereClause3.Operator = WhereParameter.Operand.Like;
                RequiredCourseData.Query.CloseParenthesis();
                RequiredCourseData.Query.CloseParenthesis();
            }
            // Must come after every where term is set, because calculateTrainingStatus runs
            // Query.Load with them.
            calculateTrainingStatus(RequiredCourseData);
        }

        /// <summary>
        /// Serves both assignment reports. AddReqNameColumn runs first so the REQNAME column is
        /// available for the terms below. The report name then chooses which requirement type and
        /// name terms are added.
        /// </summary>
        private void setTrainingAssignmentsWithRequiredVersionWhereClause(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            bool wherePresent = false;
            RequiredCourseData.AddReqNameColumn();

            if (PersonnelID > 0)
            {
                wherePresent = true;
                RequiredCourseData.Where.PERSONNELID.Value = PersonnelID;
                RequiredCourseData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == -2)
            {
                wherePresent = true;
                RequiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
                RequiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                wherePresent = true;
                RequiredCourseData.Where.COURSEID.Value = CourseID;
                RequiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID == -2)
            {
                wherePresent = true;
                RequiredCourseData.Where.STATUS_ID.Value = (int)Courses.Status.Deactivated;
                RequiredCourseData.Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.STATUS_ID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
            
                wherePresent = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                RequiredCourseData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                        RequiredCourseData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        RequiredCourseData.Query.CloseParenthesis();
                    }
                }
                RequiredCourseData.Query.CloseParenthesis();
            }

            // "TrainingAssignmentsByGroupReport" is the only name reaching this method that
            // contains "Group"; the group filter here compares REQNAME with group names rather
            // than group ids.
            if (ReportName.Contains("Group"))
            {
                if (PersonnelGroupID != -1)
                {
                    // The group name is read by primary key so it can be compared with REQNAME.
                    PersonnelGroups personnelGroup = new PersonnelGroups();
                    personnelGroup.LoadByPrimaryKey(PersonnelGroupID);
                    string personnelGroupName = personnelGroup.PersonnelGroupName;

                    if (wherePresent)
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);

                    wherePresent = true;
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Where.REQNAME.Value = personnelGroupName;
                    RequiredCourseData.Where.REQNAME.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Query.CloseParenthesis();


                    // Each child group costs a separate LoadByPrimaryKey to fetch its name; each
                    // name becomes one more REQNAME term joined by OR.
                    if (includeChildGroups)
                    {
                        int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                        foreach (int i in childGroups)
                        {
                            PersonnelGroups childPersonnelGroup = new PersonnelGroups();
                            childPersonnelGroup.LoadByPrimaryKey(i);
                            personnelGroupName = childPersonnelGroup.PersonnelGroupName;

                            RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                            RequiredCourseData.Query.OpenParenthesis();

                            WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.REQNAME;
                            newWhereClause.Value = personnelGroupName;
                            newWhereClause.Operator = WhereParameter.Operand.Equal;
                            RequiredCourseData.Query.CloseParenthesis();
                        }
                    }
                    RequiredCourseData.Query.CloseParenthesis();
                }

                if (JobRoleID != -1)
                {
                    if (wherePresent)
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);

                    wherePresent = true;
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                    RequiredCourseData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;

                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                    RequiredCourseData.Query.OpenParenthesis();
                    WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                    newWhereClause.Value = JobRoleID + ", %";
                    newWhereClause.Operator = WhereParameter.Operand.Like;
                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                    RequiredCourseData.Query.OpenParenthesis();
                    WhereParameter newWhereClause2 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                    newWhereClause2.Value = "%" + JobRoleID + ", %";
                    newWhereClause2.Operator = WhereParameter.Operand.Like;
                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                    RequiredCourseData.Query.OpenParenthesis();
                    WhereParameter newWhereClause3 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                    newWhereClause3.Value = "%, " + JobRoleID + "%";
                    newWhereClause3.Operator = WhereParameter.Operand.Like;
                    RequiredCourseData.Query.CloseParenthesis();
                    RequiredCourseData.Query.CloseParenthesis();
                }

                // REQTYPE equal to "Group" is added without the wherePresent check because its
                // Conjuction is set to And.
                RequiredCourseData.Where.REQTYPE.Value = "Group";
                RequiredCourseData.Where.REQTYPE.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.REQTYPE.Conjuction = WhereParameter.Conj.And;
            }

            // "TrainingAssignmentsByJobRoleReport" is the only name reaching this method that
            // contains "Job"; here the group filter uses PERSONNELGROUPID ids directly.
            if (ReportName.Contains("Job"))
            {
                if (PersonnelGroupID != -1)
                {
                    if (wherePresent)
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);

                    wherePresent = true;
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                    RequiredCourseData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Query.CloseParenthesis();


                    if (includeChildGroups)
                    {
                        int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                        foreach (int i in childGroups)
                        {
                            RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                            RequiredCourseData.Query.OpenParenthesis();

                            WhereParameter newWhereClause = RequiredCourseData.Where.TearOff.PERSONNELGROUPID;
                            newWhereClause.Value = i;
                            newWhereClause.Operator = WhereParameter.Operand.Equal;
                            RequiredCourseData.Query.CloseParenthesis();
                        }
                    }
                    RequiredCourseData.Query.CloseParenthesis();
                }

                // Requirement type "Job" restricts rows to job-based assignments before the
                // optional name term.
                RequiredCourseData.Where.REQTYPE.Value = "Job";
                RequiredCourseData.Where.REQTYPE.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.REQTYPE.Conjuction = WhereParameter.Conj.And;

                // The job-role id is turned into its name through PickListValues and compared with
                // REQNAME.
                if (JobRoleID != -1)
                {
                    RequiredCourseData.Where.REQNAME.Value = PickListValues.GetJobRoleNameByID(JobRoleID);
                    RequiredCourseData.Where.REQNAME.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Where.REQNAME.Conjuction = WhereParameter.Conj.And;
                }
            }
            // As in the required-courses builder, the load happens here, after all terms are in
            // place.
            calculateTrainingStatus(RequiredCourseData);
        }

        /// <summary>
        /// Loads through the required-courses builder and then narrows the loaded rows with a
        /// Filter expression rather than a query term.
        /// </summary>
        private void setRequiredCoursesAllWithRequiredVersionByExpirationDaysWhereClause(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            // This call already loads the rows and computes status, so the Filter set below acts
            // on rows in memory.
            setRequiredCoursesAllWithRequiredVersionWhereClause(RequiredCourseData);

            string orExpirationDaysClause;
            // Keeps rows whose Status is 'Overdue' or whose expiration falls after
            // DateTime.MinValue and on or before today plus DaysToExpiration. Example: with
            // DaysToExpiration 30, expirations up to 30 days from today are kept.
            orExpirationDaysClause = "Status = 'Overdue' OR (EXPIRATIONDATE > '" + 
                DateTime.MinValue.ToShortDateString() + "' AND EXPIRATIONDATE <= '" +
                DateTime.Today.AddDays(Convert.ToDouble(DaysToExpiration)).ToShortDateString() + "')";

            // An existing Filter is kept and the new clause is ANDed to it in parentheses;
            // otherwise the clause becomes the whole filter.
            if (RequiredCourseData.Filter.Length > 0)
                RequiredCourseData.Filter = RequiredCourseData.Filter + "  AND (" + orExpirationDaysClause + ")";
            else
                RequiredCourseData.Filter = orExpirationDaysClause;
        }

        /// <summary>
        /// For the catalog PersonnelID selects the default trainer. The course, category and
        /// deactivated-status terms follow the same rules as the other builders.
        /// </summary>
        private void setCourseCatalogWhereClause(CourseCatalogWithNotes CourseCatalogData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                wherePresent = true;
                CourseCatalogData.Where.DEFAULTTRAINER_ID.Value = PersonnelID;
                CourseCatalogData.Where.DEFAULTTRAINER_ID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Where.DEFAULTTRAINER_ID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                wherePresent = true;
                CourseCatalogData.Where.COURSEID.Value = CourseID;
                CourseCatalogData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    CourseCatalogData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                CourseCatalogData.Query.OpenParenthesis();
                CourseCatalogData.Query.OpenParenthesis();
                CourseCatalogData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                CourseCatalogData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Query.CloseParenthesis();

                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        CourseCatalogData.Query.AddConjunction(WhereParameter.Conj.Or);
                        CourseCatalogData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = CourseCatalogData.Where.TearOff.COURSECATEGORY_ID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        CourseCatalogData.Query.CloseParenthesis();
                    }
                }
                CourseCatalogData.Query.CloseParenthesis();
            }

            // Added last with an AND conjunction, so it needs no wherePresent check.
            if (CourseID == -2)
            {
                CourseCatalogData.Where.STATUS_ID.Value = Courses.Status.Deactivated;
                CourseCatalogData.Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Where.STATUS_ID.Conjuction = WhereParameter.Conj.And;
            }
        }

        /// <summary>
        /// Same structure as the class-session builders, with person and group filters; this entity
        /// names its category column COURSECATEGORYID.
        /// </summary>
        private void setTrainingCostDetailWhereClause(TrainingCost TrainingCostDetailData)
        {
            bool wherePresent = false;
            if (PersonnelID > 0)
            {
                TrainingCostDetailData.Where.PERSONNELID.Value = PersonnelID;
                TrainingCostDetailData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
                wherePresent = true;
            }

            if (CourseID != -1 &&
                CourseID != -2)
            {
                TrainingCostDetailData.Where.COURSEID.Value = CourseID;
                TrainingCostDetailData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
                wherePresent = true;
            }

            if (PersonnelGroupID != -1)
            {
                if (wherePresent)
                    TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                TrainingCostDetailData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Query.CloseParenthesis();


                if (includeChildGroups)
                {
                    int[] childGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int i in childGroups)
                    {
                        TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TrainingCostDetailData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TrainingCostDetailData.Where.TearOff.PERSONNELGROUPID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TrainingCostDetailData.Query.CloseParenthesis();
                    }
                }
                TrainingCostDetailData.Query.CloseParenthesis();
            }

            if (CourseCategoryID != -1)
            {
                if (wherePresent)
                    TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.And);

                wherePresent = true;
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Where.COURSECATEGORYID.Value = CourseCategoryID;
                TrainingCostDetailData.Where.COURSECATEGORYID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Query.CloseParenthesis();


                if (includeChildCategories)
                {
                    int[] childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int i in childCategories)
                    {
                        TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TrainingCostDetailData.Query.OpenParenthesis();

                        WhereParameter newWhereClause = TrainingCostDetailData.Where.TearOff.COURSECATEGORYID;
                        newWhereClause.Value = i;
                        newWhereClause.Operator = WhereParameter.Operand.Equal;
                        TrainingCostDetailData.Query.CloseParenthesis();
                    }
                }
                TrainingCostDetailData.Query.CloseParenthesis();
            }

            // The date group always follows with AND when earlier terms exist. As in the
            // class-session builders, either a start or an end inside the range keeps the row.
            if (wherePresent)
                TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.And);

            TrainingCostDetailData.Query.OpenParenthesis();
            if (BeginDate != DateTime.MinValue)
            {
                TrainingCostDetailData.Where.STARTDATETIME.BetweenBeginValue = BeginDate;
                TrainingCostDetailData.Where.STARTDATETIME.BetweenEndValue = EndDate;
                TrainingCostDetailData.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                TrainingCostDetailData.Where.STARTDATETIME.Conjuction = WhereParameter.Conj.Or;
            }

            if (EndDate != DateTime.MinValue)
            {
                TrainingCostDetailData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                TrainingCostDetailData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                TrainingCostDetailData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                TrainingCostDetailData.Where.ENDDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            TrainingCostDetailData.Query.CloseParenthesis();
        }

        /// <summary>
        /// Shows the progress form, loads distinct rows using the where terms already set, then
        /// calls UpdateForStatusReport while the handler advances the meter. The finally block
        /// restores the cursor and closes the form even when the load or status update throws.
        /// </summary>
        public static void calculateTrainingStatus(RequiredCoursesAllWithRequiredVersion requiredCourseData)
        {
            try
            {
                string message = "Please wait while Training Manager loads the data.";

                // The meter is first sized from RowCount before the load; Maximum is reset to the
                // loaded count further down.
                statusMeterForm = new StatusMeterForm(requiredCourseData.RowCount, message);
                statusMeterForm.Show();
                statusMeterForm.Refresh();
                Cursor.Current = Cursors.WaitCursor;

                // Limiting the result to these columns with Distinct collapses rows that differ
                // only in other columns, so status is computed once for each distinct row.
                foreach (string columnName in requiredCourseData.ColumnNamesForDistinctRows)
                {
                    requiredCourseData.Query.AddResultColumn(columnName);
                }
                requiredCourseData.Query.Distinct = true;

                requiredCourseData.Query.Load();

                statusMeterForm.HeaderText = "Please wait while Training Manager calculates the training status.";
                // Now that the rows are loaded, the maximum matches the number of rows
                // UpdateForStatusReport will step through.
                statusMeterForm.Maximum = requiredCourseData.RowCount;
                // The handler is attached to the entity just created by Build, so each entity gets
                // it once.
                requiredCourseData.StatusValueUpdated += new EventHandler(requiredCourseData_StatusValueUpdated);
                requiredCourseData.UpdateForStatusReport();
            }
            finally
            {
                // Runs on both success and failure, so the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
                statusMeterForm.Close();
            }
        }

        /// <summary>
        /// Raised from UpdateForStatusReport; it advances the shared meter by one and skips the
        /// step when no form exists or the form is being disposed.
        /// </summary>
        private static void requiredCourseData_StatusValueUpdated(object sender, EventArgs e)
        {
            if (statusMeterForm != null && !statusMeterForm.Disposing)
                statusMeterForm.Increment(1);
        }
    }
}
