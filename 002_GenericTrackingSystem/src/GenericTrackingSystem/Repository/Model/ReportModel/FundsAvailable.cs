/*
 * Flat report row with no logic. Amounts, identifiers and most dates are strings, and
 * BoardApprovalDateValue is the one typed date.
 */
namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    #region

    using System;

    #endregion

    public class FundsAvailable
    {
        public string EsaId { get; set; }

        public string ApplicantName { get; set; }

        public string ProjectName { get; set; }

        public string BoardApprovalDate { get; set; }

        /// <summary>
        /// Set separately from BoardApprovalDate, so the text and the DateTime must be filled
        /// consistently.
        /// </summary>
        public DateTime BoardApprovalDateValue { get; set; }

        public string SAPNumber { get; set; }

        public string FY { get; set; }

        public string InvoiceID { get; set; }

        public string InvoiceNbr { get; set; }

        public string II_ESAID { get; set; }

        public string EMFLineNbr { get; set; }

        public string AppropNbr { get; set; }

        public string DateCreated { get; set; }

        public string Amount { get; set; }

        /// <summary>
        /// Deleted and IsGrant are plain bools that default to false when they are not set.
        /// </summary>
        public bool Deleted { get; set; }

        public string QuareRioGrantAmount { get; set; }

        public string ESAApprovedAmt { get; set; }

        public bool IsGrant { get; set; }
    }
}
