/*
 * Checks the training data layer against one database file that SampleData builds once for the
 * whole class. The fixture writes job roles, groups, categories, people, courses, sessions,
 * transcript records and assignments with the audit trail off. It turns auditing on only for the
 * last two saves, so the audit report has a small, known set of rows. xUnit creates a new instance
 * for each test, so the constructor points TestDatabase at the file and logs in as admin before
 * every test. All tests share the stored data, so tests that change passwords or category parents
 * set them back. Report tests start from Report, change one filter at a time and compare Build's
 * sorted row keys with expected strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Reports;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// The data layer through its own code: log in and passwords, every report of ReportData on a
    /// small data set, the training status calculation and the rules Save enforces.
    /// </summary>
    public class DataLayerTests : IClassFixture<DataLayerTests.SampleData>
    {
        /// <summary>
        /// The shared fixture; its IDs name the sample rows that the expected strings refer to by
        /// title and name.
        /// </summary>
        private readonly SampleData d;

        public DataLayerTests(SampleData sampleData)
        {
            d = sampleData;
            // Use comes before the login so that the account is looked up in the sample file.
            TestDatabase.Use(d.File);
            // Tests that log in as another user never log back, because the next test starts here
            // as admin again.
            UserAccount.Login("admin", "admin");
        }

        #region Log in and passwords

        [Fact]
        public void LoginAcceptsOnlyTheRightPasswordOfAnEmployedPerson()
        {
            // Clearing the user first lets the assertion show that a failed login sets no user,
            // rather than keeping the previous one.
            Personnel.CurrentUser = null;
            UserAccount.Login("admin", "wrong");
            Assert.Null(Personnel.CurrentUser);
            // Cid's password is right, yet the login fails, because Cid is the one sample person
            // who is no longer employed.
            UserAccount.Login("cid", "cid");
            Assert.Null(Personnel.CurrentUser);

            UserAccount.Login("admin", "admin");
            Assert.Equal("admin", Personnel.CurrentUser.LOGINNAME);
            Assert.True(Personnel.CurrentUser.IsSystemAdministrator);
        }

        [Fact]
        public void ChangePasswordNeedsTheCurrentPassword()
        {
            UserAccount.Login("bob", "bob");
            // The arguments are account, new password, current password. The first call gives a
            // wrong current password, and the second targets ann's account with bob's password;
            // both are refused and ann's password stays "ann".
            Assert.Throws<TrainingRecordAccessDeniedException>(() => UserAccount.ChangePassword("bob", "new", "wrong"));
            Assert.Throws<TrainingRecordAccessDeniedException>(() => UserAccount.ChangePassword("ann", "new", "bob"));
            Assert.True(UserAccount.CheckLogin("ann", "ann"));

            UserAccount.ChangePassword("bob", "new", "bob");
            Assert.True(UserAccount.CheckLogin("bob", "new"));
            Assert.False(UserAccount.CheckLogin("bob", "bob"));
            // Puts bob's password back, because the fixture is shared and other tests log in with
            // "bob".
            UserAccount.ChangePassword("bob", "bob", "new");
        }

        [Fact]
        public void SetPasswordOfAnotherAccountNeedsTheAdministratorRole()
        {
            // Tia holds the Training Records Administrator role but not the system administrator
            // role, so she may set her own password but not ann's.
            UserAccount.Login("tia", "tia");
            UserAccount.SetPassword("tia", "new");
            Assert.True(UserAccount.CheckLogin("tia", "new"));
            Assert.Throws<TrainingRecordAccessDeniedException>(() => UserAccount.SetPassword("ann", "new"));
            Assert.True(UserAccount.CheckLogin("ann", "ann"));

            UserAccount.Login("admin", "admin");
            // Restores tia's password for the tests that log in as tia.
            UserAccount.SetPassword("tia", "tia");
            Assert.True(UserAccount.CheckLogin("tia", "tia"));
        }

        #endregion

        #region Reports

        [Fact]
        public void ClassSessionReportsFilterByCourseCategoryPersonGroupAndDates()
        {
            ReportData sessions = Report("ClassSessionsReport");
            // With every filter off, all three sessions appear: Lockout 10 days ago, ISO 5 days
            // ahead and Extinguisher 400 days ago.
            Assert.Equal("Extinguisher; ISO; Lockout", Build(sessions, "COURSETITLE"));
            sessions.CourseID = d.Iso;
            Assert.Equal("ISO", Build(sessions, "COURSETITLE"));
            sessions.CourseID = -1;
            // The category alone matches only courses directly in Safety. Extinguisher sits in
            // Fire, a child of Safety, so it joins only once IncludeChildCategories is set.
            sessions.CourseCategoryID = d.Safety;
            Assert.Equal("Lockout", Build(sessions, "COURSETITLE"));
            sessions.IncludeChildCategories = true;
            Assert.Equal("Extinguisher; Lockout", Build(sessions, "COURSETITLE"));
            sessions.CourseCategoryID = -1;
            // Of the three session days, only Lockout's (10 days ago) falls within the last 30
            // days.
            sessions.BeginDate = DateTime.Today.AddDays(-30);
            sessions.EndDate = DateTime.Today;
            Assert.Equal("Lockout", Build(sessions, "COURSETITLE"));

            ReportData roster = Report("ClassSessionsDetailReport");
            // Ann is in Plant and Bob in Shift A under Plant, so Bob's rows appear only with
            // IncludeChildGroups.
            roster.PersonnelGroupID = d.Plant;
            Assert.Equal("Ann/ISO; Ann/Lockout", Build(roster, "DISPLAYNAME", "COURSETITLE"));
            roster.IncludeChildGroups = true;
            Assert.Equal("Ann/ISO; Ann/Lockout; Bob/Extinguisher; Bob/Lockout", Build(roster, "DISPLAYNAME", "COURSETITLE"));
            roster.PersonnelGroupID = -1;
            roster.CourseID = d.Extinguisher;
            Assert.Equal("Bob/Extinguisher; Cid/Extinguisher", Build(roster, "DISPLAYNAME", "COURSETITLE"));
            // With -2, Cid drops out of the rows; he is the sample person no longer employed.
            roster.PersonnelID = -2;
            Assert.Equal("Bob/Extinguisher", Build(roster, "DISPLAYNAME", "COURSETITLE"));
            roster.PersonnelID = d.Ann;
            roster.CourseID = -1;
            // Ann's ISO session is 5 days ahead and her Lockout session 10 days back, so the next
            // 30 days keep ISO only.
            roster.BeginDate = DateTime.Today;
            roster.EndDate = DateTime.Today.AddDays(30);
            Assert.Equal("Ann/ISO", Build(roster, "DISPLAYNAME", "COURSETITLE"));
        }

        [Fact]
        public void PersonnelListReportsFilterByPersonGroupAndJobRole()
        {
            ReportData byJobRole = Report("PersonnelListByJobRoleReport");
            byJobRole.JobRoleID = d.Welder;
            Assert.Equal("Bob/Welder; Cid/Welder", Build(byJobRole, "DISPLAYNAME", "JOBROLENAME"));
            byJobRole.PersonnelGroupID = d.Plant;
            // Both Welders are outside Plant itself: Bob is in Shift A and Cid is in Office. Plant
            // without child groups therefore yields no rows.
            Assert.Equal("", Build(byJobRole, "DISPLAYNAME", "JOBROLENAME"));
            byJobRole.IncludeChildGroups = true;
            Assert.Equal("Bob/Welder", Build(byJobRole, "DISPLAYNAME", "JOBROLENAME"));

            ReportData bySystemRole = Report("PersonnelListBySystemRoleReport");
            // The administrator appears once for each of its two system roles. Bob and Cid hold no
            // system role, so they do not appear.
            Assert.Equal("Administrator, System/19; Administrator, System/20; Ann/20; Tia/20", Build(bySystemRole, "DISPLAYNAME", "SYSTEMROLEID"));
            bySystemRole.JobRoleID = d.Operator;
            // Ann is the only Operator with a system role; Bob is also an Operator but has none.
            Assert.Equal("Ann/20", Build(bySystemRole, "DISPLAYNAME", "SYSTEMROLEID"));
            bySystemRole.JobRoleID = -1;
            bySystemRole.PersonnelGroupID = d.Office;
            Assert.Equal("Tia/20", Build(bySystemRole, "DISPLAYNAME", "SYSTEMROLEID"));

            ReportData list = Report("PersonnelListReport");
            list.PersonnelID = -2;
            // -2 leaves out Cid; setting PersonnelID back to -1 further down brings him back as a
            // Welder.
            Assert.Equal("Administrator, System; Ann; Bob; Tia", Build(list, "DISPLAYNAME"));
            list.JobRoleID = d.Welder;
            Assert.Equal("Bob", Build(list, "DISPLAYNAME"));
            list.PersonnelID = -1;
            Assert.Equal("Bob; Cid", Build(list, "DISPLAYNAME"));
            list.JobRoleID = -1;
            list.PersonnelGroupID = d.Plant;
            Assert.Equal("Ann", Build(list, "DISPLAYNAME"));
            list.IncludeChildGroups = true;
            Assert.Equal("Ann; Bob", Build(list, "DISPLAYNAME"));
        }

        [Fact]
        public void CompletedTrainingReportsKeepTheCompletedRecordsOfTheFilter()
        {
            ReportData list = Report("CompletedTrainingListReport");
            // Every sample record is completed except Ann's ISO enrolment, which is absent here.
            Assert.Equal("Ann/Lockout; Bob/Extinguisher; Bob/Lockout; Cid/Extinguisher", Build(list, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            list.BeginDate = DateTime.Today.AddDays(-30);
            list.EndDate = DateTime.Today;
            Assert.Equal("Ann/Lockout; Bob/Lockout", Build(list, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            // Only BeginDate is widened again; EndDate stays today, which still covers every
            // completion.
            list.BeginDate = DateTimePicker.MinimumDateTime;
            // The job role filter selects people, not courses. Bob's Extinguisher record stays
            // because Bob is an Operator, and Cid leaves because he is only a Welder.
            list.JobRoleID = d.Operator;
            Assert.Equal("Ann/Lockout; Bob/Extinguisher; Bob/Lockout", Build(list, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            list.PersonnelGroupID = d.Plant;
            Assert.Equal("Ann/Lockout", Build(list, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            list.IncludeChildGroups = true;
            Assert.Equal("Ann/Lockout; Bob/Extinguisher; Bob/Lockout", Build(list, "PERSONNELDISPLAYNAME", "COURSETITLE"));

            ReportData byCourse = Report("CompletedTrainingByCourseReport");
            byCourse.CourseID = d.Extinguisher;
            Assert.Equal("Bob/Extinguisher; Cid/Extinguisher", Build(byCourse, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            // -2 removes Cid, the person no longer employed, and keeps Bob.
            byCourse.PersonnelID = -2;
            Assert.Equal("Bob/Extinguisher", Build(byCourse, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            byCourse.CourseID = -1;
            byCourse.CourseCategoryID = d.Safety;
            Assert.Equal("Ann/Lockout; Bob/Lockout", Build(byCourse, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            byCourse.IncludeChildCategories = true;
            Assert.Equal("Ann/Lockout; Bob/Extinguisher; Bob/Lockout", Build(byCourse, "PERSONNELDISPLAYNAME", "COURSETITLE"));

            ReportData byTrainer = Report("CompletedTrainingByTrainerReport");
            // The trainer filter matches the session trainer: Tia taught the Lockout session that
            // Ann and Bob completed.
            byTrainer.PersonnelID = d.Tia;
            Assert.Equal("Ann/Lockout; Bob/Lockout", Build(byTrainer, "DISPLAYNAME", "COURSETITLE"));
            byTrainer.PersonnelID = -1;
            // Fire holds only Extinguisher, whose session the administrator taught 400 days ago.
            // The 30-day range set next therefore leaves nothing.
            byTrainer.CourseCategoryID = d.Fire;
            Assert.Equal("Bob/Extinguisher; Cid/Extinguisher", Build(byTrainer, "DISPLAYNAME", "COURSETITLE"));
            byTrainer.BeginDate = DateTime.Today.AddDays(-30);
            byTrainer.EndDate = DateTime.Today;
            Assert.Equal("", Build(byTrainer, "DISPLAYNAME", "COURSETITLE"));
        }

        [Fact]
        public void TranscriptReportKeepsEveryStatusAndDatesOpenRecordsBySession()
        {
            ReportData transcript = Report("TranscriptReport");
            transcript.PersonnelID = d.Ann;
            // The enrolled ISO record has no completion date, yet its date column shows the
            // session day 5 days ahead. The completed Lockout record shows its completion date 10
            // days back.
            Assert.Equal("Ann/ISO/Enrolled/" + Day(5) + "; Ann/Lockout/Completed/" + Day(-10),
                Build(transcript, "PERSONNELDISPLAYNAME", "COURSETITLE", "STATUS", "COMPLETIONDATE"));
            transcript.PersonnelID = -1;
            transcript.PersonnelGroupID = d.Plant;
            Assert.Equal("Ann/ISO; Ann/Lockout", Build(transcript, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            transcript.IncludeChildGroups = true;
            Assert.Equal("Ann/ISO; Ann/Lockout; Bob/Extinguisher; Bob/Lockout", Build(transcript, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            // Dates are matched through those per-record dates, so only Ann's ISO session, 5 days
            // ahead, falls in the next 30 days.
            transcript.BeginDate = DateTime.Today;
            transcript.EndDate = DateTime.Today.AddDays(30);
            Assert.Equal("Ann/ISO", Build(transcript, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            transcript.BeginDate = DateTimePicker.MinimumDateTime;
            transcript.PersonnelGroupID = -1;
            transcript.JobRoleID = d.Welder;
            // With the person filter off, Cid's record counts again, because he is a Welder.
            Assert.Equal("Bob/Extinguisher; Bob/Lockout; Cid/Extinguisher", Build(transcript, "PERSONNELDISPLAYNAME", "COURSETITLE"));
            // Safety without child categories keeps Lockout and drops Extinguisher, which is in
            // Fire.
            transcript.CourseCategoryID = d.Safety;
            Assert.Equal("Bob/Lockout", Build(transcript, "PERSONNELDISPLAYNAME", "COURSETITLE"));
        }

        [Fact]
        public void TrainingAssignmentReportsListTheAssignmentsOfTheirKind()
        {
            ReportData byGroup = Report("TrainingAssignmentsByGroupReport");
            // Every assignment includes subgroups, so Plant's Extinguisher assignment reaches Bob
            // in Shift A. Shift A's Lockout assignment reaches only Bob. REQNAME is the assigning
            // group.
            Assert.Equal("Ann/Extinguisher/Plant; Bob/Extinguisher/Plant; Bob/Lockout/Shift A", Build(byGroup, "DISPLAYNAME", "COURSENAME", "REQNAME"));
            byGroup.PersonnelGroupID = d.Plant;
            Assert.Equal("Ann/Extinguisher/Plant; Bob/Extinguisher/Plant", Build(byGroup, "DISPLAYNAME", "COURSENAME", "REQNAME"));
            byGroup.IncludeChildGroups = true;
            // The group and its child groups contain Ann and Bob, and the Welder filter keeps Bob
            // alone; Cid is a Welder but in Office.
            byGroup.JobRoleID = d.Welder;
            Assert.Equal("Bob/Extinguisher/Plant; Bob/Lockout/Shift A", Build(byGroup, "DISPLAYNAME", "COURSENAME", "REQNAME"));

            ReportData byJobRole = Report("TrainingAssignmentsByJobRoleReport");
            byJobRole.JobRoleID = d.Welder;
            // The Welder assignment of ISO reaches both Welders, Bob and Cid.
            Assert.Equal("Bob/ISO/Welder; Cid/ISO/Welder", Build(byJobRole, "DISPLAYNAME", "COURSENAME", "REQNAME"));
            byJobRole.JobRoleID = -1;
            byJobRole.PersonnelGroupID = d.Plant;
            // Plant alone holds Ann, whose Operator role brings the Lockout assignment.
            Assert.Equal("Ann/Lockout/Operator", Build(byJobRole, "DISPLAYNAME", "COURSENAME", "REQNAME"));
            byJobRole.IncludeChildGroups = true;
            Assert.Equal("Ann/Lockout/Operator; Bob/ISO/Welder; Bob/Lockout/Operator", Build(byJobRole, "DISPLAYNAME", "COURSENAME", "REQNAME"));
        }

        [Fact]
        public void RequiredTrainingReportsFilterThePeoplesRequirements()
        {
            ReportData required = Report("RequiredTrainingReport");
            required.PersonnelID = -2;
            // Bob has Lockout twice, once from his Operator role and once from Shift A. Tia's ISO
            // comes from her personal assignment. Cid, the person no longer employed, is left out
            // by -2.
            Assert.Equal("Ann/Extinguisher; Ann/Lockout; Bob/Extinguisher; Bob/ISO; Bob/Lockout; Bob/Lockout; Tia/ISO", Build(required, "DISPLAYNAME", "COURSENAME"));
            required.PersonnelID = -1;
            required.CourseCategoryID = d.Safety;
            Assert.Equal("Ann/Lockout; Bob/Lockout; Bob/Lockout", Build(required, "DISPLAYNAME", "COURSENAME"));
            required.IncludeChildCategories = true;
            // With child categories, Safety also covers Fire and so Extinguisher; ISO, in Quality,
            // stays out.
            Assert.Equal("Ann/Extinguisher; Ann/Lockout; Bob/Extinguisher; Bob/Lockout; Bob/Lockout", Build(required, "DISPLAYNAME", "COURSENAME"));
            required.CourseCategoryID = -1;
            required.JobRoleID = d.Welder;
            Assert.Equal("Bob/Extinguisher; Bob/ISO; Bob/Lockout; Bob/Lockout; Cid/ISO", Build(required, "DISPLAYNAME", "COURSENAME"));
            required.JobRoleID = -1;
            required.PersonnelGroupID = d.Plant;
            // Without child groups only Ann's Plant and Operator requirements remain.
            Assert.Equal("Ann/Extinguisher; Ann/Lockout", Build(required, "DISPLAYNAME", "COURSENAME"));
            required.IncludeChildGroups = true;
            required.CourseID = d.Lockout;
            Assert.Equal("Ann/Lockout; Bob/Lockout; Bob/Lockout", Build(required, "DISPLAYNAME", "COURSENAME"));

            ReportData byPerson = Report("RequiredTrainingByPersonReport");
            byPerson.PersonnelID = d.Tia;
            // Tia's one-time ISO assignment is due by its specific date, 20 days ahead, and she
            // has no record for it.
            Assert.Equal("Tia/ISO/Due/" + Day(20), Build(byPerson, "DISPLAYNAME", "COURSENAME", "Status", "EXPIRATIONDATE"));
        }

        [Fact]
        public void OverdueAndUpcomingReportKeepsOverdueRowsAndRowsDueWithinTheDays()
        {
            ReportData upcoming = Report("OverdueAndUpcomingStatusReport");
            upcoming.DaysToExpiration = 30;
            // The Overdue rows stay whatever the window. Bob's and Cid's ISO rows are due today,
            // and Tia's is due in 20 days, within 30. The Lockout rows expire about a year out, so
            // they are left out.
            Assert.Equal("Ann/Extinguisher/Overdue; Bob/Extinguisher/Overdue; Bob/ISO/Due; Cid/ISO/Due; Tia/ISO/Due", Build(upcoming, "DISPLAYNAME", "COURSENAME", "Status"));
            upcoming.DaysToExpiration = 10;
            // Ten days drops Tia's row due in 20 days, and -2 drops Cid.
            upcoming.PersonnelID = -2;
            Assert.Equal("Ann/Extinguisher/Overdue; Bob/Extinguisher/Overdue; Bob/ISO/Due", Build(upcoming, "DISPLAYNAME", "COURSENAME", "Status"));
        }

        [Fact]
        public void CalculateTrainingStatusMarksOverdueAndUpcomingAssignments()
        {
            RequiredCoursesAllWithRequiredVersion required = new RequiredCoursesAllWithRequiredVersion();
            // The status is computed straight on the table, with no report filters.
            ReportData.calculateTrainingStatus(required);
            // Worked values: Ann's Extinguisher was due 5 days ago, uncompleted, so it is Overdue.
            // Ann's yearly Lockout, completed 10 days ago, expires a year after that. Bob's
            // Extinguisher, completed 400 days ago, expired about 35 days ago. Bob's one-time
            // Lockout from Shift A is Current with no expiration (0001-01-01). ISO without an
            // initial date is Due today.
            Assert.Equal("Ann/Extinguisher/Overdue/" + Day(-5) + "; Ann/Lockout/Current/" + Year(-10)
                + "; Bob/Extinguisher/Overdue/" + Year(-400) + "; Bob/ISO/Due/" + Day(0) + "; Bob/Lockout/Current/0001-01-01; Bob/Lockout/Current/" + Year(-10)
                + "; Cid/ISO/Due/" + Day(0) + "; Tia/ISO/Due/" + Day(20),
                Keys(required.DefaultView, "DISPLAYNAME", "COURSENAME", "Status", "EXPIRATIONDATE"));
        }

        [Fact]
        public void CourseCatalogAndTrainingCostReportsFilterTheirRows()
        {
            ReportData catalog = Report("CourseCatalogReport");
            catalog.PersonnelID = d.Tia;
            // Tia is ISO's default trainer. The catalog returns ISO alone for her even though she
            // also taught the Lockout session.
            Assert.Equal("ISO", Build(catalog, "COURSETITLE"));
            catalog.PersonnelID = -1;
            catalog.CourseCategoryID = d.Safety;
            // COURSEDOCVERSION is 1 for each course listed.
            Assert.Equal("Lockout/Lock it/1", Build(catalog, "COURSETITLE", "NOTES", "COURSEDOCVERSION"));
            catalog.IncludeChildCategories = true;
            // Extinguisher has null notes, which Keys turns into an empty value between the
            // slashes.
            Assert.Equal("Extinguisher//1; Lockout/Lock it/1", Build(catalog, "COURSETITLE", "NOTES", "COURSEDOCVERSION"));

            ReportData cost = Report("TrainingCostDetailReport");
            cost.PersonnelGroupID = d.Plant;
            Assert.Equal("Ann/ISO; Ann/Lockout", Build(cost, "DISPLAYNAME", "COURSETITLE"));
            cost.IncludeChildGroups = true;
            Assert.Equal("Ann/ISO; Ann/Lockout; Bob/Extinguisher; Bob/Lockout", Build(cost, "DISPLAYNAME", "COURSETITLE"));
            cost.CourseCategoryID = d.Safety;
            Assert.Equal("Ann/Lockout; Bob/Lockout", Build(cost, "DISPLAYNAME", "COURSETITLE"));
            cost.PersonnelGroupID = -1;
            cost.IncludeChildCategories = true;
            // Only the Extinguisher session, 400 days ago, lies between 500 and 300 days back. The
            // Plant filter is off by now, so Cid in Office counts.
            cost.BeginDate = DateTime.Today.AddDays(-500);
            cost.EndDate = DateTime.Today.AddDays(-300);
            Assert.Equal("Bob/Extinguisher; Cid/Extinguisher", Build(cost, "DISPLAYNAME", "COURSETITLE"));
            cost.PersonnelID = d.Cid;
            Assert.Equal("Cid/Extinguisher", Build(cost, "DISPLAYNAME", "COURSETITLE"));
        }

        [Fact]
        public void AuditTrailReportFiltersByUserRecordTypeActionSourceAndDate()
        {
            ReportData audit = Report("AuditTrailReport");
            audit.RecordType = "Courses";
            // Only saves made after the audit trail was turned on are logged: Tia's change to
            // ISO's credits gives one row for Credits and one for DateUpdated.
            Assert.Equal("Courses/Update/Credits/tia; Courses/Update/DateUpdated/tia", Build(audit, "RECORDTYPE", "ACTION", "FIELDNAME", "APPUSERNAME"));
            audit.Action = "Insert";
            Assert.Equal("", Build(audit, "RECORDTYPE"));
            audit.Action = "*All*";
            // The fixture uses personnel 1 for the administrator, and the course changes were made
            // by tia, so no row is left.
            audit.PersonnelID = 1;
            Assert.Equal("", Build(audit, "RECORDTYPE"));

            audit.RecordType = "Transcript";
            audit.Source = "Win";
            audit.BeginDate = DateTime.Today.AddDays(-1);
            audit.EndDate = DateTime.Today;
            // The one Transcript row is admin's insert of Ann's ISO enrolment today, recorded with
            // the Win source.
            Assert.Equal("Transcript/Insert/admin", Build(audit, "RECORDTYPE", "ACTION", "APPUSERNAME"));
            audit.Source = "Web";
            Assert.Equal("", Build(audit, "RECORDTYPE"));
            audit.Source = "*All*";
            // All audit rows are from today, so a range 10 to 5 days back is empty.
            audit.BeginDate = DateTime.Today.AddDays(-10);
            audit.EndDate = DateTime.Today.AddDays(-5);
            Assert.Equal("", Build(audit, "RECORDTYPE"));
        }

        #endregion

        #region Save rules

        [Fact]
        public void SavesNeedTheirRole()
        {
            // Bob holds no system role, so saving a new course is refused.
            UserAccount.Login("bob", "bob");
            Courses course = new Courses();
            course.AddNew();
            course.CourseTitle = "Denied";
            Assert.Throws<TrainingRecordAccessDeniedException>(() => course.Save());

            // Tia, a Training Records Administrator, may not grant herself the system
            // administrator role.
            UserAccount.Login("tia", "tia");
            PersonnelSystemRoles roles = new PersonnelSystemRoles();
            roles.AddNew();
            roles.Personnel_ID = d.Tia;
            roles.SystemRole_ID = PersonnelSystemRoles.SystemAdministratorRoleID;
            Assert.Throws<TrainingRecordAccessDeniedException>(() => roles.Save());
        }

        [Fact]
        public void PersonnelSaveRejectsMissingNamesAndNumbersAndBadLoginNames()
        {
            // NewPerson sets only the last name, so " " leaves both names blank. A null number is
            // missing, and "Ann" is already a sample person's number. "da" and "d an" are refused
            // as login names, and "ann" already exists.
            Assert.Throws<MissingFirstAndLastNameException>(() => NewPerson(" ", "Dan", null).Save());
            Assert.Throws<MissingPersonnelNumberException>(() => NewPerson("Dan", null, null).Save());
            Assert.Throws<InvalidPersonnelNumberException>(() => NewPerson("Dan", "Ann", null).Save());
            Assert.Throws<InvalidLoginNameException>(() => NewPerson("Dan", "Dan", "da").Save());
            Assert.Throws<InvalidLoginNameException>(() => NewPerson("Dan", "Dan", "d an").Save());
            Assert.Throws<DuplicateLoginNameException>(() => NewPerson("Dan", "Dan", "ann").Save());
        }

        [Fact]
        public void CategorySaveRejectsACategoryUnderItself()
        {
            CourseCategory category = new CourseCategory();
            category.LoadByPrimaryKey(d.Safety);
            // Fire is a child of Safety, so making Safety a child of Fire would form a loop;
            // Safety as its own parent is refused in the same way.
            category.ParentCourseCategory_ID = d.Fire;
            Assert.Throws<RecursiveCourseCategoryException>(() => category.Save());
            category.ParentCourseCategory_ID = d.Safety;
            Assert.Throws<RecursiveCourseCategoryException>(() => category.Save());
            category.ParentCourseCategory_ID = d.Quality;
            category.Save();
            // Puts Safety back at the top level, as the fixture made it, so the category reports
            // keep their expected rows.
            category.ParentCourseCategory_ID = -1;
            category.Save();
        }

        [Fact]
        public void TheLastSystemAdministratorKeepsTheRole()
        {
            PersonnelSystemRoles roles = new PersonnelSystemRoles();
            roles.AddNew();
            roles.Personnel_ID = d.Tia;
            roles.SystemRole_ID = PersonnelSystemRoles.SystemAdministratorRoleID;
            // Giving Tia the role and removing it again succeeds while another system
            // administrator exists.
            roles.Save();
            roles.MarkAsDeleted();
            roles.Save();

            roles.LoadByPrimaryKey(1);
            roles.MarkAsDeleted();
            // The exception shows that role row 1 belongs to the last remaining system
            // administrator. Its deletion is refused, and that administrator is still the only one
            // active.
            Assert.Throws<CannotRemoveLastSystemAdministratorException>(() => roles.Save());
            Assert.True(Personnel.OnlyOneActiveSysAdminInDatabase());
        }

        #endregion

        #region Helpers

        /// <summary>
        /// -1 turns each ID filter off, the picker's minimum and maximum span every date, and
        /// "*All*" matches every Source, RecordType and Action.
        /// </summary>
        private static ReportData Report(string reportName)
        {
            ReportData data = new ReportData(reportName);
            data.CourseID = -1;
            data.PersonnelID = -1;
            data.PersonnelGroupID = -1;
            data.CourseCategoryID = -1;
            data.JobRoleID = -1;
            data.BeginDate = DateTimePicker.MinimumDateTime;
            data.EndDate = DateTimePicker.MaximumDateTime;
            data.Source = "*All*";
            data.RecordType = "*All*";
            data.Action = "*All*";
            return data;
        }

        /// <summary>
        /// Builds the report (Source, RecordType and Action do not mark it changed) and gives its
        /// rows as Keys does.
        /// </summary>
        private static string Build(ReportData data, params string[] columns)
        {
            data.PropertiesChanged = true;
            data.Build();
            // DefaultView holds the rows of the report just built.
            return Keys(data.DefaultView, columns);
        }

        /// <summary>
        /// The rows' values of the columns joined by "/", sorted, joined by "; "; names lose the
        /// ", " of an empty first name, dates are yyyy-MM-dd.
        /// </summary>
        private static string Keys(DataView view, params string[] columns)
        {
            List<string> keys = new List<string>();
            foreach (DataRowView row in view)
            {
                string[] values = new string[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    object value = row[columns[i]];
                    // Dates keep only the day, so they match Day and Year. Other values are
                    // trimmed and lose a trailing comma, so "Ann, " becomes "Ann". DBNull becomes
                    // an empty string.
                    values[i] = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : Convert.ToString(value).Trim().TrimEnd(',');
                }
                keys.Add(string.Join("/", values));
            }
            // An ordinal sort makes the key order independent of the report's own sort and of the
            // culture.
            keys.Sort(StringComparer.Ordinal);
            return string.Join("; ", keys.ToArray());
        }

        private static string Day(int days)
        {
            // Day(5) is five days ahead and Day(-10) ten days ago, in the format Keys gives dates.
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
        }

        private static string Year(int days)
        {
            // One year after the given day. Year(-10) is the expiry of a yearly requirement
            // completed 10 days ago; Year(-400) falls about 35 days in the past.
            return DateTime.Today.AddDays(days).AddYears(1).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Returns an unsaved new person. The name becomes the last name only and the number
        /// becomes the barcode; no first name is set, which is why display names end in ", ".
        /// </summary>
        private static Personnel NewPerson(string name, string number, string loginName)
        {
            Personnel person = new Personnel();
            person.AddNew();
            person.LastName = name;
            person.PersonnelBarcode = number;
            person.LOGINNAME = loginName;
            return person;
        }

        #endregion

        /// <summary>
        /// Built once for the class, as the administrator, with the audit trail off until the last
        /// saves. Job roles Operator, Welder; groups Plant > Shift A, Office; categories
        /// Safety > Fire, Quality; courses Lockout (Safety), Extinguisher (Fire), ISO (Quality,
        /// default trainer Tia). Ann (Plant, Operator), Bob (Shift A, Operator and Welder), Cid
        /// (Office, Welder, no longer employed), Tia (Office, trainer); Ann and Tia are Training
        /// Records Administrators. Each logs in with their name in lower case as password.
        /// </summary>
        public class SampleData
        {
            /// <summary>
            /// IDs generated by the saves in the constructor; the tests use them as filter values
            /// and to load rows.
            /// </summary>
            public readonly int Operator, Welder, Plant, ShiftA, Office, Safety, Fire, Quality, Lockout, Extinguisher, Iso, Ann, Bob, Cid, Tia;

            /// <summary>
            /// A field initializer runs before the constructor body, so the database file is
            /// created before the first login.
            /// </summary>
            public readonly string File = TestDatabase.Create();

            public SampleData()
            {
                UserAccount.Login("admin", "admin");
                // Auditing stays off until the last saves, so the audit report sees only those.
                AuditTrailLog.TurnOff();

                Operator = jobRole("Operator");
                Welder = jobRole("Welder");
                Plant = TestDatabase.AddGroup("Plant", -1);
                ShiftA = TestDatabase.AddGroup("Shift A", Plant);
                Office = TestDatabase.AddGroup("Office", -1);
                Safety = category("Safety", -1);
                Fire = category("Fire", Safety);
                Quality = category("Quality", -1);
                Ann = person("Ann", Plant, (int)Personnel.Status.Active, Operator);
                Bob = person("Bob", ShiftA, (int)Personnel.Status.Active, Operator, Welder);
                Cid = person("Cid", Office, 6, Welder);
                Tia = person("Tia", Office, (int)Personnel.Status.Active);
                PersonnelSystemRoles roles = new PersonnelSystemRoles();
                // One table object gathers both role rows and stores them with a single Save.
                foreach (int personnelID in new int[] { Ann, Tia })
                {
                    roles.AddNew();
                    roles.Personnel_ID = personnelID;
                    roles.SystemRole_ID = PersonnelSystemRoles.TrainingRecordsAdministratorRoleID;
                }
                roles.Save();

                Lockout = course("Lockout", Safety, -1, "Lock it");
                Extinguisher = course("Extinguisher", Fire, -1, null);
                Iso = course("ISO", Quality, Tia, null);

                // Lockout 10 days ago with Tia; Extinguisher 400 days ago with the administrator.
                int lockoutSession = session(Lockout, -10, Tia);
                // The fixture passes personnel 1 as the trainer for the administrator's session.
                int extinguisherSession = session(Extinguisher, -400, 1);
                record(Ann, Lockout, lockoutSession, (int)TrainingStatus.Complete, -10);
                record(Bob, Lockout, lockoutSession, (int)TrainingStatus.Complete, -10);
                record(Bob, Extinguisher, extinguisherSession, (int)TrainingStatus.Complete, -400);
                record(Cid, Extinguisher, extinguisherSession, (int)TrainingStatus.Complete, -400);

                // Yearly requirements expire a year after completion. One-time ones without an
                // initial date come out Due today until they are completed.
                assign(TrainingTemplateItems.AssignMentTypes.Job, Operator, Lockout, true, null, 0);
                // Plant's Extinguisher assignment has a specific due date 5 days ago, which makes
                // Ann's row Overdue.
                assign(TrainingTemplateItems.AssignMentTypes.Group, Plant, Extinguisher, true, "By Specific Date", -5);
                assign(TrainingTemplateItems.AssignMentTypes.Group, ShiftA, Lockout, false, null, 0);
                assign(TrainingTemplateItems.AssignMentTypes.Job, Welder, Iso, false, null, 0);
                assign(TrainingTemplateItems.AssignMentTypes.Personnel, Tia, Iso, false, "By Specific Date", 20);

                AuditTrailLog.TurnON();
                // Saved with auditing on as admin: the enrolment in an ISO session 5 days ahead
                // gives the audit report its Transcript insert.
                record(Ann, Iso, session(Iso, 5, Tia), (int)TrainingStatus.Enrolled, 0);
                // Logging in as tia makes her the user on the audited course update that follows.
                UserAccount.Login("tia", "tia");
                Courses iso = new Courses();
                iso.LoadByPrimaryKey(Iso);
                iso.Credits = "2";
                iso.Save();
                // Leaves the fixture logged in as admin.
                UserAccount.Login("admin", "admin");
            }

            private static int jobRole(string name)
            {
                PickListValues value = new PickListValues();
                value.AddNew();
                value.PickList_ID = PickListValues.JobRolePickListID;
                value.DisplayText = name;
                value.Save();
                return value.PickListValueID;
            }

            private static int category(string name, int parentID)
            {
                CourseCategory category = new CourseCategory();
                category.AddNew();
                category.CourseCategoryName = name;
                category.ParentCourseCategory_ID = parentID;
                category.Save();
                return category.CourseCategoryID;
            }

            private static int person(string name, int groupID, int statusID, params int[] jobRoleIDs)
            {
                // Login name and password are the lower-case name, and the barcode is the name
                // itself. A new person numbered "Ann" therefore clashes with Ann.
                Personnel person = NewPerson(name, name, name.ToLowerInvariant());
                person.PASSWORDHASH = UserAccount.GetPasswordHash(name.ToLowerInvariant());
                person.PersonnelGroup_ID = groupID;
                person.Status_ID = statusID;
                person.Save();
                PersonnelJobFunctions jobRoles = new PersonnelJobFunctions();
                foreach (int jobRoleID in jobRoleIDs)
                {
                    jobRoles.AddNew();
                    jobRoles.Personnel_ID = person.PersonnelID;
                    jobRoles.JobFunction_ID = jobRoleID;
                }
                // For Tia no job roles are added, so this Save has no new rows to store.
                jobRoles.Save();
                return person.PersonnelID;
            }

            private static int course(string title, int categoryID, int trainerID, string notes)
            {
                Courses course = new Courses();
                course.AddNew();
                course.CourseTitle = title;
                course.CourseCategory_ID = categoryID;
                // Callers pass -1 for no trainer, and the default trainer is then left unset.
                if (trainerID > 0)
                {
                    course.DefaultTrainer_ID = trainerID;
                }
                course.Notes = notes;
                course.Save();
                return course.CourseID;
            }

            /// <summary>
            /// A session of the course from 9:00 to 17:00 on the day so many days from today.
            /// </summary>
            private static int session(int courseID, int days, int trainerID)
            {
                ClassSessions session = new ClassSessions();
                session.AddNew();
                session.Course_ID = courseID;
                session.CourseVersion = 1;
                session.StartDateTime = DateTime.Today.AddDays(days).AddHours(9);
                session.EndDateTime = DateTime.Today.AddDays(days).AddHours(17);
                session.Trainer_ID = trainerID;
                session.Save();
                return session.ClassSessionID;
            }

            private static void record(int personnelID, int courseID, int sessionID, int statusID, int completedDays)
            {
                Transcript record = new Transcript();
                record.AddNew();
                record.Personnel_ID = personnelID;
                record.Course_ID = courseID;
                record.ClassSession_ID = sessionID;
                record.Status_ID = statusID;
                // Only completed records get a completion date; an enrolled record keeps none.
                if (statusID == (int)TrainingStatus.Complete)
                {
                    record.CompletionDate = DateTime.Today.AddDays(completedDays);
                }
                record.Save();
            }

            /// <summary>
            /// An assignment, yearly or one time; with an initial type, due so many days from
            /// today.
            /// </summary>
            private static void assign(TrainingTemplateItems.AssignMentTypes type, int recordID, int courseID, bool yearly, string initialType, int dueDays)
            {
                TrainingTemplateItems assignment = new TrainingTemplateItems();
                assignment.AddNew();
                assignment.TemplateType_ID = (int)type;
                assignment.Record_ID = recordID;
                assignment.Course_ID = courseID;
                // Every assignment includes subgroups, which is how Plant's assignment reaches Bob
                // in Shift A.
                assignment.IncludeSubgroups = true;
                if (yearly)
                {
                    // Calendar-based with a one-year recertification: the expiry is the completion
                    // date plus one year, which Year reproduces.
                    assignment.IsCalendarBased = true;
                    assignment.RecertificationValue = 1;
                    assignment.RecertificationUnit = "Years";
                }
                else
                {
                    // One-time: once completed, the row is Current with no expiration, as Bob's
                    // Shift A Lockout shows.
                    assignment.IsOneTimeRequirement = true;
                }
                if (initialType != null)
                {
                    assignment.InitialType = initialType;
                    // The due date is counted from today. It is 5 days ago for Plant's
                    // Extinguisher and 20 days ahead for Tia's ISO.
                    assignment.InitialDueDate = DateTime.Today.AddDays(dueDays);
                }
                assignment.Save();
            }
        }
    }
}
