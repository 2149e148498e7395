/*
 * Exposes a TrainingTemplateItems row as a dOOdads BusinessEntity, with three ways to reach each
 * column: a typed property, a string-converting s_ property, and a where parameter. All three
 * members for a column share one ColumnNames key, which is passed to the base getters and setters
 * or to the entity's Query object. Unlike the transcript view class, the constructor names the
 * TrainingTemplateItemID column in its base call. Where is built once per entity on first read,
 * and its TearOff object is likewise built once and reused.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used only through a derived type. Column values live in the
    /// BusinessEntity base and are reached by key.
    /// </summary>
    public abstract class _TrainingTemplateItems : BusinessEntity
    {
        /// <summary>
        /// Passes the table name and the TrainingTemplateItemID key to the base, where the
        /// transcript view class passes null as its second argument.
        /// </summary>
        public _TrainingTemplateItems() : base("TrainingTemplateItems", ColumnNames.TrainingTemplateItemID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// The keys are mixed case and several end in _ID. Each one is used verbatim by the typed,
        /// s_, Where and TearOff members, so changing a value repoints all of them together.
        /// </summary>
        public class ColumnNames
        {
            public const string TrainingTemplateItemID = "TrainingTemplateItemID";
            /// <summary>
            /// TemplateType_ID and Record_ID are separate int columns; nothing in this class ties a
            /// template type to what the record ID refers to.
            /// </summary>
            public const string TemplateType_ID = "TemplateType_ID";
            public const string Record_ID = "Record_ID";
            public const string Course_ID = "Course_ID";
            /// <summary>
            /// The recertification setting spans three columns read with three different types (a
            /// short, an int and a string), and this class does not check that they agree.
            /// </summary>
            public const string RecertificationType = "RecertificationType";
            public const string RecertificationValue = "RecertificationValue";
            public const string RecertificationUnit = "RecertificationUnit";
            /// <summary>
            /// InitialType is a string, InitialDueDate a DateTime and GracePeriodFromHireDate an
            /// int; no unit for the grace period is stored alongside it in this class.
            /// </summary>
            public const string InitialType = "InitialType";
            public const string InitialDueDate = "InitialDueDate";
            public const string GracePeriodFromHireDate = "GracePeriodFromHireDate";
            public const string IncludeSubgroups = "IncludeSubgroups";
            /// <summary>
            /// DateCreated and DateUpdated change only through their setters here; nothing in this
            /// class fills them in automatically.
            /// </summary>
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Delegates to the base GetInt and SetInt under its key, with no validation in this class.
        /// </summary>
        public virtual int TrainingTemplateItemID
        {
            get { return base.GetInt(ColumnNames.TrainingTemplateItemID); }
            set { base.SetInt(ColumnNames.TrainingTemplateItemID, value); }
        }

        public virtual int TemplateType_ID
        {
            get { return base.GetInt(ColumnNames.TemplateType_ID); }
            set { base.SetInt(ColumnNames.TemplateType_ID, value); }
        }

        public virtual int Record_ID
        {
            get { return base.GetInt(ColumnNames.Record_ID); }
            set { base.SetInt(ColumnNames.Record_ID, value); }
        }

        public virtual int Course_ID
        {
            get { return base.GetInt(ColumnNames.Course_ID); }
            set { base.SetInt(ColumnNames.Course_ID, value); }
        }

        /// <summary>
        /// Read with GetShort, so the value is a 16-bit short from -32768 to 32767, narrower than
        /// the int columns around it. Assigning an int variable requires an explicit cast.
        /// </summary>
        public virtual short RecertificationType
        {
            get { return base.GetShort(ColumnNames.RecertificationType); }
            set { base.SetShort(ColumnNames.RecertificationType, value); }
        }

        /// <summary>
        /// A plain int read through GetInt; pairing it with RecertificationUnit is left to callers.
        /// </summary>
        public virtual int RecertificationValue
        {
            get { return base.GetInt(ColumnNames.RecertificationValue); }
            set { base.SetInt(ColumnNames.RecertificationValue, value); }
        }

        public virtual string RecertificationUnit
        {
            get { return base.GetString(ColumnNames.RecertificationUnit); }
            set { base.SetString(ColumnNames.RecertificationUnit, value); }
        }

        public virtual string InitialType
        {
            get { return base.GetString(ColumnNames.InitialType); }
            set { base.SetString(ColumnNames.InitialType, value); }
        }

        /// <summary>
        /// A non-nullable DateTime, so an unset due date cannot come back as null through this
        /// property.
        /// </summary>
        public virtual DateTime InitialDueDate
        {
            get { return base.GetDateTime(ColumnNames.InitialDueDate); }
            set { base.SetDateTime(ColumnNames.InitialDueDate, value); }
        }

        public virtual int GracePeriodFromHireDate
        {
            get { return base.GetInt(ColumnNames.GracePeriodFromHireDate); }
            set { base.SetInt(ColumnNames.GracePeriodFromHireDate, value); }
        }

        /// <summary>
        /// Read through GetBool as a non-nullable bool, so this property yields only true or false.
        /// </summary>
        public virtual bool IncludeSubgroups
        {
            get { return base.GetBool(ColumnNames.IncludeSubgroups); }
            set { base.SetBool(ColumnNames.IncludeSubgroups, value); }
        }

        /// <summary>
        /// Both audit dates are non-nullable DateTime values read through GetDateTime.
        /// </summary>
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
        /// The s_ accessors share the typed property's key, so writing s_TrainingTemplateItemID
        /// changes what TrainingTemplateItemID returns.
        /// </summary>
        public virtual string s_TrainingTemplateItemID
        {
            get { return base.GetColumnAsString(ColumnNames.TrainingTemplateItemID); }
            set { base.SetColumnFromString(ColumnNames.TrainingTemplateItemID, value); }
        }

        public virtual string s_TemplateType_ID
        {
            get { return base.GetColumnAsString(ColumnNames.TemplateType_ID); }
            set { base.SetColumnFromString(ColumnNames.TemplateType_ID, value); }
        }

        public virtual string s_Record_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Record_ID); }
            set { base.SetColumnFromString(ColumnNames.Record_ID, value); }
        }

        public virtual string s_Course_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Course_ID); }
            set { base.SetColumnFromString(ColumnNames.Course_ID, value); }
        }

        /// <summary>
        /// Converts through the base string methods into the same column that RecertificationType
        /// reads with GetShort.
        /// </summary>
        public virtual string s_RecertificationType
        {
            get { return base.GetColumnAsString(ColumnNames.RecertificationType); }
            set { base.SetColumnFromString(ColumnNames.RecertificationType, value); }
        }

        public virtual string s_RecertificationValue
        {
            get { return base.GetColumnAsString(ColumnNames.RecertificationValue); }
            set { base.SetColumnFromString(ColumnNames.RecertificationValue, value); }
        }

        public virtual string s_RecertificationUnit
        {
            get { return base.GetColumnAsString(ColumnNames.RecertificationUnit); }
            set { base.SetColumnFromString(ColumnNames.RecertificationUnit, value); }
        }

        public virtual string s_InitialType
        {
            get { return base.GetColumnAsString(ColumnNames.InitialType); }
            set { base.SetColumnFromString(ColumnNames.InitialType, value); }
        }

        public virtual string s_InitialDueDate
        {
            get { return base.GetColumnAsString(ColumnNames.InitialDueDate); }
            set { base.SetColumnFromString(ColumnNames.InitialDueDate, value); }
        }

        public virtual string s_GracePeriodFromHireDate
        {
            get { return base.GetColumnAsString(ColumnNames.GracePeriodFromHireDate); }
            set { base.SetColumnFromString(ColumnNames.GracePeriodFromHireDate, value); }
        }

        /// <summary>
        /// Text form of the bool column; the conversion in both directions is done by
        /// GetColumnAsString and SetColumnFromString in the base.
        /// </summary>
        public virtual string s_IncludeSubgroups
        {
            get { return base.GetColumnAsString(ColumnNames.IncludeSubgroups); }
            set { base.SetColumnFromString(ColumnNames.IncludeSubgroups, value); }
        }

        public virtual string s_DateCreated
        {
            get { return base.GetColumnAsString(ColumnNames.DateCreated); }
            set { base.SetColumnFromString(ColumnNames.DateCreated, value); }
        }

        /// <summary>
        /// The last s_ accessor, keyed by DateUpdated like the typed and where members for that
        /// column.
        /// </summary>
        public virtual string s_DateUpdated
        {
            get { return base.GetColumnAsString(ColumnNames.DateUpdated); }
            set { base.SetColumnFromString(ColumnNames.DateUpdated, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read, then reused for the rest of this entity's life.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Creates the clause on first access and returns the same one after that, so its cached
        /// TearOff is shared too.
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
        /// Stores only the entity and a lazily built tear-off. Every column property calls
        /// entity.Query on each read, so filter state lives with Query rather than here.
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
            /// Built once against the same entity; its properties use NewWhereParameter where this
            /// clause's properties use GetWhereParameter.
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
            /// Calls Query.GetWhereParameter keyed by TrainingTemplateItemID on every read; the
            /// returned parameter comes from that method.
            /// </summary>
            public WhereParameter TrainingTemplateItemID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TrainingTemplateItemID); }
            }

            public WhereParameter TemplateType_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TemplateType_ID); }
            }

            public WhereParameter Record_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Record_ID); }
            }

            public WhereParameter Course_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Course_ID); }
            }

            public WhereParameter RecertificationType
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RecertificationType); }
            }

            public WhereParameter RecertificationValue
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RecertificationValue); }
            }

            public WhereParameter RecertificationUnit
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RecertificationUnit); }
            }

            public WhereParameter InitialType
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.InitialType); }
            }

            public WhereParameter InitialDueDate
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.InitialDueDate); }
            }

            public WhereParameter GracePeriodFromHireDate
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.GracePeriodFromHireDate); }
            }

            /// <summary>
            /// Same call keyed by IncludeSubgroups; only the key differs across these properties.
            /// </summary>
            public WhereParameter IncludeSubgroups
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.IncludeSubgroups); }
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
            /// Holds the entity passed in by the TearOff getter and nothing else.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Calls Query.NewWhereParameter on each read, so separate reads are separate
                /// calls; hold on to the result if it must be configured once and reused.
                /// </summary>
                public WhereParameter TrainingTemplateItemID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TrainingTemplateItemID); }
                }

                public WhereParameter TemplateType_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TemplateType_ID); }
                }

                public WhereParameter Record_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Record_ID); }
                }

                public WhereParameter Course_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Course_ID); }
                }

                public WhereParameter RecertificationType
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RecertificationType); }
                }

                public WhereParameter RecertificationValue
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RecertificationValue); }
                }

                public WhereParameter RecertificationUnit
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RecertificationUnit); }
                }

                public WhereParameter InitialType
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.InitialType); }
                }

                public WhereParameter InitialDueDate
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.InitialDueDate); }
                }

                public WhereParameter GracePeriodFromHireDate
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.GracePeriodFromHireDate); }
                }

                public WhereParameter IncludeSubgroups
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.IncludeSubgroups); }
                }

                public WhereParameter DateCreated
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DateCreated); }
                }

                /// <summary>
                /// The last tear-off property; like the rest, it creates through NewWhereParameter
                /// keyed by its column.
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
