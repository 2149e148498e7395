namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// One row per person enrolled in a class session (view CLASSROSTERVIEW), for the class
    /// roster report.
    /// </summary>
    public class ClassRosterView : DAL._CLASSROSTERVIEW
    {
    }
}
