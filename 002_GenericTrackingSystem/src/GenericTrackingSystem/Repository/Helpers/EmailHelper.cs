/*
 * Sends an HTML email described by an EmailDTO and records it in the audit log, and separately
 * builds template placeholder values. SendEmail fills recipients from semicolon-separated strings,
 * then chooses a pickup folder or a network SMTP host from app settings, and sends. A send failure
 * is logged and reported through EmailErrorResponse rather than thrown. After each send attempt,
 * auditEmailDtls writes an AuditLog row and a linked AuditLogEmailValue row through the unit of
 * work. GetHandlerBarParams reads stored prop values for one application straight from the data
 * context.
 */
using QuareRio.Repository.Interface;
using GenericTrackingSystem.Repository.Model;
using GenericTrackingSystem.Utilities;
using NLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Mail;
using System.Web;
using static GenericTrackingSystem.Utilities.Constants;

namespace GenericTrackingSystem.Repository.Helpers
{
    public static class EmailHelper
    {
        /// <summary>
        /// Throws ArgumentNullException for a null configuration. A blank EmailTo only logs an
        /// error: nothing is sent and nothing is audited.
        /// </summary>
        public static void SendEmail(EmailDTO emailConfiguration, bool isLocalHost, IRepoUnitOfWork unitOfWork, ZENDALIXApplicationDTO zendaLixApplication, PeopleDTO people)
        {
            if (emailConfiguration == null)
            {
                throw new ArgumentNullException(nameof(emailConfiguration), "Email configuration cannot be null");
            }
            MailMessage msg = new MailMessage
            {
                From = new MailAddress(emailConfiguration.EmailFrom)
            };

            if (!string.IsNullOrEmpty(emailConfiguration.EmailTo))
            {
                // When Extensions.IsTestEnvironment() returns true, the To list holds only the
                // DoNotReplyAccount setting. CC and BCC below are added in either case.
                if (!Extensions.IsTestEnvironment())
                {
                    // RemoveEmptyEntries drops the gaps left by doubled or trailing separators, so
                    // "a;;b;" yields two entries.
                    string[] emailToArray = emailConfiguration.EmailTo.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var emailTo in emailToArray)
                    {
                        // MailAddress equality keeps a repeated address from being added twice. A
                        // malformed entry makes the constructor throw FormatException.
                        if (!msg.To.Contains(new MailAddress(emailTo)))
                            msg.To.Add(emailTo);
                    }
                }
                else
                    msg.To.Add(ConfigurationManager.AppSettings["DoNotReplyAccount"]); // Send the email to no-reply


                if (!string.IsNullOrEmpty(emailConfiguration.EmailCC))
                {
                    var emailCcArr = emailConfiguration.EmailCC.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var emailCc in emailCcArr)
                    {
                        msg.CC.Add(emailCc);
                    }
                }

                if (!string.IsNullOrEmpty(emailConfiguration.EmailBCC))
                {
                    var emailBccArr = emailConfiguration.EmailBCC.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var emailBcc in emailBccArr)
                    {
                        msg.Bcc.Add(emailBcc);
                    }
                }

                msg.Subject = emailConfiguration.EmailSubject;
                msg.IsBodyHtml = true;
                // HtmlDecode turns entity-encoded markup into tags, so "&lt;b&gt;Hi&lt;/b&gt;"
                // becomes "<b>Hi</b>", which IsBodyHtml then renders as HTML.
                msg.Body = HttpUtility.HtmlDecode(emailConfiguration.EmailBody);
                msg.Priority = MailPriority.Normal;

                // Create an SMTP client with the desired settings
                using (var smtpClient = new SmtpClient())
                {
                    // Local runs write each message as a file into the LocalHostTestingFolder
                    // directory instead of contacting a server.
                    if (isLocalHost)
                    {
                        // Save emails to a pickup directory
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        smtpClient.PickupDirectoryLocation = ConfigurationManager.AppSettings["LocalHostTestingFolder"];
                        smtpClient.Host = "localhost"; // Some local host setting is required to send email to pickup directory. Even though the smtpClient will not use it.
                    }
                    else
                    {
                        // Normal smtp settings i.e. will be prod or local where we want to send actual emails.
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        smtpClient.Host = ConfigurationManager.AppSettings["EmailHost"];
                        // A missing EmailPort converts to 0, which the Port setter rejects with
                        // ArgumentOutOfRangeException. That throw happens outside the try below,
                        // so it reaches the caller. A missing EmailEnableSSL converts to false.
                        smtpClient.Port = Convert.ToInt32(ConfigurationManager.AppSettings["EmailPort"]);
                        smtpClient.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["EmailEnableSSL"]);
                        smtpClient.UseDefaultCredentials = true;
                    }

                    // Failures are not rethrown, so callers must check EmailErrorResponse, which
                    // only this catch sets. The audit call below runs either way.
                    try
                    {
                        // Send the email
                        smtpClient.Send(msg);
                    }
                    catch (Exception ex)
                    {
                        // Log and handle the exception
                        LogManager.GetCurrentClassLogger().Error(ex, ex.Message);
                        //Update email configuration to display error response.
                        emailConfiguration.EmailErrorResponse = "Error Sending Email. Please contact IT Help Desk";
                    }
                    auditEmailDtls(msg, unitOfWork, zendaLixApplication, people);
                }
            }
            else
            {
                LogManager.GetCurrentClassLogger().Error(new Exception("EmailTo address is blank or null"), "EmailTo address is blank or null");
            }
        }
        /// <summary>
        /// Returns without writing when unitOfWork is null or when no AuditLogAction has ShortName
        /// "AuditEmail". Otherwise it inserts the AuditLog, then the email row that points at it,
        /// and calls SaveChanges once.
        /// </summary>
        private static void auditEmailDtls(MailMessage mailMessage, IRepoUnitOfWork unitOfWork, ZENDALIXApplicationDTO zendaLixApplication, PeopleDTO people)
        {
            if (unitOfWork == null) return;
            var auditEmail = unitOfWork.GetRepository<QuareRio.Repository.Domain.AuditLogAction>().Get(a => a.ShortName == "AuditEmail").FirstOrDefault();
            if (auditEmail == null) return;
            // With no person given, PeopleId falls back to the People row whose Email is
            // "CSRAdmin", or to 0 if there is none. SingleOrDefault throws if several rows match,
            // and the email row repeats the same lookup.
            var auditLog = new QuareRio.Repository.Domain.AuditLog()
            {
                ZENDALIXApplicationId = zendaLixApplication?.ZENDALIXApplicationId,
                AuditLogActionId = auditEmail.AuditLogActionId,
                PeopleId = people == null ? (unitOfWork.GetRepository<QuareRio.Repository.Domain.People>().Get(w => w.Email == "CSRAdmin").SingleOrDefault()?.PeopleId ?? 0) : people.PeopleId,
                ZENDALIXProgramId = zendaLixApplication?.ZENDALIXProgramId,
                AuditLogAction = auditEmail,
                TimeStamp = DateTime.Now
            };
            var auditLogInserted = unitOfWork.GetRepository<QuareRio.Repository.Domain.AuditLog>().Insert(auditLog);
            // To and CC are stored as each collection's comma-separated text. BCC recipients are
            // not recorded.
            var auditLogEmailValue = new QuareRio.Repository.Domain.AuditLogEmailValue()
            {
                EmailFrom = mailMessage.From.Address,
                EmailTo = mailMessage.To.ToString(),
                EmailBody = mailMessage.Body,
                EmailCc = mailMessage.CC.ToString(),
                EmailSubject = mailMessage.Subject,
                PeopleId = people == null ? (unitOfWork.GetRepository<QuareRio.Repository.Domain.People>().Get(w => w.Email == "CSRAdmin").SingleOrDefault()?.PeopleId ?? 0) : people.PeopleId,
                TimeStamp = DateTime.Now,
                AuditLogId = auditLogInserted.AuditLogId
            };
            unitOfWork.GetRepository<QuareRio.Repository.Domain.AuditLogEmailValue>().Insert(auditLogEmailValue);
            unitOfWork.SaveChanges();
        }

        /// <summary>
        /// Keys are each template prop's KeyToBeReplaced, and a missing value or a null DBValue
        /// becomes an empty string. Four fixed keys then come from emailDTO and the
        /// PartnerPortalWebsiteUrl setting.
        /// </summary>
        public static Dictionary<string, string> GetHandlerBarParams(QuareRio.Repository.Domain.TrackingSystem _context, int emailTemplateId, int ZENDALIXAppId, EmailDTO emailDTO)
        {
            var result = new Dictionary<string, string>();
            foreach (var etProp in _context.EmailTemplateProps.Where(ep => ep.EmailTemplateId == emailTemplateId))
            {
                // Runs one query per prop. SingleOrDefault throws if the application holds several
                // values for the same Prop.
                QuareRio.Repository.Domain.PropValue objPV = _context.PropValues.Include("Prop").SingleOrDefault(d => (d.Prop.PropId == etProp.PropId) && (d.ZENDALIXApplicationId == ZENDALIXAppId));
                // Add throws ArgumentException on a repeated key. Two props sharing a key, or a
                // key equal to one of the fixed keys below, make the whole call fail.
                result.Add(etProp.KeyToBeReplaced, (objPV != null && objPV.DBValue != null) ? objPV.DBValue : "");
            }
            // A null emailDTO throws NullReferenceException here, after the prop queries have
            // already run.
            result.Add("programName", emailDTO.ProgramName);
            result.Add("applicationName", emailDTO.ApplicationName);
            result.Add("customComments", emailDTO.CustomComments);
            result.Add("partnerPortalURL", ConfigurationManager.AppSettings["PartnerPortalWebsiteUrl"]);
            return result;
        }
    }
}
