/*
 * Exposes a POST endpoint that scans active batch email definitions and sends templated emails to
 * applications whose property values have met a condition long enough. Process walks each active
 * BatchEmail, then its conditions, then its active programs. GetProgramPropValuesById gathers
 * Contact Email values, GetPropValuesByIdAndVal gathers the applications meeting the condition,
 * and SendEmailForEmailTemplate pairs the two by application id. BuildEmailDtoForMatch turns each
 * pair into an EmailDTO whose subject and body are rendered through Handlebars, and SendEmail
 * hands the list to EmailHelper. All reads go through one TrackingSystem context that the
 * controller creates and disposes.
 */
namespace QuareRio.Controllers.api
{
    using QuareRio.Repository.Domain;
    using QuareRio.Repository.Interface;
    using GenericTrackingSystem.Repository.Helpers;
    using GenericTrackingSystem.Repository.Model;
    using GenericTrackingSystem.Utilities;
    using HandlebarsDotNet;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.Entity;
    using System.Linq;
    using System.Web.Http;

    /// <summary>
    /// BatchServiceAuth applies to every action here, so Process runs only for requests that filter
    /// lets through.
    /// </summary>
    [BatchServiceAuth]
    public class BatchEmailController : ApiController
    {
        /// <summary>
        /// Created in the constructor rather than injected, so this controller owns it and releases
        /// it in Dispose.
        /// </summary>
        private readonly TrackingSystem _context;
        /// <summary>
        /// Used only when sending, as the unit of work handed to EmailHelper.SendEmail.
        /// </summary>
        private readonly IRepoUnitOfWork _unitOfWork;
        private const string ErrorDoNotReplyNotConfigured = "DoNotReplyAccount is not configured in Web.config. A From address is required to send email.";
        /// <summary>
        /// The {0} and {1} placeholders in these messages are filled by string.Format with the prop
        /// name, template id, or application name and error text.
        /// </summary>
        private const string ErrorContactEmailPropNotFound = "Required Prop '{0}' was not found in the database.";
        private const string ErrorEmailTemplateNotFound = "No valid email template found for EmailTemplateId {0}.";
        private const string ErrorEmailTemplateNoSubject = "No subject found in email template (Id: {0}). Cannot send without a subject.";
        private const string ErrorEmailTemplateNoBody = "No body found in email template (Id: {0}). Cannot send without a body.";
        private const string ErrorSendingEmail = "Error sending email for application '{0}': {1}";

        /// <summary>
        /// Constructor for BatchEmailController.
        /// </summary>
        /// <param name="unitOfWork">Unit of work.</param>
        public BatchEmailController(IRepoUnitOfWork unitOfWork)
        {
            _context = new TrackingSystem();
            _unitOfWork = unitOfWork;
        }

        [HttpPost]
        [Route("api/batchEmail/process")]
        public IHttpActionResult Process()
        {
            // Start: get all active batch email requests from the batch email object
            var batchEmails = _context.BatchEmails.Where(x => x.Active).ToList();

            // For each batch email request go fetch all the corresponding conditions
            foreach (BatchEmail batchEmail in batchEmails)
            {
                // Each condition is handled on its own, so two conditions of one batch that both
                // match an application send that application two emails.
                var batchEmailConditions = GetBatchEmailConditions(batchEmail);

                // For each conditions do the following
                foreach (var batchEmailCondition in batchEmailConditions)
                {
                    // Deferred query: it runs only when a helper enumerates it, and again each
                    // time, so both helpers read the programs as they stand in the database at
                    // that moment.
                    var batchEmailPrograms = _context.BatchEmailPrograms.Where(x => x.BatchEmailId == batchEmailCondition.BatchEmailId && x.Active);
                    // Get the mailto email addresses
                    var emailProp = _context.Props.SingleOrDefault(m => m.ShortName == "Contact Email");
                    // A missing Contact Email prop ends the whole run with a 500 response, and
                    // emails already sent for earlier conditions stay sent.
                    if (emailProp == null)
                    {
                        return InternalServerError(new InvalidOperationException(string.Format(ErrorContactEmailPropNotFound, "Contact Email")));
                    }
                    // Example: if programs 3 and 4 are active for this batch, every non-deleted
                    // application in them contributes its Contact Email value, if it has one.
                    var emailPropVal = GetProgramPropValuesById(emailProp.PropId, batchEmailPrograms);

                    // Get the applications that are matching the compare value
                    var conditionPropValues = GetPropValuesByIdAndVal(batchEmailCondition, batchEmailPrograms);

                    // Send the email to the corresponding application users
                    SendEmailForEmailTemplate(emailPropVal, conditionPropValues, batchEmail.EmailTemplateId);

                }
            }

            // Reached only when every batch and condition has finished; template, configuration
            // and sending errors thrown below propagate out of this action instead.
            return Ok();
        }

        /// <summary>
        /// Send a "batch" of emails:
        /// </summary>
        /// <param name="emailPropVal"></param>
        /// <param name="conditionPropVal"></param>
        /// <param name="emailTemplateId"></param>
        private void SendEmailForEmailTemplate(List<PropValue> emailPropVal, List<PropValue> conditionPropVal, int emailTemplateId)
        {
            List<EmailDTO> emailDetails = new List<EmailDTO>();

            // Matching is by application id. If the condition matches applications 5 and 7 but
            // only 5 has a Contact Email value, one DTO is built, and an application with two
            // Contact Email values gets two.
            foreach (var conditionVal in conditionPropVal)
            {
                foreach (var emailVal in emailPropVal.Where(e => e.ZENDALIXApplicationId == conditionVal.ZENDALIXApplicationId))
                {
                    emailDetails.Add(BuildEmailDtoForMatch(conditionVal, emailVal, emailTemplateId));
                }
            }

            // All DTOs are built before any is sent, so a template error thrown while building
            // stops this condition before anything goes out.
            SendEmail(emailDetails);
        }

        /// <summary>
        /// Builds a single EmailDTO for a matching condition and email prop value pair.
        /// Throws InvalidOperationException if the email template is not found or has missing
        /// subject or body — these are caller-fixable configuration errors.
        /// </summary>
        private EmailDTO BuildEmailDtoForMatch(PropValue conditionVal, PropValue emailVal, int emailTemplateId)
        {
            // EmailTo starts as the Contact Email value and may be replaced below by the creator's
            // address.
            var emailConfiguration = new EmailDTO { EmailTo = emailVal.DBValue };
            var application = _context.ZENDALIXApplications.SingleOrDefault(x => x.ZENDALIXApplicationId == conditionVal.ZENDALIXApplicationId);

            // The template is read again for every pair, and a missing template throws instead of
            // skipping the pair.
            var emailTemplate = _context.EmailTemplate.SingleOrDefault(m => m.EmailTemplateId == emailTemplateId)
                ?? throw new InvalidOperationException(string.Format(ErrorEmailTemplateNotFound, emailTemplateId));

            if (emailTemplate.MailApplicationCreator)
            {
                // For templates that mail the creator, the creator's address is set when present;
                // otherwise EmailTo stays the Contact Email value.
                var creatorEmail = GetPropValueByNameAndAppId("Application Created By Email", conditionVal.ZENDALIXApplicationId);
                if (!string.IsNullOrEmpty(creatorEmail))
                    emailConfiguration.EmailTo = creatorEmail;
            }

            emailConfiguration.ApplicationName = application.ShortName;
            var program = _context.ZENDALIXProgram.SingleOrDefault(m => m.ZENDALIXProgramId == application.ZENDALIXProgramId);
            // A missing program leaves ProgramName null instead of throwing.
            emailConfiguration.ProgramName = program?.ShortName;
            // Copies the entity's fields into a DTO that travels with the email and is passed to
            // EmailHelper.SendEmail as the application.
            emailConfiguration.ZENDALIXApplication = new ZENDALIXApplicationDTO
            {
                ZENDALIXApplicationId = application.ZENDALIXApplicationId,
                IsArchived = application.IsArchived,
                CreatedById = application.CreatedById,
                CreatedDateTime = application.CreatedDateTime,
                Description = application.Description,
                ZENDALIXProgramId = application.ZENDALIXProgramId,
                IsDeleted = application.IsDeleted,
                LastUpdatedById = application.LastUpdatedById,
                LastUpdatedDateTime = application.LastUpdatedDateTime,
                ShortName = application.ShortName,
                Status = application.Status
            };
            // Throws when DoNotReplyAccount is unset, so every email built here has that account
            // as its sender.
            ConfigureEmailFrom(emailConfiguration);

            // CC and BCC come only from the template and stay unset when the template has none.
            if (!string.IsNullOrEmpty(emailTemplate.MailCC))
                emailConfiguration.EmailCC = emailTemplate.MailCC;
            if (!string.IsNullOrEmpty(emailTemplate.MailBCC))
                emailConfiguration.EmailBCC = emailTemplate.MailBCC;

            // Compile email subject
            var subject = emailTemplate.MailSubject;
            if (string.IsNullOrEmpty(subject))
                throw new InvalidOperationException(string.Format(ErrorEmailTemplateNoSubject, emailTemplateId));
            // One parameter object feeds both the subject and the body templates; it is built from
            // the template id, the application id and the partly filled DTO.
            var hBarParams = EmailHelper.GetHandlerBarParams(_context, emailTemplateId, emailVal.ZENDALIXApplicationId, emailConfiguration);
            var handlebarTemplateSubject = Handlebars.Compile(subject);
            // The compiled template is a delegate; the second argument is null, so hBarParams
            // alone supplies the values.
            emailConfiguration.EmailSubject = handlebarTemplateSubject(hBarParams, null);

            // Compile email body
            var body = emailTemplate.MailBody;
            if (string.IsNullOrEmpty(body))
                throw new InvalidOperationException(string.Format(ErrorEmailTemplateNoBody, emailTemplateId));
            var handlebarTemplateBody = Handlebars.Compile(body);
            emailConfiguration.EmailBody = handlebarTemplateBody(hBarParams, null);

            return emailConfiguration;
        }

        /// <summary>
        /// Send the emails.
        /// The first failure stops the run and is rethrown with the application name.
        /// In a test environment the recipient is overridden with DoNotReplyAccount.
        /// With local testing enabled only the first email is sent.
        /// </summary>
        private void SendEmail(List<EmailDTO> emailDetails)
        {
            // Starts as an empty DTO so the catch block can read ApplicationName even when the
            // failure comes before the loop, for example when a missing or non-boolean
            // isLocalTestingEnabled makes bool.Parse throw.
            var currentEmail = new EmailDTO();
            try
            {
                var islocaltesting = bool.Parse(ConfigurationManager.AppSettings["isLocalTestingEnabled"]);
                foreach (var email in emailDetails)
                {
                    currentEmail = email;
                    // This overwrites EmailTo on the DTO held in the list itself, not on a copy.
                    if (Extensions.IsTestEnvironment())
                        currentEmail.EmailTo = ConfigurationManager.AppSettings["DoNotReplyAccount"];
                    EmailHelper.SendEmail(currentEmail, islocaltesting, _unitOfWork, currentEmail.ZENDALIXApplication, null);

                    if (islocaltesting)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, and the message adds the
                // application name.
                throw new InvalidOperationException(string.Format(ErrorSendingEmail, currentEmail.ApplicationName, ex.Message), ex);
            }
        }

        /// <summary>
        /// Set the email from address.
        /// </summary>
        /// <param name="emailConfiguration"></param>
        private static void ConfigureEmailFrom(EmailDTO emailConfiguration)
        {
            var doNotReplyAccount = ConfigurationManager.AppSettings["DoNotReplyAccount"];
            if (string.IsNullOrEmpty(doNotReplyAccount))
                throw new InvalidOperationException(ErrorDoNotReplyNotConfigured);
            emailConfiguration.EmailFrom = doNotReplyAccount;
        }

        /// <summary>
        /// Return the prop value from the database
        /// for the prop name and application id passed
        /// in as parameters.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        /// <param name="applicationId">Application id.</param>
        private string GetPropValueByNameAndAppId(string propName, int applicationId)
        {
            // An empty name or an application id of 0 returns an empty string without querying.
            if (string.IsNullOrEmpty(propName) || applicationId == 0)
                return string.Empty;

            // SingleOrDefault throws if the application has more than one value for that prop, and
            // gives null if it has none.
            var rtnPropVal = _context.PropValues.Include("Prop").SingleOrDefault(d => d.Prop.ShortName == propName && d.ZENDALIXApplicationId == applicationId);

            // A null DBValue is also reported as empty, so callers need only one emptiness test.
            return rtnPropVal != null && rtnPropVal.DBValue != null ? rtnPropVal.DBValue : string.Empty;
        }

        private List<PropValue> GetProgramPropValuesById(int propertyId, IQueryable<BatchEmailProgram> batchEmailPrograms)
        {
            if (batchEmailPrograms == null)
                return new List<PropValue>();

            var appIds = new List<int>();

            foreach (var program in batchEmailPrograms)
            {
                // Runs one query per program and collects the application ids in memory; Entity
                // Framework then sends them as a Contains list, translated to an IN clause.
                _context.ZENDALIXApplications
                    .Where(s => s.ZENDALIXProgramId == program.ZENDALIXProgramId && !s.IsDeleted)
                    .ToList().ForEach(app => appIds.Add(app.ZENDALIXApplicationId));
            }

            return _context.PropValues.Where(s => s.PropId == propertyId && appIds.Contains(s.ZENDALIXApplicationId)).ToList();
        }

        private List<PropValue> GetPropValuesByIdAndVal(BatchEmailCondition batchEmailCondition, IQueryable<BatchEmailProgram> batchEmailPrograms)
        {
            if (batchEmailPrograms == null)
                return new List<PropValue>();

            var programIds = batchEmailPrograms.Select(x => x.ZENDALIXProgramId).ToList();
            // Cut-off time: with HoursToWait at 24 and the time now 10:00, only values last
            // updated before 10:00 the previous day qualify, so the value must have stayed
            // unchanged for at least that long.
            var timeToWait = DateTime.Now.AddHours(-batchEmailCondition.HoursToWait);

            // DBValue must equal the condition's Value exactly as a string. Include loads each
            // value's application, so the program filter runs in the same query.
            return _context.PropValues.Include("ZENDALIXApplication")
                .Where(s => s.PropId == batchEmailCondition.PropId &&
                            s.DBValue == batchEmailCondition.Value &&
                            s.LastUpdatedDateTime < timeToWait &&
                            programIds.Contains(s.ZENDALIXApplication.ZENDALIXProgramId)).ToList();

        }

        private List<BatchEmailCondition> GetBatchEmailConditions(BatchEmail batchEmail)
        {
            // Returns every condition row for the batch; Process sends once for each one.
            return _context.BatchEmailConditions.Where(c => c.BatchEmailId == batchEmail.BatchEmailId).ToList();
        }

        protected override void Dispose(bool disposing)
        {
            // The context is disposed only on explicit disposal, not when called from a finalizer.
            if (disposing)
            {
                _context.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
