using System;
using System.Collections;
using System.Data;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The course categories, a tree: ParentCourseCategory_ID is the parent's CourseCategoryID, or
    /// -1 for a category at the top level. Deleting a category deletes its subcategories too.
    /// </summary>
    public class CourseCategory : DAL._CourseCategory
    {
        #region Static methods

        /// <summary>
        /// The IDs of all categories below the category (children, grandchildren, ...), not the
        /// category itself. For -1 (the top level) that is every category.
        /// </summary>
        public static int[] GetChildCategories(int courseCategoryID)
        {
            CourseCategory categories = new CourseCategory();
            categories.LoadFromRawSql("SELECT \"CourseCategoryID\", \"ParentCourseCategory_ID\" FROM \"CourseCategory\"");

            // Parent ID -> ArrayList of child IDs.
            Hashtable children = new Hashtable();
            foreach (DataRow row in categories.DefaultView.Table.Rows)
            {
                int parentID = row[ColumnNames.ParentCourseCategory_ID] == DBNull.Value ? -1 : Convert.ToInt32(row[ColumnNames.ParentCourseCategory_ID]);
                ArrayList siblings = (ArrayList)children[parentID];
                if (siblings == null)
                {
                    siblings = new ArrayList();
                    children[parentID] = siblings;
                }
                siblings.Add(Convert.ToInt32(row[ColumnNames.CourseCategoryID]));
            }

            ArrayList descendants = new ArrayList();
            Hashtable visited = new Hashtable();
            visited[courseCategoryID] = null;
            Queue pending = new Queue();
            pending.Enqueue(courseCategoryID);
            while (pending.Count > 0)
            {
                ArrayList childIDs = (ArrayList)children[(int)pending.Dequeue()];
                if (childIDs == null)
                {
                    continue;
                }
                foreach (int childID in childIDs)
                {
                    // A damaged tree with a loop is walked only once.
                    if (visited.ContainsKey(childID))
                    {
                        continue;
                    }
                    visited[childID] = null;
                    descendants.Add(childID);
                    pending.Enqueue(childID);
                }
            }
            return (int[])descendants.ToArray(typeof(int));
        }

        /// <summary>
        /// The category's name; empty when there is no such category (as for -1).
        /// </summary>
        public static string GetCourseCategoryNameByID(int courseCategoryID)
        {
            object name = ExecuteScalar("SELECT \"CourseCategoryName\" FROM \"CourseCategory\" WHERE \"CourseCategoryID\" = @p0", courseCategoryID);
            if (name == null || name == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(name);
        }

        #endregion

        #region Saving

        /// <summary>
        /// Checks that the current user may change categories and that no changed category is
        /// placed under itself or one of its subcategories (RecursiveCourseCategoryException), then
        /// saves. The subcategories of deleted categories are deleted as well.
        /// </summary>
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();

            ArrayList orphans = new ArrayList();
            foreach (DataRow row in DefaultView.Table.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    int categoryID = Convert.ToInt32(row[ColumnNames.CourseCategoryID]);
                    int parentID = row[ColumnNames.ParentCourseCategory_ID] == DBNull.Value ? -1 : Convert.ToInt32(row[ColumnNames.ParentCourseCategory_ID]);
                    if (parentID == categoryID || Array.IndexOf(GetChildCategories(categoryID), parentID) >= 0)
                    {
                        throw new RecursiveCourseCategoryException();
                    }
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    orphans.AddRange(GetChildCategories(Convert.ToInt32(row[ColumnNames.CourseCategoryID, DataRowVersion.Original])));
                }
            }

            AuditTrailLog.SaveWithAudit(this, ColumnNames.CourseCategoryID, base.Save);

            if (orphans.Count > 0)
            {
                CourseCategory subcategories = new CourseCategory();
                foreach (int categoryID in orphans)
                {
                    WhereParameter categoryParameter = subcategories.Where.TearOff.CourseCategoryID;
                    categoryParameter.Value = categoryID;
                    categoryParameter.Operator = WhereParameter.Operand.Equal;
                    categoryParameter.Conjuction = WhereParameter.Conj.Or;
                }
                subcategories.Query.Load();
                if (subcategories.RowCount > 0)
                {
                    do
                    {
                        subcategories.MarkAsDeleted();
                    }
                    while (subcategories.MoveNext());
                    subcategories.Save();
                }
            }
        }

        #endregion
    }
}
