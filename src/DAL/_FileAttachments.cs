/*
 * Maps the FileAttachments table onto a dOOdads BusinessEntity. Two int columns, Personnel_ID and
 * Course_ID, sit beside a file name, the file content as a byte array, a bool flag and a DateTime.
 * Every access, typed or string, goes to the base class keyed by a ColumnNames constant. Filters
 * are built through a Where object that is created lazily and kept per entity, and its TearOff
 * companion is kept in the same way.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract. A concrete subclass supplies any behaviour beyond these column accessors and the
    /// cached Where object.
    /// </summary>
    public abstract class _FileAttachments : BusinessEntity
    {
        /// <summary>
        /// The base receives the table name and FileAttachmentID as the key column, both given as
        /// strings.
        /// </summary>
        public _FileAttachments() : base("FileAttachments", ColumnNames.FileAttachmentID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// Const values are copied into callers at compile time, so after a change every assembly
        /// that uses them needs rebuilding. Each value has to match what the base class looks up.
        /// </summary>
        public class ColumnNames
        {
            public const string FileAttachmentID = "FileAttachmentID";
            public const string Personnel_ID = "Personnel_ID";
            public const string Course_ID = "Course_ID";
            public const string FileName = "FileName";
            public const string FileData = "FileData";
            public const string IsPicture = "IsPicture";
            public const string DateAdded = "DateAdded";
        }
        #endregion

        #region Properties
        public virtual int FileAttachmentID
        {
            get { return base.GetInt(ColumnNames.FileAttachmentID); }
            set { base.SetInt(ColumnNames.FileAttachmentID, value); }
        }

        /// <summary>
        /// Both link columns are exposed as plain int, so the property type cannot express "no
        /// value". What an unset column returns is decided by the base GetInt, not here.
        /// </summary>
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

        public virtual string FileName
        {
            get { return base.GetString(ColumnNames.FileName); }
            set { base.SetString(ColumnNames.FileName, value); }
        }

        /// <summary>
        /// The whole file content crosses this property as one byte array held in memory.
        /// GetByteArray and SetByteArray in the base do the storing.
        /// </summary>
        public virtual byte[] FileData
        {
            get { return base.GetByteArray(ColumnNames.FileData); }
            set { base.SetByteArray(ColumnNames.FileData, value); }
        }

        /// <summary>
        /// A plain bool, read and written through GetBool and SetBool with no conversion in this
        /// class.
        /// </summary>
        public virtual bool IsPicture
        {
            get { return base.GetBool(ColumnNames.IsPicture); }
            set { base.SetBool(ColumnNames.IsPicture, value); }
        }

        /// <summary>
        /// This class never assigns DateAdded itself, so it holds only what a caller or the loaded
        /// data puts there.
        /// </summary>
        public virtual DateTime DateAdded
        {
            get { return base.GetDateTime(ColumnNames.DateAdded); }
            set { base.SetDateTime(ColumnNames.DateAdded, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// Text views of the same columns through GetColumnAsString and SetColumnFromString. The
        /// base decides how each type is formatted and parsed.
        /// </summary>
        public virtual string s_FileAttachmentID
        {
            get { return base.GetColumnAsString(ColumnNames.FileAttachmentID); }
            set { base.SetColumnFromString(ColumnNames.FileAttachmentID, value); }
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

        public virtual string s_FileName
        {
            get { return base.GetColumnAsString(ColumnNames.FileName); }
            set { base.SetColumnFromString(ColumnNames.FileName, value); }
        }

        /// <summary>
        /// The binary FileData column also has a string form here. How the bytes become text, and
        /// back, is left entirely to the base conversion.
        /// </summary>
        public virtual string s_FileData
        {
            get { return base.GetColumnAsString(ColumnNames.FileData); }
            set { base.SetColumnFromString(ColumnNames.FileData, value); }
        }

        public virtual string s_IsPicture
        {
            get { return base.GetColumnAsString(ColumnNames.IsPicture); }
            set { base.SetColumnFromString(ColumnNames.IsPicture, value); }
        }

        public virtual string s_DateAdded
        {
            get { return base.GetColumnAsString(ColumnNames.DateAdded); }
            set { base.SetColumnFromString(ColumnNames.DateAdded, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Null until the Where getter first runs; only that getter assigns it.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Lazily creates the WhereClause on first access and then returns the same instance each
        /// time, so it and its cached TearOff live as long as this entity.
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
        /// Keeps a BusinessEntity reference rather than the subclass type, and goes only through
        /// entity.Query for every filter.
        /// </summary>
        public class WhereClause
        {
            private readonly BusinessEntity entity;
            /// <summary>
            /// Filled on the first TearOff read and reused afterwards.
            /// </summary>
            private TearOffWhereParameter tearOff;

            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Same lazy pattern as Where: one TearOffWhereParameter per WhereClause.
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
            /// Each filter property passes its column constant to Query.GetWhereParameter and
            /// returns the result as it comes.
            /// </summary>
            public WhereParameter FileAttachmentID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FileAttachmentID); }
            }

            public WhereParameter Personnel_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Personnel_ID); }
            }

            public WhereParameter Course_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Course_ID); }
            }

            public WhereParameter FileName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FileName); }
            }

            public WhereParameter FileData
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FileData); }
            }

            public WhereParameter IsPicture
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.IsPicture); }
            }

            public WhereParameter DateAdded
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.DateAdded); }
            }

            /// <summary>
            /// Same set of columns as the WhereClause properties, but each one calls
            /// Query.NewWhereParameter. Any difference in behaviour comes from that method.
            /// </summary>
            public class TearOffWhereParameter
            {
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                public WhereParameter FileAttachmentID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FileAttachmentID); }
                }

                public WhereParameter Personnel_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Personnel_ID); }
                }

                public WhereParameter Course_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Course_ID); }
                }

                public WhereParameter FileName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FileName); }
                }

                public WhereParameter FileData
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FileData); }
                }

                public WhereParameter IsPicture
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.IsPicture); }
                }

                public WhereParameter DateAdded
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.DateAdded); }
                }
            }
        }
        #endregion
    }
}
