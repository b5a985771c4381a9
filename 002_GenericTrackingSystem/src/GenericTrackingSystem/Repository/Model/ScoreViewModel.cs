/*
 * Holds one score, its list-value entries and two prop lists, one named available and one named as
 * the score's own.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ScoreViewModel
    {
        public ScoreDTO Score { get; set; }
        public List<ScorePropListValueDTO> ScorePropListValues { get; set; }
        public List<PropDTO> AvailableProps { get; set; }
        public List<PropDTO> ScoreProps { get; set; }
    }
}
