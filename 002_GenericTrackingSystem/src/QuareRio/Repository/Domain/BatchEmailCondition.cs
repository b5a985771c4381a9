namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A prop value an application must hold, for HoursToWait hours, before a batch e-mail goes to it.
    /// </summary>
    public class BatchEmailCondition
    {
        public int BatchEmailConditionId { get; set; }
        public int BatchEmailId { get; set; }
        public BatchEmail BatchEmail { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public string Value { get; set; }
        public int HoursToWait { get; set; }
    }
}
