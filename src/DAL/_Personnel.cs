/*
 * Maps one Personnel row onto typed properties and builds query filters over its columns, on top
 * of the dOOdads BusinessEntity base. Each column name is defined once in ColumnNames. The typed
 * properties, the s_ text properties and the filter properties all pass those same strings to base
 * helpers, so a column is read, written and filtered under one key. Where is built on first use
 * and kept, and its TearOff is built once per WhereClause in the same way. Both hold the entity
 * and reach its Query on each property read, so filters go to the query of the entity that created
 * them.
 */
using System;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is only used through a derived class. Every column property is virtual, so
    /// that class can override an accessor while the column mapping stays here.
    /// </summary>
    public abstract class _Personnel : BusinessEntity
    {
        /// <summary>
        /// Passes the base the name "Personnel" and the PersonnelID constant as the key column, and
        /// does no setup of its own beyond that.
        /// </summary>
        public _Personnel() : base("Personnel", ColumnNames.PersonnelID)
        {
        }

        #region ColumnNames
        /// <summary>
        /// These strings are the keys that every accessor and filter in this class passes to the
        /// base. Changing a value here changes which column all three groups of properties touch,
        /// so each value must match the column it stands for in the Personnel data.
        /// </summary>
        public class ColumnNames
        {
            /// <summary>
            /// Key column. This constant also goes to the base constructor, so it names both the
            /// PersonnelID property and the entity's key.
            /// </summary>
            public const string PersonnelID = "PersonnelID";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string PersonnelBarcode = "PersonnelBarcode";
            public const string PhoneNumber = "PhoneNumber";
            public const string EmailAddress = "EmailAddress";
            /// <summary>
            /// Each constant's value matches its name letter for letter, case included. Lookups
            /// pass these exact strings, so changing the case here changes the key.
            /// </summary>
            public const string LOGINNAME = "LOGINNAME";
            public const string PASSWORDHASH = "PASSWORDHASH";
            public const string Status_ID = "Status_ID";
            public const string PersonnelGroup_ID = "PersonnelGroup_ID";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string Classification_ID = "Classification_ID";
            public const string AutoBarcode = "AutoBarcode";
            public const string IsTrainer = "IsTrainer";
            public const string IsSupervisor = "IsSupervisor";
            public const string ExcludeFromAssignments = "ExcludeFromAssignments";
            /// <summary>
            /// Last column. The typed, text, WhereClause and TearOff groups below each list the
            /// same columns in this order.
            /// </summary>
            public const string HireDate = "HireDate";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each typed getter and setter forwards to the base Get/Set helper that matches the
        /// property's C# type (int, string, bool, DateTime), keyed by the ColumnNames constant.
        /// This class keeps no field values of its own.
        /// </summary>
        public virtual int PersonnelID
        {
            get { return base.GetInt(ColumnNames.PersonnelID); }
            set { base.SetInt(ColumnNames.PersonnelID, value); }
        }

        public virtual string FirstName
        {
            get { return base.GetString(ColumnNames.FirstName); }
            set { base.SetString(ColumnNames.FirstName, value); }
        }

        public virtual string LastName
        {
            get { return base.GetString(ColumnNames.LastName); }
            set { base.SetString(ColumnNames.LastName, value); }
        }

        public virtual string PersonnelBarcode
        {
            get { return base.GetString(ColumnNames.PersonnelBarcode); }
            set { base.SetString(ColumnNames.PersonnelBarcode, value); }
        }

        public virtual string PhoneNumber
        {
            get { return base.GetString(ColumnNames.PhoneNumber); }
            set { base.SetString(ColumnNames.PhoneNumber, value); }
        }

        public virtual string EmailAddress
        {
            get { return base.GetString(ColumnNames.EmailAddress); }
            set { base.SetString(ColumnNames.EmailAddress, value); }
        }

        public virtual string LOGINNAME
        {
            get { return base.GetString(ColumnNames.LOGINNAME); }
            set { base.SetString(ColumnNames.LOGINNAME, value); }
        }

        /// <summary>
        /// Read, written and filtered as a plain string column like the others. Nothing in this
        /// class changes the value on the way in or out.
        /// </summary>
        public virtual string PASSWORDHASH
        {
            get { return base.GetString(ColumnNames.PASSWORDHASH); }
            set { base.SetString(ColumnNames.PASSWORDHASH, value); }
        }

        /// <summary>
        /// Status_ID, PersonnelGroup_ID, SUPERVISOR_ID and Classification_ID go through
        /// GetInt/SetInt. They come back as plain int values, not as the related rows, so following
        /// them to other tables is up to callers.
        /// </summary>
        public virtual int Status_ID
        {
            get { return base.GetInt(ColumnNames.Status_ID); }
            set { base.SetInt(ColumnNames.Status_ID, value); }
        }

        public virtual int PersonnelGroup_ID
        {
            get { return base.GetInt(ColumnNames.PersonnelGroup_ID); }
            set { base.SetInt(ColumnNames.PersonnelGroup_ID, value); }
        }

        public virtual int SUPERVISOR_ID
        {
            get { return base.GetInt(ColumnNames.SUPERVISOR_ID); }
            set { base.SetInt(ColumnNames.SUPERVISOR_ID, value); }
        }

        public virtual int Classification_ID
        {
            get { return base.GetInt(ColumnNames.Classification_ID); }
            set { base.SetInt(ColumnNames.Classification_ID, value); }
        }

        /// <summary>
        /// The four flag columns use GetBool/SetBool. How a stored value turns into true or false
        /// is decided in the base helper, not here.
        /// </summary>
        public virtual bool AutoBarcode
        {
            get { return base.GetBool(ColumnNames.AutoBarcode); }
            set { base.SetBool(ColumnNames.AutoBarcode, value); }
        }

        public virtual bool IsTrainer
        {
            get { return base.GetBool(ColumnNames.IsTrainer); }
            set { base.SetBool(ColumnNames.IsTrainer, value); }
        }

        public virtual bool IsSupervisor
        {
            get { return base.GetBool(ColumnNames.IsSupervisor); }
            set { base.SetBool(ColumnNames.IsSupervisor, value); }
        }

        public virtual bool ExcludeFromAssignments
        {
            get { return base.GetBool(ColumnNames.ExcludeFromAssignments); }
            set { base.SetBool(ColumnNames.ExcludeFromAssignments, value); }
        }

        /// <summary>
        /// The only DateTime column in this class and the only one using GetDateTime/SetDateTime.
        /// </summary>
        public virtual DateTime HireDate
        {
            get { return base.GetDateTime(ColumnNames.HireDate); }
            set { base.SetDateTime(ColumnNames.HireDate, value); }
        }
        #endregion

        #region String Properties
        /// <summary>
        /// The text accessors mirror the typed properties one for one through GetColumnAsString and
        /// SetColumnFromString under the same key. For example, s_PersonnelID and PersonnelID read
        /// the same stored value, one as text and one as int.
        /// </summary>
        public virtual string s_PersonnelID
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelID); }
            // SetColumnFromString does the parsing. A string that doesn't fit the column type,
            // such as "abc" for this int key, is handled there, not in this class.
            set { base.SetColumnFromString(ColumnNames.PersonnelID, value); }
        }

        public virtual string s_FirstName
        {
            get { return base.GetColumnAsString(ColumnNames.FirstName); }
            set { base.SetColumnFromString(ColumnNames.FirstName, value); }
        }

        public virtual string s_LastName
        {
            get { return base.GetColumnAsString(ColumnNames.LastName); }
            set { base.SetColumnFromString(ColumnNames.LastName, value); }
        }

        public virtual string s_PersonnelBarcode
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelBarcode); }
            set { base.SetColumnFromString(ColumnNames.PersonnelBarcode, value); }
        }

        public virtual string s_PhoneNumber
        {
            get { return base.GetColumnAsString(ColumnNames.PhoneNumber); }
            set { base.SetColumnFromString(ColumnNames.PhoneNumber, value); }
        }

        public virtual string s_EmailAddress
        {
            get { return base.GetColumnAsString(ColumnNames.EmailAddress); }
            set { base.SetColumnFromString(ColumnNames.EmailAddress, value); }
        }

        public virtual string s_LOGINNAME
        {
            get { return base.GetColumnAsString(ColumnNames.LOGINNAME); }
            set { base.SetColumnFromString(ColumnNames.LOGINNAME, value); }
        }

        public virtual string s_PASSWORDHASH
        {
            get { return base.GetColumnAsString(ColumnNames.PASSWORDHASH); }
            set { base.SetColumnFromString(ColumnNames.PASSWORDHASH, value); }
        }

        public virtual string s_Status_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Status_ID); }
            set { base.SetColumnFromString(ColumnNames.Status_ID, value); }
        }

        public virtual string s_PersonnelGroup_ID
        {
            get { return base.GetColumnAsString(ColumnNames.PersonnelGroup_ID); }
            set { base.SetColumnFromString(ColumnNames.PersonnelGroup_ID, value); }
        }

        public virtual string s_SUPERVISOR_ID
        {
            get { return base.GetColumnAsString(ColumnNames.SUPERVISOR_ID); }
            set { base.SetColumnFromString(ColumnNames.SUPERVISOR_ID, value); }
        }

        public virtual string s_Classification_ID
        {
            get { return base.GetColumnAsString(ColumnNames.Classification_ID); }
            set { base.SetColumnFromString(ColumnNames.Classification_ID, value); }
        }

        public virtual string s_AutoBarcode
        {
            get { return base.GetColumnAsString(ColumnNames.AutoBarcode); }
            set { base.SetColumnFromString(ColumnNames.AutoBarcode, value); }
        }

        public virtual string s_IsTrainer
        {
            get { return base.GetColumnAsString(ColumnNames.IsTrainer); }
            set { base.SetColumnFromString(ColumnNames.IsTrainer, value); }
        }

        public virtual string s_IsSupervisor
        {
            get { return base.GetColumnAsString(ColumnNames.IsSupervisor); }
            set { base.SetColumnFromString(ColumnNames.IsSupervisor, value); }
        }

        public virtual string s_ExcludeFromAssignments
        {
            get { return base.GetColumnAsString(ColumnNames.ExcludeFromAssignments); }
            set { base.SetColumnFromString(ColumnNames.ExcludeFromAssignments, value); }
        }

        /// <summary>
        /// Last text accessor. The s_ and typed properties share one store through the base, so a
        /// write through either one is seen by both.
        /// </summary>
        public virtual string s_HireDate
        {
            get { return base.GetColumnAsString(ColumnNames.HireDate); }
            set { base.SetColumnFromString(ColumnNames.HireDate, value); }
        }
        #endregion

        #region Where Clause
        /// <summary>
        /// Backing field for Where. It is null until the first read.
        /// </summary>
        private WhereClause whereClause;
        /// <summary>
        /// Creates one WhereClause bound to this entity and returns that same instance on each
        /// later read. Filters set through separate accesses to Where therefore all go through one
        /// object.
        /// </summary>
        public WhereClause Where
        {
            get
            {
                // This null check is the only thing that decides whether to build. The first read
                // creates the clause and later reads skip this branch.
                if (whereClause == null)
                {
                    // Passing this ties the clause to this entity. The clause then reads
                    // entity.Query each time one of its properties is read.
                    whereClause = new WhereClause(this);
                }
                return whereClause;
            }
        }

        /// <summary>
        /// Gives filter access column by column: each property returns a WhereParameter from the
        /// owning entity's Query for that column. It is nested inside _Personnel, so ColumnNames
        /// here resolves to this class's constants.
        /// </summary>
        public class WhereClause
        {
            /// <summary>
            /// readonly, so a WhereClause stays bound to the entity it was built for.
            /// </summary>
            private readonly BusinessEntity entity;
            /// <summary>
            /// Created on the first read of TearOff and reused after that.
            /// </summary>
            private TearOffWhereParameter tearOff;

            /// <summary>
            /// Takes a BusinessEntity rather than a _Personnel. It needs only Query from the
            /// entity, because the column keys come from the enclosing class.
            /// </summary>
            public WhereClause(BusinessEntity entity)
            {
                this.entity = entity;
            }

            /// <summary>
            /// Same lazy pattern as Where: one TearOffWhereParameter per WhereClause, built from
            /// the same entity.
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
            /// Calls GetWhereParameter with the column key on every read. No WhereParameter is
            /// cached in this class, so the result depends on what the Query returns for that name.
            /// </summary>
            public WhereParameter PersonnelID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelID); }
            }

            public WhereParameter FirstName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.FirstName); }
            }

            public WhereParameter LastName
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LastName); }
            }

            public WhereParameter PersonnelBarcode
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelBarcode); }
            }

            public WhereParameter PhoneNumber
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PhoneNumber); }
            }

            public WhereParameter EmailAddress
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.EmailAddress); }
            }

            public WhereParameter LOGINNAME
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.LOGINNAME); }
            }

            public WhereParameter PASSWORDHASH
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PASSWORDHASH); }
            }

            public WhereParameter Status_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Status_ID); }
            }

            public WhereParameter PersonnelGroup_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.PersonnelGroup_ID); }
            }

            public WhereParameter SUPERVISOR_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.SUPERVISOR_ID); }
            }

            public WhereParameter Classification_ID
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.Classification_ID); }
            }

            public WhereParameter AutoBarcode
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.AutoBarcode); }
            }

            public WhereParameter IsTrainer
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.IsTrainer); }
            }

            public WhereParameter IsSupervisor
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.IsSupervisor); }
            }

            public WhereParameter ExcludeFromAssignments
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.ExcludeFromAssignments); }
            }

            public WhereParameter HireDate
            {
                get { return entity.Query.GetWhereParameter(ColumnNames.HireDate); }
            }

            /// <summary>
            /// Gives a second way into the same columns. Each property here calls NewWhereParameter
            /// instead of GetWhereParameter, so each read asks the query for a new parameter
            /// instead of looking one up by column. Reading the same property twice makes two
            /// separate requests.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// The same entity the owning WhereClause holds, passed in by its TearOff getter.
                /// </summary>
                private readonly BusinessEntity entity;

                public TearOffWhereParameter(BusinessEntity entity)
                {
                    this.entity = entity;
                }

                /// <summary>
                /// Uses the same column key as WhereClause.PersonnelID, but through
                /// NewWhereParameter.
                /// </summary>
                public WhereParameter PersonnelID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelID); }
                }

                public WhereParameter FirstName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.FirstName); }
                }

                public WhereParameter LastName
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LastName); }
                }

                public WhereParameter PersonnelBarcode
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelBarcode); }
                }

                public WhereParameter PhoneNumber
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PhoneNumber); }
                }

                public WhereParameter EmailAddress
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.EmailAddress); }
                }

                public WhereParameter LOGINNAME
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.LOGINNAME); }
                }

                public WhereParameter PASSWORDHASH
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PASSWORDHASH); }
                }

                public WhereParameter Status_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Status_ID); }
                }

                public WhereParameter PersonnelGroup_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.PersonnelGroup_ID); }
                }

                public WhereParameter SUPERVISOR_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.SUPERVISOR_ID); }
                }

                public WhereParameter Classification_ID
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.Classification_ID); }
                }

                public WhereParameter AutoBarcode
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.AutoBarcode); }
                }

                public WhereParameter IsTrainer
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.IsTrainer); }
                }

                public WhereParameter IsSupervisor
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.IsSupervisor); }
                }

                public WhereParameter ExcludeFromAssignments
                {
                    get { return entity.Query.NewWhereParameter(ColumnNames.ExcludeFromAssignments); }
                }

                public WhereParameter HireDate
                {
                    // Last tear-off property. To add a column, you need a ColumnNames constant
                    // plus an entry in each of the typed, text, WhereClause and TearOff groups.
                    get { return entity.Query.NewWhereParameter(ColumnNames.HireDate); }
                }
            }
        }
        #endregion
    }
}
