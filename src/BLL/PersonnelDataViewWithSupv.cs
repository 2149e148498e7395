namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The personnel list with supervisor (view PERSONNELVIEWWITHSUPV); JOBROLEIDSUMMARY lists
    /// the job-role IDs joined by ", ".
    /// </summary>
    public class PersonnelDataViewWithSupv : DAL._PERSONNELVIEWWITHSUPV
    {
    }
}
