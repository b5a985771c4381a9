/*
 * Carries one application record with its program, amounts, location, districts and invoice
 * details, mostly as strings ready for display. Amounts often come as a decimal value beside a
 * display string, and loan and grant figures sit in separate fields.
 */
using Newtonsoft.Json;

namespace GenericTrackingSystem.Repository.Model
{
    public class EsaApplicationDataDTO
    {
        public string AppId { get; set; }
        public string EsaId { get; set; }
        public string LinkedEsaId { get; set; }
        public string ProjectDescription { get; set; }
        public string ProgramId { get; set; }
        public string ProgramName { get; set; }
        public string ProgramType { get; set; }
        /// <summary>
        /// The nullable decimal amounts are null when unknown. Each ...Display string beside them
        /// is set separately and not derived in this class, so the two can disagree if only one is
        /// assigned.
        /// </summary>
        public decimal? RequestedAmount { get; set; }
        public string RequestedAmountDisplay { get; set; }
        public decimal? RecommendedAmount { get; set; }
        public string RecommendedAmountDisplay { get; set; }
        public decimal? ApprovedAmount { get; set; }
        public string ApprovedAmountDisplay { get; set; }
        public decimal? TotalDisbursment { get; set; }
        public string RecordType { get; set; }
        public string ApplicantName { get; set; }
        public string Developer { get; set; }
        public string SiteId { get; set; }
        public string CountyId { get; set; }
        public string CountyName { get; set; }
        public string ContractNumber { get; set; }
        public string Address { get; set; }
        public string? Address2 { get; set; }
        public bool? HasLinkedGrant { get; set; }
        /// <summary>
        /// Loan and grant requested and recommended amounts exist only as strings. Disbursed and
        /// approved amounts also have decimal ...Value fields, which read 0 when unset.
        /// </summary>
        public string LoanRequestedAmount { get; set; }
        public string LoanRecommendedAmount { get; set; }
        public string GrantRequestedAmount { get; set; }
        public string GrantRecommendedAmount { get; set; }
        public string LoanTotalDisbursment { get; set; }
        public decimal LoanTotalDisbursmentValue { get; set; }
        public string GrantTotalDisbursment { get; set; }
        public decimal GrantTotalDisbursmentValue { get; set; }
        public string LoanApprovedAmount { get; set; }
        public decimal LoanApprovedAmountValue { get; set; }
        public string GrantApprovedAmount { get; set; }
        public decimal GrantApprovedAmountValue { get; set; }
        /// <summary>
        /// Balances are non-nullable decimals, so an unset balance reads as 0 rather than null.
        /// </summary>
        public decimal LoanBalance { get; set; }
        public string LoanBalanceDisplay { get; set; }
        public decimal GrantBalance { get; set; }
        public string GrantBalanceDisplay { get; set; }
        /// <summary>
        /// IsGrant and GrantOrLoan are independent properties; nothing here keeps the flag and the
        /// label in step.
        /// </summary>
        public bool IsGrant { get; set; }
        public string GrantOrLoan { get; set; }
        public string Codes { get; set; }
        public string Congress { get; set; }
        public string Senate { get; set; }
        public string House { get; set; }
        public string ProjectManager { get; set; }

        public string EsaAppStatus { get; set; }
        public string FY { get; set; }
        public string QuareRioStatus { get; set; }
        public string InvoiceNbr { get; set; }
        public string InvoiceID { get; set; }
        public string InvoiceItemID { get; set; }
        /// <summary>
        /// These dates and invoice amounts are plain strings, so any parsing or formatting happens
        /// where they are filled or read.
        /// </summary>
        public string DateCreated { get; set; }
        public string BoardApprovalDate { get; set; }
        public string InvoiceAmtDisbursed { get; set; }
        public string TotalBalance { get; set; }
        public string SiteDescription { get; set; }
        public string Score { get; set; }

        /// <summary>
        /// The JsonProperty attributes fix the Newtonsoft.Json names of these two fields in camel
        /// case, whatever the C# names; the other properties carry no such attribute.
        /// </summary>
        [JsonProperty("jobsToBeCreated")]
        public string? JobsToBeCreated { get; set; }
        [JsonProperty("privateInvestmentDisplay")]
        public string? PrivateInvestmentDisplay { get; set; }
    }
}
