namespace TelreRo.TrainingManager.Forms
{
    /// <summary>
    /// Whether an editor form opens a new record or an existing one.
    /// </summary>
    public enum FormMode
    {
        Add,
        Edit,
        New
    }
}
