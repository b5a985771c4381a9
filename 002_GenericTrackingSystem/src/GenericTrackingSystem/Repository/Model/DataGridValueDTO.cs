/*
 * Holds one cell value of a data grid prop, located by row and column number and stored as a
 * string.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class DataGridValueDTO
    {
        public int PropId { get; set; }
        public int RowNum { get; set; }
        public int ColNum { get; set; }
        public string DBValue { get; set; }
        public int DataGridPropId { get; set; }
    }
}
