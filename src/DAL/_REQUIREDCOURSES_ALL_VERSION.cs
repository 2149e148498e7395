/*
 * Maps rows of the REQUIREDCOURSES_ALL_VERSION source to a typed object through the dOOdads
 * BusinessEntity base, and lets callers build filters on that source. Each of the 31 names in
 * ColumnNames is one key shared by four accessors: a typed property, an s_ string property, a
 * Where parameter and a TearOff parameter. Every accessor passes its key to a base-class or Query
 * method, and that method holds the actual row values and filter state. The only state this class
 * keeps is a WhereClause that is created on first use, and that clause in turn creates one
 * TearOffWhereParameter on first use. Both are tied to a single entity instance.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Because the class is abstract, it can only be created through a subclass. Every property is
    /// virtual, so a subclass can change how one column is read or written without touching the
    /// others.
    /// </summary>
    public abstract class _REQUIREDCOURSES_ALL_VERSION : BusinessEntity
    {
        /// <summary>
        /// The source name appears only here. Changing it points every property and where parameter
        /// in this class at a different source, and the ColumnNames constants would then have to
        /// match that source's columns.
        /// </summary>
        public _REQUIREDCOURSES_ALL_VERSION() : base("REQUIREDCOURSES_ALL_VERSION", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// These constants are the only link between this class and the source's column names. A
        /// value that is misspelt would make its typed, string, Where and TearOff accessors all ask
        /// the base for a column that isn't there.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Each value is spelt exactly as its constant name. Callers can write
            /// ColumnNames.PERSONNELID wherever the base or Query expects a column name string.
            /// </summary>
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string EMAILADDRESS = "EMAILADDRESS";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
            /// <summary>
            /// SUPERVISOR_ID keeps its underscore, as do COURSECATEGORY_ID and STATUS_ID. The
            /// string must match the column as it is spelt in the source, not the style of the
            /// neighbouring names.
            /// </summary>
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string HIREDATE = "HIREDATE";
            public const string TRAININGTEMPLATEITEMID = "TRAININGTEMPLATEITEMID";
            public const string REQTYPE = "REQTYPE";
            public const string REQNAME = "REQNAME";
            public const string COURSEID = "COURSEID";
            public const string COURSENAME = "COURSENAME";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string STATUS_ID = "STATUS_ID";
            public const string RECERTIFICATIONTYPE = "RECERTIFICATIONTYPE";
            public const string RECERTIFICATIONVALUE = "RECERTIFICATIONVALUE";
            public const string RECERTIFICATIONUNIT = "RECERTIFICATIONUNIT";
            public const string INITIALTYPE = "INITIALTYPE";
            public const string INITIALDUEDATE = "INITIALDUEDATE";
            public const string GRACEPERIODFROMHIREDATE = "GRACEPERIODFROMHIREDATE";
            public const string ASSIGNEDDATE = "ASSIGNEDDATE";
            public const string REQUIREDVERSION = "REQUIREDVERSION";
            public const string REQUIREDVERSIONDATE = "REQUIREDVERSIONDATE";
            public const string LASTCOMPLETIONDATE = "LASTCOMPLETIONDATE";
            /// <summary>
            /// This is the last of the 31 keys. Adding a column means adding a constant here plus
            /// matching typed, s_, Where and TearOff members below, or that column can't be reached
            /// through this class.
            /// </summary>
            public const string LASTCOMPLETEDVERSION = "LASTCOMPLETEDVERSION";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each typed property forwards its key to the base's typed getter or setter. The C# type
        /// of the property and the Get/Set pair must change together, because GetInt returns an int
        /// and SetInt takes one.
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

        public virtual string EMAILADDRESS
        {
            get { return base.GetString(ColumnNames.EMAILADDRESS); }
            set { base.SetString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string PERSONNELSTATUS
        {
            get { return base.GetString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetString(ColumnNames.PERSONNELSTATUS, value); }
        }

        /// <summary>
        /// PERSONNELGROUPID is an int column, but its companion PERSONNELGROUPNAME is a separate
        /// string column. Setting one here does not update the other.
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

        /// <summary>
        /// Unlike the int id columns around it, PERSONNELJOBROLEIDS is read and written as a
        /// string. Callers get the raw text, and any parsing of it is their own.
        /// </summary>
        public virtual string PERSONNELJOBROLEIDS
        {
            get { return base.GetString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }

        public virtual int SUPERVISOR_ID
        {
            get { return base.GetInt(ColumnNames.SUPERVISOR_ID); }
            set { base.SetInt(ColumnNames.SUPERVISOR_ID, value); }
        }

        /// <summary>
        /// HIREDATE goes through GetDateTime/SetDateTime. Its twin s_HIREDATE exposes the same
        /// column as text.
        /// </summary>
        public virtual DateTime HIREDATE
        {
            get { return base.GetDateTime(ColumnNames.HIREDATE); }
            set { base.SetDateTime(ColumnNames.HIREDATE, value); }
        }

        /// <summary>
        /// TRAININGTEMPLATEITEMID is typed as an int, like the other id columns. Nothing in this
        /// class checks that it refers to an existing row.
        /// </summary>
        public virtual int TRAININGTEMPLATEITEMID
        {
            get { return base.GetInt(ColumnNames.TRAININGTEMPLATEITEMID); }
            set { base.SetInt(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        }

        public virtual string REQTYPE
        {
            get { return base.GetString(ColumnNames.REQTYPE); }
            set { base.SetString(ColumnNames.REQTYPE, value); }
        }

        public virtual string REQNAME
        {
            get { return base.GetString(ColumnNames.REQNAME); }
            set { base.SetString(ColumnNames.REQNAME, value); }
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
        /// RECERTIFICATIONTYPE is the only column typed as short, using GetShort/SetShort. A caller
        /// holding an int must cast it, for example (short)2, before assigning.
        /// </summary>
        public virtual short RECERTIFICATIONTYPE
        {
            get { return base.GetShort(ColumnNames.RECERTIFICATIONTYPE); }
            set { base.SetShort(ColumnNames.RECERTIFICATIONTYPE, value); }
        }

        /// <summary>
        /// RECERTIFICATIONVALUE is an int and RECERTIFICATIONUNIT is a string. They are separate
        /// columns, and nothing in this class combines them into a single period.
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

        public virtual string INITIALTYPE
        {
            get { return base.GetString(ColumnNames.INITIALTYPE); }
            set { base.SetString(ColumnNames.INITIALTYPE, value); }
        }

        /// <summary>
        /// INITIALDUEDATE is a DateTime column read as stored. This class does not derive it from
        /// INITIALTYPE or any other column.
        /// </summary>
        public virtual DateTime INITIALDUEDATE
        {
            get { return base.GetDateTime(ColumnNames.INITIALDUEDATE); }
            set { base.SetDateTime(ColumnNames.INITIALDUEDATE, value); }
        }

        /// <summary>
        /// GRACEPERIODFROMHIREDATE is an int while HIREDATE is a DateTime. Any date arithmetic that
        /// combines them is done by the caller, not here.
        /// </summary>
        public virtual int GRACEPERIODFROMHIREDATE
        {
            get { return base.GetInt(ColumnNames.GRACEPERIODFROMHIREDATE); }
            set { base.SetInt(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        }

        public virtual DateTime ASSIGNEDDATE
        {
            get { return base.GetDateTime(ColumnNames.ASSIGNEDDATE); }
            set { base.SetDateTime(ColumnNames.ASSIGNEDDATE, value); }
        }

        /// <summary>
        /// REQUIREDVERSION and LASTCOMPLETEDVERSION are both ints, with REQUIREDVERSIONDATE and
        /// LASTCOMPLETIONDATE as their DateTime partners. No comparison between the required and
        /// completed values is made in this class.
        /// </summary>
        public virtual int REQUIREDVERSION
        {
            get { return base.GetInt(ColumnNames.REQUIREDVERSION); }
            set { base.SetInt(ColumnNames.REQUIREDVERSION, value); }
        }

        public virtual DateTime REQUIREDVERSIONDATE
        {
            get { return base.GetDateTime(ColumnNames.REQUIREDVERSIONDATE); }
            set { base.SetDateTime(ColumnNames.REQUIREDVERSIONDATE, value); }
        }

        public virtual DateTime LASTCOMPLETIONDATE
        {
            get { return base.GetDateTime(ColumnNames.LASTCOMPLETIONDATE); }
            set { base.SetDateTime(ColumnNames.LASTCOMPLETIONDATE, value); }
        }

        public virtual int LASTCOMPLETEDVERSION
        {
            get { return base.GetInt(ColumnNames.LASTCOMPLETEDVERSION); }
            set { base.SetInt(ColumnNames.LASTCOMPLETEDVERSION, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The s_ properties use GetColumnAsString and SetColumnFromString, so converting between
        /// text and the column's own type is the base's job. For example, s_PERSONNELID = "42"
        /// hands the text to the base to convert, and it is then read back through PERSONNELID as
        /// an int.
        /// </summary>
        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        /// <summary>
        /// For string columns such as DISPLAYNAME, the s_ form is text in and text out. It exists
        /// so that every column has an s_ member, even where no conversion is needed.
        /// </summary>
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

        public virtual string s_EMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.EMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string s_PERSONNELSTATUS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELSTATUS, value); }
        }

        /// <summary>
        /// s_PERSONNELGROUPID reads and writes the int column as text. The form the text must take
        /// is decided by SetColumnFromString in the base.
        /// </summary>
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

        public virtual string s_SUPERVISOR_ID
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISOR_ID); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISOR_ID, value); }
        }

        /// <summary>
        /// s_HIREDATE gives the date column as a string. Its format on read, and the formats
        /// accepted on write, come from the base's conversion, not from this class.
        /// </summary>
        public virtual string s_HIREDATE
        {
            get { return base.GetColumnAsString(ColumnNames.HIREDATE); }
            set { base.SetColumnFromString(ColumnNames.HIREDATE, value); }
        }

        public virtual string s_TRAININGTEMPLATEITEMID
        {
            get { return base.GetColumnAsString(ColumnNames.TRAININGTEMPLATEITEMID); }
            set { base.SetColumnFromString(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        }

        public virtual string s_REQTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.REQTYPE); }
            set { base.SetColumnFromString(ColumnNames.REQTYPE, value); }
        }

        public virtual string s_REQNAME
        {
            get { return base.GetColumnAsString(ColumnNames.REQNAME); }
            set { base.SetColumnFromString(ColumnNames.REQNAME, value); }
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
        /// s_RECERTIFICATIONTYPE is the text form of the only short column. Whether a given string
        /// converts into that type is decided by the base.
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

        public virtual string s_INITIALTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.INITIALTYPE); }
            set { base.SetColumnFromString(ColumnNames.INITIALTYPE, value); }
        }

        /// <summary>
        /// s_INITIALDUEDATE follows the same rule as the other date columns: the base handles
        /// parsing and formatting of the date text.
        /// </summary>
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

        public virtual string s_ASSIGNEDDATE
        {
            get { return base.GetColumnAsString(ColumnNames.ASSIGNEDDATE); }
            set { base.SetColumnFromString(ColumnNames.ASSIGNEDDATE, value); }
        }

        /// <summary>
        /// s_REQUIREDVERSION and s_LASTCOMPLETEDVERSION give the two int version columns as text,
        /// converted by the same base methods as every other s_ member.
        /// </summary>
        public virtual string s_REQUIREDVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.REQUIREDVERSION); }
            set { base.SetColumnFromString(ColumnNames.REQUIREDVERSION, value); }
        }

        public virtual string s_REQUIREDVERSIONDATE
        {
            get { return base.GetColumnAsString(ColumnNames.REQUIREDVERSIONDATE); }
            set { base.SetColumnFromString(ColumnNames.REQUIREDVERSIONDATE, value); }
        }

        public virtual string s_LASTCOMPLETIONDATE
        {
            get { return base.GetColumnAsString(ColumnNames.LASTCOMPLETIONDATE); }
            set { base.SetColumnFromString(ColumnNames.LASTCOMPLETIONDATE, value); }
        }

        /// <summary>
        /// s_LASTCOMPLETEDVERSION is the last s_ member. It must use the same key as the typed
        /// LASTCOMPLETEDVERSION, or the two would read different columns.
        /// </summary>
        public virtual string s_LASTCOMPLETEDVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.LASTCOMPLETEDVERSION); }
            set { base.SetColumnFromString(ColumnNames.LASTCOMPLETEDVERSION, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Stays null until Where is first read, then is reused for the life of this entity. The
        /// clause holds only the entity reference and its own TearOff cache, while the parameters
        /// themselves are kept by entity.Query.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // Lazy creation means an entity that is never filtered never builds a WhereClause.
                // Every later read returns the same instance, and with it the same TearOff cache.
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// The clause holds a plain BusinessEntity rather than this subtype, and reaches columns
        /// only through the shared ColumnNames keys. Every property reads entity.Query at the
        /// moment it is accessed instead of keeping a copy.
        /// </summary>
        public class WhereClause
        {
            /// <summary>
            /// The entity is set once in the constructor. Query is not captured here, so if the
            /// base replaces its Query object, later parameter reads go to the current one.
            /// </summary>
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Created on first read and cached in tearOff. It is given the same entity this clause
            /// was built with, so both kinds of parameter reach the same Query.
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
            /// Each Where property calls Query.GetWhereParameter with its column key and stores
            /// nothing itself. Two reads of Where.PERSONNELID are two separate calls, and whether
            /// they yield one shared parameter is up to the Query.
            /// </summary>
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

            public WhereParameter EMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EMAILADDRESS); }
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

            public WhereParameter SUPERVISOR_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISOR_ID); }
            }

            /// <summary>
            /// HIREDATE's parameter is fetched the same way as every other column's. Only the key
            /// string differs, so the filter's column is chosen purely by ColumnNames.HIREDATE.
            /// </summary>
            public WhereParameter HIREDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.HIREDATE); }
            }

            public WhereParameter TRAININGTEMPLATEITEMID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAININGTEMPLATEITEMID); }
            }

            public WhereParameter REQTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQTYPE); }
            }

            public WhereParameter REQNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQNAME); }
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

            /// <summary>
            /// RECERTIFICATIONTYPE's parameter is fetched the same way even though the column is a
            /// short. The Where properties are typed WhereParameter regardless of the column's
            /// type.
            /// </summary>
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

            public WhereParameter ASSIGNEDDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ASSIGNEDDATE); }
            }

            public WhereParameter REQUIREDVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQUIREDVERSION); }
            }

            public WhereParameter REQUIREDVERSIONDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.REQUIREDVERSIONDATE); }
            }

            public WhereParameter LASTCOMPLETIONDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LASTCOMPLETIONDATE); }
            }

            /// <summary>
            /// This is the last Where property. Its set of columns must stay in step with
            /// ColumnNames and with the TearOff list below.
            /// </summary>
            public WhereParameter LASTCOMPLETEDVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LASTCOMPLETEDVERSION); }
            }

            /// <summary>
            /// Covers the same 31 columns as WhereClause, but calls Query.NewWhereParameter instead
            /// of GetWhereParameter. Each read is its own call: reading TearOff.COURSEID twice
            /// makes two NewWhereParameter calls, one per read.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// This is the same entity reference WhereClause passed in when creating this
                /// object. Both lists therefore go through one entity's Query, read fresh on each
                /// access.
                /// </summary>
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Nothing is cached here. Each property read asks Query.NewWhereParameter for the
                /// given column name and returns whatever it gives back.
                /// </summary>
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

                public WhereParameter EMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EMAILADDRESS); }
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

                public WhereParameter SUPERVISOR_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISOR_ID); }
                }

                public WhereParameter HIREDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.HIREDATE); }
                }

                public WhereParameter TRAININGTEMPLATEITEMID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAININGTEMPLATEITEMID); }
                }

                public WhereParameter REQTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQTYPE); }
                }

                public WhereParameter REQNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQNAME); }
                }

                /// <summary>
                /// COURSEID's tear-off parameter uses the same key as Where.COURSEID. The two
                /// differ only in which Query method they call.
                /// </summary>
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

                public WhereParameter ASSIGNEDDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ASSIGNEDDATE); }
                }

                public WhereParameter REQUIREDVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQUIREDVERSION); }
                }

                public WhereParameter REQUIREDVERSIONDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.REQUIREDVERSIONDATE); }
                }

                public WhereParameter LASTCOMPLETIONDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LASTCOMPLETIONDATE); }
                }

                /// <summary>
                /// This is the last tear-off property. Adding a column to ColumnNames needs a
                /// matching entry here as well as in WhereClause and both property regions, or the
                /// lists go out of step.
                /// </summary>
                public WhereParameter LASTCOMPLETEDVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LASTCOMPLETEDVERSION); }
                }
            }
        }
        #endregion
    }
}
