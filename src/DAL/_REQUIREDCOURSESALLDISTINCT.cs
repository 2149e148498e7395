/*
 * Maps rows of REQUIREDCOURSESALLDISTINCT onto a dOOdads BusinessEntity exposing twenty columns,
 * with no key column given to the base constructor. Every column appears four ways over one
 * ColumnNames constant. There is a typed property over GetInt, GetString, GetBool, GetShort or
 * GetDateTime, and an s_ string property over GetColumnAsString and SetColumnFromString. There are
 * also two WhereParameter properties, one on WhereClause and one on its TearOff. Where is built
 * once per entity on first read and passes the entity itself to the clause, so every parameter
 * comes from that entity's Query. Columns shared with _REQUIREDCOURSES_ALL keep the same names and
 * types here.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _REQUIREDCOURSESALLDISTINCT : BusinessEntity
    {
        /// <summary>
        /// Passes null where _PickListValues passes its key column, so this class names no key to
        /// the base; the first argument is the source name the base works against.
        /// </summary>
        public _REQUIREDCOURSESALLDISTINCT() : base("REQUIREDCOURSESALLDISTINCT", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Twenty constants, one per column. Each is the key shared by four members: the typed
        /// property, the s_ property, the Where parameter and the TearOff parameter. Editing one
        /// constant therefore moves all four of those members to another column name together.
        /// </summary>
        public class ColumnNames
        {
            public const string TRAININGTEMPLATEITEMID = "TRAININGTEMPLATEITEMID";
            public const string TEMPLATETYPE_ID = "TEMPLATETYPE_ID";
            public const string REQTYPE = "REQTYPE";
            public const string REQID = "REQID";
            public const string REQNAME = "REQNAME";
            /// <summary>
            /// INCLUDESUBGROUPS, COURSECATEGORY_ID, STATUS_ID, the three RECERTIFICATION columns,
            /// DATECREATED and DATEUPDATED are found here but not in _REQUIREDCOURSES_ALL, which
            /// has PERSONNELID instead.
            /// </summary>
            public const string INCLUDESUBGROUPS = "INCLUDESUBGROUPS";
            public const string COURSEID = "COURSEID";
            public const string COURSENAME = "COURSENAME";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string STATUS_ID = "STATUS_ID";
            public const string RECERTIFICATIONTYPE = "RECERTIFICATIONTYPE";
            public const string RECERTIFICATIONVALUE = "RECERTIFICATIONVALUE";
            public const string RECERTIFICATIONUNIT = "RECERTIFICATIONUNIT";
            public const string RECURRENCE = "RECURRENCE";
            public const string INITIALTYPE = "INITIALTYPE";
            public const string INITIALDUEDATE = "INITIALDUEDATE";
            public const string GRACEPERIODFROMHIREDATE = "GRACEPERIODFROMHIREDATE";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Int columns such as this one go through GetInt and SetInt. Getter and setter share
        /// ColumnNames.TRAININGTEMPLATEITEMID, so a value set here is read back from the same
        /// column unless a subclass overrides the virtual property.
        /// </summary>
        public virtual int TRAININGTEMPLATEITEMID
        {
            get { return base.GetInt(ColumnNames.TRAININGTEMPLATEITEMID); }
            set { base.SetInt(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        }

        public virtual int TEMPLATETYPE_ID
        {
            get { return base.GetInt(ColumnNames.TEMPLATETYPE_ID); }
            set { base.SetInt(ColumnNames.TEMPLATETYPE_ID, value); }
        }

        /// <summary>
        /// REQTYPE is held as a string, and the class checks no value before calling SetString; any
        /// rule on the text has to come from callers or a derived class.
        /// </summary>
        public virtual string REQTYPE
        {
            get { return base.GetString(ColumnNames.REQTYPE); }
            set { base.SetString(ColumnNames.REQTYPE, value); }
        }

        public virtual int REQID
        {
            get { return base.GetInt(ColumnNames.REQID); }
            set { base.SetInt(ColumnNames.REQID, value); }
        }

        public virtual string REQNAME
        {
            get { return base.GetString(ColumnNames.REQNAME); }
            set { base.SetString(ColumnNames.REQNAME, value); }
        }

        /// <summary>
        /// The only bool column, read with GetBool and written with SetBool; s_INCLUDESUBGROUPS
        /// reaches the same column as text.
        /// </summary>
        public virtual bool INCLUDESUBGROUPS
        {
            get { return base.GetBool(ColumnNames.INCLUDESUBGROUPS); }
            set { base.SetBool(ColumnNames.INCLUDESUBGROUPS, value); }
        }

        public virtual int COURSEID
        {
            get { return base.GetInt(ColumnNames.COURSEID); }
            set { base.SetInt(ColumnNames.COURSEID, value); }
        }

        public virtual string COURSENAME
        {
            get { return base.GetString(ColumnNames.COURSENAME); }
            set { base.SetString(ColumnNames.COURSENAME, value); }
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

        public virtual int STATUS_ID
        {
            get { return base.GetInt(ColumnNames.STATUS_ID); }
            set { base.SetInt(ColumnNames.STATUS_ID, value); }
        }

        /// <summary>
        /// The only short column. SetShort takes a short, so a value above 32767 needs an explicit
        /// cast; in unchecked code 40000 becomes 40000 - 65536 = -25536 before it is stored.
        /// </summary>
        public virtual short RECERTIFICATIONTYPE
        {
            get { return base.GetShort(ColumnNames.RECERTIFICATIONTYPE); }
            set { base.SetShort(ColumnNames.RECERTIFICATIONTYPE, value); }
        }

        /// <summary>
        /// RECERTIFICATIONVALUE and RECERTIFICATIONUNIT are separate columns, an int and a string,
        /// each with its own accessors; nothing here combines the two.
        /// </summary>
        public virtual int RECERTIFICATIONVALUE
        {
            get { return base.GetInt(ColumnNames.RECERTIFICATIONVALUE); }
            set { base.SetInt(ColumnNames.RECERTIFICATIONVALUE, value); }
        }

        public virtual string RECERTIFICATIONUNIT
        {
            get { return base.GetString(ColumnNames.RECERTIFICATIONUNIT); }
            set { base.SetString(ColumnNames.RECERTIFICATIONUNIT, value); }
        }

        public virtual string RECURRENCE
        {
            get { return base.GetString(ColumnNames.RECURRENCE); }
            set { base.SetString(ColumnNames.RECURRENCE, value); }
        }

        public virtual string INITIALTYPE
        {
            get { return base.GetString(ColumnNames.INITIALTYPE); }
            set { base.SetString(ColumnNames.INITIALTYPE, value); }
        }

        /// <summary>
        /// DateTime is a value type, so this property can't be given null; the s_INITIALDUEDATE
        /// string form reaches the same column through SetColumnFromString.
        /// </summary>
        public virtual DateTime INITIALDUEDATE
        {
            get { return base.GetDateTime(ColumnNames.INITIALDUEDATE); }
            set { base.SetDateTime(ColumnNames.INITIALDUEDATE, value); }
        }

        public virtual int GRACEPERIODFROMHIREDATE
        {
            get { return base.GetInt(ColumnNames.GRACEPERIODFROMHIREDATE); }
            set { base.SetInt(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        }

        /// <summary>
        /// DATECREATED and DATEUPDATED are ordinary settable properties; no code in this class
        /// fills them on its own.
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
        /// Each string twin passes its typed partner's constant to GetColumnAsString or
        /// SetColumnFromString. So s_TRAININGTEMPLATEITEMID and TRAININGTEMPLATEITEMID address one
        /// column, and a change made through either is seen by the other.
        /// </summary>
        public virtual string s_TRAININGTEMPLATEITEMID
        {
            get { return base.GetColumnAsString(ColumnNames.TRAININGTEMPLATEITEMID); }
            set { base.SetColumnFromString(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        }

        public virtual string s_TEMPLATETYPE_ID
        {
            get { return base.GetColumnAsString(ColumnNames.TEMPLATETYPE_ID); }
            set { base.SetColumnFromString(ColumnNames.TEMPLATETYPE_ID, value); }
        }

        public virtual string s_REQTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.REQTYPE); }
            set { base.SetColumnFromString(ColumnNames.REQTYPE, value); }
        }

        public virtual string s_REQID
        {
            get { return base.GetColumnAsString(ColumnNames.REQID); }
            set { base.SetColumnFromString(ColumnNames.REQID, value); }
        }

        public virtual string s_REQNAME
        {
            get { return base.GetColumnAsString(ColumnNames.REQNAME); }
            set { base.SetColumnFromString(ColumnNames.REQNAME, value); }
        }

        /// <summary>
        /// Sets the bool column from text; turning the string into the stored value is left
        /// entirely to SetColumnFromString.
        /// </summary>
        public virtual string s_INCLUDESUBGROUPS
        {
            get { return base.GetColumnAsString(ColumnNames.INCLUDESUBGROUPS); }
            set { base.SetColumnFromString(ColumnNames.INCLUDESUBGROUPS, value); }
        }

        public virtual string s_COURSEID
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEID); }
            set { base.SetColumnFromString(ColumnNames.COURSEID, value); }
        }

        public virtual string s_COURSENAME
        {
            get { return base.GetColumnAsString(ColumnNames.COURSENAME); }
            set { base.SetColumnFromString(ColumnNames.COURSENAME, value); }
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

        public virtual string s_STATUS_ID
        {
            get { return base.GetColumnAsString(ColumnNames.STATUS_ID); }
            set { base.SetColumnFromString(ColumnNames.STATUS_ID, value); }
        }

        /// <summary>
        /// Lets RECERTIFICATIONTYPE be set as text without the short cast the typed property needs.
        /// Converting the text to a stored value is done by SetColumnFromString.
        /// </summary>
        public virtual string s_RECERTIFICATIONTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.RECERTIFICATIONTYPE); }
            set { base.SetColumnFromString(ColumnNames.RECERTIFICATIONTYPE, value); }
        }

        public virtual string s_RECERTIFICATIONVALUE
        {
            get { return base.GetColumnAsString(ColumnNames.RECERTIFICATIONVALUE); }
            set { base.SetColumnFromString(ColumnNames.RECERTIFICATIONVALUE, value); }
        }

        public virtual string s_RECERTIFICATIONUNIT
        {
            get { return base.GetColumnAsString(ColumnNames.RECERTIFICATIONUNIT); }
            set { base.SetColumnFromString(ColumnNames.RECERTIFICATIONUNIT, value); }
        }

        public virtual string s_RECURRENCE
        {
            get { return base.GetColumnAsString(ColumnNames.RECURRENCE); }
            set { base.SetColumnFromString(ColumnNames.RECURRENCE, value); }
        }

        public virtual string s_INITIALTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.INITIALTYPE); }
            set { base.SetColumnFromString(ColumnNames.INITIALTYPE, value); }
        }

        public virtual string s_INITIALDUEDATE
        {
            get { return base.GetColumnAsString(ColumnNames.INITIALDUEDATE); }
            set { base.SetColumnFromString(ColumnNames.INITIALDUEDATE, value); }
        }

        public virtual string s_GRACEPERIODFROMHIREDATE
        {
            get { return base.GetColumnAsString(ColumnNames.GRACEPERIODFROMHIREDATE); }
            set { base.SetColumnFromString(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        }

        public virtual string s_DATECREATED
        {
            get { return base.GetColumnAsString(ColumnNames.DATECREATED); }
            set { base.SetColumnFromString(ColumnNames.DATECREATED, value); }
        }

        /// <summary>
        /// Every one of the twenty columns has such a twin. Adding a column therefore means adding
        /// a constant, a typed property, an s_ property and two where parameters.
        /// </summary>
        public virtual string s_DATEUPDATED
        {
            get { return base.GetColumnAsString(ColumnNames.DATEUPDATED); }
            set { base.SetColumnFromString(ColumnNames.DATEUPDATED, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read, then the one WhereClause this entity keeps.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // The null check makes the clause lazy. The first read builds it with this entity,
                // and every later read on the same entity returns that object.
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Keeps only the entity it was built with and, once asked for, one TearOff object. Each
        /// parameter property goes back to entity.Query on every read.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            /// <summary>
            /// Takes the base type, so the clause relies only on BusinessEntity members such as
            /// Query and not on anything declared in this class.
            /// </summary>
            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            public TearOffWhereParameter TearOff
            {
                get
                {
                    // Built on first access and then reused, in the same way Where is on the outer
                    // class.
                    if (tearOff == null)
                    {
                        tearOff = new TearOffWhereParameter(entity);
                    }
                    return tearOff;
                }
            }

            /// <summary>
            /// Calls entity.Query.GetWhereParameter with the column's constant on each read; the
            /// returned parameter is not kept by the clause.
            /// </summary>
            public WhereParameter TRAININGTEMPLATEITEMID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAININGTEMPLATEITEMID); }
            }

            public WhereParameter TEMPLATETYPE_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TEMPLATETYPE_ID); }
            }

            public WhereParameter REQTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQTYPE); }
            }

            public WhereParameter REQID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQID); }
            }

            public WhereParameter REQNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQNAME); }
            }

            public WhereParameter INCLUDESUBGROUPS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.INCLUDESUBGROUPS); }
            }

            public WhereParameter COURSEID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEID); }
            }

            public WhereParameter COURSENAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSENAME); }
            }

            public WhereParameter COURSENUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSENUMBER); }
            }

            public WhereParameter COURSECATEGORY_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSECATEGORY_ID); }
            }

            public WhereParameter STATUS_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS_ID); }
            }

            public WhereParameter RECERTIFICATIONTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECERTIFICATIONTYPE); }
            }

            public WhereParameter RECERTIFICATIONVALUE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECERTIFICATIONVALUE); }
            }

            public WhereParameter RECERTIFICATIONUNIT
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECERTIFICATIONUNIT); }
            }

            public WhereParameter RECURRENCE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECURRENCE); }
            }

            public WhereParameter INITIALTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.INITIALTYPE); }
            }

            public WhereParameter INITIALDUEDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.INITIALDUEDATE); }
            }

            public WhereParameter GRACEPERIODFROMHIREDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.GRACEPERIODFROMHIREDATE); }
            }

            public WhereParameter DATECREATED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DATECREATED); }
            }

            /// <summary>
            /// Last Where parameter; its column name comes from the same constant as DATEUPDATED
            /// and s_DATEUPDATED, so all three follow any rename together.
            /// </summary>
            public WhereParameter DATEUPDATED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DATEUPDATED); }
            }

            /// <summary>
            /// Mirrors every WhereClause column, but each property calls
            /// entity.Query.NewWhereParameter instead of GetWhereParameter. So Where.COURSEID and
            /// Where.TearOff.COURSEID reach one column through different Query calls.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                /// <summary>
                /// Receives the same entity the WhereClause holds, so parameters from either object
                /// belong to that entity's Query.
                /// </summary>
                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Makes a NewWhereParameter call on every read; this object stores none of the
                /// parameters it hands out.
                /// </summary>
                public WhereParameter TRAININGTEMPLATEITEMID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAININGTEMPLATEITEMID); }
                }

                public WhereParameter TEMPLATETYPE_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TEMPLATETYPE_ID); }
                }

                public WhereParameter REQTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQTYPE); }
                }

                public WhereParameter REQID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQID); }
                }

                public WhereParameter REQNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQNAME); }
                }

                public WhereParameter INCLUDESUBGROUPS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.INCLUDESUBGROUPS); }
                }

                public WhereParameter COURSEID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEID); }
                }

                public WhereParameter COURSENAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSENAME); }
                }

                public WhereParameter COURSENUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSENUMBER); }
                }

                public WhereParameter COURSECATEGORY_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSECATEGORY_ID); }
                }

                public WhereParameter STATUS_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS_ID); }
                }

                public WhereParameter RECERTIFICATIONTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECERTIFICATIONTYPE); }
                }

                public WhereParameter RECERTIFICATIONVALUE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECERTIFICATIONVALUE); }
                }

                public WhereParameter RECERTIFICATIONUNIT
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECERTIFICATIONUNIT); }
                }

                public WhereParameter RECURRENCE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECURRENCE); }
                }

                public WhereParameter INITIALTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.INITIALTYPE); }
                }

                public WhereParameter INITIALDUEDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.INITIALDUEDATE); }
                }

                public WhereParameter GRACEPERIODFROMHIREDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.GRACEPERIODFROMHIREDATE); }
                }

                public WhereParameter DATECREATED
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DATECREATED); }
                }

                /// <summary>
                /// Last of the twenty TearOff parameters; it uses the same constant as
                /// Where.DATEUPDATED, so the two stay on one column.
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
