/*
 * Flat report row with no methods. Ids, amounts, score and status are strings, and the requested
 * and recommended amounts also carry decimal copies.
 */
#region

using System;

#endregion

namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    public class ProjectList
    {
        public string ApplicationId { get; set; }

        public string QuareRio_ESAID { get; set; }

        public string ESAID { get; set; }

        public string LinkedESAId { get; set; }

        public string QuareRio_LoanAmount { get; set; }

        public string QuareRio_GrantAmount { get; set; }

        public string ApplicantName { get; set; }

        public string ProjectName { get; set; }

        public string SiteDescription { get; set; }


        public string ESARequestedAmt { get; set; }

        public string EsaRecommendedAmt { get; set; }

        /// <summary>
        /// Both decimal values default to 0 when unset, which cannot be told apart from a real zero
        /// amount.
        /// </summary>
        public decimal ESARequestedAmtValue { get; set; }

        public decimal ESARecommendedAmtValue { get; set; }

        public string GrantOrLoan { get; set; }

        public string CountyName { get; set; }

        public string Score { get; set; }

        public string AppStatus { get; set; }

        /// <summary>
        /// The L and G variants of each amount are separate strings, filled independently of the
        /// decimal values and GrantOrLoan.
        /// </summary>
        public string ESARequestedAmtL { get; set; }

        public string ESARequestedAmtG { get; set; }

        public string ESARecommendedAmtL { get; set; }

        public string ESARecommendedAmtG { get; set; }

        public bool HasLinkedGrant { get; set; }
    }
}
