namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// The job roles a person holds (values of pick list 3).
    /// </summary>
    public class PersonnelJobFunctions : DAL._PersonnelJobFunctions
    {
        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.PersonnelJobFunctionID, base.Save);
        }
    }
}
