/*
 * Flat report row with no behaviour; every field is text except ESARecommendedAmtValue.
 */
namespace GenericTrackingSystem.Repository.Model.ReportModel
{
    #region


    #endregion

    public class LegislativeDistricts
    {
        public string AppID { get; set; }

        public string ProgramID { get; set; }

        public string WESAID { get; set; }


        public string QuareRioLoanAmount { get; set; }


        public string QuareRioGrantAmount { get; set; }

        public string ESAID { get; set; }

        public string LinkedESAId { get; set; }

        public string ApplicantName { get; set; }

        public string ProjectName { get; set; }

        public string Congress { get; set; }

        public string Senate { get; set; }

        public string House { get; set; }

        public string ESARecommendedAmt { get; set; }

        public string GrantOrLoan { get; set; }


        /// <summary>
        /// Numeric twin of ESARecommendedAmt. It, the L and G text fields and GrantOrLoan are all
        /// assigned separately, so nothing here derives one from another or checks that they agree.
        /// </summary>
        public decimal ESARecommendedAmtValue { get; set; }

        public string ESARecommendedAmtL { get; set; }

        public string ESARecommendedAmtG { get; set; }

        public string AppStatus { get; set; }

        public string FY { get; set; }
    }
}
