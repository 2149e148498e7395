/*
 * Maps the rows of the ClassSessions table onto typed and string properties through the dOOdads
 * BusinessEntity base, and builds WHERE conditions on its columns. The constructor names
 * ClassSessionID as the key column, and every accessor passes a ColumnNames constant to the base
 * helpers. The Where property returns one cached WhereClause, whose properties get parameters from
 * the entity's Query. Its cached TearOff object instead asks the Query for a new parameter on
 * every read.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract; a derived class adds the loading and saving, while this class only describes the
    /// columns and how to reach them.
    /// </summary>
    public abstract class _ClassSessions : BusinessEntity
    {
        /// <summary>
        /// Gives the base the table name and ClassSessionID as the key column, which separates this
        /// entity from the view mapping that passes null there.
        /// </summary>
        public _ClassSessions() : base("ClassSessions", ColumnNames.ClassSessionID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Column name constants passed to every base call below; each value must match the table's
        /// column name, because one constant feeds the typed getter, the s_ property and the where
        /// parameters alike.
        /// </summary>
        public class ColumnNames
        {
            public const string ClassSessionID = "ClassSessionID";
            public const string Course_ID = "Course_ID";
            public const string CourseVersion = "CourseVersion";
            public const string StartDateTime = "StartDateTime";
            public const string EndDateTime = "EndDateTime";
            public const string Hours = "Hours";
            public const string Location_ID = "Location_ID";
            public const string Trainer_ID = "Trainer_ID";
            public const string Capacity = "Capacity";
            public const string FixedCost = "FixedCost";
            public const string DefaultStudentCost = "DefaultStudentCost";
            public const string Notes = "Notes";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Integer key column named in the constructor; its getter and setter go through GetInt and
        /// SetInt like the other int columns.
        /// </summary>
        public virtual int ClassSessionID
        {
            get { return base.GetInt(ColumnNames.ClassSessionID); }
            set { base.SetInt(ColumnNames.ClassSessionID, value); }
        }

        public virtual int Course_ID
        {
            get { return base.GetInt(ColumnNames.Course_ID); }
            set { base.SetInt(ColumnNames.Course_ID, value); }
        }

        /// <summary>
        /// Stored as int beside Course_ID; the code keeps both as plain integers and relates them
        /// to nothing else itself.
        /// </summary>
        public virtual int CourseVersion
        {
            get { return base.GetInt(ColumnNames.CourseVersion); }
            set { base.SetInt(ColumnNames.CourseVersion, value); }
        }

        /// <summary>
        /// Start and end are separate DateTime columns, and nothing here checks that the end comes
        /// after the start or that Hours agrees with the span between them.
        /// </summary>
        public virtual DateTime StartDateTime
        {
            get { return base.GetDateTime(ColumnNames.StartDateTime); }
            set { base.SetDateTime(ColumnNames.StartDateTime, value); }
        }

        public virtual DateTime EndDateTime
        {
            get { return base.GetDateTime(ColumnNames.EndDateTime); }
            set { base.SetDateTime(ColumnNames.EndDateTime, value); }
        }

        /// <summary>
        /// Decimal rather than int, so fractions of an hour such as 1.5 can be stored.
        /// </summary>
        public virtual decimal Hours
        {
            get { return base.GetDecimal(ColumnNames.Hours); }
            set { base.SetDecimal(ColumnNames.Hours, value); }
        }

        public virtual int Location_ID
        {
            get { return base.GetInt(ColumnNames.Location_ID); }
            set { base.SetInt(ColumnNames.Location_ID, value); }
        }

        public virtual int Trainer_ID
        {
            get { return base.GetInt(ColumnNames.Trainer_ID); }
            set { base.SetInt(ColumnNames.Trainer_ID, value); }
        }

        /// <summary>
        /// Plain int; no limit on the number of attendees is enforced in this class.
        /// </summary>
        public virtual int Capacity
        {
            get { return base.GetInt(ColumnNames.Capacity); }
            set { base.SetInt(ColumnNames.Capacity, value); }
        }

        /// <summary>
        /// FixedCost and DefaultStudentCost are both decimal, keeping exact amounts.
        /// </summary>
        public virtual decimal FixedCost
        {
            get { return base.GetDecimal(ColumnNames.FixedCost); }
            set { base.SetDecimal(ColumnNames.FixedCost, value); }
        }

        public virtual decimal DefaultStudentCost
        {
            get { return base.GetDecimal(ColumnNames.DefaultStudentCost); }
            set { base.SetDecimal(ColumnNames.DefaultStudentCost, value); }
        }

        /// <summary>
        /// The only free-text column of the table besides none; read and written through GetString
        /// and SetString.
        /// </summary>
        public virtual string Notes
        {
            get { return base.GetString(ColumnNames.Notes); }
            set { base.SetString(ColumnNames.Notes, value); }
        }

        public virtual DateTime DateCreated
        {
            get { return base.GetDateTime(ColumnNames.DateCreated); }
            set { base.SetDateTime(ColumnNames.DateCreated, value); }
        }

        public virtual DateTime DateUpdated
        {
            get { return base.GetDateTime(ColumnNames.DateUpdated); }
            set { base.SetDateTime(ColumnNames.DateUpdated, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// String twins that pass the same column names to GetColumnAsString and
        /// SetColumnFromString, so text input can be assigned to int, decimal or DateTime columns
        /// without converting it first. A typed property and its s_ twin address one column.
        /// </summary>
        public virtual string s_ClassSessionID
        {
            get { return base.GetColumnAsString(ColumnNames.ClassSessionID); }
            set { base.SetColumnFromString(ColumnNames.ClassSessionID, value); }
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

        public virtual string s_StartDateTime
        {
            get { return base.GetColumnAsString(ColumnNames.StartDateTime); }
            set { base.SetColumnFromString(ColumnNames.StartDateTime, value); }
        }

        public virtual string s_EndDateTime
        {
            get { return base.GetColumnAsString(ColumnNames.EndDateTime); }
            set { base.SetColumnFromString(ColumnNames.EndDateTime, value); }
        }

        public virtual string s_Hours
        {
            get { return base.GetColumnAsString(ColumnNames.Hours); }
            set { base.SetColumnFromString(ColumnNames.Hours, value); }
        }

        public virtual string s_Location_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Location_ID); }
            set { base.SetColumnFromString(ColumnNames.Location_ID, value); }
        }

        public virtual string s_Trainer_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Trainer_ID); }
            set { base.SetColumnFromString(ColumnNames.Trainer_ID, value); }
        }

        public virtual string s_Capacity
        {
            get { return base.GetColumnAsString(ColumnNames.Capacity); }
            set { base.SetColumnFromString(ColumnNames.Capacity, value); }
        }

        public virtual string s_FixedCost
        {
            get { return base.GetColumnAsString(ColumnNames.FixedCost); }
            set { base.SetColumnFromString(ColumnNames.FixedCost, value); }
        }

        public virtual string s_DefaultStudentCost
        {
            get { return base.GetColumnAsString(ColumnNames.DefaultStudentCost); }
            set { base.SetColumnFromString(ColumnNames.DefaultStudentCost, value); }
        }

        public virtual string s_Notes
        {
            get { return base.GetColumnAsString(ColumnNames.Notes); }
            set { base.SetColumnFromString(ColumnNames.Notes, value); }
        }

        public virtual string s_DateCreated
        {
            get { return base.GetColumnAsString(ColumnNames.DateCreated); }
            set { base.SetColumnFromString(ColumnNames.DateCreated, value); }
        }

        public virtual string s_DateUpdated
        {
            get { return base.GetColumnAsString(ColumnNames.DateUpdated); }
            set { base.SetColumnFromString(ColumnNames.DateUpdated, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read, then reused for the life of the entity.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Lazily builds the WhereClause around this entity and returns that instance on every
        /// later read.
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

        /// <summary>
        /// Holds the entity as BusinessEntity and gives one property per column. Each property
        /// forwards to entity.Query, so conditions are set on the query of the entity that created
        /// this object.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Built once per WhereClause on first read, wrapping the same entity.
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
            /// Calls GetWhereParameter with the column name on each read; what that returns for
            /// repeated reads is up to the Query.
            /// </summary>
            public WhereParameter ClassSessionID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ClassSessionID); }
            }

            public WhereParameter Course_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Course_ID); }
            }

            public WhereParameter CourseVersion
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseVersion); }
            }

            public WhereParameter StartDateTime
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.StartDateTime); }
            }

            public WhereParameter EndDateTime
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EndDateTime); }
            }

            public WhereParameter Hours
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Hours); }
            }

            public WhereParameter Location_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Location_ID); }
            }

            public WhereParameter Trainer_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Trainer_ID); }
            }

            public WhereParameter Capacity
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Capacity); }
            }

            public WhereParameter FixedCost
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FixedCost); }
            }

            public WhereParameter DefaultStudentCost
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DefaultStudentCost); }
            }

            public WhereParameter Notes
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Notes); }
            }

            public WhereParameter DateCreated
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DateCreated); }
            }

            public WhereParameter DateUpdated
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DateUpdated); }
            }

            /// <summary>
            /// Same columns as WhereClause, but each property calls NewWhereParameter, handing back
            /// a new parameter per read. That allows more than one condition on a column, for
            /// example separate bounds on StartDateTime.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Each read calls NewWhereParameter again, so two reads give two separate
                /// parameters on ClassSessionID.
                /// </summary>
                public WhereParameter ClassSessionID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ClassSessionID); }
                }

                public WhereParameter Course_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Course_ID); }
                }

                public WhereParameter CourseVersion
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseVersion); }
                }

                public WhereParameter StartDateTime
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.StartDateTime); }
                }

                public WhereParameter EndDateTime
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EndDateTime); }
                }

                public WhereParameter Hours
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Hours); }
                }

                public WhereParameter Location_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Location_ID); }
                }

                public WhereParameter Trainer_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Trainer_ID); }
                }

                public WhereParameter Capacity
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Capacity); }
                }

                public WhereParameter FixedCost
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FixedCost); }
                }

                public WhereParameter DefaultStudentCost
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DefaultStudentCost); }
                }

                public WhereParameter Notes
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Notes); }
                }

                public WhereParameter DateCreated
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DateCreated); }
                }

                /// <summary>
                /// Closes the tear-off list; a new column needs entries in ColumnNames, both typed
                /// property regions and both where classes.
                /// </summary>
                public WhereParameter DateUpdated
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DateUpdated); }
                }
            }
        }
        #endregion
    }
}
