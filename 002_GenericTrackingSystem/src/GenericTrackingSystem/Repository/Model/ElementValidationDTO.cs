/*
 * Carries one element validation: the validation type it applies, by ID and as an object, its
 * parameter text, and who created and last changed it and when.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// An element validation; ShortName and Description are those of its validation type.
    /// </summary>
    public class ElementValidationDTO
    {
        public int ElementValidationId { get; set; }
        /// <summary>
        /// Plain property: nothing in this class keeps it in step with ElementValidationType's own
        /// ID.
        /// </summary>
        public int ElementValidationTypeId { get; set; }
        public ElementValidationTypeDTO ElementValidationType { get; set; }
        public string Parameter { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
