/*
 * Ties an email template to its conditions and its programs, with an Active flag.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class BatchEmailDTO
    {
        public int BatchEmailId { get; set; }
        public EmailTemplateDTO EmailTemplate { get; set; }
        public int EmailTemplateId { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them or enumerate them at
        /// once.
        /// </summary>
        public List<BatchEmailConditionDTO> BatchEmailConditions { get; set; } = new List<BatchEmailConditionDTO>();
        public List<BatchEmailProgramDTO> BatchEmailPrograms { get; set; } = new List<BatchEmailProgramDTO>();
        public bool Active { get; set; } // 1 = true, 0 = false
    }
}
