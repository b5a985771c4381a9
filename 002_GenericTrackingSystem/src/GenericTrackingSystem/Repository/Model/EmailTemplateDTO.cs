/*
 * Holds an email template's sender, recipients, CC, BCC, subject and body, a
 * MailApplicationCreator flag, the programs it is linked to and the Prop placeholders it uses.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class EmailTemplateDTO
    {
        public int EmailTemplateId { get; set; }
        public string ShortName { get; set; }
        public string MailFrom { get; set; }
        public string MailTo { get; set; }
        public string MailSubject { get; set; }
        public string MailBody { get; set; }
        public string MailCC { get; set; }
        public string MailBCC { get; set; }
        public bool MailApplicationCreator { get; set; }
        public List<EmailTemplateProgramDTO> EmailTemplatePrograms { get; set; } = new List<EmailTemplateProgramDTO>();
        /// <summary>
        /// Starts empty. Each entry names a Prop and the KeyToBeReplaced placeholder key.
        /// </summary>
        public List<EmailTemplatePropDTO> EmailTemplateProps { get; set; } = new List<EmailTemplatePropDTO>();


    }
}
