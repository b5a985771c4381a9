/*
 * Records a person profile's section within a ZENDALIX program, with audit fields. Each link is
 * carried both as an id and as an optional nested DTO, and the two are set independently.
 */
using System;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonSectionDTO
    {
        public int PersonSectionId { get; set; }
        public PersonProfileDTO PersonProfile { get; set; }
        public int PersonProfileId { get; set; }     
        public ZENDALIXProgramDTO ZENDALIXProgram { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public SectionDTO Section { get; set; }
        public int SectionId { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
