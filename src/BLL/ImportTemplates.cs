namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The CSV import settings, one row per record type ('PersonnelView', 'CoursesView',
    /// 'TranscriptView').
    /// </summary>
    public class ImportTemplates : DAL._ImportTemplates
    {
    }
}
