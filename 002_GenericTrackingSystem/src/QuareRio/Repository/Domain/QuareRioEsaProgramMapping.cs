using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// Maps a program to its program in ESA, for a person profile.
    /// </summary>
    [Table("QuareRioEsaProgramMapping")]
    public class QuareRioEsaProgramMapping
    {
        public int QuareRioEsaProgramMappingId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        public int ESAProgramId { get; set; }
        public int? PersonProfileId { get; set; }
        public PersonProfile PersonProfile { get; set; }
    }
}
