/*
 * Holds one application of a program, with its tabs, its status and archive flags, and who created
 * and last updated it.
 */
using System;
using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An application in a program; soft deleted through IsDeleted.
    /// </summary>
    public class ZENDALIXApplication
    {
        public int ZENDALIXApplicationId { get; set; }
        /// <summary>
        /// ZENDALIXProgramId is the key behind the ZENDALIXProgram navigation, so the two must
        /// point to the same program.
        /// </summary>
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgram ZENDALIXProgram { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        public bool IsArchived { get; set; }
        public bool IsDeleted { get; set; }
        public List<TabDetail> TabDetails { get; set; }
        /// <summary>
        /// The user ids are plain ints with no navigation, so no relation is declared for them
        /// here.
        /// </summary>
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
