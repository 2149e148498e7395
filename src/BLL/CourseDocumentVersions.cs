namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The versions of the courses for the version pick list (view COURSEDOCUMENTVERSIONS):
    /// COURSEVERSION is the value, COURSEDOCVERSION the text, e.g. "2 - Rev B".
    /// </summary>
    public class CourseDocumentVersions : DAL._COURSEDOCUMENTVERSIONS
    {
    }
}
