/*
 * Pairs a list of email templates with a list of programs; both start as empty lists.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EmailTemplateAdminViewModel
    {
        public List<EmailTemplateDTO> EmailTemplates { get; set; } = new List<EmailTemplateDTO>();
        public List<ZENDALIXProgramDTO> Programs { get; set; } = new List<ZENDALIXProgramDTO>();
    }
}
