/*
 * Flat report row with no logic. Dates and most amounts are strings, while ApprovedAmt,
 * ESAApprovedAmtL, ESAApprovedAmtG and TotalDisbursment are decimals.
 */
namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    #region


    #endregion

    public class ProjectTracking
    {
        #region Public Properties

        public string ESAID { get; set; }

        public string AppID { get; set; }

        public string ProgramID { get; set; }

        public string QuareRio_ESAID { get; set; }

        public string ApplicantName { get; set; }

        public string LinkedESAId { get; set; }

        public string ProjectName { get; set; }

        public string QuareRio_LoanAmount { get; set; }

        public string QuareRio_GrantAmount { get; set; }

        public string AppStatus { get; set; }

        public string CountyName { get; set; }

        /// <summary>
        /// The date fields from GA_CLMailedDate through GA_ExpirationDate are plain strings, so
        /// ordering or comparing them needs parsing first.
        /// </summary>
        public string GA_CLMailedDate { get; set; }

        public string GA_CLReceivedDate { get; set; }

        public string GA_ExecutedDate { get; set; }

        public string AuditRecd { get; set; }

        public string FinalCheckDate { get; set; }

        public string GA_ExpirationDate { get; set; }

        public string SAPNr { get; set; }

        public string CLMailed { get; set; }

        public string FY { get; set; }

        public string ESARecommendedAmt { get; set; }

        public string ESAApprovedAmt { get; set; }

        /// <summary>
        /// Decimal fields default to 0 when unset. Nothing here computes ApprovedAmt from the L and
        /// G amounts or checks that they agree.
        /// </summary>
        public decimal ApprovedAmt { get; set; }

        public string GrantOrLoan { get; set; }

        public decimal ESAApprovedAmtL { get; set; }

        public decimal ESAApprovedAmtG { get; set; }

        /// <summary>
        /// Formatted text copies of ESAApprovedAmtL and ESAApprovedAmtG, set separately from the
        /// decimals.
        /// </summary>
        public string ESAFormattedApprovedAmtL { get; set; }

        public string ESAFormattedApprovedAmtG { get; set; }

        public string TotalDisbursmentL { get; set; }

        public string TotalDisbursmentG { get; set; }

        /// <summary>
        /// TotalDisbursment is the only decimal disbursement field. Its L and G counterparts above,
        /// like the ESABalance pair below, exist only as text.
        /// </summary>
        public decimal TotalDisbursment { get; set; }

        public string ESABalanceL { get; set; }

        public string ESABalanceG { get; set; }

        public string ProjectManager { get; set; }

        #endregion      
    }
}
