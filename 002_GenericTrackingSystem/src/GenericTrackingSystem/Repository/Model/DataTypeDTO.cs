/*
 * Names one data type by id and short name, with the ids and times of its creation and last
 * update.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class DataTypeDTO
    {
        public int DataTypeId { get; set; }

        public string ShortName { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
