/*
 * Maps one CSV column name to a Prop id, which may be null.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class CsvColumnMappingDTO
    {
        public string ColumnName { get; set; }
        public int? PropId { get; set; }
    }
}
