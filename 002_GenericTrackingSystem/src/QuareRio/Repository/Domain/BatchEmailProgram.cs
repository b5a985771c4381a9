namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A program a batch e-mail is sent in.
    /// </summary>
    public class BatchEmailProgram
    {
        public int BatchEmailProgramId { get; set; }
        public int BatchEmailId { get; set; }
        public BatchEmail BatchEmail { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        public bool Active { get; set; }
    }
}
