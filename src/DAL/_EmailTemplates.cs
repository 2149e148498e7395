/*
 * Maps the EmailTemplates table, named in the base constructor call, onto typed properties of a
 * BusinessEntity from the dOOdads library. Each column name is written once, as a ColumnNames
 * constant, and the typed properties, the string properties and the filter properties all pass
 * that constant to the base class, so renaming a column means changing one constant. Values are
 * read and written through base getters and setters keyed by column name. Filtering goes through
 * the Where object, which is created on first use, kept for the life of the entity, and reaches
 * the base class's Query.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so callers must use a subclass. The class adds no state of its own except the
    /// cached Where object, and it reads and writes column values only through base calls.
    /// </summary>
    public abstract class _EmailTemplates : BusinessEntity
    {
        /// <summary>
        /// Hands the base the table name and the key column name. The key goes in as the
        /// ColumnNames constant, so it stays in step with the EmailTemplateID property.
        /// </summary>
        public _EmailTemplates() : base("EmailTemplates", ColumnNames.EmailTemplateID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// These are const strings, so the compiler copies their values into every caller. After
        /// editing one, code in other assemblies that uses it keeps the old text until it is
        /// rebuilt. Each value must match the column name that the base class looks up.
        /// </summary>
        public class ColumnNames
        {
            public const string EmailTemplateID = "EmailTemplateID";
            public const string TemplateName = "TemplateName";
            public const string SendTo = "SendTo";
            public const string EmailCC = "EmailCC";
            public const string Subject = "Subject";
            public const string Message = "Message";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each typed property is a thin pass-through: the getter and the setter call the base with
        /// the column constant. Any conversion, null handling or change tracking therefore happens
        /// in BusinessEntity, not here.
        /// </summary>
        public virtual int EmailTemplateID
        {
            get { return base.GetInt(ColumnNames.EmailTemplateID); }
            set { base.SetInt(ColumnNames.EmailTemplateID, value); }
        }

        public virtual string TemplateName
        {
            get { return base.GetString(ColumnNames.TemplateName); }
            set { base.SetString(ColumnNames.TemplateName, value); }
        }

        public virtual string SendTo
        {
            get { return base.GetString(ColumnNames.SendTo); }
            set { base.SetString(ColumnNames.SendTo, value); }
        }

        public virtual string EmailCC
        {
            get { return base.GetString(ColumnNames.EmailCC); }
            set { base.SetString(ColumnNames.EmailCC, value); }
        }

        public virtual string Subject
        {
            get { return base.GetString(ColumnNames.Subject); }
            set { base.SetString(ColumnNames.Subject, value); }
        }

        public virtual string Message
        {
            get { return base.GetString(ColumnNames.Message); }
            set { base.SetString(ColumnNames.Message, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The s_ properties expose the same columns as text through GetColumnAsString and
        /// SetColumnFromString, which suits string input such as form fields. The parsing and
        /// formatting rules belong to the base.
        /// </summary>
        public virtual string s_EmailTemplateID
        {
            get { return base.GetColumnAsString(ColumnNames.EmailTemplateID); }
            set { base.SetColumnFromString(ColumnNames.EmailTemplateID, value); }
        }

        public virtual string s_TemplateName
        {
            get { return base.GetColumnAsString(ColumnNames.TemplateName); }
            set { base.SetColumnFromString(ColumnNames.TemplateName, value); }
        }

        public virtual string s_SendTo
        {
            get { return base.GetColumnAsString(ColumnNames.SendTo); }
            set { base.SetColumnFromString(ColumnNames.SendTo, value); }
        }

        public virtual string s_EmailCC
        {
            get { return base.GetColumnAsString(ColumnNames.EmailCC); }
            set { base.SetColumnFromString(ColumnNames.EmailCC, value); }
        }

        public virtual string s_Subject
        {
            get { return base.GetColumnAsString(ColumnNames.Subject); }
            set { base.SetColumnFromString(ColumnNames.Subject, value); }
        }

        public virtual string s_Message
        {
            get { return base.GetColumnAsString(ColumnNames.Message); }
            set { base.SetColumnFromString(ColumnNames.Message, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Starts null and is filled by the Where getter, which is the only member that assigns it.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Created on first read and returned unchanged afterwards, so filters set in one statement
        /// stay reachable from the next through the same object.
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
        /// Holds only a BusinessEntity reference, not this subclass, so it reaches the data solely
        /// through entity.Query.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Cached in the same way as whereClause, and created on the first read of TearOff.
            /// </summary>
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
            /// Each filter property passes its column constant to the entity's
            /// Query.GetWhereParameter and returns whatever that call yields. It creates no object
            /// here.
            /// </summary>
            public WhereParameter EmailTemplateID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EmailTemplateID); }
            }

            public WhereParameter TemplateName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TemplateName); }
            }

            public WhereParameter SendTo
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SendTo); }
            }

            public WhereParameter EmailCC
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EmailCC); }
            }

            public WhereParameter Subject
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Subject); }
            }

            public WhereParameter Message
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Message); }
            }

            /// <summary>
            /// Mirrors the filter properties above but calls NewWhereParameter instead of
            /// GetWhereParameter. Whatever differs between the two lies in those Query methods.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter EmailTemplateID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EmailTemplateID); }
                }

                public WhereParameter TemplateName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TemplateName); }
                }

                public WhereParameter SendTo
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SendTo); }
                }

                public WhereParameter EmailCC
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EmailCC); }
                }

                public WhereParameter Subject
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Subject); }
                }

                public WhereParameter Message
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Message); }
                }
            }
        }
        #endregion
    }
}
