namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Completed training records with the trainer of their class session (view
    /// TRANSCRIPTTRAINERVIEW), for the completed training by trainer report.
    /// </summary>
    public class TranscriptTrainerView : DAL._TRANSCRIPTTRAINERVIEW
    {
    }
}
