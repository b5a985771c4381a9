namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the QuareRio.Repository.Domain.QuareRioEsaProgramMapping table.
    /// </summary>
    public class QuareRioEsaProgramMappingDTO
    {

        public int QuareRioEsaProgramMappingId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public virtual QuareRio.Repository.Domain.ZENDALIXProgram ZENDALIXProgram { get; set; }
        /// <summary>
        /// This id is not a foreign key here and has no navigation property.
        /// </summary>
        public int ESAProgramId { get; set; } // MELBENEXProgramId
        public int? PersonProfileId { get; set; }
        public virtual QuareRio.Repository.Domain.PersonProfile PersonProfile { get; set; }
    }
}
