/*
 * Links one email template to one ZENDALIX program, each as an id and an object, with IsActive
 * defaulting to true.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class EmailTemplateProgramDTO
    {
        public int EmailTemplateProgramId { get; set; }
        public int ZENDALIXProgramId { get; set; }
        public ZENDALIXProgramDTO Program { get; set; }
        public int EmailTemplateId { get; set; }
        public EmailTemplateDTO EmailTemplate { get; set; }
        public bool IsActive { get; set; } = true;
        // Is the Email to be deleted?
        private bool? isToBeDeleted = null;
        /// <summary>
        /// Null until set, so an unset state stays distinct from an explicit true or false. The
        /// property only wraps the private field.
        /// </summary>
        public bool? IsToBeDeleted
        {
            get { return isToBeDeleted; }
            set { isToBeDeleted = value; }
        }

    }
}
