namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A kind of audited action, looked up by ShortName (e.g. "AuditEmail").
    /// </summary>
    public class AuditLogAction
    {
        public int AuditLogActionId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
    }
}
