/*
 * Maps the SCHEMAVERSION table onto an abstract BusinessEntity. Each column name is held once as a
 * constant. Typed properties and their s_ string twins read and write that column through the base
 * class, and Where hands out query parameters for the same columns from the entity's Query.
 * Because the class is abstract, a concrete subclass has to exist before any of this runs, and
 * every member is virtual so that subclass can override it.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _SCHEMAVERSION : BusinessEntity
    {
        /// <summary>
        /// Passes the table name and the SCHEMAVERSIONID column name to the base constructor; the
        /// other two entity classes here pass null as that second argument instead.
        /// </summary>
        public _SCHEMAVERSION() : base("SCHEMAVERSION", ColumnNames.SCHEMAVERSIONID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// The string values equal their identifiers and are the keys every property and where
        /// parameter below hands to the base class, so changing one value moves all of that
        /// column's accessors together.
        /// </summary>
        public class ColumnNames
        {
            public const string SCHEMAVERSIONID = "SCHEMAVERSIONID";
            public const string VERSIONNUMBER = "VERSIONNUMBER";
            public const string DATEAPPLIED = "DATEAPPLIED";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each typed getter and setter passes its ColumnNames constant to the matching base pair,
        /// GetInt/SetInt for the two ids and GetDateTime/SetDateTime for DATEAPPLIED.
        /// </summary>
        public virtual int SCHEMAVERSIONID
        {
            get { return base.GetInt(ColumnNames.SCHEMAVERSIONID); }
            set { base.SetInt(ColumnNames.SCHEMAVERSIONID, value); }
        }

        public virtual int VERSIONNUMBER
        {
            get { return base.GetInt(ColumnNames.VERSIONNUMBER); }
            set { base.SetInt(ColumnNames.VERSIONNUMBER, value); }
        }

        public virtual DateTime DATEAPPLIED
        {
            get { return base.GetDateTime(ColumnNames.DATEAPPLIED); }
            set { base.SetDateTime(ColumnNames.DATEAPPLIED, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Uses the same column key as SCHEMAVERSIONID but goes through the base class's string
        /// conversion rather than GetInt, so writing here changes what the int property reads.
        /// </summary>
        public virtual string s_SCHEMAVERSIONID
        {
            get { return base.GetColumnAsString(ColumnNames.SCHEMAVERSIONID); }
            set { base.SetColumnFromString(ColumnNames.SCHEMAVERSIONID, value); }
        }

        public virtual string s_VERSIONNUMBER
        {
            get { return base.GetColumnAsString(ColumnNames.VERSIONNUMBER); }
            set { base.SetColumnFromString(ColumnNames.VERSIONNUMBER, value); }
        }

        public virtual string s_DATEAPPLIED
        {
            get { return base.GetColumnAsString(ColumnNames.DATEAPPLIED); }
            set { base.SetColumnFromString(ColumnNames.DATEAPPLIED, value); }
        }
        #endregion

        #region Where Clause
        private WhereClause whereClause;
        /// <summary>
        /// Built on the first read and cached in whereClause, so every later read returns the same
        /// WhereClause, bound to this entity.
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

        public class WhereClause
        {
            private readonly BusinessEntity entity;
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
            /// Reads entity.Query on each access instead of storing the parameter, so it always
            /// follows the Query the entity holds at that moment.
            /// </summary>
            public WhereParameter SCHEMAVERSIONID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SCHEMAVERSIONID); }
            }

            public WhereParameter VERSIONNUMBER
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.VERSIONNUMBER); }
            }

            public WhereParameter DATEAPPLIED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DATEAPPLIED); }
            }

            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Same column as Where.SCHEMAVERSIONID, but each read calls NewWhereParameter on
                /// the Query rather than GetWhereParameter.
                /// </summary>
                public WhereParameter SCHEMAVERSIONID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SCHEMAVERSIONID); }
                }

                public WhereParameter VERSIONNUMBER
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.VERSIONNUMBER); }
                }

                public WhereParameter DATEAPPLIED
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DATEAPPLIED); }
                }
            }
        }
        #endregion
    }
}
