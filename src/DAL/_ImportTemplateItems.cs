/*
 * Maps the ImportTemplateItems table onto a dOOdads BusinessEntity. Each row carries an int
 * ImportTemplate_ID, a source column name, a destination column name, and a short ColumnOrder. All
 * reads and writes, typed or string, pass a ColumnNames constant to base methods. Filters go
 * through a lazily created Where object and its lazily created TearOff, both kept for the life of
 * the entity.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so instances come from a subclass. This class itself keeps only the cached Where
    /// object.
    /// </summary>
    public abstract class _ImportTemplateItems : BusinessEntity
    {
        /// <summary>
        /// Passes the table name and ImportTemplateItemID, as the key column, to the base.
        /// </summary>
        public _ImportTemplateItems() : base("ImportTemplateItems", ColumnNames.ImportTemplateItemID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Const strings are compiled into their callers, so after a change other assemblies keep
        /// the old value until they are rebuilt. The values must match the column names the base
        /// resolves.
        /// </summary>
        public class ColumnNames
        {
            public const string ImportTemplateItemID = "ImportTemplateItemID";
            public const string ImportTemplate_ID = "ImportTemplate_ID";
            public const string SourceColumn = "SourceColumn";
            public const string DestinationColumn = "DestinationColumn";
            public const string ColumnOrder = "ColumnOrder";
        }
        #endregion

        #region Properties
        public virtual int ImportTemplateItemID
        {
            get { return base.GetInt(ColumnNames.ImportTemplateItemID); }
            set { base.SetInt(ColumnNames.ImportTemplateItemID, value); }
        }

        /// <summary>
        /// An int that callers fill from an ImportTemplateID value. Nothing in this class checks
        /// that such a row exists.
        /// </summary>
        public virtual int ImportTemplate_ID
        {
            get { return base.GetInt(ColumnNames.ImportTemplate_ID); }
            set { base.SetInt(ColumnNames.ImportTemplate_ID, value); }
        }

        public virtual string SourceColumn
        {
            get { return base.GetString(ColumnNames.SourceColumn); }
            set { base.SetString(ColumnNames.SourceColumn, value); }
        }

        public virtual string DestinationColumn
        {
            get { return base.GetString(ColumnNames.DestinationColumn); }
            set { base.SetString(ColumnNames.DestinationColumn, value); }
        }

        /// <summary>
        /// Read and written as a short, so it holds -32768 to 32767. For example, an int of 40000
        /// needs a cast, and in an unchecked context that cast stores -25536.
        /// </summary>
        public virtual short ColumnOrder
        {
            get { return base.GetShort(ColumnNames.ColumnOrder); }
            set { base.SetShort(ColumnNames.ColumnOrder, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// String forms of the same columns through GetColumnAsString and SetColumnFromString, with
        /// parsing and formatting left to the base.
        /// </summary>
        public virtual string s_ImportTemplateItemID
        {
            get { return base.GetColumnAsString(ColumnNames.ImportTemplateItemID); }
            set { base.SetColumnFromString(ColumnNames.ImportTemplateItemID, value); }
        }

        public virtual string s_ImportTemplate_ID
        {
            get { return base.GetColumnAsString(ColumnNames.ImportTemplate_ID); }
            set { base.SetColumnFromString(ColumnNames.ImportTemplate_ID, value); }
        }

        public virtual string s_SourceColumn
        {
            get { return base.GetColumnAsString(ColumnNames.SourceColumn); }
            set { base.SetColumnFromString(ColumnNames.SourceColumn, value); }
        }

        public virtual string s_DestinationColumn
        {
            get { return base.GetColumnAsString(ColumnNames.DestinationColumn); }
            set { base.SetColumnFromString(ColumnNames.DestinationColumn, value); }
        }

        /// <summary>
        /// Text set here is turned into the short column by SetColumnFromString. Whether
        /// out-of-range text such as 40000 fails or is altered depends on the base.
        /// </summary>
        public virtual string s_ColumnOrder
        {
            get { return base.GetColumnAsString(ColumnNames.ColumnOrder); }
            set { base.SetColumnFromString(ColumnNames.ColumnOrder, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the Where getter fills it.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// The first read creates the WhereClause and later reads return that same object, so its
        /// TearOff cache persists too.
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
        /// Works only through the BusinessEntity passed in, using its Query for every filter
        /// property.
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
            /// Created on first access and reused for this WhereClause afterwards.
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
            /// Each filter property hands its column constant to Query.GetWhereParameter and
            /// returns the result.
            /// </summary>
            public WhereParameter ImportTemplateItemID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ImportTemplateItemID); }
            }

            public WhereParameter ImportTemplate_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ImportTemplate_ID); }
            }

            public WhereParameter SourceColumn
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SourceColumn); }
            }

            public WhereParameter DestinationColumn
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DestinationColumn); }
            }

            public WhereParameter ColumnOrder
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ColumnOrder); }
            }

            /// <summary>
            /// Same columns as above, but routed through Query.NewWhereParameter; the two Query
            /// methods define how the results differ.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter ImportTemplateItemID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ImportTemplateItemID); }
                }

                public WhereParameter ImportTemplate_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ImportTemplate_ID); }
                }

                public WhereParameter SourceColumn
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SourceColumn); }
                }

                public WhereParameter DestinationColumn
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DestinationColumn); }
                }

                public WhereParameter ColumnOrder
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ColumnOrder); }
                }
            }
        }
        #endregion
    }
}
