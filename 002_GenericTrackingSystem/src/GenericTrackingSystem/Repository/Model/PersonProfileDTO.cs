/*
 * Carries a person profile between layers: its identity and text, an optional nested PeopleDTO,
 * precomputed people and program counts, the chosen program ids and audit fields.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonProfileDTO
    {
        public int PersonProfileId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public PeopleDTO People { get; set; }
        public int PeopleCount { get; set; }
        public int ProgramCount { get; set; }
        /// <summary>
        /// Starts null, so callers must create the list before adding ids.
        /// </summary>
        public List<int> SelectedProgramIds { get; set; }
        public Guid UserGuid { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
