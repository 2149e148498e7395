/*
 * Maps each row of the CLASSSESSIONSVIEW source onto a dOOdads BusinessEntity and exposes its
 * eighteen columns as typed properties, s_ string properties and per-column filter parameters.
 * Every path looks its column up through the ColumnNames constants. The typed and string
 * properties read and write the same stored row value, and only the conversion differs. The lazily
 * created Where object hands each filter parameter to the entity's Query, and its TearOff set asks
 * that query for new parameters.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so only a concrete subclass is created; all values are kept in the base class row,
    /// not in fields declared here.
    /// </summary>
    public abstract class _CLASSSESSIONSVIEW : BusinessEntity
    {
        /// <summary>
        /// Binds the entity to the CLASSSESSIONSVIEW source by name; the second base argument is
        /// null.
        /// </summary>
        public _CLASSSESSIONSVIEW() : base("CLASSSESSIONSVIEW", null)
        {
        }

        #region ColumnNames
        /// <summary>
        /// The one source of column names for the typed properties, string properties and both
        /// parameter classes, so renaming a view column means editing only its constant.
        /// </summary>
        public class ColumnNames
        {
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            /// <summary>
            /// HOURS, FIXEDCOST and DEFAULTSTUDENTCOST are mapped as decimal, and CAPACITY as int;
            /// the properties below follow these types.
            /// </summary>
            public const string HOURS = "HOURS";
            public const string LOCATION_ID = "LOCATION_ID";
            public const string LOCATION = "LOCATION";
            public const string TRAINER_ID = "TRAINER_ID";
            public const string TRAINERNAME = "TRAINERNAME";
            public const string TRAINEREMAILADDRESS = "TRAINEREMAILADDRESS";
            public const string CAPACITY = "CAPACITY";
            public const string FIXEDCOST = "FIXEDCOST";
            public const string DEFAULTSTUDENTCOST = "DEFAULTSTUDENTCOST";
            /// <summary>
            /// DATEUPDATED is the third DateTime column besides STARTDATETIME and ENDDATETIME.
            /// </summary>
            public const string DATEUPDATED = "DATEUPDATED";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Getters and setters go through the base helper matching the declared type, so changing a
        /// property's type requires switching to the helper pair for that type.
        /// </summary>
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

        public virtual int COURSEVERSION
        {
            get { return base.GetInt(ColumnNames.COURSEVERSION); }
            set { base.SetInt(ColumnNames.COURSEVERSION, value); }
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

        /// <summary>
        /// HOURS is read and stored as a decimal through GetDecimal and SetDecimal, and is not
        /// computed here from the start and end times.
        /// </summary>
        public virtual decimal HOURS
        {
            get { return base.GetDecimal(ColumnNames.HOURS); }
            set { base.SetDecimal(ColumnNames.HOURS, value); }
        }

        /// <summary>
        /// LOCATION_ID and LOCATION are separate columns with their own accessors; setting one does
        /// not change the other in this class.
        /// </summary>
        public virtual int LOCATION_ID
        {
            get { return base.GetInt(ColumnNames.LOCATION_ID); }
            set { base.SetInt(ColumnNames.LOCATION_ID, value); }
        }

        public virtual string LOCATION
        {
            get { return base.GetString(ColumnNames.LOCATION); }
            set { base.SetString(ColumnNames.LOCATION, value); }
        }

        /// <summary>
        /// TRAINER_ID, TRAINERNAME and TRAINEREMAILADDRESS likewise map to three independent
        /// columns.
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

        public virtual string TRAINEREMAILADDRESS
        {
            get { return base.GetString(ColumnNames.TRAINEREMAILADDRESS); }
            set { base.SetString(ColumnNames.TRAINEREMAILADDRESS, value); }
        }

        public virtual int CAPACITY
        {
            get { return base.GetInt(ColumnNames.CAPACITY); }
            set { base.SetInt(ColumnNames.CAPACITY, value); }
        }

        /// <summary>
        /// Both cost columns use decimal helpers; a value such as 125.50 goes in and out as a
        /// decimal, without any rounding done in this class.
        /// </summary>
        public virtual decimal FIXEDCOST
        {
            get { return base.GetDecimal(ColumnNames.FIXEDCOST); }
            set { base.SetDecimal(ColumnNames.FIXEDCOST, value); }
        }

        public virtual decimal DEFAULTSTUDENTCOST
        {
            get { return base.GetDecimal(ColumnNames.DEFAULTSTUDENTCOST); }
            set { base.SetDecimal(ColumnNames.DEFAULTSTUDENTCOST, value); }
        }

        public virtual DateTime DATEUPDATED
        {
            get { return base.GetDateTime(ColumnNames.DATEUPDATED); }
            set { base.SetDateTime(ColumnNames.DATEUPDATED, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text views of the same columns: the getter returns the base class string form of the
        /// stored value, and the setter converts text into the column's type, so assigning the text
        /// 20 to s_CAPACITY stores the int 20.
        /// </summary>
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

        public virtual string s_COURSEVERSION
        {
            get { return base.GetColumnAsString(ColumnNames.COURSEVERSION); }
            set { base.SetColumnFromString(ColumnNames.COURSEVERSION, value); }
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
        /// Text assigned to s_HOURS, s_FIXEDCOST or s_DEFAULTSTUDENTCOST is converted into a
        /// decimal column, so it has to parse as a number.
        /// </summary>
        public virtual string s_HOURS
        {
            get { return base.GetColumnAsString(ColumnNames.HOURS); }
            set { base.SetColumnFromString(ColumnNames.HOURS, value); }
        }

        public virtual string s_LOCATION_ID
        {
            get { return base.GetColumnAsString(ColumnNames.LOCATION_ID); }
            set { base.SetColumnFromString(ColumnNames.LOCATION_ID, value); }
        }

        public virtual string s_LOCATION
        {
            get { return base.GetColumnAsString(ColumnNames.LOCATION); }
            set { base.SetColumnFromString(ColumnNames.LOCATION, value); }
        }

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

        public virtual string s_TRAINEREMAILADDRESS
        {
            get { return base.GetColumnAsString(ColumnNames.TRAINEREMAILADDRESS); }
            set { base.SetColumnFromString(ColumnNames.TRAINEREMAILADDRESS, value); }
        }

        public virtual string s_CAPACITY
        {
            get { return base.GetColumnAsString(ColumnNames.CAPACITY); }
            set { base.SetColumnFromString(ColumnNames.CAPACITY, value); }
        }

        public virtual string s_FIXEDCOST
        {
            get { return base.GetColumnAsString(ColumnNames.FIXEDCOST); }
            set { base.SetColumnFromString(ColumnNames.FIXEDCOST, value); }
        }

        public virtual string s_DEFAULTSTUDENTCOST
        {
            get { return base.GetColumnAsString(ColumnNames.DEFAULTSTUDENTCOST); }
            set { base.SetColumnFromString(ColumnNames.DEFAULTSTUDENTCOST, value); }
        }

        /// <summary>
        /// Text assigned here is converted into the DateTime column DATEUPDATED.
        /// </summary>
        public virtual string s_DATEUPDATED
        {
            get { return base.GetColumnAsString(ColumnNames.DATEUPDATED); }
            set { base.SetColumnFromString(ColumnNames.DATEUPDATED, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Stays null until Where is first read; after that it holds the one WhereClause for this
        /// entity.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Creates the WhereClause on first access and keeps it, so every later read returns the
        /// same object bound to this entity.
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
        /// Each property passes its column name to entity.Query.GetWhereParameter and returns the
        /// resulting parameter, which the caller then configures to filter the query.
        /// </summary>
        public class WhereClause
        {
            /// <summary>
            /// The owning entity, fixed at construction; all parameters come from its Query.
            /// </summary>
            private readonly BusinessEntity entity;
            /// <summary>
            /// Created on the first read of TearOff.
            /// </summary>
            private TearOffWhereParameter tearOff;

            /// <summary>
            /// Typed as BusinessEntity, but Where always supplies the owning entity, so every
            /// column name below belongs to that entity's source.
            /// </summary>
            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Returns one cached tear-off set per WhereClause, built on its first read.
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
            /// Each property in this class goes through GetWhereParameter; the TearOff class offers
            /// the same columns through NewWhereParameter.
            /// </summary>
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

            public WhereParameter COURSEVERSION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.COURSEVERSION); }
            }

            /// <summary>
            /// For two conditions on STARTDATETIME in one filter, such as the start and end of a
            /// window, the second can come from TearOff.STARTDATETIME, which asks the query for a
            /// new parameter.
            /// </summary>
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

            public WhereParameter LOCATION_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LOCATION_ID); }
            }

            public WhereParameter LOCATION
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LOCATION); }
            }

            public WhereParameter TRAINER_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAINER_ID); }
            }

            public WhereParameter TRAINERNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAINERNAME); }
            }

            public WhereParameter TRAINEREMAILADDRESS
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TRAINEREMAILADDRESS); }
            }

            /// <summary>
            /// CAPACITY is an int column, so a numeric comparison can be set on this parameter.
            /// </summary>
            public WhereParameter CAPACITY
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CAPACITY); }
            }

            public WhereParameter FIXEDCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FIXEDCOST); }
            }

            public WhereParameter DEFAULTSTUDENTCOST
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DEFAULTSTUDENTCOST); }
            }

            public WhereParameter DATEUPDATED
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DATEUPDATED); }
            }

            /// <summary>
            /// Same columns as WhereClause, but each read calls NewWhereParameter and so asks the
            /// query for a new parameter rather than the one GetWhereParameter returns.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// Shared with the owning WhereClause; every parameter returned here comes from
                /// this entity's Query.
                /// </summary>
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Reading a property here twice makes two NewWhereParameter calls.
                /// </summary>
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

                public WhereParameter COURSEVERSION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.COURSEVERSION); }
                }

                /// <summary>
                /// The counterpart of Where.STARTDATETIME when a filter needs a second start-date
                /// condition.
                /// </summary>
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

                public WhereParameter LOCATION_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LOCATION_ID); }
                }

                public WhereParameter LOCATION
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LOCATION); }
                }

                public WhereParameter TRAINER_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAINER_ID); }
                }

                public WhereParameter TRAINERNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAINERNAME); }
                }

                public WhereParameter TRAINEREMAILADDRESS
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TRAINEREMAILADDRESS); }
                }

                public WhereParameter CAPACITY
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CAPACITY); }
                }

                public WhereParameter FIXEDCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FIXEDCOST); }
                }

                public WhereParameter DEFAULTSTUDENTCOST
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DEFAULTSTUDENTCOST); }
                }

                /// <summary>
                /// Last of the eighteen tear-off properties; a new column needs a constant in
                /// ColumnNames plus entries in both property regions, WhereClause and this class.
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
