/*
 * Wraps the Courses table for the dOOdads data layer, with CourseID given to the base as the key
 * column. Fourteen columns are mapped, each through a ColumnNames constant, to a typed property,
 * an s_ text property, and two filter accessors. One filter accessor is on WhereClause and calls
 * Query.GetWhereParameter; the other is on TearOffWhereParameter and calls
 * Query.NewWhereParameter. Values live in the base row rather than in fields of this class, so the
 * typed and text properties of one column always see each other's writes. The WhereClause and its
 * TearOff helper are created once per entity on first access.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it needs a subclass before use. The virtual column properties let that subclass
    /// intercept reads and writes of any column.
    /// </summary>
    public abstract class _Courses : BusinessEntity
    {
        /// <summary>
        /// Sends the table name and the CourseID key column to the base. Both strings must match
        /// the database, or every query built from this entity refers to the wrong table or key.
        /// </summary>
        public _Courses() : base("Courses", ColumnNames.CourseID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// The fourteen column-name constants. Properties, s_ properties and filter accessors all
        /// pass these same constants, so editing one constant moves all of that column's members
        /// together.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Key column, passed to the base constructor as well as used by the CourseID members.
            /// </summary>
            public const string CourseID = "CourseID";
            public const string CourseTitle = "CourseTitle";
            public const string CourseNumber = "CourseNumber";
            /// <summary>
            /// The four _ID columns are stored as ints. This class does no lookup or existence
            /// check on the values they hold.
            /// </summary>
            public const string CourseCategory_ID = "CourseCategory_ID";
            public const string Status_ID = "Status_ID";
            public const string DefaultLocation_ID = "DefaultLocation_ID";
            public const string DefaultTrainer_ID = "DefaultTrainer_ID";
            /// <summary>
            /// Only a flag is stored here; this class contains no barcode logic.
            /// </summary>
            public const string AutoBarcode = "AutoBarcode";
            public const string Notes = "Notes";
            /// <summary>
            /// Credits is a string column, unlike the decimal cost columns that follow.
            /// </summary>
            public const string Credits = "Credits";
            /// <summary>
            /// The two cost columns are read and written as decimal through GetDecimal and
            /// SetDecimal.
            /// </summary>
            public const string DefaultStudentCost = "DefaultStudentCost";
            public const string DefaultFixedCost = "DefaultFixedCost";
            /// <summary>
            /// DateCreated and DateUpdated are set only when a caller sets them. Nothing in this
            /// class stamps them on save.
            /// </summary>
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed access to the key column. Setting it writes the key value into the current row
        /// through SetInt.
        /// </summary>
        public virtual int CourseID
        {
            get { return base.GetInt(ColumnNames.CourseID); }
            set { base.SetInt(ColumnNames.CourseID, value); }
        }

        public virtual string CourseTitle
        {
            get { return base.GetString(ColumnNames.CourseTitle); }
            set { base.SetString(ColumnNames.CourseTitle, value); }
        }

        public virtual string CourseNumber
        {
            get { return base.GetString(ColumnNames.CourseNumber); }
            set { base.SetString(ColumnNames.CourseNumber, value); }
        }

        /// <summary>
        /// Holds a category id as an int; the base decides what is returned when the column is
        /// empty.
        /// </summary>
        public virtual int CourseCategory_ID
        {
            get { return base.GetInt(ColumnNames.CourseCategory_ID); }
            set { base.SetInt(ColumnNames.CourseCategory_ID, value); }
        }

        public virtual int Status_ID
        {
            get { return base.GetInt(ColumnNames.Status_ID); }
            set { base.SetInt(ColumnNames.Status_ID, value); }
        }

        public virtual int DefaultLocation_ID
        {
            get { return base.GetInt(ColumnNames.DefaultLocation_ID); }
            set { base.SetInt(ColumnNames.DefaultLocation_ID, value); }
        }

        public virtual int DefaultTrainer_ID
        {
            get { return base.GetInt(ColumnNames.DefaultTrainer_ID); }
            set { base.SetInt(ColumnNames.DefaultTrainer_ID, value); }
        }

        /// <summary>
        /// Stored through GetBool and SetBool, the same base path as the other bool columns.
        /// </summary>
        public virtual bool AutoBarcode
        {
            get { return base.GetBool(ColumnNames.AutoBarcode); }
            set { base.SetBool(ColumnNames.AutoBarcode, value); }
        }

        public virtual string Notes
        {
            get { return base.GetString(ColumnNames.Notes); }
            set { base.SetString(ColumnNames.Notes, value); }
        }

        /// <summary>
        /// Read with GetString, so the value stays text. If callers compare two values as text,
        /// "10" sorts before "9". Numeric handling must be done outside this class.
        /// </summary>
        public virtual string Credits
        {
            get { return base.GetString(ColumnNames.Credits); }
            set { base.SetString(ColumnNames.Credits, value); }
        }

        /// <summary>
        /// Decimal keeps values such as 12.50 exact, with none of the rounding a binary floating
        /// type would add.
        /// </summary>
        public virtual decimal DefaultStudentCost
        {
            get { return base.GetDecimal(ColumnNames.DefaultStudentCost); }
            set { base.SetDecimal(ColumnNames.DefaultStudentCost, value); }
        }

        public virtual decimal DefaultFixedCost
        {
            get { return base.GetDecimal(ColumnNames.DefaultFixedCost); }
            set { base.SetDecimal(ColumnNames.DefaultFixedCost, value); }
        }

        public virtual DateTime DateCreated
        {
            get { return base.GetDateTime(ColumnNames.DateCreated); }
            set { base.SetDateTime(ColumnNames.DateCreated, value); }
        }

        /// <summary>
        /// Read and written like DateCreated. The class does not keep the two dates in any order,
        /// so DateUpdated can be set earlier than DateCreated.
        /// </summary>
        public virtual DateTime DateUpdated
        {
            get { return base.GetDateTime(ColumnNames.DateUpdated); }
            set { base.SetDateTime(ColumnNames.DateUpdated, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text view of each column, through GetColumnAsString and SetColumnFromString. For a
        /// decimal column such as DefaultStudentCost, the conversion between text and decimal is
        /// done by the base, not here.
        /// </summary>
        public virtual string s_CourseID
        {
            get { return base.GetColumnAsString(ColumnNames.CourseID); }
            set { base.SetColumnFromString(ColumnNames.CourseID, value); }
        }

        public virtual string s_CourseTitle
        {
            get { return base.GetColumnAsString(ColumnNames.CourseTitle); }
            set { base.SetColumnFromString(ColumnNames.CourseTitle, value); }
        }

        public virtual string s_CourseNumber
        {
            get { return base.GetColumnAsString(ColumnNames.CourseNumber); }
            set { base.SetColumnFromString(ColumnNames.CourseNumber, value); }
        }

        public virtual string s_CourseCategory_ID
        {
            get { return base.GetColumnAsString(ColumnNames.CourseCategory_ID); }
            set { base.SetColumnFromString(ColumnNames.CourseCategory_ID, value); }
        }

        public virtual string s_Status_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Status_ID); }
            set { base.SetColumnFromString(ColumnNames.Status_ID, value); }
        }

        public virtual string s_DefaultLocation_ID
        {
            get { return base.GetColumnAsString(ColumnNames.DefaultLocation_ID); }
            set { base.SetColumnFromString(ColumnNames.DefaultLocation_ID, value); }
        }

        public virtual string s_DefaultTrainer_ID
        {
            get { return base.GetColumnAsString(ColumnNames.DefaultTrainer_ID); }
            set { base.SetColumnFromString(ColumnNames.DefaultTrainer_ID, value); }
        }

        /// <summary>
        /// Text form of the bool column. What strings the setter accepts is decided by
        /// SetColumnFromString.
        /// </summary>
        public virtual string s_AutoBarcode
        {
            get { return base.GetColumnAsString(ColumnNames.AutoBarcode); }
            set { base.SetColumnFromString(ColumnNames.AutoBarcode, value); }
        }

        public virtual string s_Notes
        {
            get { return base.GetColumnAsString(ColumnNames.Notes); }
            set { base.SetColumnFromString(ColumnNames.Notes, value); }
        }

        public virtual string s_Credits
        {
            get { return base.GetColumnAsString(ColumnNames.Credits); }
            set { base.SetColumnFromString(ColumnNames.Credits, value); }
        }

        /// <summary>
        /// Shares storage with DefaultStudentCost. Setting the text here changes what the decimal
        /// property returns.
        /// </summary>
        public virtual string s_DefaultStudentCost
        {
            get { return base.GetColumnAsString(ColumnNames.DefaultStudentCost); }
            set { base.SetColumnFromString(ColumnNames.DefaultStudentCost, value); }
        }

        public virtual string s_DefaultFixedCost
        {
            get { return base.GetColumnAsString(ColumnNames.DefaultFixedCost); }
            set { base.SetColumnFromString(ColumnNames.DefaultFixedCost, value); }
        }

        public virtual string s_DateCreated
        {
            get { return base.GetColumnAsString(ColumnNames.DateCreated); }
            set { base.SetColumnFromString(ColumnNames.DateCreated, value); }
        }

        public virtual string s_DateUpdated
        {
            get { return base.GetColumnAsString(ColumnNames.DateUpdated); }
            set { base.SetColumnFromString(ColumnNames.DateUpdated, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until Where is first read; afterwards it is the single WhereClause reused for this
        /// entity.
        /// </summary>
        private WhereClause whereClause;
        public WhereClause Where
        {
            get
            {
                // The first read creates the helper, and every later read returns that same
                // instance. There is no lock, so two threads reading at once could each create
                // one.
                if (whereClause == null)
                {
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Nested inside _Courses, so the ColumnNames used in its accessors resolves to
        /// _Courses.ColumnNames, not to the class of the same name in the other entities.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            private TearOffWhereParameter tearOff;

            /// <summary>
            /// Keeps a reference to the owning entity. All accessors go through its Query, so
            /// filters always target this entity's query.
            /// </summary>
            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Created on first read and held in tearOff, so repeated reads return one
            /// TearOffWhereParameter for this WhereClause.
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
            /// Each filter accessor calls GetWhereParameter on every read with its column constant.
            /// Nothing is stored in WhereClause itself.
            /// </summary>
            public WhereParameter CourseID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseID); }
            }

            public WhereParameter CourseTitle
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseTitle); }
            }

            public WhereParameter CourseNumber
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseNumber); }
            }

            public WhereParameter CourseCategory_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CourseCategory_ID); }
            }

            public WhereParameter Status_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Status_ID); }
            }

            public WhereParameter DefaultLocation_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DefaultLocation_ID); }
            }

            public WhereParameter DefaultTrainer_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DefaultTrainer_ID); }
            }

            public WhereParameter AutoBarcode
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.AutoBarcode); }
            }

            public WhereParameter Notes
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Notes); }
            }

            public WhereParameter Credits
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Credits); }
            }

            /// <summary>
            /// Filter on the decimal cost column. The value a caller supplies is matched by Query,
            /// not checked here.
            /// </summary>
            public WhereParameter DefaultStudentCost
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DefaultStudentCost); }
            }

            public WhereParameter DefaultFixedCost
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DefaultFixedCost); }
            }

            public WhereParameter DateCreated
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DateCreated); }
            }

            public WhereParameter DateUpdated
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DateUpdated); }
            }

            /// <summary>
            /// Same columns as WhereClause, but each accessor calls Query.NewWhereParameter rather
            /// than GetWhereParameter. The two paths are not interchangeable, so keep the method
            /// each one calls when editing.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Every read calls NewWhereParameter again for the key column. This class keeps no
                /// reference to what was returned.
                /// </summary>
                public WhereParameter CourseID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseID); }
                }

                public WhereParameter CourseTitle
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseTitle); }
                }

                public WhereParameter CourseNumber
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseNumber); }
                }

                public WhereParameter CourseCategory_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CourseCategory_ID); }
                }

                public WhereParameter Status_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Status_ID); }
                }

                public WhereParameter DefaultLocation_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DefaultLocation_ID); }
                }

                public WhereParameter DefaultTrainer_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DefaultTrainer_ID); }
                }

                public WhereParameter AutoBarcode
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.AutoBarcode); }
                }

                public WhereParameter Notes
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Notes); }
                }

                public WhereParameter Credits
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Credits); }
                }

                public WhereParameter DefaultStudentCost
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DefaultStudentCost); }
                }

                public WhereParameter DefaultFixedCost
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DefaultFixedCost); }
                }

                public WhereParameter DateCreated
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DateCreated); }
                }

                /// <summary>
                /// The last accessor follows the same pattern; adding a column means adding a
                /// member here as well as in the other three regions.
                /// </summary>
                public WhereParameter DateUpdated
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DateUpdated); }
                }
            }
        }
        #endregion
    }
}
