// Stand-in for MyGeneration.dOOdads (the query object behind BusinessEntity.Query): written for
// this project from its callers. It keeps the where-list in the order the conditions are touched
// and builds parameterised Firebird SQL from it.
using System;
using System.Collections;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace MyGeneration.dOOdads
{
    public class DynamicQuery
    {
        private enum Token
        {
            Open,
            Close
        }

        private readonly BusinessEntity entity;
        private readonly ArrayList items = new ArrayList();
        private readonly Hashtable whereParameters = new Hashtable();
        private readonly ArrayList resultColumns = new ArrayList();

        internal DynamicQuery(BusinessEntity entity)
        {
            this.entity = entity;
        }

        public bool Distinct { get; set; }

        /// <summary>
        /// The column's parameter: added to the where-list the first time it is asked for, the same
        /// object afterwards.
        /// </summary>
        public WhereParameter GetWhereParameter(string column)
        {
            WhereParameter parameter = (WhereParameter)whereParameters[column];
            if (parameter == null)
            {
                parameter = NewWhereParameter(column);
                whereParameters[column] = parameter;
            }
            return parameter;
        }

        /// <summary>
        /// A new parameter for the column, added to the where-list each time.
        /// </summary>
        public WhereParameter NewWhereParameter(string column)
        {
            WhereParameter parameter = new WhereParameter(column);
            items.Add(parameter);
            return parameter;
        }

        public void AddConjunction(WhereParameter.Conj conjunction)
        {
            items.Add(conjunction);
        }

        public void OpenParenthesis()
        {
            items.Add(Token.Open);
        }

        public void CloseParenthesis()
        {
            items.Add(Token.Close);
        }

        public void FlushWhereParameters()
        {
            items.Clear();
            whereParameters.Clear();
        }

        public void AddResultColumn(string column)
        {
            resultColumns.Add(column);
        }

        public bool Load()
        {
            FbCommand command = new FbCommand();
            StringBuilder sql = new StringBuilder("SELECT ");
            if (Distinct)
            {
                sql.Append("DISTINCT ");
            }
            if (resultColumns.Count == 0)
            {
                sql.Append("*");
            }
            else
            {
                for (int i = 0; i < resultColumns.Count; i++)
                {
                    sql.Append(i == 0 ? "" : ", ").Append(BusinessEntity.Quote((string)resultColumns[i]));
                }
            }
            sql.Append(" FROM ").Append(BusinessEntity.Quote(entity.QuerySource));
            string where = BuildWhere(command);
            if (where.Length > 0)
            {
                sql.Append(" WHERE ").Append(where);
            }
            command.CommandText = sql.ToString();
            return entity.Fill(command);
        }

        /// <summary>
        /// Writes the where-list. A condition or an opening parenthesis that follows a condition or
        /// a closing parenthesis is joined by the explicit conjunction before it, else by its own
        /// (AND by default). Empty groups and conjunctions with nothing to join are left out.
        /// </summary>
        private string BuildWhere(FbCommand command)
        {
            ArrayList tokens = WithoutEmptyGroups();
            StringBuilder sql = new StringBuilder();
            bool afterOperand = false;
            object pendingConjunction = null;
            foreach (object item in tokens)
            {
                if (item is WhereParameter)
                {
                    WhereParameter parameter = (WhereParameter)item;
                    if (afterOperand)
                    {
                        AppendConjunction(sql, pendingConjunction != null ? (WhereParameter.Conj)pendingConjunction : parameter.Conjuction);
                    }
                    AppendCondition(sql, parameter, command);
                    afterOperand = true;
                    pendingConjunction = null;
                }
                else if (item is WhereParameter.Conj)
                {
                    if (afterOperand)
                    {
                        pendingConjunction = item;
                    }
                }
                else if ((Token)item == Token.Open)
                {
                    if (afterOperand)
                    {
                        AppendConjunction(sql, pendingConjunction != null ? (WhereParameter.Conj)pendingConjunction : WhereParameter.Conj.And);
                    }
                    sql.Append("(");
                    afterOperand = false;
                    pendingConjunction = null;
                }
                else
                {
                    sql.Append(")");
                    afterOperand = true;
                    pendingConjunction = null;
                }
            }
            return sql.ToString();
        }

        private ArrayList WithoutEmptyGroups()
        {
            ArrayList tokens = new ArrayList(items);
            bool removed = true;
            while (removed)
            {
                removed = false;
                for (int i = 0; i < tokens.Count - 1; i++)
                {
                    if (IsToken(tokens[i], Token.Open) && tokens[i + 1] is WhereParameter.Conj)
                    {
                        tokens.RemoveAt(i + 1);
                        removed = true;
                        break;
                    }
                    if (IsToken(tokens[i], Token.Open) && IsToken(tokens[i + 1], Token.Close))
                    {
                        tokens.RemoveRange(i, 2);
                        if (i > 0 && tokens[i - 1] is WhereParameter.Conj)
                        {
                            tokens.RemoveAt(i - 1);
                        }
                        removed = true;
                        break;
                    }
                }
            }
            return tokens;
        }

        private static bool IsToken(object item, Token token)
        {
            return item is Token && (Token)item == token;
        }

        private static void AppendConjunction(StringBuilder sql, WhereParameter.Conj conjunction)
        {
            sql.Append(conjunction == WhereParameter.Conj.Or ? " OR " : " AND ");
        }

        private static void AppendCondition(StringBuilder sql, WhereParameter parameter, FbCommand command)
        {
            string column = BusinessEntity.Quote(parameter.Column);
            switch (parameter.Operator)
            {
                case WhereParameter.Operand.IsNotNull:
                    sql.Append(column).Append(" IS NOT NULL");
                    break;
                case WhereParameter.Operand.Between:
                    sql.Append(column).Append(" BETWEEN ").Append(AddValue(command, parameter.BetweenBeginValue))
                        .Append(" AND ").Append(AddValue(command, parameter.BetweenEndValue));
                    break;
                case WhereParameter.Operand.Like:
                    sql.Append(column).Append(" LIKE ").Append(AddValue(command, parameter.Value));
                    break;
                default:
                    if (parameter.Value == null || parameter.Value == DBNull.Value)
                    {
                        sql.Append(column).Append(" IS NULL");
                    }
                    else
                    {
                        sql.Append(column).Append(" = ").Append(AddValue(command, parameter.Value));
                    }
                    break;
            }
        }

        private static string AddValue(FbCommand command, object value)
        {
            string name = "@p" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, BusinessEntity.ToDbValue(value));
            return name;
        }
    }
}
