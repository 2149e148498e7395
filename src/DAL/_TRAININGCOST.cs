/*
 * Maps the TRAININGCOST source onto an abstract BusinessEntity. Its columns cover transcript,
 * person, group, course, session times, hours, status and costs. Column names live once in
 * ColumnNames, and each typed property and its s_ string twin read and write the same column
 * through the base class. Where and, behind it, TearOff are each built on first use and then
 * reused. A caller reaches a column condition as entity.Where.COLUMN or
 * entity.Where.TearOff.COLUMN, and both fetch their parameter from the entity's Query at the time
 * of the call.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _TRAININGCOST : BusinessEntity
    {
        /// <summary>
        /// Unlike _SCHEMAVERSION, passes null as the second base argument, so only the table name
        /// is handed to the base constructor.
        /// </summary>
        public _TRAININGCOST() : base("TRAININGCOST", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Seventeen constants whose values equal their identifiers; every accessor and where
        /// parameter below uses them as keys, so a value changed here moves all of them at once.
        /// Ids here are spelled without underscores (COURSEID, COURSECATEGORYID), unlike COURSE_ID
        /// and COURSECATEGORY_ID in the TRANSCRIPTTRAINERVIEW class.
        /// </summary>
        public class ColumnNames
        {
            public const string TRANSCRIPTID = "TRANSCRIPTID";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string COURSEID = "COURSEID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSECATEGORYID = "COURSECATEGORYID";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            public const string HOURS = "HOURS";
            public const string STATUSVALUE = "STATUSVALUE";
            public const string STATUS = "STATUS";
            public const string STUDENTCOST = "STUDENTCOST";
            public const string FIXEDCOST = "FIXEDCOST";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each typed property hands its ColumnNames constant to the base pair matching its CLR
        /// type: GetInt/SetInt for ids and STATUSVALUE, GetString/SetString for names, titles and
        /// STATUS, GetDateTime/SetDateTime for the two times, GetDecimal/SetDecimal for hours and
        /// costs.
        /// </summary>
        public virtual int TRANSCRIPTID
        {
            get { return base.GetInt(ColumnNames.TRANSCRIPTID); }
            set { base.SetInt(ColumnNames.TRANSCRIPTID, value); }
        }

        public virtual int CLASSSESSIONID
        {
            get { return base.GetInt(ColumnNames.CLASSSESSIONID); }
            set { base.SetInt(ColumnNames.CLASSSESSIONID, value); }
        }

        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        /// <summary>
        /// DISPLAYNAME sits beside PERSONNELID as a separate column; setting one here leaves the
        /// other unchanged.
        /// </summary>
        public virtual string DISPLAYNAME
        {
            get { return base.GetString(ColumnNames.DISPLAYNAME); }
            set { base.SetString(ColumnNames.DISPLAYNAME, value); }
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

        public virtual int COURSECATEGORYID
        {
            get { return base.GetInt(ColumnNames.COURSECATEGORYID); }
            set { base.SetInt(ColumnNames.COURSECATEGORYID, value); }
        }

        /// <summary>
        /// STARTDATETIME and ENDDATETIME are read and written independently; nothing in this class
        /// relates them to each other or to HOURS.
        /// </summary>
        public virtual DateTime STARTDATETIME
        {
            get { return base.GetDateTime(ColumnNames.STARTDATETIME); }
            set { base.SetDateTime(ColumnNames.STARTDATETIME, value); }
        }

        public virtual DateTime ENDDATETIME
        {
            get { return base.GetDateTime(ColumnNames.ENDDATETIME); }
            set { base.SetDateTime(ColumnNames.ENDDATETIME, value); }
        }

        /// <summary>
        /// HOURS and both cost columns use decimal. The class only stores STUDENTCOST and FIXEDCOST
        /// and computes no total from them.
        /// </summary>
        public virtual decimal HOURS
        {
            get { return base.GetDecimal(ColumnNames.HOURS); }
            set { base.SetDecimal(ColumnNames.HOURS, value); }
        }

        /// <summary>
        /// STATUSVALUE (int) and STATUS (string) are two columns held independently; writing one
        /// through these setters does not touch the other.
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

        public virtual decimal STUDENTCOST
        {
            get { return base.GetDecimal(ColumnNames.STUDENTCOST); }
            set { base.SetDecimal(ColumnNames.STUDENTCOST, value); }
        }

        public virtual decimal FIXEDCOST
        {
            get { return base.GetDecimal(ColumnNames.FIXEDCOST); }
            set { base.SetDecimal(ColumnNames.FIXEDCOST, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Each s_ property keys the same column as its typed twin but goes through
        /// GetColumnAsString and SetColumnFromString. For example, writing s_HOURS changes the
        /// column that HOURS then reads through GetDecimal.
        /// </summary>
        public virtual string s_TRANSCRIPTID
        {
            get { return base.GetColumnAsString(ColumnNames.TRANSCRIPTID); }
            set { base.SetColumnFromString(ColumnNames.TRANSCRIPTID, value); }
        }

        public virtual string s_CLASSSESSIONID
        {
            get { return base.GetColumnAsString(ColumnNames.CLASSSESSIONID); }
            set { base.SetColumnFromString(ColumnNames.CLASSSESSIONID, value); }
        }

        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        /// <summary>
        /// Even for columns already typed as string, such as DISPLAYNAME, the twin goes through the
        /// string-conversion methods rather than GetString and SetString.
        /// </summary>
        public virtual string s_DISPLAYNAME
        {
            get { return base.GetColumnAsString(ColumnNames.DISPLAYNAME); }
            set { base.SetColumnFromString(ColumnNames.DISPLAYNAME, value); }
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

        public virtual string s_COURSECATEGORYID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSECATEGORYID); }
            set { base.SetColumnFromString(ColumnNames.COURSECATEGORYID, value); }
        }

        public virtual string s_STARTDATETIME
        {
            get { return base.GetColumnAsString(ColumnNames.STARTDATETIME); }
            set { base.SetColumnFromString(ColumnNames.STARTDATETIME, value); }
        }

        public virtual string s_ENDDATETIME
        {
            get { return base.GetColumnAsString(ColumnNames.ENDDATETIME); }
            set { base.SetColumnFromString(ColumnNames.ENDDATETIME, value); }
        }

        /// <summary>
        /// s_HOURS, s_STUDENTCOST and s_FIXEDCOST are this class's only text route to its decimal
        /// columns, and the conversion itself happens in the base class.
        /// </summary>
        public virtual string s_HOURS
        {
            get { return base.GetColumnAsString(ColumnNames.HOURS); }
            set { base.SetColumnFromString(ColumnNames.HOURS, value); }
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

        public virtual string s_STUDENTCOST
        {
            get { return base.GetColumnAsString(ColumnNames.STUDENTCOST); }
            set { base.SetColumnFromString(ColumnNames.STUDENTCOST, value); }
        }

        public virtual string s_FIXEDCOST
        {
            get { return base.GetColumnAsString(ColumnNames.FIXEDCOST); }
            set { base.SetColumnFromString(ColumnNames.FIXEDCOST, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Stays null until Where is first read, then holds the one WhereClause built for this
        /// entity.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Hands this entity to the WhereClause, so every parameter it returns comes from this
        /// entity's Query.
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
        /// Accepts any BusinessEntity, but ColumnNames inside it resolves to
        /// _TRAININGCOST.ColumnNames, so its properties name only this class's columns.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Filled by the TearOff getter on first access and then reused for the life of this
            /// WhereClause.
            /// </summary>
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// The cached TearOffWhereParameter keeps only the entity reference, so reusing it
            /// carries no parameter state from one call to the next.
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
            /// Each property reads entity.Query at call time and asks GetWhereParameter for its
            /// column; nothing is stored in WhereClause, so the result is whatever the Query
            /// returns for that name.
            /// </summary>
            public WhereParameter TRANSCRIPTID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRANSCRIPTID); }
            }

            public WhereParameter CLASSSESSIONID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CLASSSESSIONID); }
            }

            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter DISPLAYNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DISPLAYNAME); }
            }

            public WhereParameter PERSONNELGROUPID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPID); }
            }

            public WhereParameter PERSONNELGROUPNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
            }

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

            public WhereParameter COURSECATEGORYID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSECATEGORYID); }
            }

            public WhereParameter STARTDATETIME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STARTDATETIME); }
            }

            public WhereParameter ENDDATETIME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ENDDATETIME); }
            }

            public WhereParameter HOURS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.HOURS); }
            }

            public WhereParameter STATUSVALUE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUSVALUE); }
            }

            public WhereParameter STATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS); }
            }

            /// <summary>
            /// Cost conditions use the same ColumnNames keys as the STUDENTCOST and FIXEDCOST
            /// properties, so filtering and value access stay tied to one column name.
            /// </summary>
            public WhereParameter STUDENTCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STUDENTCOST); }
            }

            public WhereParameter FIXEDCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FIXEDCOST); }
            }

            /// <summary>
            /// Mirrors WhereClause column for column, but each property asks entity.Query through
            /// NewWhereParameter instead of GetWhereParameter, and repeats that call on every
            /// access.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Reading this property twice makes two NewWhereParameter calls for TRANSCRIPTID,
                /// so keep the returned object when working on one parameter.
                /// </summary>
                public WhereParameter TRANSCRIPTID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRANSCRIPTID); }
                }

                public WhereParameter CLASSSESSIONID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CLASSSESSIONID); }
                }

                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter DISPLAYNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DISPLAYNAME); }
                }

                public WhereParameter PERSONNELGROUPID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPID); }
                }

                public WhereParameter PERSONNELGROUPNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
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

                public WhereParameter COURSECATEGORYID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSECATEGORYID); }
                }

                public WhereParameter STARTDATETIME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STARTDATETIME); }
                }

                public WhereParameter ENDDATETIME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ENDDATETIME); }
                }

                public WhereParameter HOURS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.HOURS); }
                }

                public WhereParameter STATUSVALUE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUSVALUE); }
                }

                public WhereParameter STATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS); }
                }

                public WhereParameter STUDENTCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STUDENTCOST); }
                }

                /// <summary>
                /// Last tear-off column. A column added to ColumnNames needs a property here, in
                /// WhereClause and in both property regions before it can be reached through this
                /// class.
                /// </summary>
                public WhereParameter FIXEDCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FIXEDCOST); }
                }
            }
        }
        #endregion
    }
}
