/*
 * Maps the ImportTemplates table onto a dOOdads BusinessEntity. Each row holds a template name, a
 * header-row setting stored as a short, a field delimiter and a text qualifier as strings, and an
 * import file path. Every accessor passes a ColumnNames constant to base methods, so the base owns
 * conversion and storage. Filtering runs through a Where object created lazily and kept per
 * entity, with a TearOff companion cached inside it.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract. A subclass supplies instances, and this class keeps only the cached Where object
    /// beyond base state.
    /// </summary>
    public abstract class _ImportTemplates : BusinessEntity
    {
        /// <summary>
        /// Hands the base the table name and ImportTemplateID as the key column.
        /// </summary>
        public _ImportTemplates() : base("ImportTemplates", ColumnNames.ImportTemplateID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Const strings are embedded into callers when compiled, so a changed value needs every
        /// using assembly rebuilt. Each must match the column name the base looks up.
        /// </summary>
        public class ColumnNames
        {
            public const string ImportTemplateID = "ImportTemplateID";
            public const string TemplateName = "TemplateName";
            public const string HasHeaderRow = "HasHeaderRow";
            public const string FieldDelimiter = "FieldDelimiter";
            public const string TextQualifier = "TextQualifier";
            public const string ImportFilePath = "ImportFilePath";
        }
        #endregion

        #region Properties
        public virtual int ImportTemplateID
        {
            get { return base.GetInt(ColumnNames.ImportTemplateID); }
            set { base.SetInt(ColumnNames.ImportTemplateID, value); }
        }

        public virtual string TemplateName
        {
            get { return base.GetString(ColumnNames.TemplateName); }
            set { base.SetString(ColumnNames.TemplateName, value); }
        }

        /// <summary>
        /// Typed as short, not bool, so callers compare numbers, for example testing against 0.
        /// This class gives no meaning to any particular value.
        /// </summary>
        public virtual short HasHeaderRow
        {
            get { return base.GetShort(ColumnNames.HasHeaderRow); }
            set { base.SetShort(ColumnNames.HasHeaderRow, value); }
        }

        /// <summary>
        /// A string rather than a char, so it can hold any number of characters, including none.
        /// This class applies no length check to it or to TextQualifier.
        /// </summary>
        public virtual string FieldDelimiter
        {
            get { return base.GetString(ColumnNames.FieldDelimiter); }
            set { base.SetString(ColumnNames.FieldDelimiter, value); }
        }

        public virtual string TextQualifier
        {
            get { return base.GetString(ColumnNames.TextQualifier); }
            set { base.SetString(ColumnNames.TextQualifier, value); }
        }

        /// <summary>
        /// Stored as plain text. Nothing here checks that the path exists or is well formed.
        /// </summary>
        public virtual string ImportFilePath
        {
            get { return base.GetString(ColumnNames.ImportFilePath); }
            set { base.SetString(ColumnNames.ImportFilePath, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// String forms of each column through GetColumnAsString and SetColumnFromString. For
        /// HasHeaderRow, text must convert to a short under the base's rules.
        /// </summary>
        public virtual string s_ImportTemplateID
        {
            get { return base.GetColumnAsString(ColumnNames.ImportTemplateID); }
            set { base.SetColumnFromString(ColumnNames.ImportTemplateID, value); }
        }

        public virtual string s_TemplateName
        {
            get { return base.GetColumnAsString(ColumnNames.TemplateName); }
            set { base.SetColumnFromString(ColumnNames.TemplateName, value); }
        }

        public virtual string s_HasHeaderRow
        {
            get { return base.GetColumnAsString(ColumnNames.HasHeaderRow); }
            set { base.SetColumnFromString(ColumnNames.HasHeaderRow, value); }
        }

        public virtual string s_FieldDelimiter
        {
            get { return base.GetColumnAsString(ColumnNames.FieldDelimiter); }
            set { base.SetColumnFromString(ColumnNames.FieldDelimiter, value); }
        }

        public virtual string s_TextQualifier
        {
            get { return base.GetColumnAsString(ColumnNames.TextQualifier); }
            set { base.SetColumnFromString(ColumnNames.TextQualifier, value); }
        }

        public virtual string s_ImportFilePath
        {
            get { return base.GetColumnAsString(ColumnNames.ImportFilePath); }
            set { base.SetColumnFromString(ColumnNames.ImportFilePath, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the Where getter first runs; only that getter assigns it.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Lazily built on first access and then reused, so filter state reached through it lasts
        /// for this entity.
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
        /// Holds a BusinessEntity rather than this subclass, so all filtering goes through
        /// entity.Query.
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
            /// Created once per WhereClause, on the first read.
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
            /// Each filter property passes its column constant to Query.GetWhereParameter and
            /// returns the result untouched.
            /// </summary>
            public WhereParameter ImportTemplateID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ImportTemplateID); }
            }

            public WhereParameter TemplateName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TemplateName); }
            }

            public WhereParameter HasHeaderRow
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.HasHeaderRow); }
            }

            public WhereParameter FieldDelimiter
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FieldDelimiter); }
            }

            public WhereParameter TextQualifier
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TextQualifier); }
            }

            public WhereParameter ImportFilePath
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ImportFilePath); }
            }

            /// <summary>
            /// Offers the same columns but calls Query.NewWhereParameter for each one. The
            /// difference from the WhereClause properties lies in that Query method.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter ImportTemplateID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ImportTemplateID); }
                }

                public WhereParameter TemplateName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TemplateName); }
                }

                public WhereParameter HasHeaderRow
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.HasHeaderRow); }
                }

                public WhereParameter FieldDelimiter
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FieldDelimiter); }
                }

                public WhereParameter TextQualifier
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TextQualifier); }
                }

                public WhereParameter ImportFilePath
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ImportFilePath); }
                }
            }
        }
        #endregion
    }
}
