/*
 * Maps one PersonnelSystemRoles row, which holds a key and two int columns, onto typed and text
 * properties, and gives filter access to each column. The ColumnNames constants are the single
 * source of keys for the base helpers and for Query. Where is created on first use and kept. Its
 * TearOff is likewise built once and differs only in calling NewWhereParameter instead of
 * GetWhereParameter.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract. It is used through a derived class that can override any virtual column property.
    /// </summary>
    public abstract class _PersonnelSystemRoles : BusinessEntity
    {
        /// <summary>
        /// Passes "PersonnelSystemRoles" and the PersonnelSystemRoleID constant to the base as
        /// table name and key column.
        /// </summary>
        public _PersonnelSystemRoles() : base("PersonnelSystemRoles", ColumnNames.PersonnelSystemRoleID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Changing a value here changes the column that every typed, text and filter property
        /// touches.
        /// </summary>
        public class ColumnNames
        {
            public const string PersonnelSystemRoleID = "PersonnelSystemRoleID";
            public const string Personnel_ID = "Personnel_ID";
            public const string SystemRole_ID = "SystemRole_ID";
        }
        #endregion

        #region Properties
        public virtual int PersonnelSystemRoleID
        {
            get { return base.GetInt(ColumnNames.PersonnelSystemRoleID); }
            set { base.SetInt(ColumnNames.PersonnelSystemRoleID, value); }
        }

        /// <summary>
        /// Personnel_ID and SystemRole_ID are read and written as plain ints. This class does not
        /// resolve or check the rows they refer to.
        /// </summary>
        public virtual int Personnel_ID
        {
            get { return base.GetInt(ColumnNames.Personnel_ID); }
            set { base.SetInt(ColumnNames.Personnel_ID, value); }
        }

        public virtual int SystemRole_ID
        {
            get { return base.GetInt(ColumnNames.SystemRole_ID); }
            set { base.SetInt(ColumnNames.SystemRole_ID, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text forms of the three columns, converted by the base through GetColumnAsString and
        /// SetColumnFromString.
        /// </summary>
        public virtual string s_PersonnelSystemRoleID
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelSystemRoleID); }
            set { base.SetColumnFromString(ColumnNames.PersonnelSystemRoleID, value); }
        }

        public virtual string s_Personnel_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Personnel_ID); }
            set { base.SetColumnFromString(ColumnNames.Personnel_ID, value); }
        }

        public virtual string s_SystemRole_ID
        {
            get { return base.GetColumnAsString(ColumnNames.SystemRole_ID); }
            set { base.SetColumnFromString(ColumnNames.SystemRole_ID, value); }
        }
        #endregion

        #region Where Clause
        private WhereClause whereClause;
        /// <summary>
        /// The first read builds the WhereClause and later reads return it, so filters added in
        /// separate statements share one clause.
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

            public WhereParameter PersonnelSystemRoleID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelSystemRoleID); }
            }

            public WhereParameter Personnel_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Personnel_ID); }
            }

            /// <summary>
            /// Looked up through GetWhereParameter with the SystemRole_ID key each time it is read.
            /// </summary>
            public WhereParameter SystemRole_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SystemRole_ID); }
            }

            /// <summary>
            /// Each property here calls NewWhereParameter, so each read asks the query for a new
            /// parameter for that column.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter PersonnelSystemRoleID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelSystemRoleID); }
                }

                public WhereParameter Personnel_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Personnel_ID); }
                }

                public WhereParameter SystemRole_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SystemRole_ID); }
                }
            }
        }
        #endregion
    }
}
