/*
 * Gives typed and text access to rows of USERGRIDCOLUMNFIELDSVIEW and builds filters on them. It
 * follows the same dOOdads pattern as the other entities: one constant per column, a typed and an
 * s_ property per constant, and a cached Where object whose members turn the constants into query
 * parameters. Unlike the Transcript and UserGridColumns entities, its constructor hands the base
 * null instead of a key column. Its columns overlap those of UserGridColumns (column name, field
 * name, field type and order). It has GRIDID and RECORDTYPE where that table has UserGrid_ID and
 * Visible, and its names are upper case.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _USERGRIDCOLUMNFIELDSVIEW : BusinessEntity
    {
        /// <summary>
        /// null stands where the other entities name their key column. No member in this class
        /// depends on a key.
        /// </summary>
        public _USERGRIDCOLUMNFIELDSVIEW() : base("USERGRIDCOLUMNFIELDSVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// The constants are upper case, unlike the mixed-case UserGridColumns names. Every
        /// accessor below looks its column up by this string, so each constant has to equal the
        /// column name as the database reports it.
        /// </summary>
        public class ColumnNames
        {
            public const string USERGRIDCOLUMNID = "USERGRIDCOLUMNID";
            public const string GRIDID = "GRIDID";
            public const string RECORDTYPE = "RECORDTYPE";
            public const string COLUMNNAME = "COLUMNNAME";
            public const string FIELDNAME = "FIELDNAME";
            public const string FIELDTYPE = "FIELDTYPE";
            public const string COLUMNORDER = "COLUMNORDER";
        }
        #endregion

        #region Properties
        /// <summary>
        /// USERGRIDCOLUMNID and GRIDID are read as int and COLUMNORDER as short. Each typed
        /// accessor has to agree with its column's data type.
        /// </summary>
        public virtual int USERGRIDCOLUMNID
        {
            get { return base.GetInt(ColumnNames.USERGRIDCOLUMNID); }
            set { base.SetInt(ColumnNames.USERGRIDCOLUMNID, value); }
        }

        public virtual int GRIDID
        {
            get { return base.GetInt(ColumnNames.GRIDID); }
            set { base.SetInt(ColumnNames.GRIDID, value); }
        }

        /// <summary>
        /// RECORDTYPE, COLUMNNAME, FIELDNAME and FIELDTYPE are all plain text and go through
        /// GetString and SetString.
        /// </summary>
        public virtual string RECORDTYPE
        {
            get { return base.GetString(ColumnNames.RECORDTYPE); }
            set { base.SetString(ColumnNames.RECORDTYPE, value); }
        }

        public virtual string COLUMNNAME
        {
            get { return base.GetString(ColumnNames.COLUMNNAME); }
            set { base.SetString(ColumnNames.COLUMNNAME, value); }
        }

        public virtual string FIELDNAME
        {
            get { return base.GetString(ColumnNames.FIELDNAME); }
            set { base.SetString(ColumnNames.FIELDNAME, value); }
        }

        public virtual string FIELDTYPE
        {
            get { return base.GetString(ColumnNames.FIELDTYPE); }
            set { base.SetString(ColumnNames.FIELDTYPE, value); }
        }

        /// <summary>
        /// A short holds -32768 to 32767, so no order value outside that range can pass through
        /// this property.
        /// </summary>
        public virtual short COLUMNORDER
        {
            get { return base.GetShort(ColumnNames.COLUMNORDER); }
            set { base.SetShort(ColumnNames.COLUMNORDER, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// These expose the same seven columns as text through GetColumnAsString and
        /// SetColumnFromString. Each one reaches the same stored value as the typed property of the
        /// same name.
        /// </summary>
        public virtual string s_USERGRIDCOLUMNID
        {
            get { return base.GetColumnAsString(ColumnNames.USERGRIDCOLUMNID); }
            set { base.SetColumnFromString(ColumnNames.USERGRIDCOLUMNID, value); }
        }

        public virtual string s_GRIDID
        {
            get { return base.GetColumnAsString(ColumnNames.GRIDID); }
            set { base.SetColumnFromString(ColumnNames.GRIDID, value); }
        }

        public virtual string s_RECORDTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.RECORDTYPE); }
            set { base.SetColumnFromString(ColumnNames.RECORDTYPE, value); }
        }

        public virtual string s_COLUMNNAME
        {
            get { return base.GetColumnAsString(ColumnNames.COLUMNNAME); }
            set { base.SetColumnFromString(ColumnNames.COLUMNNAME, value); }
        }

        public virtual string s_FIELDNAME
        {
            get { return base.GetColumnAsString(ColumnNames.FIELDNAME); }
            set { base.SetColumnFromString(ColumnNames.FIELDNAME, value); }
        }

        public virtual string s_FIELDTYPE
        {
            get { return base.GetColumnAsString(ColumnNames.FIELDTYPE); }
            set { base.SetColumnFromString(ColumnNames.FIELDTYPE, value); }
        }

        /// <summary>
        /// Writing text here changes the value the typed COLUMNORDER reads, since both use the one
        /// column constant.
        /// </summary>
        public virtual string s_COLUMNORDER
        {
            get { return base.GetColumnAsString(ColumnNames.COLUMNORDER); }
            set { base.SetColumnFromString(ColumnNames.COLUMNORDER, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Backing field for Where; null until the first read.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Built on first read and then kept, so repeated reads on one entity return one
        /// WhereClause bound to it.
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
        /// Bound to one entity. Its members resolve entity.Query on each read, so they act on that
        /// entity's current query.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Null until TearOff is first read, then reused by this WhereClause.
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
            /// Each member hands its column constant to GetWhereParameter; the seven members match
            /// ColumnNames one for one.
            /// </summary>
            public WhereParameter USERGRIDCOLUMNID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.USERGRIDCOLUMNID); }
            }

            public WhereParameter GRIDID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.GRIDID); }
            }

            public WhereParameter RECORDTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.RECORDTYPE); }
            }

            public WhereParameter COLUMNNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COLUMNNAME); }
            }

            public WhereParameter FIELDNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FIELDNAME); }
            }

            public WhereParameter FIELDTYPE
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FIELDTYPE); }
            }

            public WhereParameter COLUMNORDER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COLUMNORDER); }
            }

            /// <summary>
            /// Same column list as WhereClause, but each read calls NewWhereParameter. Two reads of
            /// one member therefore make two calls to the query.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter USERGRIDCOLUMNID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.USERGRIDCOLUMNID); }
                }

                public WhereParameter GRIDID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.GRIDID); }
                }

                public WhereParameter RECORDTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.RECORDTYPE); }
                }

                public WhereParameter COLUMNNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COLUMNNAME); }
                }

                public WhereParameter FIELDNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FIELDNAME); }
                }

                public WhereParameter FIELDTYPE
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FIELDTYPE); }
                }

                /// <summary>
                /// The last of the seven columns. A column added to ColumnNames needs a member
                /// here, in WhereClause and in both property lists.
                /// </summary>
                public WhereParameter COLUMNORDER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COLUMNORDER); }
                }
            }
        }
        #endregion
    }
}
