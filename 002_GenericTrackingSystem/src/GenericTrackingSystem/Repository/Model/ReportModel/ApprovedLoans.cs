/*
 * Flat set of report fields; every member is a settable auto-property with no logic, and amounts
 * and counts are held as text.
 */
#region

using System;

#endregion

namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    public class ApprovedLoans
    {
        public string ApplicantName { get; set; }

        public string ContractNumber { get; set; }

        public string Codes { get; set; }

        public string ProjectName { get; set; }

        public string CountyId { get; set; }

        public string CountyName { get; set; }

        /// <summary>
        /// The closing date is held twice, as display text and as a DateTime. Each is set on its
        /// own, so whoever fills the row must keep them matching.
        /// </summary>
        public string LoanClosingDate { get; set; }

        public DateTime LoanClosingDateValue { get; set; }

        public string LoanAmount { get; set; }

        public string PrivateInvestment { get; set; }

        public string JobsToBeCreated { get; set; }

        public string AppStatus { get; set; }

        public string FY { get; set; }
    }
}
