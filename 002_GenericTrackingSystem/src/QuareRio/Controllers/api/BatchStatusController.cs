/*
 * Records the lifecycle of named batch runs in the BatchStatus table for an external batch process
 * authenticated by BatchServiceAuth. A run calls Initialize first, which creates a "Started" row.
 * It then calls either End or Abort, and each of those finds the newest "Started" row for that
 * batch name and closes it. Every change is stamped with the people id of the "CSRAdmin" account,
 * and after each save a notification email is built from the template whose short name matches the
 * step, if one exists. All steps share one TrackingSystem context that is created per controller
 * instance and disposed with it.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Web.Http;
using QuareRio.Repository.Domain;
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Repository.Helpers;
using GenericTrackingSystem.Utilities;
using HandlebarsDotNet;

namespace QuareRio.Controllers.api
{
    /// <summary>
    /// Body for Initialize; only BatchName is read, and a null body is treated the same as a blank
    /// name.
    /// </summary>
    public class InitializeBatchStatusRequest
    {
        public string BatchName { get; set; }
    }

    /// <summary>
    /// Body for Abort; of its two fields, only StackTrace is written to the status row.
    /// </summary>
    public class AbortBatchStatusRequest
    {
        public string ExceptionMessage { get; set; }
        public string StackTrace { get; set; }
    }

    [BatchServiceAuth]
    public class BatchStatusController : ApiController
    {
        /// <summary>
        /// The controller owns this context: it is constructed in the constructor rather than
        /// injected, and released in Dispose.
        /// </summary>
        private readonly TrackingSystem _context;
        /// <summary>
        /// Passed through to EmailHelper when lifecycle emails are sent; the controller does not
        /// query it directly.
        /// </summary>
        private readonly IRepoUnitOfWork _unitOfWork;

        private const string ErrorBatchNameRequired = "BatchName is required.";
        private const string ErrorRequestBodyRequired = "Request body is required.";
        /// <summary>
        /// Each of these format strings takes one argument: the admin email here, and the template
        /// id in the three template messages.
        /// </summary>
        private const string ErrorAdminUserNotFound = "Admin user with email '{0}' was not found in the Peoples table.";
        private const string ErrorDoNotReplyNotConfigured = "DoNotReplyAccount is not configured in Web.config. A From address is required to send email.";
        private const string ErrorEmailTemplateNotFound = "Email template with Id {0} was not found.";
        private const string ErrorEmailTemplateNoSubject = "No subject was found in email template (Id: {0}). Cannot send without a subject.";
        private const string ErrorEmailTemplateNoBody = "No body was found in email template (Id: {0}). Cannot send without a body.";

        public BatchStatusController(IRepoUnitOfWork unitOfWork)
        {
            _context = new TrackingSystem();
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// POST /api/batchStatus/initialize
        /// Called at the START of a batch run.
        /// Flags the run as "Started" in the BatchStatus table.
        /// </summary>
        [HttpPost]
        [Route("api/batchStatus/initialize")]
        public IHttpActionResult Initialize([FromBody] InitializeBatchStatusRequest request)
        {
            if (request == null || string.IsNullOrWhiteSpace(request.BatchName))
                return BadRequest(ErrorBatchNameRequired);

            // Looked up before any change, so a missing admin account throws before anything is
            // written.
            int peopleId = GetAdminPeopleId();
            // Default age, in hours, after which an unfinished run is treated as abandoned. A
            // configured value replaces it only if it parses to a positive integer, so "6" gives
            // 6, while "0", "-3" or "abc" keep 24.
            int staleThresholdHours = 24;
            var thresholdSetting = ConfigurationManager.AppSettings["BatchStaleThresholdHours"];
            if (!string.IsNullOrWhiteSpace(thresholdSetting) && int.TryParse(thresholdSetting, out int parsedHours) && parsedHours > 0)
                staleThresholdHours = parsedHours;

            // With the default of 24, a run started 25 hours ago falls before this cutoff and is
            // auto-aborted below. A run started 23 hours ago stays open and causes a Conflict.
            var staleBefore = DateTime.Now.AddHours(-staleThresholdHours);
            var zombies = _context.BatchStatus.Where(
                s => s.Status == "Started"
                  && s.BatchName == request.BatchName
                  && s.StartDateTime < staleBefore
            ).ToList();
            foreach (var zombie in zombies)
            {
                zombie.Status = "Aborted";
                zombie.EndDateTime = DateTime.Now;
                zombie.Exception = $"Auto-aborted during re-initialization: previous run started at {zombie.StartDateTime:u} did not complete within {staleThresholdHours} hours.";
                zombie.LastUpdatedById = peopleId;
                zombie.LastUpdatedDateTime = DateTime.Now;
            }
            // Saved before the running check so that the rows just aborted no longer count as
            // Started.
            if (zombies.Any()) _context.SaveChanges();

            // Any Started row still left for this name is younger than the threshold, so a second
            // concurrent run is refused with 409.
            var alreadyRunning = _context.BatchStatus.Any(
                s => s.Status == "Started" && s.BatchName == request.BatchName
            );
            if (alreadyRunning)
                return Content(HttpStatusCode.Conflict,
                    $"Batch '{request.BatchName}' is already running. A previous run may not have completed cleanly.");

            // EndDateTime is not left empty and is set to the start time; End or Abort overwrite
            // it when the run closes.
            var batchStatus = new BatchStatus
            {
                BatchName          = request.BatchName,
                Status             = "Started",
                StartDateTime      = DateTime.Now,
                EndDateTime        = DateTime.Now,
                CreatedById        = peopleId,
                CreatedDateTime    = DateTime.Now,
                LastUpdatedById    = peopleId,
                LastUpdatedDateTime = DateTime.Now
            };

            _context.BatchStatus.Add(batchStatus);
            // Saved first so the generated BatchStatusId is available for the response. The email
            // is sent afterwards, so a template or configuration error throws after the new row is
            // already stored.
            _context.SaveChanges();

            // SingleOrDefault throws if more than one template shares this short name; a missing
            // template just skips the email.
            var template = _context.EmailTemplate.SingleOrDefault(m => m.ShortName == "Batch Initialized");
            if (template != null) SendBatchLifecycleEmail(template.EmailTemplateId, request.BatchName);

            return Ok(new { BatchStatusId = batchStatus.BatchStatusId });
        }

        /// <summary>
        /// PUT /api/batchStatus/{batchName}/end
        /// Called by the batch process when it completes successfully.
        /// </summary>
        [HttpPut]
        [Route("api/batchStatus/{batchName}/end")]
        public IHttpActionResult End(string batchName)
        {
            if (string.IsNullOrWhiteSpace(batchName))
                return BadRequest(ErrorBatchNameRequired);

            int peopleId = GetAdminPeopleId();

            // If several Started rows exist for the name, only the one with the latest start time
            // is closed.
            var batchStatus = _context.BatchStatus
                .Where(s => s.Status == "Started" && s.BatchName == batchName)
                .OrderByDescending(s => s.StartDateTime)
                .FirstOrDefault();

            // Returns 404 when no run is open for this name, for example when End is called twice.
            if (batchStatus == null)
                return NotFound();

            batchStatus.Status = "Ended";
            batchStatus.EndDateTime = DateTime.Now;
            batchStatus.LastUpdatedById = peopleId;
            batchStatus.LastUpdatedDateTime = DateTime.Now;

            _context.SaveChanges();

            var template = _context.EmailTemplate.SingleOrDefault(m => m.ShortName == "Batch Processed");
            if (template != null) SendBatchLifecycleEmail(template.EmailTemplateId, batchName);

            return Ok();
        }

        /// <summary>
        /// PUT /api/batchStatus/{batchName}/abort
        /// Called by the batch process when it fails.
        /// </summary>
        [HttpPut]
        [Route("api/batchStatus/{batchName}/abort")]
        public IHttpActionResult Abort(string batchName, [FromBody] AbortBatchStatusRequest request)
        {
            if (string.IsNullOrWhiteSpace(batchName))
                return BadRequest(ErrorBatchNameRequired);
            if (request == null)
                return BadRequest(ErrorRequestBodyRequired);

            int peopleId = GetAdminPeopleId();

            var batchStatus = _context.BatchStatus
                .Where(s => s.Status == "Started" && s.BatchName == batchName)
                .OrderByDescending(s => s.StartDateTime)
                .FirstOrDefault();

            if (batchStatus == null)
                return NotFound();

            batchStatus.Status = "Aborted";
            batchStatus.EndDateTime = DateTime.Now;
            // The stack trace from the body is the only request data persisted, stored in the
            // Exception column.
            batchStatus.Exception = request.StackTrace;
            batchStatus.LastUpdatedById = peopleId;
            batchStatus.LastUpdatedDateTime = DateTime.Now;

            _context.SaveChanges();

            var template = _context.EmailTemplate.SingleOrDefault(m => m.ShortName == "Batch Aborted");
            if (template != null) SendBatchLifecycleEmail(template.EmailTemplateId, batchName);

            return Ok();
        }

        /// <summary>
        /// Resolves the audit user id by matching the literal "CSRAdmin" against the Email column.
        /// It throws InvalidOperationException when there is no match, and SingleOrDefault also
        /// throws when several rows match.
        /// </summary>
        private int GetAdminPeopleId()
        {
            var adminPeople = _context.Peoples.SingleOrDefault(w => w.Email == "CSRAdmin");
            if (adminPeople == null)
                throw new InvalidOperationException(string.Format(ErrorAdminUserNotFound, "CSRAdmin"));

            return adminPeople.PeopleId;
        }

        /// <summary>
        /// Reloads the template by id, then builds and sends a notification. It throws
        /// InvalidOperationException if the template, the DoNotReplyAccount setting, the subject or
        /// the body is missing. Subject and body are Handlebars templates rendered against the
        /// EmailDTO after BatchName is set, so they can reference that field. Callers run it after
        /// their SaveChanges, so a failure here becomes an error response while the status change
        /// is kept.
        /// </summary>
        private void SendBatchLifecycleEmail(int emailTemplateId, string batchName)
        {
            var emailTemplate = _context.EmailTemplate
                .SingleOrDefault(m => m.EmailTemplateId == emailTemplateId);
            if (emailTemplate == null)
                throw new InvalidOperationException(string.Format(ErrorEmailTemplateNotFound, emailTemplateId));

            var emailDTO = new EmailDTO();

            string emailTo = emailTemplate.MailTo;
            // MailTo is appended to whatever EmailTo the new DTO starts with, separated by a
            // semicolon.
            if (!string.IsNullOrEmpty(emailTo))
                emailDTO.EmailTo = emailDTO.EmailTo + ";" + emailTo;

            string doNotReplyAccount = ConfigurationManager.AppSettings["DoNotReplyAccount"];
            if (string.IsNullOrEmpty(doNotReplyAccount))
                throw new InvalidOperationException(ErrorDoNotReplyNotConfigured);

            emailDTO.EmailFrom = doNotReplyAccount;

            if (!string.IsNullOrEmpty(emailTemplate.MailCC)) emailDTO.EmailCC = emailTemplate.MailCC;
            if (!string.IsNullOrEmpty(emailTemplate.MailBCC)) emailDTO.EmailBCC = emailTemplate.MailBCC;

            string emailTemplateSubject = emailTemplate.MailSubject;
            if (string.IsNullOrEmpty(emailTemplateSubject))
                throw new InvalidOperationException(string.Format(ErrorEmailTemplateNoSubject, emailTemplateId));

            string emailTemplateMessage = emailTemplate.MailBody;
            if (string.IsNullOrEmpty(emailTemplateMessage))
                throw new InvalidOperationException(string.Format(ErrorEmailTemplateNoBody, emailTemplateId));

            emailDTO.BatchName = batchName;

            var template = Handlebars.Compile(emailTemplateSubject);
            emailDTO.EmailSubject = template(emailDTO, null);

            var bodyTemplate = Handlebars.Compile(emailTemplateMessage);
            emailDTO.EmailBody = bodyTemplate(emailDTO, null);

            // The isLocalTestingEnabled setting must be present and read "true" or "false"
            // (case-insensitive), since Boolean.Parse throws otherwise; the resulting flag is
            // handed to EmailHelper.
            bool isLocalTestingEnabled = Boolean.Parse(ConfigurationManager.AppSettings["isLocalTestingEnabled"]);
            EmailHelper.SendEmail(emailDTO, isLocalTestingEnabled, _unitOfWork, null, null);
        }

        /// <summary>
        /// Disposes the controller-owned context only on explicit disposal, then lets the base
        /// class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _context.Dispose();
            base.Dispose(disposing);
        }
    }
}
