/*
 * Holds one filter condition as three strings (field, type and value). Each filter belongs to a
 * CustomReportFilterGroup and carries created and last-updated audit stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    public class CustomReportFilter
    {
        public Int32 CustomReportFilterId { get; set; }

        public string FilterField { get; set; }
        public string FilterType { get; set; }
        public string FilterValue { get; set; }

        /// <summary>
        /// Foreign key paired with the CustomReportFilterGroup navigation below; the group's
        /// CustomReportFilters list holds the other side.
        /// </summary>
        public Int32 CustomReportFilterGroupId { get; set; }
        public CustomReportFilterGroup CustomReportFilterGroup { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
