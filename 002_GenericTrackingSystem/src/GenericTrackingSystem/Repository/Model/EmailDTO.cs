namespace GenericTrackingSystem.Repository.Model
{
    /// <summary>
    /// One e-mail to send: its addresses (semicolon separated), subject and HTML body, the names
    /// its template fills in, and the error text when sending failed.
    /// </summary>
    public class EmailDTO
    {
        public string EmailFrom { get; set; }
        public string EmailTo { get; set; }
        public string EmailCC { get; set; }
        public string EmailBCC { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        public string EmailErrorResponse { get; set; }
        public string ApplicationName { get; set; }
        public string ProgramName { get; set; }
        public string BatchName { get; set; }
        public string CustomComments { get; set; }
        public ZENDALIXApplicationDTO ZENDALIXApplication { get; set; }
    }
}
