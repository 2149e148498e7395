namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The columns of the configurable grids and their order.
    /// </summary>
    public class UserGridColumns : DAL._UserGridColumns
    {
    }
}
