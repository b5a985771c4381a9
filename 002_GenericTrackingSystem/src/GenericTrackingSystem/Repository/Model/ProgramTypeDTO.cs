/*
 * Describes a program type and the programs that belong to it.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ProgramTypeDTO
    {
        public int ProgramTypeId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Starts as an empty list, so it can be iterated or appended to without a null check.
        /// </summary>
        public List<ZENDALIXProgramDTO> Programs { get; set; } = new List<ZENDALIXProgramDTO>();
    }
}
