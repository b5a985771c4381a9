/*
 * Assigns a decimal ScoreValue to one prop list value within one score, linking score, prop and
 * list value by id and by navigation property.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class ScorePropListValueDTO
    {
        public int ScoreId { get; set; }
        public int PropId { get; set; }
        public int PropListValueId { get; set; }
        public decimal ScoreValue { get; set; }
        public int ScorePropListValueId { get; set; }
        public ScoreDTO Score { get; set; }
        public PropDTO Prop { get; set; }
        public PropListValueDTO PropListValue { get; set; }
    }
}
