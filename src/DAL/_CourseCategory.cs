/*
 * Maps the rows of the CourseCategory table onto typed and string properties through the dOOdads
 * BusinessEntity base, with CourseCategoryID given as its key column. The typed and s_ properties
 * and both where classes all address the table through the three ColumnNames constants. Where
 * returns one cached WhereClause that gets parameters from the entity's Query, and its TearOff
 * asks for a new parameter on each read.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _CourseCategory : BusinessEntity
    {
        /// <summary>
        /// Passes the table name and CourseCategoryID as the key column to the base.
        /// </summary>
        public _CourseCategory() : base("CourseCategory", ColumnNames.CourseCategoryID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Three column names; each string is handed directly to the base helpers and where
        /// lookups.
        /// </summary>
        public class ColumnNames
        {
            public const string CourseCategoryID = "CourseCategoryID";
            public const string CourseCategoryName = "CourseCategoryName";
            public const string ParentCourseCategory_ID = "ParentCourseCategory_ID";
        }
        #endregion

        #region Properties
        public virtual int CourseCategoryID
        {
            get { return base.GetInt(ColumnNames.CourseCategoryID); }
            set { base.SetInt(ColumnNames.CourseCategoryID, value); }
        }

        public virtual string CourseCategoryName
        {
            get { return base.GetString(ColumnNames.CourseCategoryName); }
            set { base.SetString(ColumnNames.CourseCategoryName, value); }
        }

        /// <summary>
        /// Held as a plain int like the key; the code does not check that it names an existing row
        /// or differs from CourseCategoryID.
        /// </summary>
        public virtual int ParentCourseCategory_ID
        {
            get { return base.GetInt(ColumnNames.ParentCourseCategory_ID); }
            set { base.SetInt(ColumnNames.ParentCourseCategory_ID, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// String twins that pass the same column names to the base, so text can be written to the
        /// int columns without converting it first.
        /// </summary>
        public virtual string s_CourseCategoryID
        {
            get { return base.GetColumnAsString(ColumnNames.CourseCategoryID); }
            set { base.SetColumnFromString(ColumnNames.CourseCategoryID, value); }
        }

        public virtual string s_CourseCategoryName
        {
            get { return base.GetColumnAsString(ColumnNames.CourseCategoryName); }
            set { base.SetColumnFromString(ColumnNames.CourseCategoryName, value); }
        }

        public virtual string s_ParentCourseCategory_ID
        {
            get { return base.GetColumnAsString(ColumnNames.ParentCourseCategory_ID); }
            set { base.SetColumnFromString(ColumnNames.ParentCourseCategory_ID, value); }
        }
        #endregion

        #region Where Clause
        private WhereClause whereClause;
        /// <summary>
        /// Creates the WhereClause on first read and returns the same instance afterwards.
        /// </summary>
        public WhereClause Where
        {
            get
            {
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Built once, on first read, around the same entity as the WhereClause.
            /// </summary>
            public TearOffWhereParameter TearOff
            {
                get
                {
                    if (tearOff == null)
                    {
                        tearOff = new TearOffWhereParameter(entity);
                    }
                    return tearOff;
                }
            }

            public WhereParameter CourseCategoryID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseCategoryID); }
            }

            public WhereParameter CourseCategoryName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseCategoryName); }
            }

            public WhereParameter ParentCourseCategory_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ParentCourseCategory_ID); }
            }

            /// <summary>
            /// Each property calls NewWhereParameter, so every read gives a new parameter instead
            /// of going through GetWhereParameter.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter CourseCategoryID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseCategoryID); }
                }

                public WhereParameter CourseCategoryName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseCategoryName); }
                }

                public WhereParameter ParentCourseCategory_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ParentCourseCategory_ID); }
                }
            }
        }
        #endregion
    }
}
