using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.ReportModel;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using FieldNames = GenericTrackingSystem.Utilities.Constants.FieldNames;

namespace GenericTrackingSystem.Services.BusinessLogic
{
    /// <summary>
    /// The rows of the program reports, one per application of the program (not deleted, by id),
    /// and their XML. The fields that Constants.FieldNames names come from the application's prop
    /// values of those short names (the first value of each), ProjectName is the application's
    /// description, the ESA ids here are the application's link to the external source "ESA"
    /// (ApplicationExternalSourceValue), and the other fields come from the ESA record of that id
    /// that the report's ESA data (IESAService, for the program) holds. The project list and the
    /// funding requests hold every application; the other reports those with an ESA record.
    /// </summary>
    /// <remarks>
    /// The filters: a list filter (comma-separated, as appStatus, fiscalYear, countyIds,
    /// countyNames, projectType, accountManager) takes a row whose field is one of its values,
    /// trimmed and in any case; a name filter (applicant) a row whose field holds its text; a
    /// date range a row whose date (read as US dates) lies within both given bounds, inclusive. An
    /// empty filter takes every row.
    /// </remarks>
    public class ReportXmlDataLogicService : IReportXmlDataLogicService
    {
        private static readonly CultureInfo UsCulture = CultureInfo.GetCultureInfo("en-US");

        private readonly IRepoUnitOfWork _unitOfWork;
        private readonly IESAService _esaService;

        public ReportXmlDataLogicService(IRepoUnitOfWork unitOfWork, IESAService esaService)
        {
            _unitOfWork = unitOfWork;
            _esaService = esaService;
        }

        #region Helpers
        /// <summary>
        /// An application with its prop values, its ESA id and its ESA record (empty when it has none).
        /// </summary>
        private class ApplicationRecord
        {
            public ZENDALIXApplication Application;
            public Dictionary<string, string> Values;
            public string EsaId;
            public EsaApplicationDataDTO Esa;
            public bool HasEsa;

            public string Id => Application.ZENDALIXApplicationId.ToString();

            public string Value(string field) => Values.TryGetValue(field, out var value) ? value : null;
        }

        private IQueryable<T> _Query<T>() where T : class
        {
            return _unitOfWork.GetRepository<T>().GetAsQueryable();
        }

        /// <summary>
        /// The program's applications (not deleted, by id) as records joined to the ESA data; with
        /// esaOnly only those whose ESA record it holds.
        /// </summary>
        private List<ApplicationRecord> _GetRecords(int programId, EsaDataDTO esaData, bool esaOnly)
        {
            var applications = _Query<ZENDALIXApplication>().Where(a => a.ZENDALIXProgramId == programId && !a.IsDeleted);
            var applicationIds = applications.Select(a => a.ZENDALIXApplicationId);
            var values = _Query<PropValue>().Where(v => applicationIds.Contains(v.ZENDALIXApplicationId)).OrderBy(v => v.PropValueId)
                .Select(v => new { v.ZENDALIXApplicationId, v.Prop.ShortName, v.DBValue }).ToList();
            var links = _Query<ApplicationExternalSourceValue>()
                .Where(l => applicationIds.Contains(l.ZENDALIXApplicationId) && l.ExternalSource.Name == ESAService.EsaExternalSourceName)
                .OrderBy(l => l.ExternalSourceValueId).ToList();
            var esaRows = (esaData?.EsaApplicationData ?? new List<EsaApplicationDataDTO>()).Where(r => r.EsaId != null)
                .GroupBy(r => r.EsaId, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

            return applications.OrderBy(a => a.ZENDALIXApplicationId).ToList().Select(a =>
            {
                var esaId = links.FirstOrDefault(l => l.ZENDALIXApplicationId == a.ZENDALIXApplicationId)?.ExternalReferenceID;
                var esa = esaId != null && esaRows.TryGetValue(esaId, out var row) ? row : null;
                return new ApplicationRecord
                {
                    Application = a,
                    Values = values.Where(v => v.ZENDALIXApplicationId == a.ZENDALIXApplicationId && v.ShortName != null)
                        .GroupBy(v => v.ShortName, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First().DBValue, StringComparer.OrdinalIgnoreCase),
                    EsaId = esaId,
                    Esa = esa ?? new EsaApplicationDataDTO(),
                    HasEsa = esa != null
                };
            }).Where(r => r.HasEsa || !esaOnly).ToList();
        }

        private static bool _InList(string list, string value)
        {
            return string.IsNullOrWhiteSpace(list) || list.Split(',').Any(item => string.Equals(item.Trim(), value?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static bool _HasText(string text, string value)
        {
            return string.IsNullOrWhiteSpace(text) || (value ?? "").IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static DateTime? _Date(string value)
        {
            return DateTime.TryParse(value, UsCulture, DateTimeStyles.None, out var date) ? date : (DateTime?)null;
        }

        private static bool _InRange(string value, DateTime? low, DateTime? up)
        {
            var date = _Date(value)?.Date;
            return (low == null && up == null) || (date != null && (low == null || date >= low.Value.Date) && (up == null || date <= up.Value.Date));
        }

        /// <summary>
        /// The ESA display text of an amount, or the amount as US currency when there is none.
        /// </summary>
        private static string _Money(decimal? amount, string display)
        {
            return display ?? amount?.ToString("C", UsCulture);
        }
        #endregion

        /// <summary>
        /// The program's projects with their ESA amounts, filtered by status, applicant, fiscal
        /// year (FY) and account manager (the ESA project manager), ordered by the ProjectList field
        /// sortBy names (any case; by application otherwise).
        /// </summary>
        public List<ProjectList> GetBosProjectListRecords(string appStatus, string applicant, string sortBy, int programId, string fiscalYear, string accountManager)
        {
            var rows = _GetRecords(programId, _esaService.GetProjectListReportData(programId, "", "", ""), false)
                .Where(r => _InList(fiscalYear, r.Value(FieldNames.FY)) && _InList(accountManager, r.Esa.ProjectManager))
                .Select(r => new ProjectList
                {
                    ApplicationId = r.Id,
                    QuareRio_ESAID = r.EsaId,
                    ESAID = r.Esa.EsaId,
                    LinkedESAId = r.Esa.LinkedEsaId,
                    QuareRio_LoanAmount = r.Value(FieldNames.LOAN_AMOUNT),
                    QuareRio_GrantAmount = r.Value(FieldNames.GRANT_AMOUNT),
                    ApplicantName = r.Esa.ApplicantName,
                    ProjectName = r.Application.Description,
                    SiteDescription = r.Value(FieldNames.SITE_DESCRIPTION),
                    ESARequestedAmt = _Money(r.Esa.RequestedAmount, r.Esa.RequestedAmountDisplay),
                    EsaRecommendedAmt = _Money(r.Esa.RecommendedAmount, r.Esa.RecommendedAmountDisplay),
                    ESARequestedAmtValue = r.Esa.RequestedAmount ?? 0,
                    ESARecommendedAmtValue = r.Esa.RecommendedAmount ?? 0,
                    GrantOrLoan = r.Esa.GrantOrLoan,
                    CountyName = r.Esa.CountyName,
                    Score = r.Value(FieldNames.SCORE),
                    AppStatus = r.Value(FieldNames.APP_STATUS),
                    ESARequestedAmtL = r.Esa.LoanRequestedAmount,
                    ESARequestedAmtG = r.Esa.GrantRequestedAmount,
                    ESARecommendedAmtL = r.Esa.LoanRecommendedAmount,
                    ESARecommendedAmtG = r.Esa.GrantRecommendedAmount,
                    HasLinkedGrant = r.Esa.HasLinkedGrant ?? false
                })
                .Where(p => _InList(appStatus, p.AppStatus) && _HasText(applicant, p.ApplicantName)).ToList();
            var property = typeof(ProjectList).GetProperty(sortBy ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property == null ? rows : rows.OrderBy(p => property.GetValue(p)).ToList();
        }

        /// <summary>
        /// The program's approved projects (the ESA approved-project data), filtered by county ids,
        /// board approval date (fundingDateLow to fundingDateUp) and fiscal year.
        /// </summary>
        public List<ApprovedProjects> GetBosApprovedProjectsRecords(string countyIds, DateTime? fundingDateLow, DateTime? fundingDateUp, string fiscalYear, int programId)
        {
            return _GetRecords(programId, _esaService.GetApprovedProjectData(programId, "", "", ""), true)
                .Where(r => _InList(countyIds, r.Esa.CountyId) && _InRange(r.Value(FieldNames.BOARD_APPROVAL_DATE), fundingDateLow, fundingDateUp)
                    && _InList(fiscalYear, r.Value(FieldNames.FY)))
                .Select(r => new ApprovedProjects
                {
                    ApplicationId = r.Id,
                    ESAID = r.Esa.EsaId,
                    ApplicantName = r.Esa.ApplicantName,
                    AppStatus = r.Value(FieldNames.APP_STATUS),
                    FY = r.Value(FieldNames.FY),
                    CountyId = int.TryParse(r.Esa.CountyId, out var countyId) ? countyId : (int?)null,
                    CountyName = r.Esa.CountyName,
                    ContractNumber = r.Esa.ContractNumber,
                    ProjectName = r.Application.Description,
                    BoardApprovalDate = r.Value(FieldNames.BOARD_APPROVAL_DATE),
                    BoardApprovalDateValue = _Date(r.Value(FieldNames.BOARD_APPROVAL_DATE)) ?? DateTime.MinValue,
                    GrantAmount = r.Value(FieldNames.GRANT_AMOUNT),
                    LoanAmount = r.Value(FieldNames.LOAN_AMOUNT),
                    JobsToBeCreated = r.Value(FieldNames.JOBS_TO_BE_CREATED),
                    PrivateInvestment = r.Value(FieldNames.PRIVATE_INVESTMENT),
                    Codes = r.Esa.Codes,
                    RecordType = r.Esa.RecordType,
                    HasLinkedGrant = r.Esa.HasLinkedGrant ?? false,
                    LinkedEsaId = r.Esa.LinkedEsaId
                }).ToList();
        }

        /// <summary>
        /// The program's funds available (the ESA funds-available data): a row per ESA invoice line
        /// of the application (its invoice's number beside it), or one row without invoice fields
        /// when it has none; filtered by fiscal year, project type (grant or loan) and board
        /// approval date (approvalDateLow to approvalDateUp).
        /// </summary>
        public List<FundsAvailable> GetBosFundsAvailableRecords(string fiscalYear, string projectType, DateTime? approvalDateLow, DateTime? approvalDateUp, int programId)
        {
            var data = _esaService.GetEsaAvailableFundsData(programId, "", "");
            var invoices = data?.EsaInvoices ?? new List<EsaInvoiceDTO>();
            var items = data?.EsaInvoiceItems ?? new List<EsaInvoiceItemDTO>();
            return _GetRecords(programId, data, true)
                .Where(r => _InList(fiscalYear, r.Value(FieldNames.FY)) && _InList(projectType, r.Esa.GrantOrLoan)
                    && _InRange(r.Value(FieldNames.BOARD_APPROVAL_DATE), approvalDateLow, approvalDateUp))
                .SelectMany(r =>
                {
                    var own = items.Where(i => string.Equals(i.EsaId, r.Esa.EsaId, StringComparison.OrdinalIgnoreCase)).ToList();
                    return (own.Any() ? own : new List<EsaInvoiceItemDTO> { null }).Select(item => new FundsAvailable
                    {
                        EsaId = r.Esa.EsaId,
                        ApplicantName = r.Esa.ApplicantName,
                        ProjectName = r.Application.Description,
                        BoardApprovalDate = r.Value(FieldNames.BOARD_APPROVAL_DATE),
                        BoardApprovalDateValue = _Date(r.Value(FieldNames.BOARD_APPROVAL_DATE)) ?? DateTime.MinValue,
                        SAPNumber = r.Esa.ContractNumber,
                        FY = r.Value(FieldNames.FY),
                        InvoiceID = item?.InvoiceId?.ToString(),
                        InvoiceNbr = invoices.FirstOrDefault(i => item != null && i.InvoiceId == item.InvoiceId)?.InvoiceNbr,
                        II_ESAID = item?.EsaId,
                        EMFLineNbr = item?.EmfLineNbr?.ToString(),
                        AppropNbr = item?.AppropNbr,
                        DateCreated = item?.DateCreated?.ToString("MM/dd/yyyy", UsCulture),
                        Amount = _Money(item?.Amount, null),
                        Deleted = item?.Deleted ?? false,
                        QuareRioGrantAmount = r.Value(FieldNames.GRANT_AMOUNT),
                        ESAApprovedAmt = _Money(r.Esa.ApprovedAmount, r.Esa.ApprovedAmountDisplay),
                        IsGrant = r.Esa.IsGrant
                    });
                }).ToList();
        }

        /// <summary>
        /// The program's approved loans (the loans of the ESA approved-project data), filtered by
        /// county ids, loan closing date (loanClosingDateLow to loanClosingDateUp) and fiscal year.
        /// </summary>
        public List<ApprovedLoans> GetBosApprovedLoansRecords(string countyIds, DateTime? loanClosingDateLow, DateTime? loanClosingDateUp, string fiscalYear, int programId)
        {
            return _GetRecords(programId, _esaService.GetApprovedProjectData(programId, "", "", ""), true)
                .Where(r => !r.Esa.IsGrant && _InList(countyIds, r.Esa.CountyId)
                    && _InRange(r.Value(FieldNames.LOAN_CLOSING_DATE), loanClosingDateLow, loanClosingDateUp) && _InList(fiscalYear, r.Value(FieldNames.FY)))
                .Select(r => new ApprovedLoans
                {
                    ApplicantName = r.Esa.ApplicantName,
                    ContractNumber = r.Esa.ContractNumber,
                    Codes = r.Esa.Codes,
                    ProjectName = r.Application.Description,
                    CountyId = r.Esa.CountyId,
                    CountyName = r.Esa.CountyName,
                    LoanClosingDate = r.Value(FieldNames.LOAN_CLOSING_DATE),
                    LoanClosingDateValue = _Date(r.Value(FieldNames.LOAN_CLOSING_DATE)) ?? DateTime.MinValue,
                    LoanAmount = r.Value(FieldNames.LOAN_AMOUNT),
                    PrivateInvestment = r.Value(FieldNames.PRIVATE_INVESTMENT),
                    JobsToBeCreated = r.Value(FieldNames.JOBS_TO_BE_CREATED),
                    AppStatus = r.Value(FieldNames.APP_STATUS),
                    FY = r.Value(FieldNames.FY)
                }).ToList();
        }

        /// <summary>
        /// The program's funding requests (the applicant, developer and address from the ESA record
        /// when there is one), filtered by status and applicant.
        /// </summary>
        public List<FundingRequest> GetBosFundingRequestRecords(string appStatus, string applicant, int programId)
        {
            return _GetRecords(programId, _esaService.GetEsaReportData(false, false, false, false, "", programId), false)
                .Select(r => new FundingRequest
                {
                    ApplicationId = r.Id,
                    ProjectDescription = r.Value(FieldNames.PROJECT_DESCRIPTION),
                    SiteDescription = r.Value(FieldNames.SITE_DESCRIPTION),
                    LoanAmount = r.Value(FieldNames.LOAN_AMOUNT),
                    Recommendations = r.Value(FieldNames.RECOMMENDATIONS),
                    GrantAmount = r.Value(FieldNames.GRANT_AMOUNT),
                    FormerUse = r.Value(FieldNames.FORMER_USE),
                    ApplicantName = r.Esa.ApplicantName,
                    Developer = r.Esa.Developer,
                    Address1 = r.Esa.Address,
                    Address2 = r.Esa.Address2,
                    ProjectName = r.Application.Description,
                    AppStatus = r.Value(FieldNames.APP_STATUS),
                    ESAID = r.EsaId
                })
                .Where(f => _InList(appStatus, f.AppStatus) && _HasText(applicant, f.ApplicantName)).ToList();
        }

        /// <summary>
        /// The program's projects with their legislative districts (the ESA legislative-district
        /// data), filtered by fiscal year, status, applicant and county names.
        /// </summary>
        public List<LegislativeDistricts> GetBosLegislativeDistrictsRecords(string fiscalYear, string appStatus, string applicant, string countyNames, int programId)
        {
            return _GetRecords(programId, _esaService.GetLegislativeDistrictReportData(programId, "", "", ""), true)
                .Where(r => _InList(countyNames, r.Esa.CountyName))
                .Select(r => new LegislativeDistricts
                {
                    AppID = r.Id,
                    ProgramID = programId.ToString(),
                    WESAID = r.EsaId,
                    QuareRioLoanAmount = r.Value(FieldNames.LOAN_AMOUNT),
                    QuareRioGrantAmount = r.Value(FieldNames.GRANT_AMOUNT),
                    ESAID = r.Esa.EsaId,
                    LinkedESAId = r.Esa.LinkedEsaId,
                    ApplicantName = r.Esa.ApplicantName,
                    ProjectName = r.Application.Description,
                    Congress = r.Esa.Congress,
                    Senate = r.Esa.Senate,
                    House = r.Esa.House,
                    ESARecommendedAmt = _Money(r.Esa.RecommendedAmount, r.Esa.RecommendedAmountDisplay),
                    GrantOrLoan = r.Esa.GrantOrLoan,
                    ESARecommendedAmtValue = r.Esa.RecommendedAmount ?? 0,
                    ESARecommendedAmtL = r.Esa.LoanRecommendedAmount,
                    ESARecommendedAmtG = r.Esa.GrantRecommendedAmount,
                    AppStatus = r.Value(FieldNames.APP_STATUS),
                    FY = r.Value(FieldNames.FY)
                })
                .Where(l => _InList(fiscalYear, l.FY) && _InList(appStatus, l.AppStatus) && _HasText(applicant, l.ApplicantName)).ToList();
        }

        /// <summary>
        /// The program's projects from contract mailing to disbursement (the ESA report data with
        /// the project manager), filtered by account manager (the ESA project manager) and fiscal
        /// year.
        /// </summary>
        public List<ProjectTracking> GetBosProjectTrackingRecords(string accountManager, string fiscalYear, int programId)
        {
            return _GetRecords(programId, _esaService.GetEsaReportData(false, false, true, false, "", programId), true)
                .Select(r => new ProjectTracking
                {
                    ESAID = r.Esa.EsaId,
                    AppID = r.Id,
                    ProgramID = programId.ToString(),
                    QuareRio_ESAID = r.EsaId,
                    ApplicantName = r.Esa.ApplicantName,
                    LinkedESAId = r.Esa.LinkedEsaId,
                    ProjectName = r.Application.Description,
                    QuareRio_LoanAmount = r.Value(FieldNames.LOAN_AMOUNT),
                    QuareRio_GrantAmount = r.Value(FieldNames.GRANT_AMOUNT),
                    AppStatus = r.Value(FieldNames.APP_STATUS),
                    CountyName = r.Esa.CountyName,
                    GA_CLMailedDate = r.Value(FieldNames.GA_CL_MAILED_DATE),
                    GA_CLReceivedDate = r.Value(FieldNames.GA_CL_RECEIVED_DATE),
                    GA_ExecutedDate = r.Value(FieldNames.GA_EXECUTED_DATE),
                    AuditRecd = r.Value(FieldNames.AUDIT_CANCEL_CHECKS_DATE),
                    FinalCheckDate = r.Value(FieldNames.FINAL_CHECK_DATE),
                    SAPNr = r.Esa.ContractNumber,
                    CLMailed = r.Value(FieldNames.CL_SENT_TO_LI_DATE),
                    FY = r.Value(FieldNames.FY),
                    ESARecommendedAmt = _Money(r.Esa.RecommendedAmount, r.Esa.RecommendedAmountDisplay),
                    ESAApprovedAmt = _Money(r.Esa.ApprovedAmount, r.Esa.ApprovedAmountDisplay),
                    ApprovedAmt = r.Esa.ApprovedAmount ?? 0,
                    GrantOrLoan = r.Esa.GrantOrLoan,
                    ESAApprovedAmtL = r.Esa.LoanApprovedAmountValue,
                    ESAApprovedAmtG = r.Esa.GrantApprovedAmountValue,
                    ESAFormattedApprovedAmtL = r.Esa.LoanApprovedAmount,
                    ESAFormattedApprovedAmtG = r.Esa.GrantApprovedAmount,
                    TotalDisbursmentL = r.Esa.LoanTotalDisbursment,
                    TotalDisbursmentG = r.Esa.GrantTotalDisbursment,
                    TotalDisbursment = r.Esa.TotalDisbursment ?? 0,
                    ESABalanceL = r.Esa.LoanBalanceDisplay,
                    ESABalanceG = r.Esa.GrantBalanceDisplay,
                    ProjectManager = r.Esa.ProjectManager
                })
                .Where(t => _InList(accountManager, t.ProjectManager) && _InList(fiscalYear, t.FY)).ToList();
        }

        /// <summary>
        /// The value as the XML that XmlSerializer writes for its type (a list as ArrayOf...),
        /// indented, in UTF-8 without a byte order mark.
        /// </summary>
        public string GetXmlStringFromObject(object value)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
