/*
 * Maps one row of the AUDITTRAILLOG table onto typed and string properties of a dOOdads
 * BusinessEntity, and offers a where parameter for each column for building queries on it. Each
 * property passes its ColumnNames constant to a getter or setter of the base class, so the row
 * data lives in BusinessEntity and not in fields here. Where creates one WhereClause on its first
 * read and keeps it, and that clause likewise creates one TearOffWhereParameter on the first read
 * of TearOff. Both reach the query through the entity's Query property.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so callers work through a derived class; every column property is virtual, which
    /// lets that class change how a column is read or written.
    /// </summary>
    public abstract class _AUDITTRAILLOG : BusinessEntity
    {
        /// <summary>
        /// Passes the name AUDITTRAILLOG and the AUDITTRAILLOGID column name to BusinessEntity; the
        /// CLASSIFICATIONVIEW class passes null in that second place.
        /// </summary>
        public _AUDITTRAILLOG() : base("AUDITTRAILLOG", ColumnNames.AUDITTRAILLOGID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// The values of these constants are the strings the base class looks columns up by, so
        /// changing a value changes which column every property below reads and writes, while
        /// renaming a property does not.
        /// </summary>
        public class ColumnNames
        {
            public const string AUDITTRAILLOGID = "AUDITTRAILLOGID";
            public const string APPUSERSYSTEMID = "APPUSERSYSTEMID";
            public const string APPUSERNAME = "APPUSERNAME";
            public const string AUDITTIMESTAMP = "AUDITTIMESTAMP";
            public const string SOURCE = "SOURCE";
            public const string RECORDTYPE = "RECORDTYPE";
            public const string RECORDID = "RECORDID";
            public const string ACTION = "ACTION";
            public const string FIELDNAME = "FIELDNAME";
            public const string OLDVALUE = "OLDVALUE";
            public const string NEWVALUE = "NEWVALUE";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Integer columns go through GetInt and SetInt, text columns through GetString and
        /// SetString, and the timestamp through GetDateTime and SetDateTime, each keyed by its
        /// ColumnNames constant.
        /// </summary>
        public virtual int AUDITTRAILLOGID
        {
            get { return base.GetInt(ColumnNames.AUDITTRAILLOGID); }
            set { base.SetInt(ColumnNames.AUDITTRAILLOGID, value); }
        }

        public virtual int APPUSERSYSTEMID
        {
            get { return base.GetInt(ColumnNames.APPUSERSYSTEMID); }
            set { base.SetInt(ColumnNames.APPUSERSYSTEMID, value); }
        }

        public virtual string APPUSERNAME
        {
            get { return base.GetString(ColumnNames.APPUSERNAME); }
            set { base.SetString(ColumnNames.APPUSERNAME, value); }
        }

        /// <summary>
        /// Read and written as a DateTime; s_AUDITTIMESTAMP gives the same column in string form.
        /// </summary>
        public virtual DateTime AUDITTIMESTAMP
        {
            get { return base.GetDateTime(ColumnNames.AUDITTIMESTAMP); }
            set { base.SetDateTime(ColumnNames.AUDITTIMESTAMP, value); }
        }

        public virtual string SOURCE
        {
            get { return base.GetString(ColumnNames.SOURCE); }
            set { base.SetString(ColumnNames.SOURCE, value); }
        }

        public virtual string RECORDTYPE
        {
            get { return base.GetString(ColumnNames.RECORDTYPE); }
            set { base.SetString(ColumnNames.RECORDTYPE, value); }
        }

        public virtual int RECORDID
        {
            get { return base.GetInt(ColumnNames.RECORDID); }
            set { base.SetInt(ColumnNames.RECORDID, value); }
        }

        public virtual string ACTION
        {
            get { return base.GetString(ColumnNames.ACTION); }
            set { base.SetString(ColumnNames.ACTION, value); }
        }

        public virtual string FIELDNAME
        {
            get { return base.GetString(ColumnNames.FIELDNAME); }
            set { base.SetString(ColumnNames.FIELDNAME, value); }
        }

        public virtual string OLDVALUE
        {
            get { return base.GetString(ColumnNames.OLDVALUE); }
            set { base.SetString(ColumnNames.OLDVALUE, value); }
        }

        public virtual string NEWVALUE
        {
            get { return base.GetString(ColumnNames.NEWVALUE); }
            set { base.SetString(ColumnNames.NEWVALUE, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The same eleven columns as text: reads go through GetColumnAsString and writes through
        /// SetColumnFromString, so setting s_RECORDID to "42" hands that string to the base class
        /// for the RECORDID column rather than storing it here.
        /// </summary>
        public virtual string s_AUDITTRAILLOGID
        {
            get { return base.GetColumnAsString(ColumnNames.AUDITTRAILLOGID); }
            set { base.SetColumnFromString(ColumnNames.AUDITTRAILLOGID, value); }
        }

        public virtual string s_APPUSERSYSTEMID
        {
            get { return base.GetColumnAsString(ColumnNames.APPUSERSYSTEMID); }
            set { base.SetColumnFromString(ColumnNames.APPUSERSYSTEMID, value); }
        }

        public virtual string s_APPUSERNAME
        {
            get { return base.GetColumnAsString(ColumnNames.APPUSERNAME); }
            set { base.SetColumnFromString(ColumnNames.APPUSERNAME, value); }
        }

        public virtual string s_AUDITTIMESTAMP
        {
            get { return base.GetColumnAsString(ColumnNames.AUDITTIMESTAMP); }
            set { base.SetColumnFromString(ColumnNames.AUDITTIMESTAMP, value); }
        }

        public virtual string s_SOURCE
        {
            get { return base.GetColumnAsString(ColumnNames.SOURCE); }
            set { base.SetColumnFromString(ColumnNames.SOURCE, value); }
        }

        public virtual string s_RECORDTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.RECORDTYPE); }
            set { base.SetColumnFromString(ColumnNames.RECORDTYPE, value); }
        }

        public virtual string s_RECORDID
        {
            get { return base.GetColumnAsString(ColumnNames.RECORDID); }
            set { base.SetColumnFromString(ColumnNames.RECORDID, value); }
        }

        public virtual string s_ACTION
        {
            get { return base.GetColumnAsString(ColumnNames.ACTION); }
            set { base.SetColumnFromString(ColumnNames.ACTION, value); }
        }

        public virtual string s_FIELDNAME
        {
            get { return base.GetColumnAsString(ColumnNames.FIELDNAME); }
            set { base.SetColumnFromString(ColumnNames.FIELDNAME, value); }
        }

        public virtual string s_OLDVALUE
        {
            get { return base.GetColumnAsString(ColumnNames.OLDVALUE); }
            set { base.SetColumnFromString(ColumnNames.OLDVALUE, value); }
        }

        public virtual string s_NEWVALUE
        {
            get { return base.GetColumnAsString(ColumnNames.NEWVALUE); }
            set { base.SetColumnFromString(ColumnNames.NEWVALUE, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read; after that the same WhereClause is returned for the life
        /// of this entity.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Repeated reads of Where while setting up one query all return the same cached object.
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
        /// Takes any BusinessEntity rather than this type, since it only needs the entity's Query;
        /// each column property reads Query again, so nothing from the query is cached here.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Created on the first read of TearOff and reused afterwards, like whereClause one
            /// level up.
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
            /// Each property here calls Query.GetWhereParameter with its column name; the TearOff
            /// properties call NewWhereParameter instead, a separate Query method, on every read.
            /// </summary>
            public WhereParameter AUDITTRAILLOGID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.AUDITTRAILLOGID); }
            }

            public WhereParameter APPUSERSYSTEMID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.APPUSERSYSTEMID); }
            }

            public WhereParameter APPUSERNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.APPUSERNAME); }
            }

            public WhereParameter AUDITTIMESTAMP
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.AUDITTIMESTAMP); }
            }

            public WhereParameter SOURCE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SOURCE); }
            }

            public WhereParameter RECORDTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECORDTYPE); }
            }

            public WhereParameter RECORDID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECORDID); }
            }

            public WhereParameter ACTION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ACTION); }
            }

            public WhereParameter FIELDNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FIELDNAME); }
            }

            public WhereParameter OLDVALUE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.OLDVALUE); }
            }

            public WhereParameter NEWVALUE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.NEWVALUE); }
            }

            /// <summary>
            /// Mirrors the WhereClause column list one for one; a column added to ColumnNames also
            /// needs a property in Properties, String Properties, WhereClause and here, or it has
            /// no accessor in that region.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter AUDITTRAILLOGID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.AUDITTRAILLOGID); }
                }

                public WhereParameter APPUSERSYSTEMID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.APPUSERSYSTEMID); }
                }

                public WhereParameter APPUSERNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.APPUSERNAME); }
                }

                public WhereParameter AUDITTIMESTAMP
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.AUDITTIMESTAMP); }
                }

                public WhereParameter SOURCE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SOURCE); }
                }

                public WhereParameter RECORDTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECORDTYPE); }
                }

                public WhereParameter RECORDID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECORDID); }
                }

                public WhereParameter ACTION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ACTION); }
                }

                public WhereParameter FIELDNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FIELDNAME); }
                }

                public WhereParameter OLDVALUE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.OLDVALUE); }
                }

                /// <summary>
                /// Last of the eleven columns; each region lists them in the same order as
                /// ColumnNames, which keeps a missing accessor easy to spot.
                /// </summary>
                public WhereParameter NEWVALUE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.NEWVALUE); }
                }
            }
        }
        #endregion
    }
}
