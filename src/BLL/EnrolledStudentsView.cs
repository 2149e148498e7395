namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The students of class sessions with their training status (view ENROLLEDSTUDENTSVIEW);
    /// load it for one session through Where.CLASSSESSIONID.
    /// </summary>
    public class EnrolledStudentsView : DAL._ENROLLEDSTUDENTSVIEW
    {
    }
}
