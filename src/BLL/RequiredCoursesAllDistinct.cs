namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// One row per training assignment with its course and who it is for (view
    /// REQUIREDCOURSESALLDISTINCT), e.g. the assignments of one course through Where.COURSEID.
    /// </summary>
    public class RequiredCoursesAllDistinct : DAL._REQUIREDCOURSESALLDISTINCT
    {
    }
}
