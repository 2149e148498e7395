namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// A selection list; its values are PickListValues. SystemField 0 marks a list the user may
    /// edit.
    /// </summary>
    public class PickList : DAL._PickList
    {
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.PickListID, base.Save);
        }
    }
}
