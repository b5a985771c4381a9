/*
 * Summarises an operation over many applications: requested, succeeded and failed counts, plus a
 * failure list that starts empty and is never checked against the counts.
 */
using System;
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model.Response
{
    public class BulkOperationResultDTO
    {
        public int TotalRequested { get; set; }
        public int SuccessCount { get; set; }
        public int FailedCount { get; set; }
        public List<BulkOperationFailureDTO> Failures { get; set; } = new List<BulkOperationFailureDTO>();
    }

    public class BulkOperationFailureDTO
    {
        public int ApplicationId { get; set; }
        public string ApplicationName { get; set; }
        public string Reason { get; set; }
    }
}
