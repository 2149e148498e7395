namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Class sessions with their course, location and trainer (view CLASSSESSIONSVIEW), for the
    /// class sessions report.
    /// </summary>
    public class ClassSessionsDataView : DAL._CLASSSESSIONSVIEW
    {
    }
}
