/*
 * Maps one PersonnelJobFunctions row, which holds a key and two int columns, onto typed and text
 * properties, and exposes filters on those columns. Every accessor and filter uses the ColumnNames
 * strings as keys. Where is built once per entity and reused. Its TearOff is built once per
 * WhereClause and calls NewWhereParameter, while WhereClause calls GetWhereParameter.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract. A derived class provides the concrete type and can override the virtual column
    /// properties.
    /// </summary>
    public abstract class _PersonnelJobFunctions : BusinessEntity
    {
        /// <summary>
        /// Passes "PersonnelJobFunctions" and the PersonnelJobFunctionID constant as the key column
        /// to the base.
        /// </summary>
        public _PersonnelJobFunctions() : base("PersonnelJobFunctions", ColumnNames.PersonnelJobFunctionID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Each value here is the key every accessor and filter below passes on, so it must stay
        /// equal to its column name.
        /// </summary>
        public class ColumnNames
        {
            public const string PersonnelJobFunctionID = "PersonnelJobFunctionID";
            public const string Personnel_ID = "Personnel_ID";
            public const string JobFunction_ID = "JobFunction_ID";
        }
        #endregion

        #region Properties
        public virtual int PersonnelJobFunctionID
        {
            get { return base.GetInt(ColumnNames.PersonnelJobFunctionID); }
            set { base.SetInt(ColumnNames.PersonnelJobFunctionID, value); }
        }

        /// <summary>
        /// Personnel_ID and JobFunction_ID are plain ints through GetInt/SetInt. Nothing in this
        /// class checks that they point at existing rows or that a given pair appears only once.
        /// </summary>
        public virtual int Personnel_ID
        {
            get { return base.GetInt(ColumnNames.Personnel_ID); }
            set { base.SetInt(ColumnNames.Personnel_ID, value); }
        }

        public virtual int JobFunction_ID
        {
            get { return base.GetInt(ColumnNames.JobFunction_ID); }
            set { base.SetInt(ColumnNames.JobFunction_ID, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text views of the same three columns. Conversion happens in GetColumnAsString and
        /// SetColumnFromString.
        /// </summary>
        public virtual string s_PersonnelJobFunctionID
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelJobFunctionID); }
            set { base.SetColumnFromString(ColumnNames.PersonnelJobFunctionID, value); }
        }

        public virtual string s_Personnel_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Personnel_ID); }
            set { base.SetColumnFromString(ColumnNames.Personnel_ID, value); }
        }

        public virtual string s_JobFunction_ID
        {
            get { return base.GetColumnAsString(ColumnNames.JobFunction_ID); }
            set { base.SetColumnFromString(ColumnNames.JobFunction_ID, value); }
        }
        #endregion

        #region Where Clause
        private WhereClause whereClause;
        /// <summary>
        /// Lazily creates one WhereClause for this entity and hands back that same instance on
        /// every later read.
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

            public WhereParameter PersonnelJobFunctionID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelJobFunctionID); }
            }

            /// <summary>
            /// Asks entity.Query for the parameter keyed by Personnel_ID on each read.
            /// </summary>
            public WhereParameter Personnel_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Personnel_ID); }
            }

            public WhereParameter JobFunction_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.JobFunction_ID); }
            }

            /// <summary>
            /// Mirrors the three WhereClause properties, but each read calls NewWhereParameter, so
            /// repeated reads request separate parameters.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter PersonnelJobFunctionID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelJobFunctionID); }
                }

                public WhereParameter Personnel_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Personnel_ID); }
                }

                public WhereParameter JobFunction_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.JobFunction_ID); }
                }
            }
        }
        #endregion
    }
}
