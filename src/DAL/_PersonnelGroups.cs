/*
 * Maps one PersonnelGroups row onto typed and text properties and offers filter access to its
 * three columns, following the same pattern as the other entity classes in this namespace. The
 * constants in ColumnNames are the only keys passed to the base helpers and to Query. Where is
 * created lazily once per entity, and its TearOff once per WhereClause. Both reach the entity's
 * Query afresh on each property read.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is only used through a derived class that can override any of the virtual
    /// column properties.
    /// </summary>
    public abstract class _PersonnelGroups : BusinessEntity
    {
        /// <summary>
        /// Passes the name "PersonnelGroups" and the PersonnelGroupID constant up as the key
        /// column. Nothing else is set up here.
        /// </summary>
        public _PersonnelGroups() : base("PersonnelGroups", ColumnNames.PersonnelGroupID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// These keys are shared by every accessor and filter below, so each must match its column
        /// name exactly.
        /// </summary>
        public class ColumnNames
        {
            public const string PersonnelGroupID = "PersonnelGroupID";
            public const string PersonnelGroupName = "PersonnelGroupName";
            public const string ParentPersonnelGroup_ID = "ParentPersonnelGroup_ID";
        }
        #endregion

        #region Properties
        public virtual int PersonnelGroupID
        {
            get { return base.GetInt(ColumnNames.PersonnelGroupID); }
            set { base.SetInt(ColumnNames.PersonnelGroupID, value); }
        }

        public virtual string PersonnelGroupName
        {
            get { return base.GetString(ColumnNames.PersonnelGroupName); }
            set { base.SetString(ColumnNames.PersonnelGroupName, value); }
        }

        /// <summary>
        /// Read and written as a plain int through GetInt/SetInt. This class does not check that
        /// the value names an existing group.
        /// </summary>
        public virtual int ParentPersonnelGroup_ID
        {
            get { return base.GetInt(ColumnNames.ParentPersonnelGroup_ID); }
            set { base.SetInt(ColumnNames.ParentPersonnelGroup_ID, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The s_ properties expose the same three columns as text. Parsing and formatting are left
        /// to GetColumnAsString and SetColumnFromString.
        /// </summary>
        public virtual string s_PersonnelGroupID
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelGroupID); }
            set { base.SetColumnFromString(ColumnNames.PersonnelGroupID, value); }
        }

        public virtual string s_PersonnelGroupName
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelGroupName); }
            set { base.SetColumnFromString(ColumnNames.PersonnelGroupName, value); }
        }

        public virtual string s_ParentPersonnelGroup_ID
        {
            get { return base.GetColumnAsString(ColumnNames.ParentPersonnelGroup_ID); }
            set { base.SetColumnFromString(ColumnNames.ParentPersonnelGroup_ID, value); }
        }
        #endregion

        #region Where Clause
        private WhereClause whereClause;
        /// <summary>
        /// Builds the WhereClause on first read and returns that same instance afterwards, so
        /// repeated accesses all filter through one object.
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

            /// <summary>
            /// GetWhereParameter is asked for this column on each read. Nothing is cached here.
            /// </summary>
            public WhereParameter PersonnelGroupID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelGroupID); }
            }

            public WhereParameter PersonnelGroupName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelGroupName); }
            }

            public WhereParameter ParentPersonnelGroup_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ParentPersonnelGroup_ID); }
            }

            /// <summary>
            /// Each property calls NewWhereParameter instead of GetWhereParameter, so each read
            /// requests a new parameter for the column.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter PersonnelGroupID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelGroupID); }
                }

                public WhereParameter PersonnelGroupName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelGroupName); }
                }

                public WhereParameter ParentPersonnelGroup_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ParentPersonnelGroup_ID); }
                }
            }
        }
        #endregion
    }
}
