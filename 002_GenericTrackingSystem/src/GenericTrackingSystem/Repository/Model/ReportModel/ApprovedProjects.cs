/*
 * Flat report row with no behaviour. Amounts, counts and the board date are carried as
 * preformatted strings next to a few typed fields.
 */
namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    #region

    using System;

    #endregion

    public class ApprovedProjects
    {
        public string ApplicationId { get; set; }

        public string ESAID { get; set; }

        public string ApplicantName { get; set; }

        public string AppStatus { get; set; }

        public string FY { get; set; }

        /// <summary>
        /// A nullable int here, so a row can carry no county id at all.
        /// </summary>
        public int? CountyId { get; set; }

        public string CountyName { get; set; }

        public string ContractNumber { get; set; }

        public string ProjectName { get; set; }

        /// <summary>
        /// BoardApprovalDate and BoardApprovalDateValue are set independently, so keep the text and
        /// the DateTime in agreement when filling a row.
        /// </summary>
        public string BoardApprovalDate { get; set; }

        public DateTime BoardApprovalDateValue { get; set; }

        public string GrantAmount { get; set; }

        public string LoanAmount { get; set; }

        public string JobsToBeCreated { get; set; }

        public string PrivateInvestment { get; set; }

        public string Codes { get; set; }

        public string RecordType { get; set; }

        /// <summary>
        /// HasLinkedGrant and LinkedEsaId are separate fields, and nothing here checks that they
        /// agree.
        /// </summary>
        public bool HasLinkedGrant { get; set; }

        public string LinkedEsaId { get; set; }
    }
}
