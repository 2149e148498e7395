/*
 * Exposes a transcript view row as a dOOdads BusinessEntity, with three ways to reach each column:
 * a typed property, a string-converting s_ property, and a where parameter used to filter the
 * entity's query. Each column's members share one constant from the nested ColumnNames class. That
 * constant is the key handed either to the base class getters and setters or to the entity's Query
 * object. Where creates one WhereClause per entity on its first read and reuses it. Each
 * WhereClause column property asks Query for a parameter by column, while its TearOff object asks
 * Query to create new parameters.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used only through a derived type. No field here holds a column value;
    /// every value lives in the BusinessEntity base and is reached by column name.
    /// </summary>
    public abstract class _TRANSCRIPTVIEW : BusinessEntity
    {
        /// <summary>
        /// Passes the view name and null to the base constructor. The template item class passes
        /// its ID column name in this same second position, so this class names no such column to
        /// its base.
        /// </summary>
        public _TRANSCRIPTVIEW() : base("TRANSCRIPTVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Each value equals its constant's name. For any one column, the same string is the key
        /// for its typed property, its s_ property, its Where property and its TearOff property, so
        /// editing a value here moves all four members to another column at once.
        /// </summary>
        public class ColumnNames
        {
            public const string TRANSCRIPTID = "TRANSCRIPTID";
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELDISPLAYNAME = "PERSONNELDISPLAYNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            /// <summary>
            /// Declared as a single string column despite the plural name, and read with GetString
            /// below; nothing in this class splits it into separate IDs.
            /// </summary>
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
            public const string COURSEID = "COURSEID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            /// <summary>
            /// Unlike its neighbours, this key contains an underscore, and the property and
            /// where-parameter names below repeat it exactly.
            /// </summary>
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string STARTDATETIME = "STARTDATETIME";
            /// <summary>
            /// Every member below uses this exact spelling, ENDDTATETIME, so renaming the column
            /// means changing the key and the typed, s_, Where and TearOff members together.
            /// </summary>
            public const string ENDDTATETIME = "ENDDTATETIME";
            public const string HOURS = "HOURS";
            public const string LOCATION = "LOCATION";
            public const string TRAINERNAME = "TRAINERNAME";
            /// <summary>
            /// STATUSVALUE is read as an int and STATUS as a string; they are separate keys, and
            /// nothing in this class keeps the two in step.
            /// </summary>
            public const string STATUSVALUE = "STATUSVALUE";
            public const string STATUS = "STATUS";
            public const string COMPLETIONDATE = "COMPLETIONDATE";
            public const string SCORE = "SCORE";
            public const string STUDENTCOST = "STUDENTCOST";
            public const string NOTES = "NOTES";
        }
        #endregion

        #region Properties
        /// <summary>
        /// The typed accessors delegate straight to the base GetInt and SetInt under the column
        /// key. This class does no conversion or validation, so the base decides what a missing or
        /// null value yields.
        /// </summary>
        public virtual int TRANSCRIPTID
        {
            get { return base.GetInt(ColumnNames.TRANSCRIPTID); }
            set { base.SetInt(ColumnNames.TRANSCRIPTID, value); }
        }

        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        /// <summary>
        /// String columns use GetString and SetString under their key, the same pattern as the int
        /// columns with a different base method.
        /// </summary>
        public virtual string PERSONNELDISPLAYNAME
        {
            get { return base.GetString(ColumnNames.PERSONNELDISPLAYNAME); }
            set { base.SetString(ColumnNames.PERSONNELDISPLAYNAME, value); }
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

        /// <summary>
        /// An int like PERSONNELID, while the group name next to it is a separate string column;
        /// setting one does not change the other.
        /// </summary>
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

        public virtual string PERSONNELJOBROLEIDS
        {
            get { return base.GetString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }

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

        public virtual int CLASSSESSIONID
        {
            get { return base.GetInt(ColumnNames.CLASSSESSIONID); }
            set { base.SetInt(ColumnNames.CLASSSESSIONID, value); }
        }

        public virtual int COURSEVERSION
        {
            get { return base.GetInt(ColumnNames.COURSEVERSION); }
            set { base.SetInt(ColumnNames.COURSEVERSION, value); }
        }

        /// <summary>
        /// Returned as a non-nullable DateTime, so this property cannot hand back null whatever the
        /// base holds for an empty value.
        /// </summary>
        public virtual DateTime STARTDATETIME
        {
            get { return base.GetDateTime(ColumnNames.STARTDATETIME); }
            set { base.SetDateTime(ColumnNames.STARTDATETIME, value); }
        }

        /// <summary>
        /// Same non-nullable DateTime reading as STARTDATETIME. This class does not compare the two
        /// dates or check their order.
        /// </summary>
        public virtual DateTime ENDDTATETIME
        {
            get { return base.GetDateTime(ColumnNames.ENDDTATETIME); }
            set { base.SetDateTime(ColumnNames.ENDDTATETIME, value); }
        }

        /// <summary>
        /// Declared decimal, so a fractional value such as 1.5 hours is held as an exact base-10
        /// number rather than through floating point.
        /// </summary>
        public virtual decimal HOURS
        {
            get { return base.GetDecimal(ColumnNames.HOURS); }
            set { base.SetDecimal(ColumnNames.HOURS, value); }
        }

        public virtual string LOCATION
        {
            get { return base.GetString(ColumnNames.LOCATION); }
            set { base.SetString(ColumnNames.LOCATION, value); }
        }

        public virtual string TRAINERNAME
        {
            get { return base.GetString(ColumnNames.TRAINERNAME); }
            set { base.SetString(ColumnNames.TRAINERNAME, value); }
        }

        /// <summary>
        /// Read as an int through GetInt; the text form of the status lives in the separate STATUS
        /// column.
        /// </summary>
        public virtual int STATUSVALUE
        {
            get { return base.GetInt(ColumnNames.STATUSVALUE); }
            set { base.SetInt(ColumnNames.STATUSVALUE, value); }
        }

        public virtual string STATUS
        {
            get { return base.GetString(ColumnNames.STATUS); }
            set { base.SetString(ColumnNames.STATUS, value); }
        }

        /// <summary>
        /// Non-nullable DateTime like the start and end columns, so a missing completion cannot
        /// come back as null through this property.
        /// </summary>
        public virtual DateTime COMPLETIONDATE
        {
            get { return base.GetDateTime(ColumnNames.COMPLETIONDATE); }
            set { base.SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        }

        /// <summary>
        /// SCORE and STUDENTCOST are both decimal, so a value such as 87.5 or 12.50 keeps its
        /// fractional digits exactly.
        /// </summary>
        public virtual decimal SCORE
        {
            get { return base.GetDecimal(ColumnNames.SCORE); }
            set { base.SetDecimal(ColumnNames.SCORE, value); }
        }

        public virtual decimal STUDENTCOST
        {
            get { return base.GetDecimal(ColumnNames.STUDENTCOST); }
            set { base.SetDecimal(ColumnNames.STUDENTCOST, value); }
        }

        /// <summary>
        /// The last typed property; NOTES is a plain string read with GetString like the other text
        /// columns.
        /// </summary>
        public virtual string NOTES
        {
            get { return base.GetString(ColumnNames.NOTES); }
            set { base.SetString(ColumnNames.NOTES, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The s_ accessors reach the same stored value as the typed property with the same key,
        /// but go through GetColumnAsString and SetColumnFromString. Writing s_TRANSCRIPTID
        /// therefore changes what TRANSCRIPTID returns, and the reverse holds too.
        /// </summary>
        public virtual string s_TRANSCRIPTID
        {
            get { return base.GetColumnAsString(ColumnNames.TRANSCRIPTID); }
            set { base.SetColumnFromString(ColumnNames.TRANSCRIPTID, value); }
        }

        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        /// <summary>
        /// Even for a column the typed property already reads as a string, this pair goes through
        /// the base string-conversion methods rather than GetString and SetString.
        /// </summary>
        public virtual string s_PERSONNELDISPLAYNAME
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELDISPLAYNAME); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELDISPLAYNAME, value); }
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

        public virtual string s_PERSONNELJOBROLEIDS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }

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

        public virtual string s_CLASSSESSIONID
        {
            get { return base.GetColumnAsString(ColumnNames.CLASSSESSIONID); }
            set { base.SetColumnFromString(ColumnNames.CLASSSESSIONID, value); }
        }

        public virtual string s_COURSEVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEVERSION); }
            set { base.SetColumnFromString(ColumnNames.COURSEVERSION, value); }
        }

        /// <summary>
        /// Text form of a DateTime column; any conversion between text and date happens inside the
        /// base SetColumnFromString and GetColumnAsString, not here.
        /// </summary>
        public virtual string s_STARTDATETIME
        {
            get { return base.GetColumnAsString(ColumnNames.STARTDATETIME); }
            set { base.SetColumnFromString(ColumnNames.STARTDATETIME, value); }
        }

        public virtual string s_ENDDTATETIME
        {
            get { return base.GetColumnAsString(ColumnNames.ENDDTATETIME); }
            set { base.SetColumnFromString(ColumnNames.ENDDTATETIME, value); }
        }

        /// <summary>
        /// Text form of the decimal HOURS column, routed through the same base conversion methods
        /// as the other s_ accessors.
        /// </summary>
        public virtual string s_HOURS
        {
            get { return base.GetColumnAsString(ColumnNames.HOURS); }
            set { base.SetColumnFromString(ColumnNames.HOURS, value); }
        }

        public virtual string s_LOCATION
        {
            get { return base.GetColumnAsString(ColumnNames.LOCATION); }
            set { base.SetColumnFromString(ColumnNames.LOCATION, value); }
        }

        public virtual string s_TRAINERNAME
        {
            get { return base.GetColumnAsString(ColumnNames.TRAINERNAME); }
            set { base.SetColumnFromString(ColumnNames.TRAINERNAME, value); }
        }

        public virtual string s_STATUSVALUE
        {
            get { return base.GetColumnAsString(ColumnNames.STATUSVALUE); }
            set { base.SetColumnFromString(ColumnNames.STATUSVALUE, value); }
        }

        public virtual string s_STATUS
        {
            get { return base.GetColumnAsString(ColumnNames.STATUS); }
            set { base.SetColumnFromString(ColumnNames.STATUS, value); }
        }

        public virtual string s_COMPLETIONDATE
        {
            get { return base.GetColumnAsString(ColumnNames.COMPLETIONDATE); }
            set { base.SetColumnFromString(ColumnNames.COMPLETIONDATE, value); }
        }

        public virtual string s_SCORE
        {
            get { return base.GetColumnAsString(ColumnNames.SCORE); }
            set { base.SetColumnFromString(ColumnNames.SCORE, value); }
        }

        public virtual string s_STUDENTCOST
        {
            get { return base.GetColumnAsString(ColumnNames.STUDENTCOST); }
            set { base.SetColumnFromString(ColumnNames.STUDENTCOST, value); }
        }

        /// <summary>
        /// The last s_ accessor; it shares the NOTES key with the typed NOTES property and the two
        /// where-parameter getters.
        /// </summary>
        public virtual string s_NOTES
        {
            get { return base.GetColumnAsString(ColumnNames.NOTES); }
            set { base.SetColumnFromString(ColumnNames.NOTES, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read, then it holds the one clause this entity hands out.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Builds the WhereClause on first access and returns the same instance afterwards.
        /// Repeated Where reads therefore share one clause, and with it one cached TearOff.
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
        /// Holds only the owning entity and a lazily made TearOffWhereParameter. Each column
        /// property goes back to entity.Query on every read, so the clause itself stores no filter
        /// values.
        /// </summary>
        public class WhereClause
        {
            /// <summary>
            /// Typed as BusinessEntity rather than _TRANSCRIPTVIEW; the clause uses it only to
            /// reach Query and to build the tear-off.
            /// </summary>
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Created against the same entity on first use and then reused. Its properties call
            /// NewWhereParameter, while the clause's own properties call GetWhereParameter, so the
            /// two routes reach Query through different methods and are not interchangeable.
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
            /// Calls Query.GetWhereParameter with this column key on every read; what comes back,
            /// and whether repeated reads share one parameter, depends on that method.
            /// </summary>
            public WhereParameter TRANSCRIPTID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRANSCRIPTID); }
            }

            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter PERSONNELDISPLAYNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELDISPLAYNAME); }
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

            public WhereParameter PERSONNELJOBROLEIDS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELJOBROLEIDS); }
            }

            /// <summary>
            /// The same GetWhereParameter call keyed by COURSEID. Every Where property differs only
            /// in the key it passes.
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

            public WhereParameter CLASSSESSIONID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CLASSSESSIONID); }
            }

            public WhereParameter COURSEVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEVERSION); }
            }

            public WhereParameter STARTDATETIME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STARTDATETIME); }
            }

            /// <summary>
            /// Keyed by the ENDDTATETIME spelling, so it matches the typed and s_ members for this
            /// column.
            /// </summary>
            public WhereParameter ENDDTATETIME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ENDDTATETIME); }
            }

            public WhereParameter HOURS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.HOURS); }
            }

            public WhereParameter LOCATION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LOCATION); }
            }

            public WhereParameter TRAINERNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAINERNAME); }
            }

            public WhereParameter STATUSVALUE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUSVALUE); }
            }

            public WhereParameter STATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS); }
            }

            public WhereParameter COMPLETIONDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COMPLETIONDATE); }
            }

            public WhereParameter SCORE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SCORE); }
            }

            public WhereParameter STUDENTCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STUDENTCOST); }
            }

            /// <summary>
            /// The last Where property; the tear-off class below mirrors this full set of columns
            /// through NewWhereParameter.
            /// </summary>
            public WhereParameter NOTES
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.NOTES); }
            }

            /// <summary>
            /// Nested inside WhereClause but holding its own entity reference, passed in by the
            /// TearOff getter; it has no other state.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// The same entity the owning WhereClause holds, so tear-off parameters are created
                /// on that entity's Query.
                /// </summary>
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Calls Query.NewWhereParameter anew on each read, so two reads of this property
                /// are two separate calls and need not return the same object; keep a reference if
                /// one parameter must be configured and reused.
                /// </summary>
                public WhereParameter TRANSCRIPTID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRANSCRIPTID); }
                }

                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter PERSONNELDISPLAYNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELDISPLAYNAME); }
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

                public WhereParameter PERSONNELJOBROLEIDS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELJOBROLEIDS); }
                }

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

                public WhereParameter CLASSSESSIONID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CLASSSESSIONID); }
                }

                public WhereParameter COURSEVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEVERSION); }
                }

                /// <summary>
                /// Keyed by STARTDATETIME like the matching Where property, but it goes through
                /// NewWhereParameter instead of GetWhereParameter.
                /// </summary>
                public WhereParameter STARTDATETIME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STARTDATETIME); }
                }

                public WhereParameter ENDDTATETIME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ENDDTATETIME); }
                }

                public WhereParameter HOURS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.HOURS); }
                }

                public WhereParameter LOCATION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LOCATION); }
                }

                public WhereParameter TRAINERNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAINERNAME); }
                }

                public WhereParameter STATUSVALUE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUSVALUE); }
                }

                public WhereParameter STATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS); }
                }

                public WhereParameter COMPLETIONDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COMPLETIONDATE); }
                }

                public WhereParameter SCORE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SCORE); }
                }

                public WhereParameter STUDENTCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STUDENTCOST); }
                }

                /// <summary>
                /// The last tear-off property; like every property in this class, it creates
                /// through NewWhereParameter on each read.
                /// </summary>
                public WhereParameter NOTES
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.NOTES); }
                }
            }
        }
        #endregion
    }
}
