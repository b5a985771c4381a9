/*
 * Plain data carrier for an element validation type: its names, active flag, and who created it
 * and last updated it, and when.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class ElementValidationTypeDTO
    {
        public int ElementValidationTypeId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// These ids are non-nullable ints, so an unset one reads as 0.
        /// </summary>
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
