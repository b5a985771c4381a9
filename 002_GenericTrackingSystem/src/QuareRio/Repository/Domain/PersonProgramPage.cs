/*
 * Orders program pages for a person profile by DisplayOrder; its audit fields use Insert and
 * Update names instead of the Created and LastUpdated names of the other entities.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Former per-profile program page; PersonProgram holds it now.
    /// </summary>
    public class PersonProgramPage
    {
        public int PersonProgramPageId { get; set; }
        public int PersonProfileId { get; set; }
        public int ProgramPageId { get; set; }
        public int DisplayOrder { get; set; }
        public DateTime UpdateDateTime { get; set; }
        public int UpdateUserId { get; set; }
        public DateTime InsertDateTime { get; set; }
        public int InsertUserId { get; set; }
    }
}
