namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// An account name and a password whose strength to check.
    /// </summary>
    public partial class ServiceRequestPasswordCheck
    {
        /// <summary>
        /// The account name.
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// The password to check.
        /// </summary>
        public string Password { get; set; }
    }
}
