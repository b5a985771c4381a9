using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Former per-program access of a person profile; PersonProgram holds it now.
    /// </summary>
    public class PersonProgramAccessValue
    {
        public int PersonProgramAccessValueId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public int PersonProgramAccessId { get; set; }
        public int PersonProfileId { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
