using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Http;
using QuareRio.Repository.Domain;
using GenericTrackingSystem.Repository.Model;

namespace GenericTrackingSystem.Services
{
    /// <summary>
    /// Provides methods for retrieving email templates.
    /// </summary>
    public interface INotificationService
    {
        /// <summary>
        /// Retrieves an EmailTemplateDTO by its unique identifier.
        /// </summary>
        /// <param name="emailTemplateId">The unique identifier of the email template.</param>
        /// <returns>The EmailTemplateDTO with the specified identifier, or null if not found.</returns>
        EmailTemplateDTO getEmailTemplateById(int emailTemplateId);

        /// <summary>
        /// Retrieves an EmailTemplateDTO by its name.
        /// </summary>
        /// <param name="emailTemplateName">The name of the email template.</param>
        /// <returns>The EmailTemplateDTO with the specified name, or null if not found.</returns>
        EmailTemplateDTO GetEmailTemplateByName(string emailTemplateName);

        /// <summary>
        /// Retrieves all EmailTemplateDTOs.
        /// </summary>
        /// <returns>An enumerable collection of EmailTemplateDTOs.</returns>
        IEnumerable<EmailTemplateDTO> GetEmailTemplates();

        /// <summary>
        /// Releases resources used by the service.
        /// </summary>
        void Dispose();
    }
}
