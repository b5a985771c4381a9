/*
 * Links one email template to one Prop, each as an id and an object, with a placeholder key and a
 * display name.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class EmailTemplatePropDTO
    {
        public int EmailTemplatePropId { get; set; }
        public EmailTemplateDTO EmailTemplate { get; set; }
        public int EmailTemplateId { get; set; }
        public PropDTO Prop { get; set; }
        public int PropId { get; set; }
        public string KeyToBeReplaced { get; set; }
        public string DisplayName { get; set; }

        // Is the Prop to be deleted?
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
