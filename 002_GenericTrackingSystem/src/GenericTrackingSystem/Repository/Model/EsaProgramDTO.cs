namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// This Entity is associated with the data transfer of the "ESAWebsite.dbo.MELBENEXPrograms" table.
    /// This entity is independent of the Domain Repository
    /// </summary>
    public class EsaProgramDTO
    {
        /// <summary>
        /// MelbenexProgramId stores the value from the column: "MELBENEXProgramId" and is the primary key to the "ESAWebsite.dbo.MELBENEXPrograms" table".
        /// </summary>
        public int MelbenexProgramId { get; set; } // MELBENEXProgramId

        /// <summary>
        /// Holds an acronym, with the full name kept alongside.
        /// </summary>
        public string ProgramAcronym { get; set; }

        public string ProgramName { get; set; }
    }
}
