/*
 * Maps rows of the PickListValues source onto a dOOdads BusinessEntity with four columns.
 * PickListValueID is the key column handed to the base constructor. Each typed property and its s_
 * string twin read and write through base accessors keyed by the same ColumnNames constant, so
 * both reach one stored value. Filters go through Where, which builds one WhereClause per entity
 * on first read. That clause's properties call entity.Query.GetWhereParameter, and its TearOff
 * object calls NewWhereParameter for the same columns. The class is abstract, so only a derived
 * type can be created.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PickListValues : BusinessEntity
    {
        /// <summary>
        /// Passes the source name and the key column to the base; the key comes from ColumnNames,
        /// so renaming that constant changes which column is named as the key.
        /// </summary>
        public _PickListValues() : base("PickListValues", ColumnNames.PickListValueID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// These strings are the only link between each member and its column. Being const, their
        /// values are copied into compiled callers, so changing one means rebuilding those callers
        /// too.
        /// </summary>
        public class ColumnNames
        {
            public const string PickListValueID = "PickListValueID";
            public const string PickList_ID = "PickList_ID";
            public const string DisplayText = "DisplayText";
            public const string SortValue = "SortValue";
        }
        #endregion

        #region Properties
        public virtual int PickListValueID
        {
            get { return base.GetInt(ColumnNames.PickListValueID); }
            set { base.SetInt(ColumnNames.PickListValueID, value); }
        }

        public virtual int PickList_ID
        {
            get { return base.GetInt(ColumnNames.PickList_ID); }
            set { base.SetInt(ColumnNames.PickList_ID, value); }
        }

        public virtual string DisplayText
        {
            get { return base.GetString(ColumnNames.DisplayText); }
            set { base.SetString(ColumnNames.DisplayText, value); }
        }

        public virtual int SortValue
        {
            get { return base.GetInt(ColumnNames.SortValue); }
            set { base.SetInt(ColumnNames.SortValue, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// s_PickListValueID uses ColumnNames.PickListValueID, the same key as PickListValueID, so
        /// a value set as "12" here is in the column that PickListValueID then reads.
        /// </summary>
        public virtual string s_PickListValueID
        {
            get { return base.GetColumnAsString(ColumnNames.PickListValueID); }
            set { base.SetColumnFromString(ColumnNames.PickListValueID, value); }
        }

        public virtual string s_PickList_ID
        {
            get { return base.GetColumnAsString(ColumnNames.PickList_ID); }
            set { base.SetColumnFromString(ColumnNames.PickList_ID, value); }
        }

        public virtual string s_DisplayText
        {
            get { return base.GetColumnAsString(ColumnNames.DisplayText); }
            set { base.SetColumnFromString(ColumnNames.DisplayText, value); }
        }

        public virtual string s_SortValue
        {
            get { return base.GetColumnAsString(ColumnNames.SortValue); }
            set { base.SetColumnFromString(ColumnNames.SortValue, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Stays null until Where is first read, then holds this entity's single WhereClause.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // The first read builds the clause around this entity; later reads return the
                // cached object, so two reads of Where give the same WhereClause.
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

            /// <summary>
            /// Each read asks entity.Query.GetWhereParameter for this column at that moment; the
            /// clause stores no parameter.
            /// </summary>
            public WhereParameter PickListValueID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PickListValueID); }
            }

            public WhereParameter PickList_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PickList_ID); }
            }

            public WhereParameter DisplayText
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DisplayText); }
            }

            public WhereParameter SortValue
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SortValue); }
            }

            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Same column as Where.PickListValueID, but through NewWhereParameter; that call
                /// is the only difference between TearOff properties and Where properties.
                /// </summary>
                public WhereParameter PickListValueID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PickListValueID); }
                }

                public WhereParameter PickList_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PickList_ID); }
                }

                public WhereParameter DisplayText
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DisplayText); }
                }

                public WhereParameter SortValue
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SortValue); }
                }
            }
        }
        #endregion
    }
}
