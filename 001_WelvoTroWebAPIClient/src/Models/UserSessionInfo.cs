namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// A login session; Success says whether it is open.
    /// </summary>
    public partial class UserSessionInfo : GeneralResponse
    {
        /// <summary>
        /// The session ID.
        /// </summary>
        public int SessionID { get; set; }

        /// <summary>
        /// The user's login ID.
        /// </summary>
        public System.Guid KeystoneIdUserGuid { get; set; }

        /// <summary>
        /// The user's login user name.
        /// </summary>
        public string UserName { get; set; }
    }
}
