/*
 * Maps one PickList row onto typed and text properties and exposes filters on its three columns.
 * SystemField is the one short column in this group and uses GetShort/SetShort. All other columns
 * are int or string. As in the other entity classes, Where and its TearOff are each built once and
 * reused, and they reach the entity's Query on each read.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is only used through a derived class that may override the virtual
    /// properties.
    /// </summary>
    public abstract class _PickList : BusinessEntity
    {
        /// <summary>
        /// Passes "PickList" and the PickListID constant up as the key column.
        /// </summary>
        public _PickList() : base("PickList", ColumnNames.PickListID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// These strings are the keys passed to every accessor and filter in this class.
        /// </summary>
        public class ColumnNames
        {
            public const string PickListID = "PickListID";
            public const string PickListName = "PickListName";
            public const string SystemField = "SystemField";
        }
        #endregion

        #region Properties
        public virtual int PickListID
        {
            get { return base.GetInt(ColumnNames.PickListID); }
            set { base.SetInt(ColumnNames.PickListID, value); }
        }

        public virtual string PickListName
        {
            get { return base.GetString(ColumnNames.PickListName); }
            set { base.SetString(ColumnNames.PickListName, value); }
        }

        /// <summary>
        /// Stored through GetShort/SetShort, so it holds values in the short range of -32768 to
        /// 32767. A caller assigning from an int needs an explicit cast.
        /// </summary>
        public virtual short SystemField
        {
            get { return base.GetShort(ColumnNames.SystemField); }
            set { base.SetShort(ColumnNames.SystemField, value); }
        }
        #endregion

        #region String Properties
        public virtual string s_PickListID
        {
            get { return base.GetColumnAsString(ColumnNames.PickListID); }
            set { base.SetColumnFromString(ColumnNames.PickListID, value); }
        }

        public virtual string s_PickListName
        {
            get { return base.GetColumnAsString(ColumnNames.PickListName); }
            set { base.SetColumnFromString(ColumnNames.PickListName, value); }
        }

        /// <summary>
        /// The text form of SystemField. SetColumnFromString is left to turn a string such as "1"
        /// into the short value.
        /// </summary>
        public virtual string s_SystemField
        {
            get { return base.GetColumnAsString(ColumnNames.SystemField); }
            set { base.SetColumnFromString(ColumnNames.SystemField, value); }
        }
        #endregion

        #region Where Clause
        private WhereClause whereClause;
        /// <summary>
        /// Creates the WhereClause on the first read and returns the same one after that.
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

            public WhereParameter PickListID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PickListID); }
            }

            public WhereParameter PickListName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PickListName); }
            }

            /// <summary>
            /// Reads the SystemField parameter from entity.Query through GetWhereParameter on each
            /// access.
            /// </summary>
            public WhereParameter SystemField
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SystemField); }
            }

            /// <summary>
            /// Same columns as WhereClause, but each read calls NewWhereParameter and so requests a
            /// separate parameter.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter PickListID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PickListID); }
                }

                public WhereParameter PickListName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PickListName); }
                }

                public WhereParameter SystemField
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SystemField); }
                }
            }
        }
        #endregion
    }
}
