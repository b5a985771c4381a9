/*
 * Groups CustomReportFilter rows under one ZENDALIXProgram, with a short name, a description and a
 * default flag. Reports reach a group through CustomReportFilterGrpRptAssoc rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace QuareRio.Repository.Domain
{
    public class CustomReportFilterGroup
    {
        public int CustomReportFilterGroupId { get; set; }
        /// <summary>
        /// Caps ShortName at 64 characters for data-annotation validation, and the limit can also
        /// size the column.
        /// </summary>
        [StringLength(64)]
        public string ShortName { get; set; }
        public string Description { get; set; }

        public Int32 ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }

        public bool IsDefault { get; set; } = false;

        /// <summary>
        /// Starts empty rather than null, so code can add filters before the group is saved.
        /// </summary>
        public List<CustomReportFilter> CustomReportFilters { get; set; } = new List<CustomReportFilter>();

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
