namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The personnel list with one row per person per job role (view PERSONNELVIEWWITHJOBROLES).
    /// </summary>
    public class PersonnelDataViewWithJobRoles : DAL._PERSONNELVIEWWITHJOBROLES
    {
    }
}
