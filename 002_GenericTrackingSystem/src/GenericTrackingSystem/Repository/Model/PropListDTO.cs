/*
 * PropListDTO describes a selectable list: its name, a Url, the DisplayVal and DbVal strings, an
 * active flag, audit fields and its values. PropListViewModel adds how often the list is used and
 * how many values it has.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PropListViewModel
    {
        public PropListDTO PropList { get; set; }
        public int UsedCount { get; set; }
        public int ValuesCount { get; set; }
        public List<PropListValueDTO> PropListValues { get; set; }
    }

    public class PropListDTO
    {
        public int PropListId { get; set; }
        public string ShortName { get; set; }
        public string Url { get; set; }
        public string DisplayVal { get; set; }
        public string DbVal { get; set; }
        public bool Active { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public List<PropListValueDTO> PropListValues { get; set; }
    }
}
