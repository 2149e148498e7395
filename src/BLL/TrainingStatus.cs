namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The training statuses with fixed codes; each value is the PickListValueID of the status
    /// (pick list 1). Exempt, Pending and Wait-Listed are the PickListValues.TrainingStatus*
    /// constants.
    /// </summary>
    public enum TrainingStatus
    {
        Enrolled = 0,
        Cancelled = 1,
        Complete = 2,
        Failed = 3,
        NoShow = 4
    }
}
