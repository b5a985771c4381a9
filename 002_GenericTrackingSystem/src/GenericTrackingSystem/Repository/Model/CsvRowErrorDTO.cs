/*
 * Describes one CSV problem by row number, column, property name, offending value, message and a
 * severity string.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class CsvRowErrorDTO
    {
        public int RowNumber { get; set; }
        public string ColumnName { get; set; }
        public string PropertyName { get; set; }
        public string InvalidValue { get; set; }
        public string ErrorMessage { get; set; }
        public string Severity { get; set; }
    }
}
