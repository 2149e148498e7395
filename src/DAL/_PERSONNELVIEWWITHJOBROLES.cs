/*
 * Maps the columns of the PERSONNELVIEWWITHJOBROLES view onto a dOOdads BusinessEntity, so callers
 * can read, write and filter personnel rows that carry a job role id and name. The ColumnNames
 * constants are the keys for everything else: each typed property and its s_ twin passes one of
 * them to the base class to reach that column of the entity's current row. Filtering goes through
 * Where, which builds one WhereClause on first use and keeps it. Its properties fetch a column's
 * WhereParameter from the entity's Query, while TearOff hands out fresh parameters. The class is
 * abstract, so it is used through a derived type.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so code works with a subclass, which inherits every accessor below and the Where
    /// builder unless it overrides the virtual properties.
    /// </summary>
    public abstract class _PERSONNELVIEWWITHJOBROLES : BusinessEntity
    {
        /// <summary>
        /// Hands the view name and a null second argument to BusinessEntity. This string is the
        /// only place the view is named in the class, so a renamed view needs a change here only.
        /// </summary>
        public _PERSONNELVIEWWITHJOBROLES() : base("PERSONNELVIEWWITHJOBROLES", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Keys shared by the typed properties, the s_ properties, Where and TearOff. Because all
        /// of them go through these constants, renaming a column in the view means one edit here.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string JOBROLEID = "JOBROLEID";
            public const string JOBROLENAME = "JOBROLENAME";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed accessors: int columns go through GetInt/SetInt and text columns through
        /// GetString/SetString, each keyed by the matching ColumnNames constant. All are virtual,
        /// so a subclass can wrap them.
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
        /// JOBROLEID and JOBROLENAME are the job role pair this view carries next to the personnel
        /// and group columns; the id is read as int and the name as text.
        /// </summary>
        public virtual int JOBROLEID
        {
            get { return base.GetInt(ColumnNames.JOBROLEID); }
            set { base.SetInt(ColumnNames.JOBROLEID, value); }
        }

        public virtual string JOBROLENAME
        {
            get { return base.GetString(ColumnNames.JOBROLENAME); }
            set { base.SetString(ColumnNames.JOBROLENAME, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text forms of the same eight columns. GetColumnAsString and SetColumnFromString convert
        /// between a string and the column's stored type, so a value such as "42" from a form can
        /// be assigned to s_PERSONNELID while PERSONNELID itself stays an int.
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

        public virtual string s_JOBROLEID
        {
            get { return base.GetColumnAsString(ColumnNames.JOBROLEID); }
            set { base.SetColumnFromString(ColumnNames.JOBROLEID, value); }
        }

        public virtual string s_JOBROLENAME
        {
            get { return base.GetColumnAsString(ColumnNames.JOBROLENAME); }
            set { base.SetColumnFromString(ColumnNames.JOBROLENAME, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read; after that it holds the one WhereClause for this entity.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Creates the WhereClause on first access and returns that same object afterwards, so
        /// filters set in separate statements all act on this entity's Query.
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
        /// Wraps one BusinessEntity and exposes a WhereParameter per column. It keeps no filter
        /// state itself; the parameters live on the entity's Query.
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
            /// Built on first read and then cached, like Where, so every TearOff call shares one
            /// TearOffWhereParameter for this entity.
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
            /// GetWhereParameter fetches the column's parameter from the entity's Query, so reading
            /// PERSONNELID twice gives the same filter instead of adding a second condition on that
            /// column.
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

            public WhereParameter JOBROLEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.JOBROLEID); }
            }

            public WhereParameter JOBROLENAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.JOBROLENAME); }
            }

            /// <summary>
            /// Gives parameters from NewWhereParameter instead: each property read makes a separate
            /// WhereParameter, which allows two conditions on one column, such as a lower and an
            /// upper JOBROLEID bound. These are not added to the query here, so the caller must add
            /// each one.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// A new parameter comes back on every read, so hold the returned reference while
                /// setting its value and operator; reading the property again yields a different
                /// object.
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

                public WhereParameter JOBROLEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.JOBROLEID); }
                }

                public WhereParameter JOBROLENAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.JOBROLENAME); }
                }
            }
        }
        #endregion
    }
}
