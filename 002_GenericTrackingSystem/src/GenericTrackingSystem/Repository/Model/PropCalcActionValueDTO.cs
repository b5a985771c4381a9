/*
 * Holds one value of a PropCalc rule and its active flag. An optional condition is given both as a
 * nullable id and as a domain entity.
 */
using QuareRio.Repository.Domain;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcActionValueDTO
    {
        public int PropCalcActionValueId { get; set; }
        public int PropCalcId { get; set; }
        public string Value { get; set; }
        public bool Active { get; set; }
        public int? PropCalcActionConditionId { get; set; }
        public PropCalcActionCondition PropCalcActionCondition { get; set; }
    }
}
