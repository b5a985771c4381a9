namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A parameter passed to a report-server custom report, with the value last saved for it.
    /// </summary>
    public class CustomReportSSRSParameter
    {
        public int CustomReportSSRSParameterId { get; set; }
        public int CustomReportId { get; set; }
        public int PropId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string SavedValue { get; set; }
        public int Order { get; set; }
    }
}
