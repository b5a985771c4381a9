using System.Collections.Generic;

namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// An e-mail template; ShortName names it for the code that sends it, and its props fill its placeholders.
    /// </summary>
    public class EmailTemplate
    {
        public int EmailTemplateId { get; set; }
        public string ShortName { get; set; }
        public string MailFrom { get; set; }
        public string MailTo { get; set; }
        public string MailCC { get; set; }
        public string MailBCC { get; set; }
        public string MailSubject { get; set; }
        public string MailBody { get; set; }
        public bool MailApplicationCreator { get; set; }
        public List<EmailTemplateProgram> EmailTemplatePrograms { get; set; }
        public List<EmailTemplateProp> EmailTemplateProps { get; set; }
    }
}
