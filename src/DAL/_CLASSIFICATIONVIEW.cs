/*
 * Maps rows of CLASSIFICATIONVIEW, with the columns PICKLISTVALUEID, DISPLAYTEXT and SORTVALUE,
 * onto a dOOdads BusinessEntity in the same pattern as the audit trail class: typed properties,
 * string properties and where parameters created on first use. Values are stored and fetched by
 * the base class through the names in ColumnNames.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract like the audit trail class; a derived class supplies the instance.
    /// </summary>
    public abstract class _CLASSIFICATIONVIEW : BusinessEntity
    {
        /// <summary>
        /// Passes null where the audit trail class passes its AUDITTRAILLOGID column name, so no
        /// column is named to the base class in that place.
        /// </summary>
        public _CLASSIFICATIONVIEW() : base("CLASSIFICATIONVIEW", null)
        {
        }

        #region ColumnNames
        public class ColumnNames
        {
            public const string PICKLISTVALUEID = "PICKLISTVALUEID";
            public const string DISPLAYTEXT = "DISPLAYTEXT";
            public const string SORTVALUE = "SORTVALUE";
        }
        #endregion

        #region Properties
        /// <summary>
        /// PICKLISTVALUEID and SORTVALUE are read as int and DISPLAYTEXT as string; the s_ forms
        /// below give all three as text through GetColumnAsString and SetColumnFromString.
        /// </summary>
        public virtual int PICKLISTVALUEID
        {
            get { return base.GetInt(ColumnNames.PICKLISTVALUEID); }
            set { base.SetInt(ColumnNames.PICKLISTVALUEID, value); }
        }

        public virtual string DISPLAYTEXT
        {
            get { return base.GetString(ColumnNames.DISPLAYTEXT); }
            set { base.SetString(ColumnNames.DISPLAYTEXT, value); }
        }

        public virtual int SORTVALUE
        {
            get { return base.GetInt(ColumnNames.SORTVALUE); }
            set { base.SetInt(ColumnNames.SORTVALUE, value); }
        }
        #endregion

        #region String Properties
        public virtual string s_PICKLISTVALUEID
        {
            get { return base.GetColumnAsString(ColumnNames.PICKLISTVALUEID); }
            set { base.SetColumnFromString(ColumnNames.PICKLISTVALUEID, value); }
        }

        public virtual string s_DISPLAYTEXT
        {
            get { return base.GetColumnAsString(ColumnNames.DISPLAYTEXT); }
            set { base.SetColumnFromString(ColumnNames.DISPLAYTEXT, value); }
        }

        public virtual string s_SORTVALUE
        {
            get { return base.GetColumnAsString(ColumnNames.SORTVALUE); }
            set { base.SetColumnFromString(ColumnNames.SORTVALUE, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the first read of Where, then reused for the life of the entity.
        /// </summary>
        private WhereClause whereClause;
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
        /// Where properties call Query.GetWhereParameter, while TearOff properties call
        /// Query.NewWhereParameter on each read, so only the TearOff object itself is cached, not
        /// the parameters it returns.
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

            public WhereParameter PICKLISTVALUEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PICKLISTVALUEID); }
            }

            public WhereParameter DISPLAYTEXT
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DISPLAYTEXT); }
            }

            public WhereParameter SORTVALUE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SORTVALUE); }
            }

            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter PICKLISTVALUEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PICKLISTVALUEID); }
                }

                public WhereParameter DISPLAYTEXT
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DISPLAYTEXT); }
                }

                /// <summary>
                /// Last of the three columns; the regions list them in the same order as
                /// ColumnNames, so a column added there needs a matching entry in each region.
                /// </summary>
                public WhereParameter SORTVALUE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SORTVALUE); }
                }
            }
        }
        #endregion
    }
}
