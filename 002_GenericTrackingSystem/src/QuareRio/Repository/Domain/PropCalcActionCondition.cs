namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A condition a calculation action value can be given under.
    /// </summary>
    public class PropCalcActionCondition
    {
        public int PropCalcActionConditionId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
