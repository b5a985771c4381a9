using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Which data of a program a person profile sees (e.g. "All Data", "Only Users").
    /// </summary>
    public class PersonProgramAccess
    {
        public int PersonProgramAccessId { get; set; }
        public string ShortName { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
