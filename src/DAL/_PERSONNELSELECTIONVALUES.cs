/*
 * Maps the PERSONNELSELECTIONVALUES source onto a dOOdads BusinessEntity with six columns: an id,
 * two name-and-number texts, a status id and two flags. Each column has a typed property and an s_
 * text property, and both read and write the current row through the base class using the column's
 * name from ColumnNames, so those constants are the only link to the data. Filters are built
 * through the Where object, which is created on first use and whose per-column parameters come
 * from the entity's Query. Its TearOff asks Query for a fresh parameter on every read.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so a concrete subclass must exist before rows can be loaded or filtered. Every
    /// accessor is virtual, so that subclass can override any of them.
    /// </summary>
    public abstract class _PERSONNELSELECTIONVALUES : BusinessEntity
    {
        /// <summary>
        /// Passes the source name to the base class; the null second argument is left for the base
        /// constructor to interpret.
        /// </summary>
        public _PERSONNELSELECTIONVALUES() : base("PERSONNELSELECTIONVALUES", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Each constant equals its column name exactly. The typed, string and Where accessors all
        /// look columns up through these, so changing one value moves all three to another column
        /// at once.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELNAMEANDNUMBER = "PERSONNELNAMEANDNUMBER";
            public const string PERSONNELNAMEANDNUMBERSTATUS = "PERSONNELNAMEANDNUMBERSTATUS";
            public const string STATUS_ID = "STATUS_ID";
            public const string ISTRAINER = "ISTRAINER";
            public const string ISSUPERVISOR = "ISSUPERVISOR";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each getter and setter goes through the base class's GetInt, GetString or GetBool on the
        /// current row, so the base class decides what happens when the column holds no value.
        /// </summary>
        public virtual int PERSONNELID
        {
            get { return base.GetInt(ColumnNames.PERSONNELID); }
            set { base.SetInt(ColumnNames.PERSONNELID, value); }
        }

        public virtual string PERSONNELNAMEANDNUMBER
        {
            get { return base.GetString(ColumnNames.PERSONNELNAMEANDNUMBER); }
            set { base.SetString(ColumnNames.PERSONNELNAMEANDNUMBER, value); }
        }

        public virtual string PERSONNELNAMEANDNUMBERSTATUS
        {
            get { return base.GetString(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS); }
            set { base.SetString(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS, value); }
        }

        public virtual int STATUS_ID
        {
            get { return base.GetInt(ColumnNames.STATUS_ID); }
            set { base.SetInt(ColumnNames.STATUS_ID, value); }
        }

        /// <summary>
        /// ISTRAINER and ISSUPERVISOR are read and written as bool through GetBool and SetBool, not
        /// as numbers or text.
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
        #endregion

        #region String Properties
        /// <summary>
        /// Text twins of the typed properties: GetColumnAsString turns the column value into text,
        /// and SetColumnFromString converts text back by the column's type. For example, setting
        /// s_PERSONNELID to "42" stores the int 42, which PERSONNELID then returns.
        /// </summary>
        public virtual string s_PERSONNELID
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELID); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELID, value); }
        }

        public virtual string s_PERSONNELNAMEANDNUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELNAMEANDNUMBER); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELNAMEANDNUMBER, value); }
        }

        public virtual string s_PERSONNELNAMEANDNUMBERSTATUS
        {
            get { return base.GetColumnAsString(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS); }
            set { base.SetColumnFromString(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS, value); }
        }

        public virtual string s_STATUS_ID
        {
            get { return base.GetColumnAsString(ColumnNames.STATUS_ID); }
            set { base.SetColumnFromString(ColumnNames.STATUS_ID, value); }
        }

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
        #endregion

        #region Where Clause
        /// <summary>
        /// Stays null until Where is first read.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Created on first read and then reused, so all callers of this entity share one
        /// WhereClause and the conditions set through it.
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
        /// Keeps the entity so that each property reaches entity.Query at the moment it is read,
        /// not when the clause is constructed.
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
            /// Like Where, built once on first read and then kept.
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
            /// Each property asks Query for the parameter of its column by name. In dOOdads this is
            /// the single parameter the query keeps for that column, so setting Where.PERSONNELID
            /// twice changes one condition rather than adding a second.
            /// </summary>
            public WhereParameter PERSONNELID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELID); }
            }

            public WhereParameter PERSONNELNAMEANDNUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELNAMEANDNUMBER); }
            }

            public WhereParameter PERSONNELNAMEANDNUMBERSTATUS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS); }
            }

            public WhereParameter STATUS_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.STATUS_ID); }
            }

            public WhereParameter ISTRAINER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ISTRAINER); }
            }

            public WhereParameter ISSUPERVISOR
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ISSUPERVISOR); }
            }

            /// <summary>
            /// Covers the same six columns as WhereClause, but every property calls
            /// NewWhereParameter, so each read yields a separate parameter and one column can
            /// appear in more than one condition.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Reading TearOff.PERSONNELID twice gives two distinct parameters, each of which
                /// can carry its own value and operator.
                /// </summary>
                public WhereParameter PERSONNELID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELID); }
                }

                public WhereParameter PERSONNELNAMEANDNUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELNAMEANDNUMBER); }
                }

                public WhereParameter PERSONNELNAMEANDNUMBERSTATUS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS); }
                }

                public WhereParameter STATUS_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.STATUS_ID); }
                }

                public WhereParameter ISTRAINER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ISTRAINER); }
                }

                public WhereParameter ISSUPERVISOR
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ISSUPERVISOR); }
                }
            }
        }
        #endregion
    }
}
