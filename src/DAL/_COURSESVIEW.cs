/*
 * Maps the rows of the COURSESVIEW source onto typed and string properties through the dOOdads
 * BusinessEntity base, and builds WHERE conditions for queries against it. Each property passes a
 * name from ColumnNames to the base class, so one string constant decides which column a typed
 * getter, its s_ twin and its where parameter all address. The Where property hands out one cached
 * WhereClause per entity. Its column properties get parameters from the entity's Query, while its
 * TearOff object asks the Query for a new parameter on every read. A derived class supplies the
 * loading and saving on top of these members.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is only used through a derived class. All the column access below goes
    /// through the protected helpers of BusinessEntity rather than fields of its own.
    /// </summary>
    public abstract class _COURSESVIEW : BusinessEntity
    {
        /// <summary>
        /// Passes the view name and null to the base, where the other entities pass their ID
        /// column, so no key column is named for this entity.
        /// </summary>
        public _COURSESVIEW() : base("COURSESVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Holds the column names as constants. Each string is the exact value handed to the base
        /// getters, setters and where-parameter lookups, so changing a constant's value moves every
        /// one of those accesses to another column at once. The typed, string and where members
        /// below all use these names.
        /// </summary>
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string CATEGORYNAME = "CATEGORYNAME";
            public const string STATUS_ID = "STATUS_ID";
            public const string STATUS = "STATUS";
            public const string DEFAULTTRAINER_ID = "DEFAULTTRAINER_ID";
            public const string DEFAULTTRAINER = "DEFAULTTRAINER";
            public const string DEFAULTLOCATION_ID = "DEFAULTLOCATION_ID";
            public const string DEFAULTLOCATION = "DEFAULTLOCATION";
            public const string CREDITS = "CREDITS";
            public const string DEFAULTSTUDENTCOST = "DEFAULTSTUDENTCOST";
            public const string DEFAULTFIXEDCOST = "DEFAULTFIXEDCOST";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed accessors read and write the current row through GetInt, GetString, GetDecimal and
        /// GetDateTime on the base, keyed by the matching ColumnNames constant. The property type
        /// here has to suit the column's type in the source. The view carries an ID and a text
        /// column side by side for category, status, default trainer and default location.
        /// </summary>
        public virtual int COURSEID
        {
            get { return base.GetInt(ColumnNames.COURSEID); }
            set { base.SetInt(ColumnNames.COURSEID, value); }
        }

        public virtual string COURSETITLE
        {
            get { return base.GetString(ColumnNames.COURSETITLE); }
            set { base.SetString(ColumnNames.COURSETITLE, value); }
        }

        public virtual string COURSENUMBER
        {
            get { return base.GetString(ColumnNames.COURSENUMBER); }
            set { base.SetString(ColumnNames.COURSENUMBER, value); }
        }

        public virtual int COURSECATEGORY_ID
        {
            get { return base.GetInt(ColumnNames.COURSECATEGORY_ID); }
            set { base.SetInt(ColumnNames.COURSECATEGORY_ID, value); }
        }

        public virtual string CATEGORYNAME
        {
            get { return base.GetString(ColumnNames.CATEGORYNAME); }
            set { base.SetString(ColumnNames.CATEGORYNAME, value); }
        }

        public virtual int STATUS_ID
        {
            get { return base.GetInt(ColumnNames.STATUS_ID); }
            set { base.SetInt(ColumnNames.STATUS_ID, value); }
        }

        public virtual string STATUS
        {
            get { return base.GetString(ColumnNames.STATUS); }
            set { base.SetString(ColumnNames.STATUS, value); }
        }

        public virtual int DEFAULTTRAINER_ID
        {
            get { return base.GetInt(ColumnNames.DEFAULTTRAINER_ID); }
            set { base.SetInt(ColumnNames.DEFAULTTRAINER_ID, value); }
        }

        public virtual string DEFAULTTRAINER
        {
            get { return base.GetString(ColumnNames.DEFAULTTRAINER); }
            set { base.SetString(ColumnNames.DEFAULTTRAINER, value); }
        }

        public virtual int DEFAULTLOCATION_ID
        {
            get { return base.GetInt(ColumnNames.DEFAULTLOCATION_ID); }
            set { base.SetInt(ColumnNames.DEFAULTLOCATION_ID, value); }
        }

        public virtual string DEFAULTLOCATION
        {
            get { return base.GetString(ColumnNames.DEFAULTLOCATION); }
            set { base.SetString(ColumnNames.DEFAULTLOCATION, value); }
        }

        /// <summary>
        /// Typed as string, unlike the numeric ID and cost columns, so callers get credits back as
        /// text and must parse them themselves if they need arithmetic.
        /// </summary>
        public virtual string CREDITS
        {
            get { return base.GetString(ColumnNames.CREDITS); }
            set { base.SetString(ColumnNames.CREDITS, value); }
        }

        /// <summary>
        /// Both cost columns are decimal, so amounts keep their decimal digits instead of going
        /// through a floating-point type.
        /// </summary>
        public virtual decimal DEFAULTSTUDENTCOST
        {
            get { return base.GetDecimal(ColumnNames.DEFAULTSTUDENTCOST); }
            set { base.SetDecimal(ColumnNames.DEFAULTSTUDENTCOST, value); }
        }

        public virtual decimal DEFAULTFIXEDCOST
        {
            get { return base.GetDecimal(ColumnNames.DEFAULTFIXEDCOST); }
            set { base.SetDecimal(ColumnNames.DEFAULTFIXEDCOST, value); }
        }

        /// <summary>
        /// Date columns go through GetDateTime and SetDateTime; any formatting for display is left
        /// to the caller or to the s_ string properties.
        /// </summary>
        public virtual DateTime DATECREATED
        {
            get { return base.GetDateTime(ColumnNames.DATECREATED); }
            set { base.SetDateTime(ColumnNames.DATECREATED, value); }
        }

        public virtual DateTime DATEUPDATED
        {
            get { return base.GetDateTime(ColumnNames.DATEUPDATED); }
            set { base.SetDateTime(ColumnNames.DATEUPDATED, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// String twins of the typed properties. Each one passes the same column name to
        /// GetColumnAsString and SetColumnFromString, so setting s_COURSEID and then reading
        /// COURSEID addresses one column. These properties let text from forms or other string
        /// sources be written to any column without the caller converting the type first.
        /// </summary>
        public virtual string s_COURSEID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEID); }
            set { base.SetColumnFromString(ColumnNames.COURSEID, value); }
        }

        public virtual string s_COURSETITLE
        {
            get { return base.GetColumnAsString(ColumnNames.COURSETITLE); }
            set { base.SetColumnFromString(ColumnNames.COURSETITLE, value); }
        }

        public virtual string s_COURSENUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.COURSENUMBER); }
            set { base.SetColumnFromString(ColumnNames.COURSENUMBER, value); }
        }

        public virtual string s_COURSECATEGORY_ID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSECATEGORY_ID); }
            set { base.SetColumnFromString(ColumnNames.COURSECATEGORY_ID, value); }
        }

        public virtual string s_CATEGORYNAME
        {
            get { return base.GetColumnAsString(ColumnNames.CATEGORYNAME); }
            set { base.SetColumnFromString(ColumnNames.CATEGORYNAME, value); }
        }

        public virtual string s_STATUS_ID
        {
            get { return base.GetColumnAsString(ColumnNames.STATUS_ID); }
            set { base.SetColumnFromString(ColumnNames.STATUS_ID, value); }
        }

        public virtual string s_STATUS
        {
            get { return base.GetColumnAsString(ColumnNames.STATUS); }
            set { base.SetColumnFromString(ColumnNames.STATUS, value); }
        }

        public virtual string s_DEFAULTTRAINER_ID
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTTRAINER_ID); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTTRAINER_ID, value); }
        }

        public virtual string s_DEFAULTTRAINER
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTTRAINER); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTTRAINER, value); }
        }

        public virtual string s_DEFAULTLOCATION_ID
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTLOCATION_ID); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTLOCATION_ID, value); }
        }

        public virtual string s_DEFAULTLOCATION
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTLOCATION); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTLOCATION, value); }
        }

        public virtual string s_CREDITS
        {
            get { return base.GetColumnAsString(ColumnNames.CREDITS); }
            set { base.SetColumnFromString(ColumnNames.CREDITS, value); }
        }

        public virtual string s_DEFAULTSTUDENTCOST
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTSTUDENTCOST); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTSTUDENTCOST, value); }
        }

        public virtual string s_DEFAULTFIXEDCOST
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTFIXEDCOST); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTFIXEDCOST, value); }
        }

        public virtual string s_DATECREATED
        {
            get { return base.GetColumnAsString(ColumnNames.DATECREATED); }
            set { base.SetColumnFromString(ColumnNames.DATECREATED, value); }
        }

        public virtual string s_DATEUPDATED
        {
            get { return base.GetColumnAsString(ColumnNames.DATEUPDATED); }
            set { base.SetColumnFromString(ColumnNames.DATEUPDATED, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Cache for the Where property; it stays null until the first read and is then kept for
        /// the life of this entity.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Creates the WhereClause on first use and returns that same instance afterwards, so every
        /// condition set through it is attached to this entity's Query.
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
        /// Wraps an entity and exposes one WhereParameter property per column. It stores the entity
        /// as BusinessEntity and reaches it only through its Query property, so all conditions land
        /// on that entity's query.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Lazily filled by the TearOff property, like the whereClause field on the entity.
            /// </summary>
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Builds the TearOffWhereParameter once for the wrapped entity and returns it on later
            /// reads.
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
            /// Each property here calls GetWhereParameter with the column name on every read; what
            /// repeated reads of the same column return is decided by the Query, not by this class.
            /// </summary>
            public WhereParameter COURSEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEID); }
            }

            public WhereParameter COURSETITLE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSETITLE); }
            }

            public WhereParameter COURSENUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSENUMBER); }
            }

            public WhereParameter COURSECATEGORY_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSECATEGORY_ID); }
            }

            public WhereParameter CATEGORYNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CATEGORYNAME); }
            }

            public WhereParameter STATUS_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS_ID); }
            }

            public WhereParameter STATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS); }
            }

            public WhereParameter DEFAULTTRAINER_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTTRAINER_ID); }
            }

            public WhereParameter DEFAULTTRAINER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTTRAINER); }
            }

            public WhereParameter DEFAULTLOCATION_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTLOCATION_ID); }
            }

            public WhereParameter DEFAULTLOCATION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTLOCATION); }
            }

            public WhereParameter CREDITS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CREDITS); }
            }

            public WhereParameter DEFAULTSTUDENTCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTSTUDENTCOST); }
            }

            public WhereParameter DEFAULTFIXEDCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTFIXEDCOST); }
            }

            public WhereParameter DATECREATED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DATECREATED); }
            }

            /// <summary>
            /// Last of the per-column where properties; a column added to ColumnNames needs a
            /// property here and one in TearOffWhereParameter before it can be filtered this way.
            /// </summary>
            public WhereParameter DATEUPDATED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DATEUPDATED); }
            }

            /// <summary>
            /// Mirrors the WhereClause column list, but each property calls NewWhereParameter
            /// instead of GetWhereParameter. This gives a caller a fresh parameter for a column on
            /// each read, for example two separate conditions on DATECREATED in one query.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Reading this property twice calls NewWhereParameter twice, so each read yields a
                /// separate parameter object to configure.
                /// </summary>
                public WhereParameter COURSEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEID); }
                }

                public WhereParameter COURSETITLE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSETITLE); }
                }

                public WhereParameter COURSENUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSENUMBER); }
                }

                public WhereParameter COURSECATEGORY_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSECATEGORY_ID); }
                }

                public WhereParameter CATEGORYNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CATEGORYNAME); }
                }

                public WhereParameter STATUS_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS_ID); }
                }

                public WhereParameter STATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS); }
                }

                public WhereParameter DEFAULTTRAINER_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTTRAINER_ID); }
                }

                public WhereParameter DEFAULTTRAINER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTTRAINER); }
                }

                public WhereParameter DEFAULTLOCATION_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTLOCATION_ID); }
                }

                public WhereParameter DEFAULTLOCATION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTLOCATION); }
                }

                public WhereParameter CREDITS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CREDITS); }
                }

                public WhereParameter DEFAULTSTUDENTCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTSTUDENTCOST); }
                }

                public WhereParameter DEFAULTFIXEDCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTFIXEDCOST); }
                }

                public WhereParameter DATECREATED
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DATECREATED); }
                }

                /// <summary>
                /// Ends the tear-off list in the same column order as ColumnNames; keeping the
                /// three lists aligned makes a missing column easy to spot.
                /// </summary>
                public WhereParameter DATEUPDATED
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DATEUPDATED); }
                }
            }
        }
        #endregion
    }
}
