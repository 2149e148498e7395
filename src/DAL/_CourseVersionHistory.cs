/*
 * Wraps the CourseVersionHistory table for the dOOdads data layer. The constructor gives the base
 * BusinessEntity the table name and the CourseVersionID key column. Every column is then read and
 * written through base accessors keyed by the ColumnNames constants. Each column is reachable
 * three ways, all resting on the same base row and Query: a typed property, an s_ text property
 * and a Where filter. The Where helper and its TearOff helper are built on first use and then
 * reused, so all filter access through one entity goes to that entity's Query.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used through a subclass. Every column property is virtual, so a subclass
    /// can override one to add checks while still storing through the base.
    /// </summary>
    public abstract class _CourseVersionHistory : BusinessEntity
    {
        /// <summary>
        /// Passes the table name and the key column name to the base. The key name comes from
        /// ColumnNames, so renaming that constant changes the key the base is given as well as the
        /// column the properties use.
        /// </summary>
        public _CourseVersionHistory() : base("CourseVersionHistory", ColumnNames.CourseVersionID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Holds the only spelling of each column name. The typed, string and Where members all
        /// pass these constants to the base, so a constant that differs from the real column name
        /// breaks all three for that column at once.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Key column; it is also handed to the base constructor.
            /// </summary>
            public const string CourseVersionID = "CourseVersionID";
            public const string Course_ID = "Course_ID";
            public const string CourseVersion = "CourseVersion";
            public const string EffectiveDate = "EffectiveDate";
            public const string RetrainingRequired = "RetrainingRequired";
            public const string DocumentNumber = "DocumentNumber";
            public const string DocumentTitle = "DocumentTitle";
            public const string DocumentVersion = "DocumentVersion";
        }
        #endregion

        #region Properties
        public virtual int CourseVersionID
        {
            get { return base.GetInt(ColumnNames.CourseVersionID); }
            set { base.SetInt(ColumnNames.CourseVersionID, value); }
        }

        /// <summary>
        /// Stored as an int. Nothing in this class checks that the value matches a row in another
        /// table.
        /// </summary>
        public virtual int Course_ID
        {
            get { return base.GetInt(ColumnNames.Course_ID); }
            set { base.SetInt(ColumnNames.Course_ID, value); }
        }

        public virtual int CourseVersion
        {
            get { return base.GetInt(ColumnNames.CourseVersion); }
            set { base.SetInt(ColumnNames.CourseVersion, value); }
        }

        public virtual DateTime EffectiveDate
        {
            get { return base.GetDateTime(ColumnNames.EffectiveDate); }
            set { base.SetDateTime(ColumnNames.EffectiveDate, value); }
        }

        /// <summary>
        /// Stored as a bool through GetBool and SetBool. s_RetrainingRequired exposes the same
        /// column as text.
        /// </summary>
        public virtual bool RetrainingRequired
        {
            get { return base.GetBool(ColumnNames.RetrainingRequired); }
            set { base.SetBool(ColumnNames.RetrainingRequired, value); }
        }

        /// <summary>
        /// The three Document columns are plain strings, and this class applies no length or format
        /// check to them.
        /// </summary>
        public virtual string DocumentNumber
        {
            get { return base.GetString(ColumnNames.DocumentNumber); }
            set { base.SetString(ColumnNames.DocumentNumber, value); }
        }

        public virtual string DocumentTitle
        {
            get { return base.GetString(ColumnNames.DocumentTitle); }
            set { base.SetString(ColumnNames.DocumentTitle, value); }
        }

        public virtual string DocumentVersion
        {
            get { return base.GetString(ColumnNames.DocumentVersion); }
            set { base.SetString(ColumnNames.DocumentVersion, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The s_ properties reach the same columns as the typed ones, but as text through
        /// GetColumnAsString and SetColumnFromString. A value set on s_CourseVersionID is therefore
        /// read back by CourseVersionID, and the reverse. How the text is parsed is decided by the
        /// base.
        /// </summary>
        public virtual string s_CourseVersionID
        {
            get { return base.GetColumnAsString(ColumnNames.CourseVersionID); }
            set { base.SetColumnFromString(ColumnNames.CourseVersionID, value); }
        }

        public virtual string s_Course_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Course_ID); }
            set { base.SetColumnFromString(ColumnNames.Course_ID, value); }
        }

        public virtual string s_CourseVersion
        {
            get { return base.GetColumnAsString(ColumnNames.CourseVersion); }
            set { base.SetColumnFromString(ColumnNames.CourseVersion, value); }
        }

        public virtual string s_EffectiveDate
        {
            get { return base.GetColumnAsString(ColumnNames.EffectiveDate); }
            set { base.SetColumnFromString(ColumnNames.EffectiveDate, value); }
        }

        public virtual string s_RetrainingRequired
        {
            get { return base.GetColumnAsString(ColumnNames.RetrainingRequired); }
            set { base.SetColumnFromString(ColumnNames.RetrainingRequired, value); }
        }

        public virtual string s_DocumentNumber
        {
            get { return base.GetColumnAsString(ColumnNames.DocumentNumber); }
            set { base.SetColumnFromString(ColumnNames.DocumentNumber, value); }
        }

        public virtual string s_DocumentTitle
        {
            get { return base.GetColumnAsString(ColumnNames.DocumentTitle); }
            set { base.SetColumnFromString(ColumnNames.DocumentTitle, value); }
        }

        public virtual string s_DocumentVersion
        {
            get { return base.GetColumnAsString(ColumnNames.DocumentVersion); }
            set { base.SetColumnFromString(ColumnNames.DocumentVersion, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read; after that it holds the one WhereClause for this entity.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // Created lazily, so an entity that never filters never allocates the helper.
                // Later reads return the same object.
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Offers one WhereParameter accessor per column. It stores only the entity and asks that
        /// entity's Query for a parameter on every read.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            /// <summary>
            /// Takes the entity as a BusinessEntity, which is enough because only its Query is
            /// used.
            /// </summary>
            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Built on first read and kept in tearOff, so repeated reads return the same helper
            /// for this WhereClause.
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

            /// <summary>
            /// Each read calls Query.GetWhereParameter with the column name. This class caches
            /// nothing, so what repeated reads return is decided by Query.
            /// </summary>
            public WhereParameter CourseVersionID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseVersionID); }
            }

            public WhereParameter Course_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Course_ID); }
            }

            public WhereParameter CourseVersion
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseVersion); }
            }

            public WhereParameter EffectiveDate
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EffectiveDate); }
            }

            public WhereParameter RetrainingRequired
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RetrainingRequired); }
            }

            public WhereParameter DocumentNumber
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DocumentNumber); }
            }

            public WhereParameter DocumentTitle
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DocumentTitle); }
            }

            public WhereParameter DocumentVersion
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DocumentVersion); }
            }

            /// <summary>
            /// A second accessor set for the same columns. It calls Query.NewWhereParameter instead
            /// of GetWhereParameter, so the two sets are not interchangeable; code using one should
            /// not be switched to the other without checking Query.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Each read calls NewWhereParameter again with this column name.
                /// </summary>
                public WhereParameter CourseVersionID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseVersionID); }
                }

                public WhereParameter Course_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Course_ID); }
                }

                public WhereParameter CourseVersion
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseVersion); }
                }

                public WhereParameter EffectiveDate
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EffectiveDate); }
                }

                public WhereParameter RetrainingRequired
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RetrainingRequired); }
                }

                public WhereParameter DocumentNumber
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DocumentNumber); }
                }

                public WhereParameter DocumentTitle
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DocumentTitle); }
                }

                public WhereParameter DocumentVersion
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DocumentVersion); }
                }
            }
        }
        #endregion
    }
}
