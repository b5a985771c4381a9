/*
 * Holds three lists for one admin view; each list starts empty, so a view can loop over it without
 * a null check, and Programs can only be set inside its assembly.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class BatchEmailTemplateAdminViewModel
    {
        public List<BatchEmailDTO> BatchEmails { get; set; } = new List<BatchEmailDTO>();

        // used for the list page only
        public List<ZENDALIXProgramDTO> Programs { get; internal set; } = new List<ZENDALIXProgramDTO>();
        public List<EmailTemplateDTO> EmailTemplates { get; set; } = new List<EmailTemplateDTO>();
    }
}
