/*
 * Links a list to a property, with the orientation the property shows it in and audit fields. Each
 * side is held as an id and as an optional nested object.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropListValueLuDTO
    {
        public int PropListValueLUId { get; set; }
        public PropListDTO PropList { get; set; }
        public int PropListId { get; set; }
        public PropDTO Prop { get; set; }
        public int PropId { get; set; }
        public string ListOrientation { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
