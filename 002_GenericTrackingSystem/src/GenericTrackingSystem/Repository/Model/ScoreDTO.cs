/*
 * Describes a score: names, an optional prop id, a prop count, the prop itself and its list-value
 * entries, all null until set.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ScoreDTO
    {
        public int ScoreId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public int? PropId { get; set; }
        public int PropCount { get; set; }
        public PropDTO Prop { get; set; }
        public List<ScorePropListValueDTO> ScorePropListValues { get; set; }
    }
}
