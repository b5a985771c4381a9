/*
 * Describes one property a CSV column can map to: its name, section, required and multi-value
 * flags, data type and element type.
 */
using GenericTrackingSystem.Utilities;
using System.Linq;

namespace GenericTrackingSystem.Repository.Model
{
    public class CsvPropertyDTO
    {
        public int PropId { get; set; }
        public string DisplayName { get; set; }
        public bool IsRequired { get; set; }
        public string SectionName { get; set; }
        public bool IsMultiValue { get; set; }
        public string DataTypeName { get; set; }
        public int ElementTypeId { get; set; }
        /// <summary>
        /// Recomputed on each read as whether ElementTypeId appears in
        /// Constants.ListElementTypeIds; it has no setter.
        /// </summary>
        public bool IsListType => Constants.ListElementTypeIds.Contains(ElementTypeId);
    }
}
