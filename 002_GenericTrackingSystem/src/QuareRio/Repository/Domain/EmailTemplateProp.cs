namespace QuareRio.Repository.Domain
{
    /// <summary>
    /// A placeholder of an e-mail template (KeyToBeReplaced) and the prop whose value replaces it.
    /// </summary>
    public class EmailTemplateProp
    {
        public int EmailTemplatePropId { get; set; }
        public int EmailTemplateId { get; set; }
        public EmailTemplate EmailTemplate { get; set; }
        public int PropId { get; set; }
        public Prop Prop { get; set; }
        public string KeyToBeReplaced { get; set; }
        public string DisplayName { get; set; }
    }
}
