using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A validation of a given type with its parameter, applied to form elements.
    /// </summary>
    public class ElementValidation
    {
        public int ElementValidationId { get; set; }
        public int ElementValidationTypeId { get; set; }
        public ElementValidationType ElementValidationType { get; set; }
        public string Parameter { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
