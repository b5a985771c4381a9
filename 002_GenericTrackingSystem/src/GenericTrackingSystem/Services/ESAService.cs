using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;
using Microsoft.ApplicationInsights;
using NLog;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Reads contract, grantee and report data from the external funding system.
    /// </summary>
    public interface IESAService
    {
        /// <summary>
        /// Returns every grantee linked to the logon; the list may be empty.
        /// </summary>
        List<GranteeDetailDTO> GetGranteeDetailsAssociatedWithUserLogon(string userLogon);
        GranteeDetailDTO GetGranteeDetailAssociatedWithUserLogonAndFein(string userLogon, string fein);
        /// <summary>
        /// The only asynchronous lookup here, so callers must await it.
        /// </summary>
        Task<EsaContractDataDTO> GetGranteeEsaData(string contractNumber);
        /// <summary>
        /// Each flag adds one kind of data to the result; excludeLoansWithLinkedGrant removes loans
        /// that have a linked grant.
        /// </summary>
        EsaDataDTO GetEsaReportData(bool getInvoiceData, bool getSiteCodes, bool getProjectManager, bool excludeLoansWithLinkedGrant, string esaId, int programId);
        /// <summary>
        /// Returns the id of the application created for the given ESA id.
        /// </summary>
        int CreateBOSApplicationForEsaId(string esaId, int programId, int peopleId);
        /// <summary>
        /// Synchronous despite its name; it returns untyped objects.
        /// </summary>
        List<object> GetESAContractDataAsync();
        void Dispose();
        List<EsaProgramDTO> GetEsaPrograms();
        List<EsaContractDataDTO> GetGranteeByEsaProgramId(int esaProgramId);
        GranteeDetailDTO GetGranteeByEsaProgramIdAndFein(int programId, string fein, PeopleDTO people);
        /// <summary>
        /// fiscalYears and contractFilter are passed as strings.
        /// </summary>
        EsaDataDTO GetEsaAvailableFundsData(int zendalixProgramId, string fiscalYears, string contractFilter);
        /// <summary>
        /// fiscalYears, quareRioStatuses and counties are passed as strings.
        /// </summary>
        EsaDataDTO GetLegislativeDistrictReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties);
        EsaDataDTO GetProjectListReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties);
        EsaDataDTO GetApprovedProjectData(int zendalixProgramId, string status, string fiscalYears, string contractFilter);
    }

    /// <summary>
    /// Lower-level client for calls to the external system.
    /// </summary>
    public interface IEsaApiClient
    {
        /// <summary>
        /// An empty fein by default means the lookup is not narrowed by FEIN.
        /// </summary>
        List<GranteeDetailDTO> GetAssignedContract(string userLogon, string fein = "");
        GranteeDetailDTO GetGranteeByEsaProgramIdAndFein(int programId, string fein, PeopleDTO people);
        EsaDataDTO GetApprovedProjectData(int zendalixProgramId, string status, string fiscalYears, string contractFilter);
    }
}
