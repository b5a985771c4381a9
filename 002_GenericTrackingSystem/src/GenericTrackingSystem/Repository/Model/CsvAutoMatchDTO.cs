/*
 * Pairs a CSV column name with an optional matched Prop id.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class CsvAutoMatchDTO
    {
        public string ColumnName { get; set; }
        public int? MatchedPropId { get; set; }
    }
}
