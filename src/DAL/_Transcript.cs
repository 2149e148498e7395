/*
 * Maps one row of the Transcript table onto typed members through the dOOdads BusinessEntity base.
 * The constructor gives the base the table name and the key column. Each property reads or writes
 * the current row by passing a ColumnNames constant to a base accessor, either typed (GetInt,
 * GetDecimal and the like) or as text (GetColumnAsString). Where and its nested classes turn the
 * same constants into filter parameters on the entity's Query, so values and filters share one set
 * of column names. The class is abstract, so callers work through a derived class.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so only a derived class can be constructed; every accessor is virtual, so that
    /// class can replace any one of them.
    /// </summary>
    public abstract class _Transcript : BusinessEntity
    {
        /// <summary>
        /// The key column given to the base is the same TranscriptID constant the TranscriptID
        /// property reads, so the key and the property always name one column.
        /// </summary>
        public _Transcript() : base("Transcript", ColumnNames.TranscriptID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Each constant is the column name used by the typed property, the s_ property and both
        /// filter members of the same name. Renaming a constant without renaming the column in the
        /// database therefore breaks all four at once.
        /// </summary>
        public class ColumnNames
        {
            public const string TranscriptID = "TranscriptID";
            public const string Personnel_ID = "Personnel_ID";
            public const string Course_ID = "Course_ID";
            public const string ClassSession_ID = "ClassSession_ID";
            public const string Status_ID = "Status_ID";
            public const string CompletionDate = "CompletionDate";
            public const string Score = "Score";
            public const string StudentCost = "StudentCost";
            public const string Notes = "Notes";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each typed getter and setter passes its constant to the base accessor for its CLR type.
        /// The property's type has to fit the column: int for the ID columns, DateTime for the
        /// date, decimal for the amounts and string for the notes.
        /// </summary>
        public virtual int TranscriptID
        {
            get { return base.GetInt(ColumnNames.TranscriptID); }
            set { base.SetInt(ColumnNames.TranscriptID, value); }
        }

        public virtual int Personnel_ID
        {
            get { return base.GetInt(ColumnNames.Personnel_ID); }
            set { base.SetInt(ColumnNames.Personnel_ID, value); }
        }

        public virtual int Course_ID
        {
            get { return base.GetInt(ColumnNames.Course_ID); }
            set { base.SetInt(ColumnNames.Course_ID, value); }
        }

        public virtual int ClassSession_ID
        {
            get { return base.GetInt(ColumnNames.ClassSession_ID); }
            set { base.SetInt(ColumnNames.ClassSession_ID, value); }
        }

        public virtual int Status_ID
        {
            get { return base.GetInt(ColumnNames.Status_ID); }
            set { base.SetInt(ColumnNames.Status_ID, value); }
        }

        /// <summary>
        /// The getter does no null check of its own before reading the date.
        /// </summary>
        public virtual DateTime CompletionDate
        {
            get { return base.GetDateTime(ColumnNames.CompletionDate); }
            set { base.SetDateTime(ColumnNames.CompletionDate, value); }
        }

        /// <summary>
        /// Score and StudentCost are decimal, so values such as 87.5 or 12.50 keep their exact
        /// digits instead of taking binary floating-point rounding.
        /// </summary>
        public virtual decimal Score
        {
            get { return base.GetDecimal(ColumnNames.Score); }
            set { base.SetDecimal(ColumnNames.Score, value); }
        }

        public virtual decimal StudentCost
        {
            get { return base.GetDecimal(ColumnNames.StudentCost); }
            set { base.SetDecimal(ColumnNames.StudentCost, value); }
        }

        public virtual string Notes
        {
            get { return base.GetString(ColumnNames.Notes); }
            set { base.SetString(ColumnNames.Notes, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// These are text twins of the typed members. They go through GetColumnAsString and
        /// SetColumnFromString on the same column, so a value written through s_Score is the one
        /// Score reads back.
        /// </summary>
        public virtual string s_TranscriptID
        {
            get { return base.GetColumnAsString(ColumnNames.TranscriptID); }
            set { base.SetColumnFromString(ColumnNames.TranscriptID, value); }
        }

        public virtual string s_Personnel_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Personnel_ID); }
            set { base.SetColumnFromString(ColumnNames.Personnel_ID, value); }
        }

        public virtual string s_Course_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Course_ID); }
            set { base.SetColumnFromString(ColumnNames.Course_ID, value); }
        }

        public virtual string s_ClassSession_ID
        {
            get { return base.GetColumnAsString(ColumnNames.ClassSession_ID); }
            set { base.SetColumnFromString(ColumnNames.ClassSession_ID, value); }
        }

        public virtual string s_Status_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Status_ID); }
            set { base.SetColumnFromString(ColumnNames.Status_ID, value); }
        }

        public virtual string s_CompletionDate
        {
            get { return base.GetColumnAsString(ColumnNames.CompletionDate); }
            set { base.SetColumnFromString(ColumnNames.CompletionDate, value); }
        }

        public virtual string s_Score
        {
            get { return base.GetColumnAsString(ColumnNames.Score); }
            set { base.SetColumnFromString(ColumnNames.Score, value); }
        }

        public virtual string s_StudentCost
        {
            get { return base.GetColumnAsString(ColumnNames.StudentCost); }
            set { base.SetColumnFromString(ColumnNames.StudentCost, value); }
        }

        public virtual string s_Notes
        {
            get { return base.GetColumnAsString(ColumnNames.Notes); }
            set { base.SetColumnFromString(ColumnNames.Notes, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Backing field for Where; it stays null until Where is first read.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// The WhereClause is built on the first read and then kept, so every later read on this
        /// entity returns the same object, bound to this entity.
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
        /// Holds only the owning entity. Each member reads entity.Query when it is called, so it
        /// always acts on that entity's current query.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Null until TearOff is first read, then reused for the life of this WhereClause.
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
            /// Each filter member passes the same constant as the property of the same name, so the
            /// filter and the value always name one column.
            /// </summary>
            public WhereParameter TranscriptID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.TranscriptID); }
            }

            public WhereParameter Personnel_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Personnel_ID); }
            }

            public WhereParameter Course_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Course_ID); }
            }

            public WhereParameter ClassSession_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ClassSession_ID); }
            }

            public WhereParameter Status_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Status_ID); }
            }

            public WhereParameter CompletionDate
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.CompletionDate); }
            }

            public WhereParameter Score
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Score); }
            }

            public WhereParameter StudentCost
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.StudentCost); }
            }

            public WhereParameter Notes
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Notes); }
            }

            /// <summary>
            /// Its members call NewWhereParameter, one call on each read, instead of the
            /// GetWhereParameter used by the plain Where members. Reading TearOff.Score twice
            /// therefore asks the query for a parameter twice.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter TranscriptID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.TranscriptID); }
                }

                public WhereParameter Personnel_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Personnel_ID); }
                }

                public WhereParameter Course_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Course_ID); }
                }

                public WhereParameter ClassSession_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ClassSession_ID); }
                }

                public WhereParameter Status_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Status_ID); }
                }

                public WhereParameter CompletionDate
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.CompletionDate); }
                }

                public WhereParameter Score
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Score); }
                }

                public WhereParameter StudentCost
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.StudentCost); }
                }

                /// <summary>
                /// Both filter lists follow ColumnNames member for member. A column added there
                /// needs a member in each of the four lists: typed, string, Where and TearOff.
                /// </summary>
                public WhereParameter Notes
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Notes); }
                }
            }
        }
        #endregion
    }
}
