namespace TelreRo.TrainingManager.BLL.SelectionFields
{
    /// <summary>
    /// The personnel pick list (trainers, supervisors, individuals). All its members are on the
    /// base class of the same name in TelreRo.TrainingManager.SelectionFields, which lets
    /// PersonnelForm name the type as SelectionFields.PersonnelSelectionValues.
    /// </summary>
    public class PersonnelSelectionValues : TelreRo.TrainingManager.SelectionFields.PersonnelSelectionValues
    {
    }
}
