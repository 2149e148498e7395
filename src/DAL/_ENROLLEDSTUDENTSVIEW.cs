/*
 * Maps the ENROLLEDSTUDENTSVIEW data source for the dOOdads layer. Unlike the table entities, it
 * passes null instead of a key column name to the base. Eighteen upper-case column names cover
 * ids, personnel details, contact addresses, status, completion date, score, cost and notes. Each
 * column has a typed property, an s_ text property, and two filter accessors. One accessor is on
 * WhereClause, using Query.GetWhereParameter; the other is on TearOffWhereParameter, using
 * Query.NewWhereParameter. All of them store and read through the base row and the entity's Query.
 * The WhereClause and its TearOff helper are created once per entity on first access.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so a subclass is needed before use. Every column property is virtual and may be
    /// overridden there.
    /// </summary>
    public abstract class _ENROLLEDSTUDENTSVIEW : BusinessEntity
    {
        /// <summary>
        /// Passes the view name and null where the table entities pass a key column name. No column
        /// of this class is named to the base as a key, so any key-based base behaviour has no
        /// column to work with here.
        /// </summary>
        public _ENROLLEDSTUDENTSVIEW() : base("ENROLLEDSTUDENTSVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Eighteen column-name constants, written in upper case. Each is passed verbatim to the
        /// base, so changing the case or spelling of one changes the column name every member of
        /// that column asks for.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// TRANSCRIPTID is an ordinary int column here; it is not handed to the base as a key.
            /// </summary>
            public const string TRANSCRIPTID = "TRANSCRIPTID";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            /// <summary>
            /// PERSONNELID and CLASSSESSIONID are plain ints. This class does not check them
            /// against any other table.
            /// </summary>
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string PERSONNELSTATUSID = "PERSONNELSTATUSID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELJOBROLES = "PERSONNELJOBROLES";
            public const string EMAILADDRESS = "EMAILADDRESS";
            /// <summary>
            /// Stored as a string like EMAILADDRESS. No address format is checked anywhere in this
            /// class.
            /// </summary>
            public const string SUPERVISOREMAILADDRESS = "SUPERVISOREMAILADDRESS";
            /// <summary>
            /// STATUSVALUE (int) and STATUS (string) are separate columns. Setting one does not
            /// change the other.
            /// </summary>
            public const string STATUSVALUE = "STATUSVALUE";
            public const string STATUS = "STATUS";
            /// <summary>
            /// Mapped to DateTime and read through GetDateTime.
            /// </summary>
            public const string COMPLETIONDATE = "COMPLETIONDATE";
            /// <summary>
            /// SCORE and STUDENTCOST are both decimal, read and written through GetDecimal and
            /// SetDecimal.
            /// </summary>
            public const string SCORE = "SCORE";
            public const string STUDENTCOST = "STUDENTCOST";
            public const string NOTES = "NOTES";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed access to the view's columns. The setters only call the base Set methods; this
        /// class itself holds no save logic.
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
        /// DISPLAYNAME, FIRSTNAME and LASTNAME are three independent columns. DISPLAYNAME is not
        /// built from the other two anywhere in this class.
        /// </summary>
        public virtual string DISPLAYNAME
        {
            get { return base.GetString(ColumnNames.DISPLAYNAME); }
            set { base.SetString(ColumnNames.DISPLAYNAME, value); }
        }

        public virtual string FIRSTNAME
        {
            get { return base.GetString(ColumnNames.FIRSTNAME); }
            set { base.SetString(ColumnNames.FIRSTNAME, value); }
        }

        public virtual string LASTNAME
        {
            get { return base.GetString(ColumnNames.LASTNAME); }
            set { base.SetString(ColumnNames.LASTNAME, value); }
        }

        public virtual string PERSONNELBARCODE
        {
            get { return base.GetString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetString(ColumnNames.PERSONNELBARCODE, value); }
        }

        /// <summary>
        /// An int status id for the person, distinct from the STATUSVALUE column further down.
        /// </summary>
        public virtual int PERSONNELSTATUSID
        {
            get { return base.GetInt(ColumnNames.PERSONNELSTATUSID); }
            set { base.SetInt(ColumnNames.PERSONNELSTATUSID, value); }
        }

        public virtual string PERSONNELGROUPNAME
        {
            get { return base.GetString(ColumnNames.PERSONNELGROUPNAME); }
            set { base.SetString(ColumnNames.PERSONNELGROUPNAME, value); }
        }

        /// <summary>
        /// A single string column. If it holds several roles, this class does not split them.
        /// </summary>
        public virtual string PERSONNELJOBROLES
        {
            get { return base.GetString(ColumnNames.PERSONNELJOBROLES); }
            set { base.SetString(ColumnNames.PERSONNELJOBROLES, value); }
        }

        public virtual string EMAILADDRESS
        {
            get { return base.GetString(ColumnNames.EMAILADDRESS); }
            set { base.SetString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string SUPERVISOREMAILADDRESS
        {
            get { return base.GetString(ColumnNames.SUPERVISOREMAILADDRESS); }
            set { base.SetString(ColumnNames.SUPERVISOREMAILADDRESS, value); }
        }

        /// <summary>
        /// Int form of the status, read through GetInt. Its text partner STATUS is a separate
        /// property and column.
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
        /// Read through GetDateTime as a DateTime value. Whatever the base returns for an empty
        /// column applies here too.
        /// </summary>
        public virtual DateTime COMPLETIONDATE
        {
            get { return base.GetDateTime(ColumnNames.COMPLETIONDATE); }
            set { base.SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        }

        /// <summary>
        /// Decimal keeps a score such as 87.5 exact.
        /// </summary>
        public virtual decimal SCORE
        {
            get { return base.GetDecimal(ColumnNames.SCORE); }
            set { base.SetDecimal(ColumnNames.SCORE, value); }
        }

        /// <summary>
        /// Same decimal path as SCORE, but under its own column constant.
        /// </summary>
        public virtual decimal STUDENTCOST
        {
            get { return base.GetDecimal(ColumnNames.STUDENTCOST); }
            set { base.SetDecimal(ColumnNames.STUDENTCOST, value); }
        }

        /// <summary>
        /// Free-text notes column, read and written through GetString and SetString.
        /// </summary>
        public virtual string NOTES
        {
            get { return base.GetString(ColumnNames.NOTES); }
            set { base.SetString(ColumnNames.NOTES, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text view of each column, through GetColumnAsString and SetColumnFromString. Each shares
        /// storage with the typed property of the same column, so writes through either are seen by
        /// both.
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

        public virtual string s_DISPLAYNAME
        {
            get { return base.GetColumnAsString(ColumnNames.DISPLAYNAME); }
            set { base.SetColumnFromString(ColumnNames.DISPLAYNAME, value); }
        }

        public virtual string s_FIRSTNAME
        {
            get { return base.GetColumnAsString(ColumnNames.FIRSTNAME); }
            set { base.SetColumnFromString(ColumnNames.FIRSTNAME, value); }
        }

        public virtual string s_LASTNAME
        {
            get { return base.GetColumnAsString(ColumnNames.LASTNAME); }
            set { base.SetColumnFromString(ColumnNames.LASTNAME, value); }
        }

        public virtual string s_PERSONNELBARCODE
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELBARCODE, value); }
        }

        public virtual string s_PERSONNELSTATUSID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELSTATUSID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELSTATUSID, value); }
        }

        public virtual string s_PERSONNELGROUPNAME
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELGROUPNAME); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELGROUPNAME, value); }
        }

        public virtual string s_PERSONNELJOBROLES
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELJOBROLES); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELJOBROLES, value); }
        }

        public virtual string s_EMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.EMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string s_SUPERVISOREMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISOREMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISOREMAILADDRESS, value); }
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

        /// <summary>
        /// Text form of COMPLETIONDATE. Parsing and formatting of the date text are done by the
        /// base, not here.
        /// </summary>
        public virtual string s_COMPLETIONDATE
        {
            get { return base.GetColumnAsString(ColumnNames.COMPLETIONDATE); }
            set { base.SetColumnFromString(ColumnNames.COMPLETIONDATE, value); }
        }

        /// <summary>
        /// Text form of the decimal SCORE column. A value set here is read back as a decimal by
        /// SCORE.
        /// </summary>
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

        public virtual string s_NOTES
        {
            get { return base.GetColumnAsString(ColumnNames.NOTES); }
            set { base.SetColumnFromString(ColumnNames.NOTES, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read; then it holds the one WhereClause for this entity.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // Creates the helper only on the first read; later reads reuse it. There is no
                // lock around this check.
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Nested in _ENROLLEDSTUDENTSVIEW, so ColumnNames inside it means this view's upper-case
        /// constants. Each accessor asks the stored entity's Query for a parameter.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            /// <summary>
            /// Holds only the entity reference. Every accessor goes through entity.Query at the
            /// time it is read.
            /// </summary>
            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Built on first read and kept in tearOff, so the same TearOffWhereParameter is
            /// returned for this WhereClause each time.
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
            /// Each read calls Query.GetWhereParameter with the column constant. Nothing is cached
            /// in this class.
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

            public WhereParameter FIRSTNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FIRSTNAME); }
            }

            public WhereParameter LASTNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LASTNAME); }
            }

            public WhereParameter PERSONNELBARCODE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELBARCODE); }
            }

            public WhereParameter PERSONNELSTATUSID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELSTATUSID); }
            }

            public WhereParameter PERSONNELGROUPNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
            }

            public WhereParameter PERSONNELJOBROLES
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELJOBROLES); }
            }

            public WhereParameter EMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EMAILADDRESS); }
            }

            public WhereParameter SUPERVISOREMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISOREMAILADDRESS); }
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
            /// Filter accessor for the DateTime column. How the comparison value is applied is
            /// decided by Query.
            /// </summary>
            public WhereParameter COMPLETIONDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COMPLETIONDATE); }
            }

            /// <summary>
            /// Filter accessor for the decimal SCORE column, going through the same
            /// GetWhereParameter call as the others.
            /// </summary>
            public WhereParameter SCORE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SCORE); }
            }

            public WhereParameter STUDENTCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STUDENTCOST); }
            }

            public WhereParameter NOTES
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.NOTES); }
            }

            /// <summary>
            /// Mirrors the accessors of WhereClause but calls Query.NewWhereParameter on each read.
            /// Keep each accessor on the method it already calls, since the two Query methods are
            /// distinct.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Each read calls NewWhereParameter again; this class stores nothing it returns.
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

                public WhereParameter FIRSTNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FIRSTNAME); }
                }

                public WhereParameter LASTNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LASTNAME); }
                }

                public WhereParameter PERSONNELBARCODE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELBARCODE); }
                }

                public WhereParameter PERSONNELSTATUSID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELSTATUSID); }
                }

                public WhereParameter PERSONNELGROUPNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELGROUPNAME); }
                }

                public WhereParameter PERSONNELJOBROLES
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELJOBROLES); }
                }

                public WhereParameter EMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EMAILADDRESS); }
                }

                public WhereParameter SUPERVISOREMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISOREMAILADDRESS); }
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
                /// The last column's accessor. A new column needs a constant, a typed property, an
                /// s_ property and an accessor in both filter classes.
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
