/*
 * Pairs a score with its per-list-value score entries.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class SaveScoreDTO
    {
        public ScoreDTO Score { get; set; }
        public List<ScorePropListValueDTO> ScorePropListValues { get; set; }
    }
}
