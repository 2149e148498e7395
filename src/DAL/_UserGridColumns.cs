/*
 * Maps rows of the UserGridColumns table onto typed members through the dOOdads BusinessEntity
 * base, with UserGridColumnID given to the base as the key column. Each column has one constant, a
 * typed property, an s_ text property and two filter members, all keyed by that constant. Where is
 * created on first use and kept with the entity, and its TearOff object is kept with it in turn.
 * Every filter member reaches the entity's Query at the moment it is read. The columns resemble
 * those of USERGRIDCOLUMNFIELDSVIEW in mixed case, with UserGrid_ID and Visible in place of GRIDID
 * and RECORDTYPE.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _UserGridColumns : BusinessEntity
    {
        /// <summary>
        /// The key constant passed here is the same string the UserGridColumnID property reads, so
        /// the key and the property stay in step.
        /// </summary>
        public _UserGridColumns() : base("UserGridColumns", ColumnNames.UserGridColumnID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Every accessor and filter below finds its column through these strings. A constant has
        /// to match the table's column name, and renaming one changes the property, the s_ property
        /// and both filters together.
        /// </summary>
        public class ColumnNames
        {
            public const string UserGridColumnID = "UserGridColumnID";
            public const string UserGrid_ID = "UserGrid_ID";
            public const string ColumnName = "ColumnName";
            public const string FieldName = "FieldName";
            public const string FieldType = "FieldType";
            public const string ColumnOrder = "ColumnOrder";
            public const string Visible = "Visible";
        }
        #endregion

        #region Properties
        public virtual int UserGridColumnID
        {
            get { return base.GetInt(ColumnNames.UserGridColumnID); }
            set { base.SetInt(ColumnNames.UserGridColumnID, value); }
        }

        /// <summary>
        /// UserGrid_ID is written like any other int column; no lookup or check happens on write.
        /// </summary>
        public virtual int UserGrid_ID
        {
            get { return base.GetInt(ColumnNames.UserGrid_ID); }
            set { base.SetInt(ColumnNames.UserGrid_ID, value); }
        }

        public virtual string ColumnName
        {
            get { return base.GetString(ColumnNames.ColumnName); }
            set { base.SetString(ColumnNames.ColumnName, value); }
        }

        public virtual string FieldName
        {
            get { return base.GetString(ColumnNames.FieldName); }
            set { base.SetString(ColumnNames.FieldName, value); }
        }

        public virtual string FieldType
        {
            get { return base.GetString(ColumnNames.FieldType); }
            set { base.SetString(ColumnNames.FieldType, value); }
        }

        /// <summary>
        /// ColumnOrder is a short, so values run from -32768 to 32767; a larger position cannot be
        /// stored through this property.
        /// </summary>
        public virtual short ColumnOrder
        {
            get { return base.GetShort(ColumnNames.ColumnOrder); }
            set { base.SetShort(ColumnNames.ColumnOrder, value); }
        }

        /// <summary>
        /// Visible is the only boolean column among the three entities here, read and written
        /// through GetBool and SetBool.
        /// </summary>
        public virtual bool Visible
        {
            get { return base.GetBool(ColumnNames.Visible); }
            set { base.SetBool(ColumnNames.Visible, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text access to the same seven columns, through GetColumnAsString and
        /// SetColumnFromString. A value written here is the one the typed property of the same name
        /// reads back.
        /// </summary>
        public virtual string s_UserGridColumnID
        {
            get { return base.GetColumnAsString(ColumnNames.UserGridColumnID); }
            set { base.SetColumnFromString(ColumnNames.UserGridColumnID, value); }
        }

        public virtual string s_UserGrid_ID
        {
            get { return base.GetColumnAsString(ColumnNames.UserGrid_ID); }
            set { base.SetColumnFromString(ColumnNames.UserGrid_ID, value); }
        }

        public virtual string s_ColumnName
        {
            get { return base.GetColumnAsString(ColumnNames.ColumnName); }
            set { base.SetColumnFromString(ColumnNames.ColumnName, value); }
        }

        public virtual string s_FieldName
        {
            get { return base.GetColumnAsString(ColumnNames.FieldName); }
            set { base.SetColumnFromString(ColumnNames.FieldName, value); }
        }

        public virtual string s_FieldType
        {
            get { return base.GetColumnAsString(ColumnNames.FieldType); }
            set { base.SetColumnFromString(ColumnNames.FieldType, value); }
        }

        public virtual string s_ColumnOrder
        {
            get { return base.GetColumnAsString(ColumnNames.ColumnOrder); }
            set { base.SetColumnFromString(ColumnNames.ColumnOrder, value); }
        }

        /// <summary>
        /// The text side of the bool column. Conversion both ways is left to the base accessors.
        /// </summary>
        public virtual string s_Visible
        {
            get { return base.GetColumnAsString(ColumnNames.Visible); }
            set { base.SetColumnFromString(ColumnNames.Visible, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Backing field for Where; null until the first read.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Created once per entity and then kept, so every read returns the same WhereClause bound
        /// to this entity.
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
        /// Holds only the owning entity. The entity's Query is read at each member call, not
        /// captured when the clause is built.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Null until TearOff is first read, then kept for this WhereClause.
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
            /// Each member passes its column constant to GetWhereParameter, in the same order as
            /// ColumnNames.
            /// </summary>
            public WhereParameter UserGridColumnID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.UserGridColumnID); }
            }

            public WhereParameter UserGrid_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.UserGrid_ID); }
            }

            public WhereParameter ColumnName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ColumnName); }
            }

            public WhereParameter FieldName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FieldName); }
            }

            public WhereParameter FieldType
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FieldType); }
            }

            public WhereParameter ColumnOrder
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ColumnOrder); }
            }

            public WhereParameter Visible
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Visible); }
            }

            /// <summary>
            /// Mirrors WhereClause, but each read calls NewWhereParameter. Reading one member twice
            /// asks the query for a parameter twice.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter UserGridColumnID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.UserGridColumnID); }
                }

                public WhereParameter UserGrid_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.UserGrid_ID); }
                }

                public WhereParameter ColumnName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ColumnName); }
                }

                public WhereParameter FieldName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FieldName); }
                }

                public WhereParameter FieldType
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FieldType); }
                }

                public WhereParameter ColumnOrder
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ColumnOrder); }
                }

                /// <summary>
                /// The last column. A column added to ColumnNames needs a member here, in
                /// WhereClause and in both property lists.
                /// </summary>
                public WhereParameter Visible
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Visible); }
                }
            }
        }
        #endregion
    }
}
