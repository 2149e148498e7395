/*
 * Maps one row of the COURSESELECTIONVALUES source onto C# properties through the dOOdads
 * BusinessEntity base class, and exposes filter parameters for each column. The ColumnNames
 * constants are the keys. Typed properties, s_ string properties and the lazily created
 * WhereClause all pass them to the base class or to the entity's Query. WhereClause also caches
 * one TearOffWhereParameter, which builds parameters through NewWhereParameter where WhereClause
 * uses GetWhereParameter.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, with every member virtual, so a derived class is required and may override any
    /// column accessor.
    /// </summary>
    public abstract class _COURSESELECTIONVALUES : BusinessEntity
    {
        /// <summary>
        /// Gives the base class the name "COURSESELECTIONVALUES" and null as its second argument.
        /// Every accessor and filter in this class works against that name.
        /// </summary>
        public _COURSESELECTIONVALUES() : base("COURSESELECTIONVALUES", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Each value is handed to the base class and to Query exactly as written, so it must match
        /// a column name. Changing one value moves all four access paths for that column.
        /// </summary>
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string STATUS_ID = "STATUS_ID";
            public const string COURSETITLEANDNUMBER = "COURSETITLEANDNUMBER";
            public const string COURSETITLEANDNUMBERWITHSTATUS = "COURSETITLEANDNUMBERWITHSTATUS";
        }
        #endregion

        #region Properties
        public virtual int COURSEID
        {
            get { return base.GetInt(ColumnNames.COURSEID); }
            set { base.SetInt(ColumnNames.COURSEID, value); }
        }

        public virtual string COURSETITLE
        {
            get { return base.GetString(ColumnNames.COURSETITLE); }
            set { base.SetString(ColumnNames.COURSETITLE, value); }
        }

        public virtual string COURSENUMBER
        {
            get { return base.GetString(ColumnNames.COURSENUMBER); }
            set { base.SetString(ColumnNames.COURSENUMBER, value); }
        }

        public virtual int STATUS_ID
        {
            get { return base.GetInt(ColumnNames.STATUS_ID); }
            set { base.SetInt(ColumnNames.STATUS_ID, value); }
        }

        /// <summary>
        /// Read and written as a separate string column like any other. Nothing in this class
        /// builds it from COURSETITLE and COURSENUMBER or keeps it in step with them.
        /// </summary>
        public virtual string COURSETITLEANDNUMBER
        {
            get { return base.GetString(ColumnNames.COURSETITLEANDNUMBER); }
            set { base.SetString(ColumnNames.COURSETITLEANDNUMBER, value); }
        }

        /// <summary>
        /// Also a plain stored string, separate from STATUS_ID. Setting STATUS_ID does not change
        /// this value here.
        /// </summary>
        public virtual string COURSETITLEANDNUMBERWITHSTATUS
        {
            get { return base.GetString(ColumnNames.COURSETITLEANDNUMBERWITHSTATUS); }
            set { base.SetString(ColumnNames.COURSETITLEANDNUMBERWITHSTATUS, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Each s_ property reaches the same column as its typed twin, using GetColumnAsString and
        /// SetColumnFromString. For example, setting s_STATUS_ID changes what STATUS_ID returns.
        /// Parsing of bad text is handled by the base class.
        /// </summary>
        public virtual string s_COURSEID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEID); }
            set { base.SetColumnFromString(ColumnNames.COURSEID, value); }
        }

        public virtual string s_COURSETITLE
        {
            get { return base.GetColumnAsString(ColumnNames.COURSETITLE); }
            set { base.SetColumnFromString(ColumnNames.COURSETITLE, value); }
        }

        public virtual string s_COURSENUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.COURSENUMBER); }
            set { base.SetColumnFromString(ColumnNames.COURSENUMBER, value); }
        }

        public virtual string s_STATUS_ID
        {
            get { return base.GetColumnAsString(ColumnNames.STATUS_ID); }
            set { base.SetColumnFromString(ColumnNames.STATUS_ID, value); }
        }

        public virtual string s_COURSETITLEANDNUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.COURSETITLEANDNUMBER); }
            set { base.SetColumnFromString(ColumnNames.COURSETITLEANDNUMBER, value); }
        }

        public virtual string s_COURSETITLEANDNUMBERWITHSTATUS
        {
            get { return base.GetColumnAsString(ColumnNames.COURSETITLEANDNUMBERWITHSTATUS); }
            set { base.SetColumnFromString(ColumnNames.COURSETITLEANDNUMBERWITHSTATUS, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the first read of Where. It then holds the WhereClause that every caller of
        /// this entity shares.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// The first read builds a WhereClause bound to this entity. Later reads return that same
        /// cached instance.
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
        /// Keeps only the entity reference and a lazily created TearOff object. Each property reads
        /// entity.Query at access time.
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
                    if (tearOff == null)
                    {
                        tearOff = new TearOffWhereParameter(entity);
                    }
                    return tearOff;
                }
            }

            /// <summary>
            /// For example, Where.COURSEID calls GetWhereParameter("COURSEID") on the entity's
            /// Query. The result is not cached in this class.
            /// </summary>
            public WhereParameter COURSEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEID); }
            }

            public WhereParameter COURSETITLE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSETITLE); }
            }

            public WhereParameter COURSENUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSENUMBER); }
            }

            public WhereParameter STATUS_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS_ID); }
            }

            public WhereParameter COURSETITLEANDNUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSETITLEANDNUMBER); }
            }

            public WhereParameter COURSETITLEANDNUMBERWITHSTATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSETITLEANDNUMBERWITHSTATUS); }
            }

            /// <summary>
            /// Same columns as WhereClause, but each property calls NewWhereParameter. ColumnNames
            /// here resolves to the enclosing class's constants.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter COURSEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEID); }
                }

                public WhereParameter COURSETITLE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSETITLE); }
                }

                public WhereParameter COURSENUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSENUMBER); }
                }

                public WhereParameter STATUS_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS_ID); }
                }

                public WhereParameter COURSETITLEANDNUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSETITLEANDNUMBER); }
                }

                /// <summary>
                /// For example, Where.TearOff.COURSETITLEANDNUMBERWITHSTATUS calls
                /// NewWhereParameter("COURSETITLEANDNUMBERWITHSTATUS") on every read.
                /// </summary>
                public WhereParameter COURSETITLEANDNUMBERWITHSTATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSETITLEANDNUMBERWITHSTATUS); }
                }
            }
        }
        #endregion
    }
}
