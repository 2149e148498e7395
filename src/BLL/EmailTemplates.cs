namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// E-mail templates ('Training Notification'). The recipient fields may hold the tokens below,
    /// which stand for addresses that are filled in when a message is made.
    /// </summary>
    public class EmailTemplates : DAL._EmailTemplates
    {
        public const string AttendeesEmail = "[[AttendeesEmail]];";
        public const string SupervisorsEmail = "[[SupervisorsEmail]];";
        public const string TrainerEmail = "[[TrainerEmail]];";
        public const string CurrentUserEmail = "[[CurrentUserEmail]];";

        public override void Save()
        {
            Authorization.CheckModifyPriviliges();
            AuditTrailLog.SaveWithAudit(this, ColumnNames.EmailTemplateID, base.Save);
        }
    }
}
