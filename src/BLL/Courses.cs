using System;
using System.Collections;
using System.Data;
using System.Globalization;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The course catalogue. Save stamps the created and updated times in UTC, gives a course set
    /// to an automatic number the next free number, and gives every new course its first version.
    /// The static methods work on a set of courses given as a Hashtable whose keys (and values)
    /// are CourseIDs.
    /// </summary>
    public class Courses : DAL._Courses
    {
        /// <summary>
        /// The course statuses the code compares (pick list 6).
        /// </summary>
        public enum Status
        {
            Active = 15,
            Deactivated = 16
        }

        /// <summary>
        /// The table's columns plus CourseTitleAndNumberWithStatus, the display column of the
        /// course pick list (CourseSelectionValues).
        /// </summary>
        public new class ColumnNames : DAL._Courses.ColumnNames
        {
            public const string CourseTitleAndNumberWithStatus = "CourseTitleAndNumberWithStatus";
        }

        /// <summary>
        /// More IDs than this are handled in several statements (Firebird allows 1500 values in
        /// an IN list).
        /// </summary>
        private const int MaxIDsPerStatement = 1000;

        /// <summary>
        /// Raised after a save that added or changed courses; the sender is the saved Courses.
        /// </summary>
        public static event EventHandler CourseSaved;

        #region Properties

        /// <summary>
        /// CourseCategory_ID, null for a course at the top level (-1).
        /// </summary>
        public int? NullableCourseCategoryID
        {
            get
            {
                if (IsColumnNull(ColumnNames.CourseCategory_ID) || CourseCategory_ID == -1)
                {
                    return null;
                }
                return CourseCategory_ID;
            }
            set
            {
                CourseCategory_ID = value.HasValue ? value.Value : -1;
            }
        }

        /// <summary>
        /// DefaultTrainer_ID, null when the course has no default trainer.
        /// </summary>
        public int? NullableDefaultTrainerID
        {
            get
            {
                if (IsColumnNull(ColumnNames.DefaultTrainer_ID))
                {
                    return null;
                }
                return DefaultTrainer_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    DefaultTrainer_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.DefaultTrainer_ID);
                }
            }
        }

        /// <summary>
        /// Status_ID, null when no status is set.
        /// </summary>
        public int? NullableStatus_ID
        {
            get
            {
                if (IsColumnNull(ColumnNames.Status_ID))
                {
                    return null;
                }
                return Status_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    Status_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.Status_ID);
                }
            }
        }

        /// <summary>
        /// DefaultLocation_ID, null when the course has no default location.
        /// </summary>
        public int? NullableLocationID
        {
            get
            {
                if (IsColumnNull(ColumnNames.DefaultLocation_ID))
                {
                    return null;
                }
                return DefaultLocation_ID;
            }
            set
            {
                if (value.HasValue)
                {
                    DefaultLocation_ID = value.Value;
                }
                else
                {
                    SetColumnNull(ColumnNames.DefaultLocation_ID);
                }
            }
        }

        /// <summary>
        /// The opposite of AutoBarcode: the course number is typed in.
        /// </summary>
        public bool NotAutoBarcode
        {
            get { return !AutoBarcode; }
            set { AutoBarcode = !value; }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// The courses of a category and, when includeChildCategories is set, of all its
        /// subcategories: CourseID -> CourseID.
        /// </summary>
        public static Hashtable GetChildCourses(int courseCategoryID, bool includeChildCategories)
        {
            Hashtable categories = new Hashtable();
            categories[courseCategoryID] = null;
            if (includeChildCategories)
            {
                foreach (int childCategoryID in CourseCategory.GetChildCategories(courseCategoryID))
                {
                    categories[childCategoryID] = null;
                }
            }

            Courses courses = new Courses();
            courses.LoadFromRawSql("SELECT \"CourseID\", \"CourseCategory_ID\" FROM \"Courses\"");
            Hashtable childCourses = new Hashtable();
            foreach (DataRow row in courses.DefaultView.Table.Rows)
            {
                int categoryID = row[ColumnNames.CourseCategory_ID] == DBNull.Value ? -1 : Convert.ToInt32(row[ColumnNames.CourseCategory_ID]);
                if (categories.ContainsKey(categoryID))
                {
                    int courseID = Convert.ToInt32(row[ColumnNames.CourseID]);
                    childCourses[courseID] = courseID;
                }
            }
            return childCourses;
        }

        /// <summary>
        /// The number of training records (transcript entries) of the courses.
        /// </summary>
        public static int CountRelatedTranscriptEntries(Hashtable courseIDs)
        {
            return countRows("SELECT COUNT(*) FROM \"Transcript\" WHERE \"Course_ID\" IN ", courseIDs);
        }

        /// <summary>
        /// The number of training assignments of the courses.
        /// </summary>
        public static int CountRelatedAssignmentEntries(Hashtable courseIDs)
        {
            return countRows("SELECT COUNT(*) FROM \"TrainingTemplateItems\" WHERE \"Course_ID\" IN ", courseIDs);
        }

        /// <summary>
        /// Deletes the courses. The database deletes with them their class sessions, training
        /// records, versions, assignments and file attachments.
        /// </summary>
        public static void DeleteCourses(Hashtable courseIDs)
        {
            Authorization.CheckModifyPriviliges();
            foreach (object[] chunk in chunksOf(courseIDs))
            {
                Courses courses = loadCourses(chunk);
                if (courses.RowCount == 0)
                {
                    continue;
                }
                do
                {
                    courses.MarkAsDeleted();
                }
                while (courses.MoveNext());
                courses.Save();
            }
        }

        /// <summary>
        /// Sets the courses' status to Deactivated and deletes their training assignments.
        /// </summary>
        public static void SetCoursesInactive(Hashtable courseIDs)
        {
            Authorization.CheckModifyPriviliges();
            foreach (object[] chunk in chunksOf(courseIDs))
            {
                Courses courses = loadCourses(chunk);
                if (courses.RowCount > 0)
                {
                    do
                    {
                        courses.Status_ID = (int)Status.Deactivated;
                    }
                    while (courses.MoveNext());
                    courses.Save();
                }

                TrainingTemplateItems assignments = new TrainingTemplateItems();
                foreach (object courseID in chunk)
                {
                    WhereParameter courseParameter = assignments.Where.TearOff.Course_ID;
                    courseParameter.Value = courseID;
                    courseParameter.Operator = WhereParameter.Operand.Equal;
                    courseParameter.Conjuction = WhereParameter.Conj.Or;
                }
                assignments.Query.Load();
                if (assignments.RowCount > 0)
                {
                    do
                    {
                        assignments.MarkAsDeleted();
                    }
                    while (assignments.MoveNext());
                    assignments.Save();
                }
            }
        }

        /// <summary>
        /// "Title (Number)" of the course; empty when there is no such course.
        /// </summary>
        public static string GetCourseNameAndNumberByID(int courseID)
        {
            object name = ExecuteScalar("SELECT COURSETITLEANDNUMBER FROM COURSESELECTIONVALUES WHERE COURSEID = @p0", courseID);
            if (name == null || name == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(name);
        }

        private static int countRows(string selectCountWhereIn, Hashtable courseIDs)
        {
            int count = 0;
            foreach (object[] chunk in chunksOf(courseIDs))
            {
                count += Convert.ToInt32(ExecuteScalar(selectCountWhereIn + parameterList(chunk.Length), chunk));
            }
            return count;
        }

        /// <summary>
        /// The courses with the given IDs (at most MaxIDsPerStatement of them).
        /// </summary>
        private static Courses loadCourses(object[] courseIDs)
        {
            Courses courses = new Courses();
            courses.LoadFromRawSql("SELECT * FROM \"Courses\" WHERE \"CourseID\" IN " + parameterList(courseIDs.Length), courseIDs);
            return courses;
        }

        /// <summary>
        /// The keys of the Hashtable as ints, in groups of at most MaxIDsPerStatement.
        /// </summary>
        private static ArrayList chunksOf(Hashtable courseIDs)
        {
            ArrayList ids = new ArrayList();
            foreach (object courseID in courseIDs.Keys)
            {
                ids.Add(Convert.ToInt32(courseID));
            }
            ArrayList chunks = new ArrayList();
            for (int start = 0; start < ids.Count; start += MaxIDsPerStatement)
            {
                chunks.Add(ids.GetRange(start, Math.Min(MaxIDsPerStatement, ids.Count - start)).ToArray());
            }
            return chunks;
        }

        /// <summary>
        /// "(@p0, @p1, ...)" with count parameters.
        /// </summary>
        private static string parameterList(int count)
        {
            string list = "(";
            for (int i = 0; i < count; i++)
            {
                list += (i == 0 ? "@p" : ", @p") + i.ToString(CultureInfo.InvariantCulture);
            }
            return list + ")";
        }

        #endregion

        #region Editing and saving

        /// <summary>
        /// Adds a course; a new course is Active.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();
            Status_ID = (int)Status.Active;
        }

        /// <summary>
        /// Checks that the current user may change courses, completes the changed rows and saves
        /// them, adds version 1 to each new course, then raises CourseSaved.
        /// </summary>
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();

            DataTable table = DefaultView.Table;
            DateTime now = DateTime.UtcNow;
            ArrayList addedRows = new ArrayList();
            ArrayList newNumbers = new ArrayList();
            bool addedOrChanged = false;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                addedOrChanged = true;
                if (row.RowState == DataRowState.Added)
                {
                    addedRows.Add(row);
                    setIfColumn(row, ColumnNames.DateCreated, now);
                }
                else if (table.Columns.Contains(ColumnNames.DateCreated) && row[ColumnNames.DateCreated] == DBNull.Value)
                {
                    row[ColumnNames.DateCreated] = now;
                }
                setIfColumn(row, ColumnNames.DateUpdated, now);

                if (table.Columns.Contains(ColumnNames.AutoBarcode) && table.Columns.Contains(ColumnNames.CourseNumber)
                    && row[ColumnNames.AutoBarcode] != DBNull.Value && Convert.ToBoolean(row[ColumnNames.AutoBarcode])
                    && (row[ColumnNames.CourseNumber] == DBNull.Value || Convert.ToString(row[ColumnNames.CourseNumber]).Trim().Length == 0))
                {
                    row[ColumnNames.CourseNumber] = nextCourseNumber(newNumbers);
                    newNumbers.Add(row[ColumnNames.CourseNumber]);
                }
            }

            AuditTrailLog.SaveWithAudit(this, ColumnNames.CourseID, base.Save);

            if (addedRows.Count > 0)
            {
                addFirstVersions(addedRows);
            }

            if (addedOrChanged && CourseSaved != null)
            {
                CourseSaved(this, EventArgs.Empty);
            }
        }

        private static void setIfColumn(DataRow row, string columnName, object value)
        {
            if (row.Table.Columns.Contains(columnName))
            {
                row[columnName] = value;
            }
        }

        /// <summary>
        /// Every course has at least one version: a new course starts at version 1, in effect
        /// from today.
        /// </summary>
        private static void addFirstVersions(ArrayList addedRows)
        {
            CourseVersionHistory versions = new CourseVersionHistory();
            foreach (DataRow row in addedRows)
            {
                versions.AddNew();
                versions.Course_ID = Convert.ToInt32(row[ColumnNames.CourseID]);
                versions.CourseVersion = 1;
                versions.EffectiveDate = DateTime.Today;
                versions.RetrainingRequired = false;
            }
            versions.Save();
        }

        /// <summary>
        /// One more than the highest all-digit course number in use, skipping numbers already
        /// taken.
        /// </summary>
        private static string nextCourseNumber(ArrayList newNumbers)
        {
            Courses numbers = new Courses();
            numbers.LoadFromRawSql("SELECT \"CourseNumber\" FROM \"Courses\" WHERE \"CourseNumber\" IS NOT NULL");
            Hashtable taken = new Hashtable();
            foreach (DataRow row in numbers.DefaultView.Table.Rows)
            {
                taken[Convert.ToString(row[0])] = null;
            }
            foreach (string number in newNumbers)
            {
                taken[number] = null;
            }

            long highest = 0;
            foreach (string number in taken.Keys)
            {
                long value;
                if (number.Length > 0 && number.Length < 19 && isDigits(number)
                    && Int64.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value > highest)
                {
                    highest = value;
                }
            }

            string next = (highest + 1).ToString(CultureInfo.InvariantCulture);
            while (taken.ContainsKey(next))
            {
                highest++;
                next = (highest + 1).ToString(CultureInfo.InvariantCulture);
            }
            return next;
        }

        private static bool isDigits(string text)
        {
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
