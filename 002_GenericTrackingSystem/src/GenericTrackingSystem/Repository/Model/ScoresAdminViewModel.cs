/*
 * Holds the list of scores, which is null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ScoresAdminViewModel
    {
        public List<ScoreDTO> Scores { get; set; }
    }
}
