/*
 * Links a CustomReport to a CustomReportFilterGroup, so one group can serve many reports and one
 * report can use many groups. Each link has its own condition string and display order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace QuareRio.Repository.Domain
{
    public class CustomReportFilterGrpRptAssoc
    {
        public int CustomReportFilterGrpRptAssocId { get; set; }

        public Int32 CustomReportId { get; set; }
        public CustomReport CustomReport { get; set; }

        public Int32 CustomReportFilterGroupId { get; set; }
        public CustomReportFilterGroup CustomReportFilterGroup { get; set; }

        public string FilterCondition { get; set; }
        /// <summary>
        /// Orders the groups attached to one report; nothing here keeps this value unique.
        /// </summary>
        public int DisplayOrder { get; set; }

        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
