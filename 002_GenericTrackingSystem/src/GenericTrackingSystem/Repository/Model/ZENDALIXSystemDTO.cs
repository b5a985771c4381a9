/*
 * Describes one system with its name, active flag, auto-complete setting and audit stamps.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class ZENDALIXSystemDTO
    {
        public int ZENDALIXSystemId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// AllowAutoCompleteOnForms is nullable, so null is a third state distinct from true and
        /// false.
        /// </summary>
        public bool? AllowAutoCompleteOnForms { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
