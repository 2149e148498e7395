// Stand-in for MyGeneration.dOOdads (WhereParameter): written for this project from its callers.
// One condition of a dynamic query: a column, an operator, its value(s) and the conjunction
// that joins it to what comes before it.
namespace MyGeneration.dOOdads
{
    public class WhereParameter
    {
        public enum Operand
        {
            Equal,
            Between,
            Like,
            IsNotNull
        }

        /// <summary>
        /// UseDefault joins with AND.
        /// </summary>
        public enum Conj
        {
            UseDefault,
            And,
            Or
        }

        private readonly string column;

        public WhereParameter(string column)
        {
            this.column = column;
            this.Operator = Operand.Equal;
            this.Conjuction = Conj.UseDefault;
        }

        public string Column
        {
            get { return column; }
        }

        public object Value { get; set; }

        public Operand Operator { get; set; }

        public Conj Conjuction { get; set; }

        public object BetweenBeginValue { get; set; }

        public object BetweenEndValue { get; set; }
    }
}
