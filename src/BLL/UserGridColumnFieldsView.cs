namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The visible columns of the configurable grids (view USERGRIDCOLUMNFIELDSVIEW).
    /// </summary>
    public class UserGridColumnFieldsView : DAL._USERGRIDCOLUMNFIELDSVIEW
    {
    }
}
