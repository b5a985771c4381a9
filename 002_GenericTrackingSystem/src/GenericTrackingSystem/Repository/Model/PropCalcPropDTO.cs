/*
 * Links a PropCalc rule to a property, with an active flag and audit fields. Both sides are held
 * as an id and as an optional nested object.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropCalcPropDTO
    {
        public int PropCalcPropId { get; set; }
        public PropCalcDTO PropCalc { get; set; }
        public int PropCalcId { get; set; }
        public PropDTO Prop { get; set; }
        public int PropId { get; set; }
        public bool Active { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
