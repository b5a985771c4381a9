using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using AutoMapper;
using GenericTrackingSystem.Properties;
using GenericTrackingSystem.Repository.Model;
using Microsoft.ApplicationInsights;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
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
        List<EsaProgramDTO> GetEsaPrograms();
        List<EsaContractDataDTO> GetGranteeByEsaProgramId(int esaProgramId);
        EsaContractDataDTO GetGranteeEsaData(string contractNumber);
        ESAApplicationAndGranteeDataDTO GetEsaApplicationAndGranteeData(string esaId);
        EsaDataDTO GetEsaReportData(bool getInvoiceData, bool getSiteCodes, bool getProjectManager, string esaId, int programId);
        EsaDataDTO GetEsaAvailableFundsData(int zendalixProgramId, string fiscalYears, string contractFilter);
        EsaDataDTO GetLegislativeDistrictReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties);
        EsaDataDTO GetProjectListReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties);
    }

    /// <summary>
    /// Reads the outside funding system (ESA) through its Data Transfer API (IEsaApiClient), and
    /// creates the application of an ESA record here, linked to its ESA id through the external
    /// source "ESA". The reads hand on the API's answers; GetEsaReportData can leave out the loans
    /// that have a linked grant, and the contract data of the batch job is that of the ESA
    /// programs the programs here are mapped to.
    /// </summary>
    public class ESAService : IESAService
    {
        /// <summary>
        /// The ExternalSource whose values are the ESA ids of applications.
        /// </summary>
        public const string EsaExternalSourceName = "ESA";

        private readonly IEsaApiClient _esaApiClient;
        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly ApplicationExternalSourceValuesService _externalSourceValues;

        public ESAService(IEsaApiClient esaApiClient, IRepoUnitOfWork unitOfWork)
        {
            _esaApiClient = esaApiClient;
            _unitOfWork = unitOfWork;
            _externalSourceValues = new ApplicationExternalSourceValuesService(unitOfWork);
        }

        /// <summary>
        /// Disposes the API client made for this service; the unit of work is the request's and
        /// stays open.
        /// </summary>
        public void Dispose()
        {
            (_esaApiClient as IDisposable)?.Dispose();
        }

        /// <summary>
        /// The contracts the API assigns to the logon (an e-mail address).
        /// </summary>
        public List<GranteeDetailDTO> GetGranteeDetailsAssociatedWithUserLogon(string userLogon)
        {
            return _esaApiClient.GetAssignedContract(userLogon);
        }

        /// <summary>
        /// The first contract the API assigns to the logon for the FEIN; null when there is none.
        /// </summary>
        public GranteeDetailDTO GetGranteeDetailAssociatedWithUserLogonAndFein(string userLogon, string fein)
        {
            return _esaApiClient.GetAssignedContract(userLogon, fein).FirstOrDefault();
        }

        /// <summary>
        /// The contract data of the contract number (null when unknown), read off the caller's thread.
        /// </summary>
        public Task<EsaContractDataDTO> GetGranteeEsaData(string contractNumber)
        {
            return Task.Run(() => _esaApiClient.GetGranteeEsaData(contractNumber));
        }

        /// <summary>
        /// The report data of the ESA id in the program, with the kinds of data the flags ask the
        /// API for; excludeLoansWithLinkedGrant removes the loan rows that have a linked grant.
        /// </summary>
        public EsaDataDTO GetEsaReportData(bool getInvoiceData, bool getSiteCodes, bool getProjectManager, bool excludeLoansWithLinkedGrant, string esaId, int programId)
        {
            var data = _esaApiClient.GetEsaReportData(getInvoiceData, getSiteCodes, getProjectManager, esaId, programId);
            if (excludeLoansWithLinkedGrant && data?.EsaApplicationData != null)
                data.EsaApplicationData.RemoveAll(a => !a.IsGrant && a.HasLinkedGrant == true);
            return data;
        }

        /// <summary>
        /// Creates the application of the ESA record in the program (named by the ESA id, described
        /// by the project description), links it to the ESA id and answers its id; an ESA id already
        /// linked answers its application. Throws when the API knows no such record, or when the
        /// program is not mapped to the record's ESA program.
        /// </summary>
        public int CreateBOSApplicationForEsaId(string esaId, int programId, int peopleId)
        {
            var linked = _externalSourceValues.GetExternalSourceValueBySourceAndReferenceId(esaId, EsaExternalSourceName);
            if (linked != null)
                return linked.ZENDALIXApplicationId;

            var record = _esaApiClient.GetEsaApplicationAndGranteeData(esaId);
            if (record == null)
                throw new Exception(Resources.Error_RequestReutrnsNull);
            if (!_unitOfWork.GetRepository<QuareRioEsaProgramMapping>()
                    .GetAsQueryable(m => m.ZENDALIXProgramId == programId && m.ESAProgramId == record.MelbenexProgramId).Any())
                throw new Exception(Resources.NoMappingToESADoneInCoreTrans);

            var application = _unitOfWork.GetRepository<ZENDALIXApplication>().Insert(new ZENDALIXApplication
            {
                ZENDALIXProgramId = programId,
                ShortName = esaId,
                Description = record.ProjectDescription ?? string.Empty,
                Status = true,
                CreatedById = peopleId,
                CreatedDateTime = DateTime.Now,
                LastUpdatedById = peopleId,
                LastUpdatedDateTime = DateTime.Now
            });
            _unitOfWork.SaveChanges();
            _externalSourceValues.AddApplicationSourceValue(application.ZENDALIXApplicationId, esaId, EsaExternalSourceName);
            return application.ZENDALIXApplicationId;
        }

        /// <summary>
        /// The contract data of every grantee of the ESA programs that programs here are mapped to,
        /// each ESA program once (by id), as EsaContractDataDTO objects.
        /// </summary>
        public List<object> GetESAContractDataAsync()
        {
            var esaProgramIds = _unitOfWork.GetRepository<QuareRioEsaProgramMapping>().GetAsQueryable()
                .Select(m => m.ESAProgramId).Distinct().OrderBy(id => id).ToList();
            return esaProgramIds.SelectMany(id => _esaApiClient.GetGranteeByEsaProgramId(id)).Cast<object>().ToList();
        }

        /// <summary>
        /// Every ESA program.
        /// </summary>
        public List<EsaProgramDTO> GetEsaPrograms()
        {
            return _esaApiClient.GetEsaPrograms();
        }

        /// <summary>
        /// The contract data of every grantee of the ESA program.
        /// </summary>
        public List<EsaContractDataDTO> GetGranteeByEsaProgramId(int esaProgramId)
        {
            return _esaApiClient.GetGranteeByEsaProgramId(esaProgramId);
        }

        /// <summary>
        /// The grantee of the ESA program with the FEIN; null when there is none.
        /// </summary>
        public GranteeDetailDTO GetGranteeByEsaProgramIdAndFein(int programId, string fein, PeopleDTO people)
        {
            return _esaApiClient.GetGranteeByEsaProgramIdAndFein(programId, fein, people);
        }

        /// <summary>
        /// The funds-available report data of the program, for the fiscal years and contract filter.
        /// </summary>
        public EsaDataDTO GetEsaAvailableFundsData(int zendalixProgramId, string fiscalYears, string contractFilter)
        {
            return _esaApiClient.GetEsaAvailableFundsData(zendalixProgramId, fiscalYears, contractFilter);
        }

        /// <summary>
        /// The legislative-district report data of the program, for the fiscal years, statuses here
        /// and counties.
        /// </summary>
        public EsaDataDTO GetLegislativeDistrictReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties)
        {
            return _esaApiClient.GetLegislativeDistrictReportData(zendalixProgramId, fiscalYears, quareRioStatuses, counties);
        }

        /// <summary>
        /// The project-list report data of the program, for the fiscal years, statuses here and
        /// counties.
        /// </summary>
        public EsaDataDTO GetProjectListReportData(int zendalixProgramId, string fiscalYears, string quareRioStatuses, string counties)
        {
            return _esaApiClient.GetProjectListReportData(zendalixProgramId, fiscalYears, quareRioStatuses, counties);
        }

        /// <summary>
        /// The approved-project report data of the program, for the status, fiscal years and
        /// contract filter.
        /// </summary>
        public EsaDataDTO GetApprovedProjectData(int zendalixProgramId, string status, string fiscalYears, string contractFilter)
        {
            return _esaApiClient.GetApprovedProjectData(zendalixProgramId, status, fiscalYears, contractFilter);
        }
    }
}
