/*
 * Maps one row of the COURSEDOCUMENTVERSIONS source onto typed C# properties through the dOOdads
 * BusinessEntity base class, and exposes filter parameters for each of its columns. The
 * ColumnNames constants act as the shared keys. Typed properties pass them to type-specific base
 * accessors. The s_ properties pass them to the base's string conversion, and the lazily created
 * WhereClause passes them to the entity's Query. WhereClause also lazily builds one
 * TearOffWhereParameter, which reaches the same columns through NewWhereParameter instead of
 * GetWhereParameter.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract and fully virtual, so a derived class must exist before use, and that class may
    /// override any column accessor on its own.
    /// </summary>
    public abstract class _COURSEDOCUMENTVERSIONS : BusinessEntity
    {
        /// <summary>
        /// Hands "COURSEDOCUMENTVERSIONS" and null to the base constructor. The string is the name
        /// that all of this class's column access and filtering use.
        /// </summary>
        public _COURSEDOCUMENTVERSIONS() : base("COURSEDOCUMENTVERSIONS", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Each value is passed unchanged to the base class and to Query, so it must exactly match
        /// a column name. Editing a value moves the typed, s_, Where and TearOff members for that
        /// column together.
        /// </summary>
        public class ColumnNames
        {
            public const string COURSEVERSIONID = "COURSEVERSIONID";
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string COURSEDOCVERSION = "COURSEDOCVERSION";
            public const string EFFECTIVEDATE = "EFFECTIVEDATE";
            public const string RETRAININGREQUIRED = "RETRAININGREQUIRED";
            public const string DOCUMENTNUMBER = "DOCUMENTNUMBER";
            public const string DOCUMENTTITLE = "DOCUMENTTITLE";
            public const string DOCUMENTVERSION = "DOCUMENTVERSION";
        }
        #endregion

        #region Properties
        public virtual int COURSEVERSIONID
        {
            get { return base.GetInt(ColumnNames.COURSEVERSIONID); }
            set { base.SetInt(ColumnNames.COURSEVERSIONID, value); }
        }

        /// <summary>
        /// COURSE_ID is stored as a plain integer next to this row's own COURSEVERSIONID. Nothing
        /// in this class checks it against any other entity.
        /// </summary>
        public virtual int COURSE_ID
        {
            get { return base.GetInt(ColumnNames.COURSE_ID); }
            set { base.SetInt(ColumnNames.COURSE_ID, value); }
        }

        /// <summary>
        /// Two version columns use different types. COURSEVERSION is read and written as int
        /// through GetInt, while COURSEDOCVERSION, below, is a string through GetString. Code that
        /// compares them must convert one of them first.
        /// </summary>
        public virtual int COURSEVERSION
        {
            get { return base.GetInt(ColumnNames.COURSEVERSION); }
            set { base.SetInt(ColumnNames.COURSEVERSION, value); }
        }

        public virtual string COURSEDOCVERSION
        {
            get { return base.GetString(ColumnNames.COURSEDOCVERSION); }
            set { base.SetString(ColumnNames.COURSEDOCVERSION, value); }
        }

        /// <summary>
        /// Goes through GetDateTime and SetDateTime. Any null or conversion behaviour belongs to
        /// the base class.
        /// </summary>
        public virtual DateTime EFFECTIVEDATE
        {
            get { return base.GetDateTime(ColumnNames.EFFECTIVEDATE); }
            set { base.SetDateTime(ColumnNames.EFFECTIVEDATE, value); }
        }

        /// <summary>
        /// Read and written as bool through GetBool and SetBool. Its text form through
        /// s_RETRAININGREQUIRED depends on the base class's string conversion.
        /// </summary>
        public virtual bool RETRAININGREQUIRED
        {
            get { return base.GetBool(ColumnNames.RETRAININGREQUIRED); }
            set { base.SetBool(ColumnNames.RETRAININGREQUIRED, value); }
        }

        public virtual string DOCUMENTNUMBER
        {
            get { return base.GetString(ColumnNames.DOCUMENTNUMBER); }
            set { base.SetString(ColumnNames.DOCUMENTNUMBER, value); }
        }

        public virtual string DOCUMENTTITLE
        {
            get { return base.GetString(ColumnNames.DOCUMENTTITLE); }
            set { base.SetString(ColumnNames.DOCUMENTTITLE, value); }
        }

        /// <summary>
        /// DOCUMENTVERSION is text, like COURSEDOCVERSION. The two are separate columns, and this
        /// class does not link their values.
        /// </summary>
        public virtual string DOCUMENTVERSION
        {
            get { return base.GetString(ColumnNames.DOCUMENTVERSION); }
            set { base.SetString(ColumnNames.DOCUMENTVERSION, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Each s_ property works on the same column as the typed property of the same name, using
        /// GetColumnAsString and SetColumnFromString. For example, assigning text to s_COURSE_ID
        /// changes what COURSE_ID then returns. Parsing and formatting rules live in the base
        /// class.
        /// </summary>
        public virtual string s_COURSEVERSIONID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEVERSIONID); }
            set { base.SetColumnFromString(ColumnNames.COURSEVERSIONID, value); }
        }

        public virtual string s_COURSE_ID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSE_ID); }
            set { base.SetColumnFromString(ColumnNames.COURSE_ID, value); }
        }

        public virtual string s_COURSEVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEVERSION); }
            set { base.SetColumnFromString(ColumnNames.COURSEVERSION, value); }
        }

        public virtual string s_COURSEDOCVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEDOCVERSION); }
            set { base.SetColumnFromString(ColumnNames.COURSEDOCVERSION, value); }
        }

        /// <summary>
        /// The date goes through the base class's string conversion. Whatever text format it
        /// produces or accepts comes from that class, not from this property.
        /// </summary>
        public virtual string s_EFFECTIVEDATE
        {
            get { return base.GetColumnAsString(ColumnNames.EFFECTIVEDATE); }
            set { base.SetColumnFromString(ColumnNames.EFFECTIVEDATE, value); }
        }

        public virtual string s_RETRAININGREQUIRED
        {
            get { return base.GetColumnAsString(ColumnNames.RETRAININGREQUIRED); }
            set { base.SetColumnFromString(ColumnNames.RETRAININGREQUIRED, value); }
        }

        public virtual string s_DOCUMENTNUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.DOCUMENTNUMBER); }
            set { base.SetColumnFromString(ColumnNames.DOCUMENTNUMBER, value); }
        }

        public virtual string s_DOCUMENTTITLE
        {
            get { return base.GetColumnAsString(ColumnNames.DOCUMENTTITLE); }
            set { base.SetColumnFromString(ColumnNames.DOCUMENTTITLE, value); }
        }

        public virtual string s_DOCUMENTVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.DOCUMENTVERSION); }
            set { base.SetColumnFromString(ColumnNames.DOCUMENTVERSION, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the first read of Where. After that it holds the one WhereClause that all
        /// callers share.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// On first access, creates a WhereClause bound to this entity and stores it. Later reads
        /// return the cached instance unchanged.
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
        /// Keeps only the entity reference and a lazily created TearOffWhereParameter. All filter
        /// state lives in the entity's Query, which each property reads on access.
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
            /// Each property calls entity.Query.GetWhereParameter with its column key. For example,
            /// Where.EFFECTIVEDATE passes "EFFECTIVEDATE". What is returned, and whether it is
            /// reused, is decided by the Query object.
            /// </summary>
            public WhereParameter COURSEVERSIONID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEVERSIONID); }
            }

            public WhereParameter COURSE_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSE_ID); }
            }

            public WhereParameter COURSEVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEVERSION); }
            }

            public WhereParameter COURSEDOCVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEDOCVERSION); }
            }

            public WhereParameter EFFECTIVEDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EFFECTIVEDATE); }
            }

            public WhereParameter RETRAININGREQUIRED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RETRAININGREQUIRED); }
            }

            public WhereParameter DOCUMENTNUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DOCUMENTNUMBER); }
            }

            public WhereParameter DOCUMENTTITLE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DOCUMENTTITLE); }
            }

            public WhereParameter DOCUMENTVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DOCUMENTVERSION); }
            }

            /// <summary>
            /// Lists the same columns as WhereClause, but reaches Query through NewWhereParameter
            /// instead of GetWhereParameter. Which Query method is called is the only difference.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// For example, Where.TearOff.COURSEVERSIONID calls
                /// NewWhereParameter("COURSEVERSIONID") on every read. No result is cached here.
                /// </summary>
                public WhereParameter COURSEVERSIONID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEVERSIONID); }
                }

                public WhereParameter COURSE_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSE_ID); }
                }

                public WhereParameter COURSEVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEVERSION); }
                }

                public WhereParameter COURSEDOCVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEDOCVERSION); }
                }

                public WhereParameter EFFECTIVEDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EFFECTIVEDATE); }
                }

                public WhereParameter RETRAININGREQUIRED
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RETRAININGREQUIRED); }
                }

                public WhereParameter DOCUMENTNUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DOCUMENTNUMBER); }
                }

                public WhereParameter DOCUMENTTITLE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DOCUMENTTITLE); }
                }

                public WhereParameter DOCUMENTVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DOCUMENTVERSION); }
                }
            }
        }
        #endregion
    }
}
