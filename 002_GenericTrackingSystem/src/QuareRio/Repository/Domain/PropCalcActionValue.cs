namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A value of a calculation, optionally under a condition.
    /// </summary>
    public class PropCalcActionValue
    {
        public int PropCalcActionValueId { get; set; }
        public int PropCalcId { get; set; }
        public string Value { get; set; }
        public bool Active { get; set; }
        public int? PropCalcActionConditionId { get; set; }
        public PropCalcActionCondition PropCalcActionCondition { get; set; }
    }
}
