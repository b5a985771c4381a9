/*
 * Plain report row made only of string fields, with no logic. Even the loan and grant amounts are
 * text, so any arithmetic or sorting on them needs parsing first.
 */
#region

using System;

#endregion

namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    public class FundingRequest
    {
        public string ApplicationId { get; set; }

        public string ProjectDescription { get; set; }

        public string SiteDescription { get; set; }

        public string LoanAmount { get; set; }

        public string Recommendations { get; set; }

        public string GrantAmount { get; set; }

        public string FormerUse { get; set; }

        public string ApplicantName { get; set; }

        public string Developer { get; set; }

        /// <summary>
        /// The two address lines are separate, and either stays null when it is not assigned.
        /// </summary>
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string ProjectName { get; set; }

        public string AppStatus { get; set; }
        public string ESAID { get; set; }
    }
}
