namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A calculation action (sum, time, merge, ...) and the script function that runs it.
    /// </summary>
    public class PropCalcAction
    {
        public int PropCalcActionId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string FunctionCall { get; set; }
        public bool Active { get; set; }
        public int? PropCalcActionTypeId { get; set; }
    }
}
