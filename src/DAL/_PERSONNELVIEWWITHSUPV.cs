/*
 * Maps the PERSONNELVIEWWITHSUPV view onto a dOOdads BusinessEntity. Its columns cover personnel
 * identity and contact data, group, classification, a supervisor id and name, and job roles held
 * as two summary text columns. Every property, typed or s_, reaches its column of the entity's
 * current row through the base class using a ColumnNames key, so those constants tie the class
 * together. Where returns one lazily built WhereClause per entity, whose properties look up shared
 * WhereParameter objects on the entity's Query. TearOff returns a lazily built helper whose
 * properties create a new parameter on each read. The class is abstract and is used through a
 * subclass.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract base: the concrete subclass gets the thirteen column accessors, their s_ forms and
    /// the Where builder from here.
    /// </summary>
    public abstract class _PERSONNELVIEWWITHSUPV : BusinessEntity
    {
        /// <summary>
        /// Passes the view name with a null second argument to BusinessEntity; the view is named
        /// nowhere else in this class.
        /// </summary>
        public _PERSONNELVIEWWITHSUPV() : base("PERSONNELVIEWWITHSUPV", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Thirteen column keys used by all four accessor groups. SUPERVISOR_ID keeps its
        /// underscore here, and each string is what the base class uses to find the column.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string EMAILADDRESS = "EMAILADDRESS";
            public const string PHONENUMBER = "PHONENUMBER";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string CLASSIFICATION = "CLASSIFICATION";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string SUPERVISORNAME = "SUPERVISORNAME";
            public const string JOBROLESUMMARY = "JOBROLESUMMARY";
            public const string JOBROLEIDSUMMARY = "JOBROLEIDSUMMARY";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed accessors over the current row: the three int columns (PERSONNELID,
        /// PERSONNELGROUPID, SUPERVISOR_ID) use GetInt/SetInt, and the other ten use
        /// GetString/SetString.
        /// </summary>
        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        public virtual string DISPLAYNAME
        {
            get { return base.GetString(ColumnNames.DISPLAYNAME); }
            set { base.SetString(ColumnNames.DISPLAYNAME, value); }
        }

        public virtual string PERSONNELBARCODE
        {
            get { return base.GetString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetString(ColumnNames.PERSONNELBARCODE, value); }
        }

        /// <summary>
        /// Contact columns, both handled as text, with no format checks in this class.
        /// </summary>
        public virtual string EMAILADDRESS
        {
            get { return base.GetString(ColumnNames.EMAILADDRESS); }
            set { base.SetString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string PHONENUMBER
        {
            get { return base.GetString(ColumnNames.PHONENUMBER); }
            set { base.SetString(ColumnNames.PHONENUMBER, value); }
        }

        public virtual string PERSONNELSTATUS
        {
            get { return base.GetString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetString(ColumnNames.PERSONNELSTATUS, value); }
        }

        public virtual int PERSONNELGROUPID
        {
            get { return base.GetInt(ColumnNames.PERSONNELGROUPID); }
            set { base.SetInt(ColumnNames.PERSONNELGROUPID, value); }
        }

        public virtual string PERSONNELGROUPNAME
        {
            get { return base.GetString(ColumnNames.PERSONNELGROUPNAME); }
            set { base.SetString(ColumnNames.PERSONNELGROUPNAME, value); }
        }

        /// <summary>
        /// CLASSIFICATION is text, and nothing here limits it to a fixed set of values.
        /// </summary>
        public virtual string CLASSIFICATION
        {
            get { return base.GetString(ColumnNames.CLASSIFICATION); }
            set { base.SetString(ColumnNames.CLASSIFICATION, value); }
        }

        /// <summary>
        /// SUPERVISOR_ID is read through GetInt, so it gets the same int handling as PERSONNELID;
        /// SUPERVISORNAME beside it is text.
        /// </summary>
        public virtual int SUPERVISOR_ID
        {
            get { return base.GetInt(ColumnNames.SUPERVISOR_ID); }
            set { base.SetInt(ColumnNames.SUPERVISOR_ID, value); }
        }

        public virtual string SUPERVISORNAME
        {
            get { return base.GetString(ColumnNames.SUPERVISORNAME); }
            set { base.SetString(ColumnNames.SUPERVISORNAME, value); }
        }

        /// <summary>
        /// Both job role columns are single strings per row. JOBROLEIDSUMMARY in particular is
        /// typed as string, not int, so it holds whatever text the view produces and gets no
        /// numeric conversion here.
        /// </summary>
        public virtual string JOBROLESUMMARY
        {
            get { return base.GetString(ColumnNames.JOBROLESUMMARY); }
            set { base.SetString(ColumnNames.JOBROLESUMMARY, value); }
        }

        public virtual string JOBROLEIDSUMMARY
        {
            get { return base.GetString(ColumnNames.JOBROLEIDSUMMARY); }
            set { base.SetString(ColumnNames.JOBROLEIDSUMMARY, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text forms of all thirteen columns via GetColumnAsString and SetColumnFromString, which
        /// convert between a string and the column's stored type. For example, s_SUPERVISOR_ID
        /// takes "7" and sets the int SUPERVISOR_ID column.
        /// </summary>
        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        public virtual string s_DISPLAYNAME
        {
            get { return base.GetColumnAsString(ColumnNames.DISPLAYNAME); }
            set { base.SetColumnFromString(ColumnNames.DISPLAYNAME, value); }
        }

        public virtual string s_PERSONNELBARCODE
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELBARCODE, value); }
        }

        public virtual string s_EMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.EMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string s_PHONENUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.PHONENUMBER); }
            set { base.SetColumnFromString(ColumnNames.PHONENUMBER, value); }
        }

        public virtual string s_PERSONNELSTATUS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELSTATUS, value); }
        }

        public virtual string s_PERSONNELGROUPID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELGROUPID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELGROUPID, value); }
        }

        public virtual string s_PERSONNELGROUPNAME
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELGROUPNAME); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELGROUPNAME, value); }
        }

        public virtual string s_CLASSIFICATION
        {
            get { return base.GetColumnAsString(ColumnNames.CLASSIFICATION); }
            set { base.SetColumnFromString(ColumnNames.CLASSIFICATION, value); }
        }

        /// <summary>
        /// This is the text route into an int column, so assigned text has to be convertible to an
        /// int for SetColumnFromString to store it.
        /// </summary>
        public virtual string s_SUPERVISOR_ID
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISOR_ID); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISOR_ID, value); }
        }

        public virtual string s_SUPERVISORNAME
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISORNAME); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISORNAME, value); }
        }

        public virtual string s_JOBROLESUMMARY
        {
            get { return base.GetColumnAsString(ColumnNames.JOBROLESUMMARY); }
            set { base.SetColumnFromString(ColumnNames.JOBROLESUMMARY, value); }
        }

        public virtual string s_JOBROLEIDSUMMARY
        {
            get { return base.GetColumnAsString(ColumnNames.JOBROLEIDSUMMARY); }
            set { base.SetColumnFromString(ColumnNames.JOBROLEIDSUMMARY, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Holds the WhereClause once Where has been read; null before that.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Lazy getter: the first read builds a WhereClause bound to this entity and later reads
        /// return it, so all filters on one entity share it.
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
        /// Column-by-column filter builder for one entity. It stores only the entity and the cached
        /// TearOff, and every parameter it returns belongs to the entity's Query.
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
            /// Built once on first read, then reused for this WhereClause.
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
            /// GetWhereParameter returns the Query's parameter for the column, the same one each
            /// time, so setting Where.PERSONNELID twice changes one condition rather than adding
            /// two.
            /// </summary>
            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter DISPLAYNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DISPLAYNAME); }
            }

            public WhereParameter PERSONNELBARCODE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELBARCODE); }
            }

            public WhereParameter EMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EMAILADDRESS); }
            }

            public WhereParameter PHONENUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PHONENUMBER); }
            }

            public WhereParameter PERSONNELSTATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELSTATUS); }
            }

            public WhereParameter PERSONNELGROUPID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPID); }
            }

            public WhereParameter PERSONNELGROUPNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
            }

            public WhereParameter CLASSIFICATION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CLASSIFICATION); }
            }

            /// <summary>
            /// Filters on the int SUPERVISOR_ID column. It and Where.PERSONNELID can both be set on
            /// the same entity to constrain one query by both.
            /// </summary>
            public WhereParameter SUPERVISOR_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISOR_ID); }
            }

            public WhereParameter SUPERVISORNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISORNAME); }
            }

            public WhereParameter JOBROLESUMMARY
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.JOBROLESUMMARY); }
            }

            /// <summary>
            /// JOBROLEIDSUMMARY is filtered as text, because the column is a string.
            /// </summary>
            public WhereParameter JOBROLEIDSUMMARY
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.JOBROLEIDSUMMARY); }
            }

            /// <summary>
            /// Helper whose properties call NewWhereParameter, creating a separate parameter on
            /// every read; this is how one column gets two conditions, e.g. two SUPERVISOR_ID
            /// values. The caller has to add each parameter to the Query, since nothing here does.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Each get makes a new object, so keep the returned parameter in a variable while
                /// configuring it.
                /// </summary>
                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter DISPLAYNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DISPLAYNAME); }
                }

                public WhereParameter PERSONNELBARCODE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELBARCODE); }
                }

                public WhereParameter EMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EMAILADDRESS); }
                }

                public WhereParameter PHONENUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PHONENUMBER); }
                }

                public WhereParameter PERSONNELSTATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELSTATUS); }
                }

                public WhereParameter PERSONNELGROUPID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPID); }
                }

                public WhereParameter PERSONNELGROUPNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
                }

                public WhereParameter CLASSIFICATION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CLASSIFICATION); }
                }

                public WhereParameter SUPERVISOR_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISOR_ID); }
                }

                public WhereParameter SUPERVISORNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISORNAME); }
                }

                public WhereParameter JOBROLESUMMARY
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.JOBROLESUMMARY); }
                }

                /// <summary>
                /// Last of the thirteen; like the others, it returns a new parameter on each read.
                /// </summary>
                public WhereParameter JOBROLEIDSUMMARY
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.JOBROLEIDSUMMARY); }
                }
            }
        }
        #endregion
    }
}
