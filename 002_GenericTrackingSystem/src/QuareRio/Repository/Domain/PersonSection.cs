/*
 * Records which sections of which program a person profile may see, each row pairing one profile
 * with one section of one program.
 */
using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A section of a program a person profile may see.
    /// </summary>
    public class PersonSection
    {
        public int PersonSectionId { get; set; }
        public int PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }
        /// <summary>
        /// The program key is stored here beside the section, although Section itself also carries
        /// a ZENDALIXProgramId.
        /// </summary>
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        public int SectionId { get; set; }
        public Section Section { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
