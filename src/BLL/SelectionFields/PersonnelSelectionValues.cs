using System.Data;

namespace TelreRo.TrainingManager.BLL.SelectionFields
{
    /// <summary>
    /// The personnel pick list (trainers, supervisors, individuals; view
    /// PERSONNELSELECTIONVALUES): "Last, First (Number)", with "[Inactive] " in front for inactive
    /// people in PERSONNELNAMEANDNUMBERWITHSTATUS.
    /// </summary>
    public class PersonnelSelectionValues : TelreRo.TrainingManager.DAL._PERSONNELSELECTIONVALUES
    {
        /// <summary>
        /// The name the forms bind to. Firebird names are at most 31 characters, so the view has
        /// PERSONNELNAMEANDNUMBERSTATUS and this column is made from it in memory.
        /// </summary>
        private const string NameAndNumberWithStatusColumn = "PERSONNELNAMEANDNUMBERWITHSTATUS";

        /// <summary>
        /// The loaded rows, with the PERSONNELNAMEANDNUMBERWITHSTATUS column.
        /// </summary>
        public new DataView DefaultView
        {
            get
            {
                DataTable table = base.DefaultView.Table;
                if (table.Columns.Contains(ColumnNames.PERSONNELNAMEANDNUMBERSTATUS)
                    && !table.Columns.Contains(NameAndNumberWithStatusColumn))
                {
                    table.Columns.Add(NameAndNumberWithStatusColumn, typeof(string), ColumnNames.PERSONNELNAMEANDNUMBERSTATUS);
                }
                return base.DefaultView;
            }
        }
    }
}
