using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An e-mail template sent in batch to the applications that meet its conditions in its programs.
    /// </summary>
    public class BatchEmail
    {
        public int BatchEmailId { get; set; }
        public int EmailTemplateId { get; set; }
        public EmailTemplate EmailTemplate { get; set; }
        public bool Active { get; set; }
        public List<BatchEmailCondition> BatchEmailConditions { get; set; }
        public List<BatchEmailProgram> BatchEmailPrograms { get; set; }
    }
}
