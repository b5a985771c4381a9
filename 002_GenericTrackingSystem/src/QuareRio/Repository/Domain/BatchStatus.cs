/*
 * Maps one row of the BatchStatus table, pinned to that singular name, to one run of a named batch
 * with its status, start time and any exception text.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// One run of a named batch: Started, then Ended or Aborted.
    /// </summary>
    [Table("BatchStatus")]
    public class BatchStatus
    {
        public int BatchStatusId { get; set; }
        public string BatchName { get; set; }
        public string Status { get; set; }
        public DateTime StartDateTime { get; set; }
        /// <summary>
        /// Nullable, so a run can be stored before it has an end time.
        /// </summary>
        public DateTime? EndDateTime { get; set; }
        public string Exception { get; set; }
        public int CreatedById { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public int LastUpdatedById { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
    }
}
