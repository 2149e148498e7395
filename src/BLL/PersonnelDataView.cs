using System.Data;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The personnel list (view PERSONNELVIEW), one row per person.
    /// </summary>
    public class PersonnelDataView : DAL._PERSONNELVIEW
    {
        /// <summary>
        /// The in-memory job-role column of the student selection (SelectStudents copies
        /// JOBROLESUMMARY into it); it is not in the view.
        /// </summary>
        private const string PersonnelJobRolesColumn = "PERSONNELJOBROLES";

        public PersonnelDataView()
        {
        }

        /// <summary>
        /// Loads the person with this ID.
        /// </summary>
        public PersonnelDataView(int personnelID)
        {
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            Query.Load();
        }

        /// <summary>
        /// The loaded rows, with an empty text column PERSONNELJOBROLES added in memory.
        /// </summary>
        public new DataView DefaultView
        {
            get
            {
                DataTable table = base.DefaultView.Table;
                if (table.Columns.Count > 0 && !table.Columns.Contains(PersonnelJobRolesColumn))
                {
                    table.Columns.Add(PersonnelJobRolesColumn, typeof(string));
                }
                return base.DefaultView;
            }
        }
    }
}
