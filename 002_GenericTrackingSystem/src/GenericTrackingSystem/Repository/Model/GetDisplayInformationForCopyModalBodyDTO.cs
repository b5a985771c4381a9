/*
 * Defines the request and response for the copy modal. The request carries plain prop values and
 * repeating-grid cell values for applications. The response flattens both kinds into one shape,
 * where PropOrGridValueId holds either kind of id and Row places grid cells.
 */
using System.Collections.Generic;
using System.Data.Entity;

namespace GenericTrackingSystem.Repository.Model
{
    public class GetDisplayInformationForCopyModalBodyDTO
    {
        public List<IncomingPartialPropValue> PropValues { get; set; }
        public List<IncomingPartialRepeatingGridValue> RepeatingGridValues { get; set; }
    }

    public class IncomingPartialPropValue
    {
        public int PropId { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        public string DBValue { get; set; }
    }

    public class IncomingPartialRepeatingGridValue
    {
        public int ZENDALIXApplicationId { get; set; }
        public int PropId { get; set; }
        public int Row { get; set; }
        /// <summary>
        /// A grid cell is located by application, prop, Row and container property id together.
        /// </summary>
        public int GridRepeatableContainerPropertyId { get; set; }
        public string DBValue { get; set; }
        public List<int> personProgramPrivileges { get; set; }
    }

    public class GetDisplayInformationForCopyModalResponseDTO
    {
        public int PropOrGridValueId { get; set; }
        public string GridTitle { get; set; }
        public string ShortName { get; set; }
        public string DBValue { get; set; }
        public string Type { get; set; }
        public int TypeId { get; set; }
        public bool Required { get; set; }
        public int Row { get; set; }
        public int ZENDALIXApplicationId { get; set; }
        /// <summary>
        /// IsInternalUseOnly and IsDoNotCopy are separate flags carried with each returned value.
        /// </summary>
        public bool IsInternalUseOnly { get; set; }
        public bool IsDoNotCopy { get; set; }
    }
}
