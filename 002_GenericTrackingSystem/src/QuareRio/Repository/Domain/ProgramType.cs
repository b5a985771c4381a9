/*
 * Groups programs by kind, with a name, description, active flag and the programs of that kind.
 */
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A kind of program.
    /// </summary>
    public class ProgramType
    {
        public int ProgramTypeId { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public List<ZENDALIXProgram> Programs { get; set; }
    }
}
