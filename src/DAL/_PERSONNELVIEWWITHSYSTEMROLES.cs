/*
 * Maps the PERSONNELVIEWWITHSYSTEMROLES view onto a dOOdads BusinessEntity. Each row gives
 * personnel identity, login name, group, a text column of job role ids, and one system role id and
 * name. Typed properties and s_ text properties reach the entity's current row through base
 * helpers keyed by ColumnNames. Where gives one cached WhereClause per entity that fetches the
 * Query's shared parameter for each column. Its TearOff gives a cached helper that creates an
 * unshared parameter on each read. The class is abstract, so it is used through a subclass.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract: the ten column accessors, their s_ forms and the Where builder reach callers
    /// through a derived type.
    /// </summary>
    public abstract class _PERSONNELVIEWWITHSYSTEMROLES : BusinessEntity
    {
        /// <summary>
        /// The only place the view is named; the name and a null second argument go to
        /// BusinessEntity.
        /// </summary>
        public _PERSONNELVIEWWITHSYSTEMROLES() : base("PERSONNELVIEWWITHSYSTEMROLES", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Ten column keys, used by the typed and s_ properties and by both filter builders, so
        /// they must stay in step with the view's columns.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string LOGINNAME = "LOGINNAME";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
            public const string SYSTEMROLEID = "SYSTEMROLEID";
            public const string SYSTEMROLENAME = "SYSTEMROLENAME";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed accessors on the current row: PERSONNELID, PERSONNELGROUPID and SYSTEMROLEID go
        /// through GetInt/SetInt, and the other seven through GetString/SetString.
        /// </summary>
        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        public virtual string DISPLAYNAME
        {
            get { return base.GetString(ColumnNames.DISPLAYNAME); }
            set { base.SetString(ColumnNames.DISPLAYNAME, value); }
        }

        public virtual string PERSONNELBARCODE
        {
            get { return base.GetString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetString(ColumnNames.PERSONNELBARCODE, value); }
        }

        /// <summary>
        /// LOGINNAME is plain text; this class does no lookup or checking of it.
        /// </summary>
        public virtual string LOGINNAME
        {
            get { return base.GetString(ColumnNames.LOGINNAME); }
            set { base.SetString(ColumnNames.LOGINNAME, value); }
        }

        public virtual string PERSONNELSTATUS
        {
            get { return base.GetString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetString(ColumnNames.PERSONNELSTATUS, value); }
        }

        public virtual int PERSONNELGROUPID
        {
            get { return base.GetInt(ColumnNames.PERSONNELGROUPID); }
            set { base.SetInt(ColumnNames.PERSONNELGROUPID, value); }
        }

        public virtual string PERSONNELGROUPNAME
        {
            get { return base.GetString(ColumnNames.PERSONNELGROUPNAME); }
            set { base.SetString(ColumnNames.PERSONNELGROUPNAME, value); }
        }

        /// <summary>
        /// PERSONNELJOBROLEIDS is typed as string, not int, so the base helpers handle it as one
        /// text value and no per-id conversion happens here.
        /// </summary>
        public virtual string PERSONNELJOBROLEIDS
        {
            get { return base.GetString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }

        /// <summary>
        /// SYSTEMROLEID is the one role column read as int; SYSTEMROLENAME next to it is text.
        /// </summary>
        public virtual int SYSTEMROLEID
        {
            get { return base.GetInt(ColumnNames.SYSTEMROLEID); }
            set { base.SetInt(ColumnNames.SYSTEMROLEID, value); }
        }

        public virtual string SYSTEMROLENAME
        {
            get { return base.GetString(ColumnNames.SYSTEMROLENAME); }
            set { base.SetString(ColumnNames.SYSTEMROLENAME, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text forms via GetColumnAsString/SetColumnFromString, which convert to and from each
        /// column's stored type; e.g. assigning "3" to s_SYSTEMROLEID sets the int SYSTEMROLEID
        /// column.
        /// </summary>
        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        public virtual string s_DISPLAYNAME
        {
            get { return base.GetColumnAsString(ColumnNames.DISPLAYNAME); }
            set { base.SetColumnFromString(ColumnNames.DISPLAYNAME, value); }
        }

        public virtual string s_PERSONNELBARCODE
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELBARCODE, value); }
        }

        public virtual string s_LOGINNAME
        {
            get { return base.GetColumnAsString(ColumnNames.LOGINNAME); }
            set { base.SetColumnFromString(ColumnNames.LOGINNAME, value); }
        }

        public virtual string s_PERSONNELSTATUS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELSTATUS, value); }
        }

        public virtual string s_PERSONNELGROUPID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELGROUPID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELGROUPID, value); }
        }

        public virtual string s_PERSONNELGROUPNAME
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELGROUPNAME); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELGROUPNAME, value); }
        }

        /// <summary>
        /// PERSONNELJOBROLEIDS is already a string column, so this text form and the typed property
        /// address the same text value.
        /// </summary>
        public virtual string s_PERSONNELJOBROLEIDS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }

        public virtual string s_SYSTEMROLEID
        {
            get { return base.GetColumnAsString(ColumnNames.SYSTEMROLEID); }
            set { base.SetColumnFromString(ColumnNames.SYSTEMROLEID, value); }
        }

        public virtual string s_SYSTEMROLENAME
        {
            get { return base.GetColumnAsString(ColumnNames.SYSTEMROLENAME); }
            set { base.SetColumnFromString(ColumnNames.SYSTEMROLENAME, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read, then holds this entity's only WhereClause.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// The first read creates the WhereClause for this entity and later reads return it,
        /// keeping all Where filters on one Query.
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
        /// Filter builder over one entity: it holds the entity and a cached TearOff, and hands out
        /// WhereParameter objects that live on the entity's Query.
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
            /// Created on first use, then kept for this WhereClause.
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
            /// Each property asks GetWhereParameter for its column, which returns the same
            /// parameter per column, so only one condition per column can be set through here.
            /// </summary>
            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter DISPLAYNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DISPLAYNAME); }
            }

            public WhereParameter PERSONNELBARCODE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELBARCODE); }
            }

            public WhereParameter LOGINNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LOGINNAME); }
            }

            public WhereParameter PERSONNELSTATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELSTATUS); }
            }

            public WhereParameter PERSONNELGROUPID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPID); }
            }

            public WhereParameter PERSONNELGROUPNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
            }

            public WhereParameter PERSONNELJOBROLEIDS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELJOBROLEIDS); }
            }

            /// <summary>
            /// SYSTEMROLEID filters work on the int column; set it together with Where.PERSONNELID
            /// on the same entity to narrow a query by both.
            /// </summary>
            public WhereParameter SYSTEMROLEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SYSTEMROLEID); }
            }

            public WhereParameter SYSTEMROLENAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SYSTEMROLENAME); }
            }

            /// <summary>
            /// Each property calls NewWhereParameter, so every read yields a separate parameter,
            /// which allows two conditions on one column, such as two SYSTEMROLEID values. Nothing
            /// here attaches them to the Query, so the caller adds each one.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Keep the reference returned here while setting value and operator, since another
                /// read builds a different parameter.
                /// </summary>
                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter DISPLAYNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DISPLAYNAME); }
                }

                public WhereParameter PERSONNELBARCODE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELBARCODE); }
                }

                public WhereParameter LOGINNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LOGINNAME); }
                }

                public WhereParameter PERSONNELSTATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELSTATUS); }
                }

                public WhereParameter PERSONNELGROUPID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPID); }
                }

                public WhereParameter PERSONNELGROUPNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
                }

                public WhereParameter PERSONNELJOBROLEIDS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELJOBROLEIDS); }
                }

                public WhereParameter SYSTEMROLEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SYSTEMROLEID); }
                }

                /// <summary>
                /// Like the other nine, returns a fresh parameter on each read.
                /// </summary>
                public WhereParameter SYSTEMROLENAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SYSTEMROLENAME); }
                }
            }
        }
        #endregion
    }
}
