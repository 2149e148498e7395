namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The classifications (values of pick list 2; view CLASSIFICATIONVIEW).
    /// </summary>
    public class ClassificationView : DAL._CLASSIFICATIONVIEW
    {
    }
}
