/*
 * Maps rows of REQUIREDCOURSES_ALL onto a dOOdads BusinessEntity with thirteen columns and no key
 * column passed to the base. Each ColumnNames constant feeds a typed property, an s_ string
 * property and two where parameters. Compared with _REQUIREDCOURSESALLDISTINCT it adds PERSONNELID
 * and lacks INCLUDESUBGROUPS, COURSECATEGORY_ID, STATUS_ID, the RECERTIFICATION columns and the
 * two date-stamp columns; shared columns keep their names and types. Where is created lazily per
 * entity and its TearOff lazily per clause, and parameters come from entity.Query on each read.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _REQUIREDCOURSES_ALL : BusinessEntity
    {
        /// <summary>
        /// The null second argument names no key column to the base, the same as the DISTINCT class
        /// and unlike _PickListValues.
        /// </summary>
        public _REQUIREDCOURSES_ALL() : base("REQUIREDCOURSES_ALL", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Thirteen constants. Several other classes in this namespace define a nested ColumnNames
        /// with the same strings, so code outside a derived class must name the outer class, as in
        /// _REQUIREDCOURSES_ALL.ColumnNames.COURSEID.
        /// </summary>
        public class ColumnNames
        {
            public const string TRAININGTEMPLATEITEMID = "TRAININGTEMPLATEITEMID";
            public const string TEMPLATETYPE_ID = "TEMPLATETYPE_ID";
            public const string REQTYPE = "REQTYPE";
            public const string REQID = "REQID";
            public const string REQNAME = "REQNAME";
            /// <summary>
            /// PERSONNELID is the one column in this class that _REQUIREDCOURSESALLDISTINCT does
            /// not have.
            /// </summary>
            public const string PERSONNELID = "PERSONNELID";
            public const string COURSEID = "COURSEID";
            public const string COURSENAME = "COURSENAME";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string RECURRENCE = "RECURRENCE";
            public const string INITIALTYPE = "INITIALTYPE";
            public const string INITIALDUEDATE = "INITIALDUEDATE";
            public const string GRACEPERIODFROMHIREDATE = "GRACEPERIODFROMHIREDATE";
        }
        #endregion

        #region Properties
        /// <summary>
        /// The getter and setter share one constant, so a value written here is read back from
        /// TRAININGTEMPLATEITEMID unless a subclass overrides this virtual property.
        /// </summary>
        public virtual int TRAININGTEMPLATEITEMID
        {
            get { return base.GetInt(ColumnNames.TRAININGTEMPLATEITEMID); }
            set { base.SetInt(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        }

        public virtual int TEMPLATETYPE_ID
        {
            get { return base.GetInt(ColumnNames.TEMPLATETYPE_ID); }
            set { base.SetInt(ColumnNames.TEMPLATETYPE_ID, value); }
        }

        public virtual string REQTYPE
        {
            get { return base.GetString(ColumnNames.REQTYPE); }
            set { base.SetString(ColumnNames.REQTYPE, value); }
        }

        public virtual int REQID
        {
            get { return base.GetInt(ColumnNames.REQID); }
            set { base.SetInt(ColumnNames.REQID, value); }
        }

        public virtual string REQNAME
        {
            get { return base.GetString(ColumnNames.REQNAME); }
            set { base.SetString(ColumnNames.REQNAME, value); }
        }

        /// <summary>
        /// Read and written with GetInt and SetInt; since the base was given null as its key,
        /// PERSONNELID is passed to it like any other column.
        /// </summary>
        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        public virtual int COURSEID
        {
            get { return base.GetInt(ColumnNames.COURSEID); }
            set { base.SetInt(ColumnNames.COURSEID, value); }
        }

        public virtual string COURSENAME
        {
            get { return base.GetString(ColumnNames.COURSENAME); }
            set { base.SetString(ColumnNames.COURSENAME, value); }
        }

        public virtual string COURSENUMBER
        {
            get { return base.GetString(ColumnNames.COURSENUMBER); }
            set { base.SetString(ColumnNames.COURSENUMBER, value); }
        }

        public virtual string RECURRENCE
        {
            get { return base.GetString(ColumnNames.RECURRENCE); }
            set { base.SetString(ColumnNames.RECURRENCE, value); }
        }

        public virtual string INITIALTYPE
        {
            get { return base.GetString(ColumnNames.INITIALTYPE); }
            set { base.SetString(ColumnNames.INITIALTYPE, value); }
        }

        /// <summary>
        /// The only DateTime column in this class; as a value type it can't be set to null through
        /// this property, only through s_INITIALDUEDATE as text.
        /// </summary>
        public virtual DateTime INITIALDUEDATE
        {
            get { return base.GetDateTime(ColumnNames.INITIALDUEDATE); }
            set { base.SetDateTime(ColumnNames.INITIALDUEDATE, value); }
        }

        /// <summary>
        /// Stored as an int; the class attaches no unit or range to the value.
        /// </summary>
        public virtual int GRACEPERIODFROMHIREDATE
        {
            get { return base.GetInt(ColumnNames.GRACEPERIODFROMHIREDATE); }
            set { base.SetInt(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text access to the same thirteen columns. Setting s_REQID to "7" goes through
        /// SetColumnFromString to the REQID column, which REQID then reads.
        /// </summary>
        public virtual string s_TRAININGTEMPLATEITEMID
        {
            get { return base.GetColumnAsString(ColumnNames.TRAININGTEMPLATEITEMID); }
            set { base.SetColumnFromString(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        }

        public virtual string s_TEMPLATETYPE_ID
        {
            get { return base.GetColumnAsString(ColumnNames.TEMPLATETYPE_ID); }
            set { base.SetColumnFromString(ColumnNames.TEMPLATETYPE_ID, value); }
        }

        public virtual string s_REQTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.REQTYPE); }
            set { base.SetColumnFromString(ColumnNames.REQTYPE, value); }
        }

        public virtual string s_REQID
        {
            get { return base.GetColumnAsString(ColumnNames.REQID); }
            set { base.SetColumnFromString(ColumnNames.REQID, value); }
        }

        public virtual string s_REQNAME
        {
            get { return base.GetColumnAsString(ColumnNames.REQNAME); }
            set { base.SetColumnFromString(ColumnNames.REQNAME, value); }
        }

        /// <summary>
        /// Uses ColumnNames.PERSONNELID like the typed property, so text and int access meet in one
        /// column.
        /// </summary>
        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        public virtual string s_COURSEID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEID); }
            set { base.SetColumnFromString(ColumnNames.COURSEID, value); }
        }

        public virtual string s_COURSENAME
        {
            get { return base.GetColumnAsString(ColumnNames.COURSENAME); }
            set { base.SetColumnFromString(ColumnNames.COURSENAME, value); }
        }

        public virtual string s_COURSENUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.COURSENUMBER); }
            set { base.SetColumnFromString(ColumnNames.COURSENUMBER, value); }
        }

        public virtual string s_RECURRENCE
        {
            get { return base.GetColumnAsString(ColumnNames.RECURRENCE); }
            set { base.SetColumnFromString(ColumnNames.RECURRENCE, value); }
        }

        public virtual string s_INITIALTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.INITIALTYPE); }
            set { base.SetColumnFromString(ColumnNames.INITIALTYPE, value); }
        }

        public virtual string s_INITIALDUEDATE
        {
            get { return base.GetColumnAsString(ColumnNames.INITIALDUEDATE); }
            set { base.SetColumnFromString(ColumnNames.INITIALDUEDATE, value); }
        }

        public virtual string s_GRACEPERIODFROMHIREDATE
        {
            get { return base.GetColumnAsString(ColumnNames.GRACEPERIODFROMHIREDATE); }
            set { base.SetColumnFromString(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the first read of Where, after which it holds this entity's only WhereClause.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // Builds the clause with this entity on first read and returns that same object
                // afterwards, so conditions set through Where all reach one entity's Query.
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Keeps only its entity and a lazily made TearOff; the thirteen parameter properties ask
        /// entity.Query again on every read.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            public TearOffWhereParameter TearOff
            {
                get
                {
                    // Created once per clause on first access and reused after that.
                    if (tearOff == null)
                    {
                        tearOff = new TearOffWhereParameter(entity);
                    }
                    return tearOff;
                }
            }

            public WhereParameter TRAININGTEMPLATEITEMID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAININGTEMPLATEITEMID); }
            }

            public WhereParameter TEMPLATETYPE_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TEMPLATETYPE_ID); }
            }

            public WhereParameter REQTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQTYPE); }
            }

            public WhereParameter REQID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQID); }
            }

            public WhereParameter REQNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQNAME); }
            }

            /// <summary>
            /// Filter access to the column unique to this class, fetched by GetWhereParameter with
            /// ColumnNames.PERSONNELID.
            /// </summary>
            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter COURSEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEID); }
            }

            public WhereParameter COURSENAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSENAME); }
            }

            public WhereParameter COURSENUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSENUMBER); }
            }

            public WhereParameter RECURRENCE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECURRENCE); }
            }

            public WhereParameter INITIALTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.INITIALTYPE); }
            }

            public WhereParameter INITIALDUEDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.INITIALDUEDATE); }
            }

            public WhereParameter GRACEPERIODFROMHIREDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.GRACEPERIODFROMHIREDATE); }
            }

            /// <summary>
            /// Same thirteen columns as WhereClause, but each read calls NewWhereParameter rather
            /// than GetWhereParameter on the entity's Query.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter TRAININGTEMPLATEITEMID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAININGTEMPLATEITEMID); }
                }

                public WhereParameter TEMPLATETYPE_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TEMPLATETYPE_ID); }
                }

                public WhereParameter REQTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQTYPE); }
                }

                public WhereParameter REQID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQID); }
                }

                public WhereParameter REQNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQNAME); }
                }

                /// <summary>
                /// Each read is a new NewWhereParameter call for PERSONNELID; nothing is cached
                /// here.
                /// </summary>
                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter COURSEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEID); }
                }

                public WhereParameter COURSENAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSENAME); }
                }

                public WhereParameter COURSENUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSENUMBER); }
                }

                public WhereParameter RECURRENCE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECURRENCE); }
                }

                public WhereParameter INITIALTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.INITIALTYPE); }
                }

                public WhereParameter INITIALDUEDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.INITIALDUEDATE); }
                }

                /// <summary>
                /// Last TearOff parameter; it shares its constant with GRACEPERIODFROMHIREDATE,
                /// s_GRACEPERIODFROMHIREDATE and Where.GRACEPERIODFROMHIREDATE.
                /// </summary>
                public WhereParameter GRACEPERIODFROMHIREDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.GRACEPERIODFROMHIREDATE); }
                }
            }
        }
        #endregion
    }
}
