/*
 * Exposes report data as XML over HTTP GET for the Bos report set. Each action forwards its
 * query-string filters unchanged to the report logic service and gets back a typed list of rows.
 * It passes that list to one private helper, which asks the same service to serialize it and wraps
 * the text in an XML response. The controller derives from ApiController directly, so, unlike the
 * navigation controller, it never looks up a logged-in person. Every action carries
 * GeneralAccessControl with an empty argument.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Xml.Serialization;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Model.ReportModel;
using GenericTrackingSystem.Services;
using GenericTrackingSystem.Services.BusinessLogic;
using GenericTrackingSystem.Utilities;


namespace QuareRio.Controllers.api
{
    public class ReportXmlDataController : ApiController
    {

        /// <summary>
        /// Each request uses this service twice: once to fetch the records and once, in the helper,
        /// to turn them into an XML string.
        /// </summary>
        private readonly GenericTrackingSystem.Services.BusinessLogic.IReportXmlDataLogicService _reportXmlDataLogicService;

        public ReportXmlDataController(IReportXmlDataLogicService reportXmlDataLogicService)
        {           
            _reportXmlDataLogicService = reportXmlDataLogicService;            
        }

        #region Bos Report

        [Route("api/ReportXmlData/GetBosProjectList")]
        [HttpGet]
        [GeneralAccessControl("")]
        public HttpResponseMessage GetBosProjectList(string appStatus, string applicant, string sortBy = "", int programId = 23, string fiscalYear = "")
        {
            List<ProjectList> projectList = _reportXmlDataLogicService.GetBosProjectListRecords(appStatus, applicant, sortBy, programId, fiscalYear, "");

            return _GetXmlHttpResponseMessageFromObject(projectList);
        }

        [Route("api/ReportXmlData/GetBosApprovedProjects")]
        [HttpGet]
        [GeneralAccessControl("")]
        public HttpResponseMessage GetBosApprovedProjects(string countyIds, DateTime? fundingDateLow, DateTime? fundingDateUp, string fiscalYear, int programId)
        {
            List<ApprovedProjects> approvedProjects = _reportXmlDataLogicService.GetBosApprovedProjectsRecords(countyIds, fundingDateLow, fundingDateUp, fiscalYear, programId);

            return _GetXmlHttpResponseMessageFromObject(approvedProjects);
        }

        [Route("api/ReportXmlData/GetBosFundsAvailable")]
        [HttpGet]
        [GeneralAccessControl("")]

        public HttpResponseMessage GetBosFundsAvailable(string fiscalYear, string projectType, DateTime? approvalDateLow, DateTime? approvalDateUp, int programId)
        {
            List<FundsAvailable> FundsAvailable = _reportXmlDataLogicService.GetBosFundsAvailableRecords(fiscalYear, projectType, approvalDateLow, approvalDateUp, programId);

            return _GetXmlHttpResponseMessageFromObject(FundsAvailable);
        }

        [Route("api/ReportXmlData/GetBosApprovedLoans")]
        [HttpGet]
        [GeneralAccessControl("")]
        public HttpResponseMessage GetBosApprovedLoans(string countyIds, DateTime? loanClosingDateLow, DateTime? loanClosingDateUp, string fiscalYear, int programId)
        {
            List<ApprovedLoans> approvedLoans = _reportXmlDataLogicService.GetBosApprovedLoansRecords(countyIds, loanClosingDateLow, loanClosingDateUp, fiscalYear, programId);

            return _GetXmlHttpResponseMessageFromObject(approvedLoans);
        }

        [Route("api/ReportXmlData/GetBosFundingRequest")]
        [HttpGet]
        [GeneralAccessControl("")]

        public HttpResponseMessage GetBosFundingRequest(string appStatus, string applicant, int programId)
        {
            List<FundingRequest> FundingRequest = _reportXmlDataLogicService.GetBosFundingRequestRecords(appStatus, applicant, programId);

            return _GetXmlHttpResponseMessageFromObject(FundingRequest);
        }

        [Route("api/ReportXmlData/GetBosLegislativeDistricts")]
        [HttpGet]
        [GeneralAccessControl("")]
        public HttpResponseMessage GetBosLegislativeDistricts(string fiscalYear, string appStatus, string applicant, string countyNames, int programId)
        {
            List<LegislativeDistricts> LegislativeDistricts = _reportXmlDataLogicService.GetBosLegislativeDistrictsRecords(fiscalYear, appStatus, applicant, countyNames, programId);

            return _GetXmlHttpResponseMessageFromObject(LegislativeDistricts);
        }

        [Route("api/ReportXmlData/GetBosProjectTracking")]
        [HttpGet]
        [GeneralAccessControl("")]

        public HttpResponseMessage GetBosProjectTracking(string accountManager, string fiscalYear, int programId)
        {
            List<ProjectTracking> projectList = _reportXmlDataLogicService.GetBosProjectTrackingRecords(accountManager, fiscalYear, programId);

            return _GetXmlHttpResponseMessageFromObject(projectList);
        }



        #endregion


        #region Private Methods

        /// <summary>
        /// Accepts any object so that all seven report lists share one response path, and the shape
        /// of the XML is left to the service's serializer.
        /// </summary>
        private HttpResponseMessage _GetXmlHttpResponseMessageFromObject(object o)
        {
            string xmlResult = _reportXmlDataLogicService.GetXmlStringFromObject(o);

            // Returning a built HttpResponseMessage bypasses Web API content negotiation, so the
            // body is UTF-8 application/xml whatever the client's Accept header says. The status
            // stays at the constructor default, 200 OK.
            var response = new HttpResponseMessage
            {
                Content = new StringContent(xmlResult, Encoding.UTF8, mediaType: "application/xml")
            };

            return response;

        }
        #endregion


    }
}
