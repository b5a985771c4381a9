/*
 * Declares the report queries, each taking a program id plus optional string and date filters and
 * returning typed rows; a caller fetches a list from one of them first and then hands it to
 * GetXmlStringFromObject for output.
 */
using System;
using System.Collections.Generic;
using GenericTrackingSystem.Repository.Model.ReportModel;

namespace GenericTrackingSystem.Services.BusinessLogic
{
    /// <summary>
    /// Reads the records of the program reports and writes them as XML.
    /// </summary>
    public interface IReportXmlDataLogicService
    {
        /// <summary>
        /// sortBy names a ProjectList property in any case; an unknown or null name keeps the rows
        /// in application-id order.
        /// </summary>
        List<ProjectList> GetBosProjectListRecords(string appStatus, string applicant, string sortBy, int programId, string fiscalYear, string accountManager);

        List<ApprovedProjects> GetBosApprovedProjectsRecords(string countyIds, DateTime? fundingDateLow, DateTime? fundingDateUp, string fiscalYear, int programId);

        /// <summary>
        /// Returns one row per ESA invoice line, so a single application can yield several rows.
        /// </summary>
        List<FundsAvailable> GetBosFundsAvailableRecords(string fiscalYear, string projectType, DateTime? approvalDateLow, DateTime? approvalDateUp, int programId);

        List<ApprovedLoans> GetBosApprovedLoansRecords(string countyIds, DateTime? loanClosingDateLow, DateTime? loanClosingDateUp, string fiscalYear, int programId);

        List<FundingRequest> GetBosFundingRequestRecords(string appStatus, string applicant, int programId);

        List<LegislativeDistricts> GetBosLegislativeDistrictsRecords(string fiscalYear, string appStatus, string applicant, string countyNames, int programId);

        List<ProjectTracking> GetBosProjectTrackingRecords(string accountManager, string fiscalYear, int programId);

        /// <summary>
        /// value must not be null, because its runtime type chooses the serializer.
        /// </summary>
        string GetXmlStringFromObject(object value);
    }
}
