/*
 * Maps the TRANSCRIPTTRAINERVIEW source onto an abstract BusinessEntity. Its columns pair a
 * transcript and class session with a trainer, a course, session times, hours, a person, a
 * completion date and a score. Each column's name is a constant in ColumnNames, and typed
 * properties and s_ string twins read and write it through the base class. Where, with its
 * TearOff, lends query parameters for those columns from the entity's Query. Where and TearOff are
 * each built on first use and reused afterwards.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _TRANSCRIPTTRAINERVIEW : BusinessEntity
    {
        /// <summary>
        /// Same table-name-plus-null base call as _TRAININGCOST.
        /// </summary>
        public _TRANSCRIPTTRAINERVIEW() : base("TRANSCRIPTTRAINERVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Fifteen constants used as column keys by every accessor below. TRAINER_ID, COURSE_ID and
        /// COURSECATEGORY_ID carry underscores while TRANSCRIPTID, CLASSSESSIONID and PERSONNELID
        /// do not. The two course ids are spelled differently in _TRAININGCOST, so code moving
        /// values between the classes must use each class's own constant.
        /// </summary>
        public class ColumnNames
        {
            public const string TRANSCRIPTID = "TRANSCRIPTID";
            public const string TRAINER_ID = "TRAINER_ID";
            public const string TRAINERNAME = "TRAINERNAME";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            public const string HOURS = "HOURS";
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string COMPLETIONDATE = "COMPLETIONDATE";
            public const string SCORE = "SCORE";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed accessors pick their base pair by CLR type: ints through GetInt/SetInt, names and
        /// course text through GetString/SetString, the three dates through
        /// GetDateTime/SetDateTime, and HOURS and SCORE through GetDecimal/SetDecimal.
        /// </summary>
        public virtual int TRANSCRIPTID
        {
            get { return base.GetInt(ColumnNames.TRANSCRIPTID); }
            set { base.SetInt(ColumnNames.TRANSCRIPTID, value); }
        }

        /// <summary>
        /// TRAINER_ID and TRAINERNAME are separate columns; setting one here leaves the other as it
        /// was.
        /// </summary>
        public virtual int TRAINER_ID
        {
            get { return base.GetInt(ColumnNames.TRAINER_ID); }
            set { base.SetInt(ColumnNames.TRAINER_ID, value); }
        }

        public virtual string TRAINERNAME
        {
            get { return base.GetString(ColumnNames.TRAINERNAME); }
            set { base.SetString(ColumnNames.TRAINERNAME, value); }
        }

        public virtual int CLASSSESSIONID
        {
            get { return base.GetInt(ColumnNames.CLASSSESSIONID); }
            set { base.SetInt(ColumnNames.CLASSSESSIONID, value); }
        }

        public virtual int COURSE_ID
        {
            get { return base.GetInt(ColumnNames.COURSE_ID); }
            set { base.SetInt(ColumnNames.COURSE_ID, value); }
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

        public virtual decimal HOURS
        {
            get { return base.GetDecimal(ColumnNames.HOURS); }
            set { base.SetDecimal(ColumnNames.HOURS, value); }
        }

        /// <summary>
        /// The person columns PERSONNELID and DISPLAYNAME sit in the same row as the trainer
        /// columns but are read and written under their own keys.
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

        /// <summary>
        /// COMPLETIONDATE is a third DateTime column beside STARTDATETIME and ENDDATETIME, read and
        /// written on its own. Because DateTime is a value type, this property itself cannot return
        /// null.
        /// </summary>
        public virtual DateTime COMPLETIONDATE
        {
            get { return base.GetDateTime(ColumnNames.COMPLETIONDATE); }
            set { base.SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        }

        /// <summary>
        /// SCORE is a decimal, so fractional scores pass through the typed property unchanged by
        /// this class.
        /// </summary>
        public virtual decimal SCORE
        {
            get { return base.GetDecimal(ColumnNames.SCORE); }
            set { base.SetDecimal(ColumnNames.SCORE, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Each s_ property keys the same column as its typed twin through
        /// GetColumnAsString/SetColumnFromString; writing s_SCORE, for example, alters what SCORE
        /// then reads.
        /// </summary>
        public virtual string s_TRANSCRIPTID
        {
            get { return base.GetColumnAsString(ColumnNames.TRANSCRIPTID); }
            set { base.SetColumnFromString(ColumnNames.TRANSCRIPTID, value); }
        }

        /// <summary>
        /// Keyed by the underscored TRAINER_ID constant, matching the typed property above.
        /// </summary>
        public virtual string s_TRAINER_ID
        {
            get { return base.GetColumnAsString(ColumnNames.TRAINER_ID); }
            set { base.SetColumnFromString(ColumnNames.TRAINER_ID, value); }
        }

        public virtual string s_TRAINERNAME
        {
            get { return base.GetColumnAsString(ColumnNames.TRAINERNAME); }
            set { base.SetColumnFromString(ColumnNames.TRAINERNAME, value); }
        }

        public virtual string s_CLASSSESSIONID
        {
            get { return base.GetColumnAsString(ColumnNames.CLASSSESSIONID); }
            set { base.SetColumnFromString(ColumnNames.CLASSSESSIONID, value); }
        }

        public virtual string s_COURSE_ID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSE_ID); }
            set { base.SetColumnFromString(ColumnNames.COURSE_ID, value); }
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

        public virtual string s_HOURS
        {
            get { return base.GetColumnAsString(ColumnNames.HOURS); }
            set { base.SetColumnFromString(ColumnNames.HOURS, value); }
        }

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

        /// <summary>
        /// Text twin of COMPLETIONDATE. The conversion between text and DateTime happens in the
        /// base class, not here.
        /// </summary>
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
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read, then holds the one WhereClause for this entity.
        /// </summary>
        private WhereClause whereClause;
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
        /// ColumnNames inside this nested class resolves to _TRANSCRIPTTRAINERVIEW.ColumnNames.
        /// This WhereClause is therefore a separate type from the one in _TRAININGCOST, even though
        /// the shapes match and several column names coincide.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Set by the TearOff getter on its first access and kept for later reads.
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
            /// Resolves entity.Query on every read, so the parameter comes from whatever Query the
            /// entity holds at that moment.
            /// </summary>
            public WhereParameter TRANSCRIPTID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRANSCRIPTID); }
            }

            /// <summary>
            /// Conditions use the same underscored keys as the properties, so Where.TRAINER_ID and
            /// Where.COURSE_ID address the TRAINER_ID and COURSE_ID columns.
            /// </summary>
            public WhereParameter TRAINER_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAINER_ID); }
            }

            public WhereParameter TRAINERNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAINERNAME); }
            }

            public WhereParameter CLASSSESSIONID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CLASSSESSIONID); }
            }

            public WhereParameter COURSE_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSE_ID); }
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

            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter DISPLAYNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DISPLAYNAME); }
            }

            /// <summary>
            /// COMPLETIONDATE and SCORE conditions come from GetWhereParameter like every other
            /// column in this WhereClause.
            /// </summary>
            public WhereParameter COMPLETIONDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COMPLETIONDATE); }
            }

            public WhereParameter SCORE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SCORE); }
            }

            /// <summary>
            /// Same column set as WhereClause, but each getter calls NewWhereParameter, once per
            /// access, rather than GetWhereParameter.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter TRANSCRIPTID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRANSCRIPTID); }
                }

                public WhereParameter TRAINER_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAINER_ID); }
                }

                public WhereParameter TRAINERNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAINERNAME); }
                }

                public WhereParameter CLASSSESSIONID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CLASSSESSIONID); }
                }

                public WhereParameter COURSE_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSE_ID); }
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

                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter DISPLAYNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DISPLAYNAME); }
                }

                public WhereParameter COMPLETIONDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COMPLETIONDATE); }
                }

                /// <summary>
                /// Final tear-off column. A new entry in ColumnNames also has to be added here, in
                /// WhereClause and in both property regions to be usable through this class.
                /// </summary>
                public WhereParameter SCORE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SCORE); }
                }
            }
        }
        #endregion
    }
}
