using System;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A custom report definition, built in the site (Virtual) or run on the report server (IsSSRS).
    /// </summary>
    public class CustomReport
    {
        public int CustomReportId { get; set; }
        public string ShortName { get; set; }
        public string Title { get; set; }
        public bool Virtual { get; set; }
        public bool IsSSRS { get; set; }
        public string ReportName { get; set; }
        public string FileName { get; set; }
        public string ExportFormat { get; set; }
        public bool AllowDelete { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDate { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDate { get; set; }
    }
}
