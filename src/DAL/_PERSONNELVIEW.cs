/*
 * Maps the PERSONNELVIEW source onto a dOOdads BusinessEntity with 23 columns covering a person's
 * names, barcode, login, contact details, status, group, supervisor, classification, three flags,
 * hire date and job-role text. Each column has a typed property and an s_ text property, and both
 * read and write the current row through the base class using the column's name from ColumnNames.
 * Filtering goes through the Where object, created on first read and then shared. Its properties
 * fetch the query's per-column parameter, while its TearOff asks the query for a new parameter on
 * every read, so the same column can carry more than one condition.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so rows are loaded and filtered through a concrete subclass. All accessors are
    /// virtual, so that subclass can replace any of them.
    /// </summary>
    public abstract class _PERSONNELVIEW : BusinessEntity
    {
        /// <summary>
        /// Hands the source name to the base class; the null second argument is passed on for the
        /// base constructor to handle.
        /// </summary>
        public _PERSONNELVIEW() : base("PERSONNELVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// There are 23 constants, and each one is used once in each of the typed, string, Where
        /// and TearOff sections. Adding a column therefore needs a constant plus an entry in all
        /// four sections, or one of those access paths will lack it.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string LOGINNAME = "LOGINNAME";
            public const string EMAILADDRESS = "EMAILADDRESS";
            public const string PHONENUMBER = "PHONENUMBER";
            public const string PERSONNELSTATUSID = "PERSONNELSTATUSID";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string SUPERVISORNAME = "SUPERVISORNAME";
            public const string SUPERVISOREMAILADDRESS = "SUPERVISOREMAILADDRESS";
            public const string CLASSIFICATION_ID = "CLASSIFICATION_ID";
            public const string CLASSIFICATION = "CLASSIFICATION";
            public const string ISTRAINER = "ISTRAINER";
            public const string ISSUPERVISOR = "ISSUPERVISOR";
            public const string EXCLUDEFROMASSIGNMENTS = "EXCLUDEFROMASSIGNMENTS";
            public const string HIREDATE = "HIREDATE";
            public const string JOBROLESUMMARY = "JOBROLESUMMARY";
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read and written as int through GetInt and SetInt. How an empty column value is handled
        /// is left to the base class.
        /// </summary>
        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        /// <summary>
        /// DISPLAYNAME, FIRSTNAME and LASTNAME are three independent string columns. Nothing in
        /// this class builds DISPLAYNAME from the other two, so setting FIRSTNAME leaves
        /// DISPLAYNAME as it was.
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

        /// <summary>
        /// The barcode is held as a string, so leading zeros or letters pass through unchanged and
        /// no numeric conversion happens here.
        /// </summary>
        public virtual string PERSONNELBARCODE
        {
            get { return base.GetString(ColumnNames.PERSONNELBARCODE); }
            set { base.SetString(ColumnNames.PERSONNELBARCODE, value); }
        }

        public virtual string LOGINNAME
        {
            get { return base.GetString(ColumnNames.LOGINNAME); }
            set { base.SetString(ColumnNames.LOGINNAME, value); }
        }

        /// <summary>
        /// EMAILADDRESS and PHONENUMBER are plain strings; this class applies no format check to
        /// either.
        /// </summary>
        public virtual string EMAILADDRESS
        {
            get { return base.GetString(ColumnNames.EMAILADDRESS); }
            set { base.SetString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string PHONENUMBER
        {
            get { return base.GetString(ColumnNames.PHONENUMBER); }
            set { base.SetString(ColumnNames.PHONENUMBER, value); }
        }

        /// <summary>
        /// PERSONNELSTATUSID and PERSONNELSTATUS are separate columns. Setting the id here does not
        /// update the status text, so the two only agree if the caller sets both or reloads.
        /// </summary>
        public virtual int PERSONNELSTATUSID
        {
            get { return base.GetInt(ColumnNames.PERSONNELSTATUSID); }
            set { base.SetInt(ColumnNames.PERSONNELSTATUSID, value); }
        }

        public virtual string PERSONNELSTATUS
        {
            get { return base.GetString(ColumnNames.PERSONNELSTATUS); }
            set { base.SetString(ColumnNames.PERSONNELSTATUS, value); }
        }

        /// <summary>
        /// The group id and group name follow the same rule: two columns, neither derived from the
        /// other in this class.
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
        /// SUPERVISOR_ID, SUPERVISORNAME and SUPERVISOREMAILADDRESS are separate columns. Changing
        /// the id does not refresh the name or address.
        /// </summary>
        public virtual int SUPERVISOR_ID
        {
            get { return base.GetInt(ColumnNames.SUPERVISOR_ID); }
            set { base.SetInt(ColumnNames.SUPERVISOR_ID, value); }
        }

        public virtual string SUPERVISORNAME
        {
            get { return base.GetString(ColumnNames.SUPERVISORNAME); }
            set { base.SetString(ColumnNames.SUPERVISORNAME, value); }
        }

        public virtual string SUPERVISOREMAILADDRESS
        {
            get { return base.GetString(ColumnNames.SUPERVISOREMAILADDRESS); }
            set { base.SetString(ColumnNames.SUPERVISOREMAILADDRESS, value); }
        }

        /// <summary>
        /// CLASSIFICATION_ID and CLASSIFICATION are independent columns, so the id and its text can
        /// drift apart if only one is written.
        /// </summary>
        public virtual int CLASSIFICATION_ID
        {
            get { return base.GetInt(ColumnNames.CLASSIFICATION_ID); }
            set { base.SetInt(ColumnNames.CLASSIFICATION_ID, value); }
        }

        public virtual string CLASSIFICATION
        {
            get { return base.GetString(ColumnNames.CLASSIFICATION); }
            set { base.SetString(ColumnNames.CLASSIFICATION, value); }
        }

        /// <summary>
        /// ISTRAINER, ISSUPERVISOR and EXCLUDEFROMASSIGNMENTS are handled as bool through GetBool
        /// and SetBool.
        /// </summary>
        public virtual bool ISTRAINER
        {
            get { return base.GetBool(ColumnNames.ISTRAINER); }
            set { base.SetBool(ColumnNames.ISTRAINER, value); }
        }

        public virtual bool ISSUPERVISOR
        {
            get { return base.GetBool(ColumnNames.ISSUPERVISOR); }
            set { base.SetBool(ColumnNames.ISSUPERVISOR, value); }
        }

        public virtual bool EXCLUDEFROMASSIGNMENTS
        {
            get { return base.GetBool(ColumnNames.EXCLUDEFROMASSIGNMENTS); }
            set { base.SetBool(ColumnNames.EXCLUDEFROMASSIGNMENTS, value); }
        }

        /// <summary>
        /// The only DateTime column; it goes through GetDateTime and SetDateTime, so any date
        /// handling for an empty value is the base class's.
        /// </summary>
        public virtual DateTime HIREDATE
        {
            get { return base.GetDateTime(ColumnNames.HIREDATE); }
            set { base.SetDateTime(ColumnNames.HIREDATE, value); }
        }

        /// <summary>
        /// JOBROLESUMMARY and PERSONNELJOBROLEIDS are both single strings. This class does not
        /// split PERSONNELJOBROLEIDS into ids; callers needing individual ids must parse the text
        /// themselves.
        /// </summary>
        public virtual string JOBROLESUMMARY
        {
            get { return base.GetString(ColumnNames.JOBROLESUMMARY); }
            set { base.SetString(ColumnNames.JOBROLESUMMARY, value); }
        }

        public virtual string PERSONNELJOBROLEIDS
        {
            get { return base.GetString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text twins of the typed properties: GetColumnAsString renders the column as text, and
        /// SetColumnFromString converts text back by the column's type. This lets the int, bool and
        /// DateTime columns be bound or edited as strings.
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

        public virtual string s_LOGINNAME
        {
            get { return base.GetColumnAsString(ColumnNames.LOGINNAME); }
            set { base.SetColumnFromString(ColumnNames.LOGINNAME, value); }
        }

        public virtual string s_EMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.EMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.EMAILADDRESS, value); }
        }

        public virtual string s_PHONENUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.PHONENUMBER); }
            set { base.SetColumnFromString(ColumnNames.PHONENUMBER, value); }
        }

        /// <summary>
        /// For example, setting s_PERSONNELSTATUSID to "3" stores the int 3, which
        /// PERSONNELSTATUSID then returns. Text that does not fit an int is rejected by the base
        /// class's conversion, not here.
        /// </summary>
        public virtual string s_PERSONNELSTATUSID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELSTATUSID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELSTATUSID, value); }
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
        /// s_SUPERVISOR_ID converts to and from the int column exactly as the other id text
        /// properties do.
        /// </summary>
        public virtual string s_SUPERVISOR_ID
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISOR_ID); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISOR_ID, value); }
        }

        public virtual string s_SUPERVISORNAME
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISORNAME); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISORNAME, value); }
        }

        public virtual string s_SUPERVISOREMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISOREMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISOREMAILADDRESS, value); }
        }

        public virtual string s_CLASSIFICATION_ID
        {
            get { return base.GetColumnAsString(ColumnNames.CLASSIFICATION_ID); }
            set { base.SetColumnFromString(ColumnNames.CLASSIFICATION_ID, value); }
        }

        public virtual string s_CLASSIFICATION
        {
            get { return base.GetColumnAsString(ColumnNames.CLASSIFICATION); }
            set { base.SetColumnFromString(ColumnNames.CLASSIFICATION, value); }
        }

        /// <summary>
        /// For the three flag columns, the text form is the base class's rendering of a bool. Text
        /// written back must be something that conversion accepts.
        /// </summary>
        public virtual string s_ISTRAINER
        {
            get { return base.GetColumnAsString(ColumnNames.ISTRAINER); }
            set { base.SetColumnFromString(ColumnNames.ISTRAINER, value); }
        }

        public virtual string s_ISSUPERVISOR
        {
            get { return base.GetColumnAsString(ColumnNames.ISSUPERVISOR); }
            set { base.SetColumnFromString(ColumnNames.ISSUPERVISOR, value); }
        }

        public virtual string s_EXCLUDEFROMASSIGNMENTS
        {
            get { return base.GetColumnAsString(ColumnNames.EXCLUDEFROMASSIGNMENTS); }
            set { base.SetColumnFromString(ColumnNames.EXCLUDEFROMASSIGNMENTS, value); }
        }

        /// <summary>
        /// The text accepted and produced for HIREDATE is decided by the base class's date
        /// conversion, so parsing rules and formats are not set in this class.
        /// </summary>
        public virtual string s_HIREDATE
        {
            get { return base.GetColumnAsString(ColumnNames.HIREDATE); }
            set { base.SetColumnFromString(ColumnNames.HIREDATE, value); }
        }

        public virtual string s_JOBROLESUMMARY
        {
            get { return base.GetColumnAsString(ColumnNames.JOBROLESUMMARY); }
            set { base.SetColumnFromString(ColumnNames.JOBROLESUMMARY, value); }
        }

        /// <summary>
        /// The column is already a string, so this twin and PERSONNELJOBROLEIDS hand over the same
        /// text.
        /// </summary>
        public virtual string s_PERSONNELJOBROLEIDS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELJOBROLEIDS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELJOBROLEIDS, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Stays null until Where is first read.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Built on first read and reused afterwards, so conditions set through Where stay on this
        /// entity's query for every later caller.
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
        /// One property per column, each reaching the entity's Query only when read. The clause
        /// therefore follows whatever Query the entity holds at that moment.
        /// </summary>
        public class WhereClause
        {
            /// <summary>
            /// Set once in the constructor and shared with the TearOff object this clause creates.
            /// </summary>
            private readonly BusinessEntity entity;
            /// <summary>
            /// Created on the first read of TearOff and kept from then on.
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
            /// Each property asks Query for its column's parameter by name. In dOOdads this is the
            /// one parameter per column that the query keeps, so reading it twice returns the same
            /// condition to edit.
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

            public WhereParameter LOGINNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LOGINNAME); }
            }

            public WhereParameter EMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EMAILADDRESS); }
            }

            public WhereParameter PHONENUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PHONENUMBER); }
            }

            /// <summary>
            /// Because the id and the name are separate columns, a filter can target either
            /// PERSONNELSTATUSID or PERSONNELSTATUS, and each is matched only against its own
            /// column.
            /// </summary>
            public WhereParameter PERSONNELSTATUSID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELSTATUSID); }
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

            public WhereParameter SUPERVISOR_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISOR_ID); }
            }

            public WhereParameter SUPERVISORNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISORNAME); }
            }

            public WhereParameter SUPERVISOREMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISOREMAILADDRESS); }
            }

            public WhereParameter CLASSIFICATION_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CLASSIFICATION_ID); }
            }

            public WhereParameter CLASSIFICATION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CLASSIFICATION); }
            }

            /// <summary>
            /// Flag filters compare against the bool columns, using the same per-column parameter
            /// as every other Where property.
            /// </summary>
            public WhereParameter ISTRAINER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ISTRAINER); }
            }

            public WhereParameter ISSUPERVISOR
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ISSUPERVISOR); }
            }

            public WhereParameter EXCLUDEFROMASSIGNMENTS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EXCLUDEFROMASSIGNMENTS); }
            }

            /// <summary>
            /// To ask for a hire-date range, one bound can go on Where.HIREDATE and the other on
            /// TearOff.HIREDATE. Where.HIREDATE read twice would be the same parameter, so the
            /// second bound would overwrite the first.
            /// </summary>
            public WhereParameter HIREDATE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.HIREDATE); }
            }

            public WhereParameter JOBROLESUMMARY
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.JOBROLESUMMARY); }
            }

            public WhereParameter PERSONNELJOBROLEIDS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELJOBROLEIDS); }
            }

            /// <summary>
            /// Mirrors WhereClause column for column, but every property calls NewWhereParameter,
            /// so each read produces a new parameter rather than the shared one.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// The same entity that the owning WhereClause holds; TearOff reaches Query through
                /// it on each read.
                /// </summary>
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Reading TearOff.PERSONNELID twice yields two distinct parameters, for example to
                /// match two different ids in separate conditions.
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

                public WhereParameter LOGINNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LOGINNAME); }
                }

                public WhereParameter EMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EMAILADDRESS); }
                }

                public WhereParameter PHONENUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PHONENUMBER); }
                }

                public WhereParameter PERSONNELSTATUSID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELSTATUSID); }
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

                /// <summary>
                /// Each read adds another SUPERVISOR_ID parameter, so repeated reads create
                /// repeated conditions on that column.
                /// </summary>
                public WhereParameter SUPERVISOR_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISOR_ID); }
                }

                public WhereParameter SUPERVISORNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISORNAME); }
                }

                public WhereParameter SUPERVISOREMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISOREMAILADDRESS); }
                }

                public WhereParameter CLASSIFICATION_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CLASSIFICATION_ID); }
                }

                public WhereParameter CLASSIFICATION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CLASSIFICATION); }
                }

                public WhereParameter ISTRAINER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ISTRAINER); }
                }

                public WhereParameter ISSUPERVISOR
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ISSUPERVISOR); }
                }

                public WhereParameter EXCLUDEFROMASSIGNMENTS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EXCLUDEFROMASSIGNMENTS); }
                }

                /// <summary>
                /// This is the second parameter for the date range described at Where.HIREDATE;
                /// reading it again would create a third.
                /// </summary>
                public WhereParameter HIREDATE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.HIREDATE); }
                }

                public WhereParameter JOBROLESUMMARY
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.JOBROLESUMMARY); }
                }

                /// <summary>
                /// Ends the 23 TearOff properties; a column added to ColumnNames needs its own
                /// entry here as well as in WhereClause.
                /// </summary>
                public WhereParameter PERSONNELJOBROLEIDS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELJOBROLEIDS); }
                }
            }
        }
        #endregion
    }
}
