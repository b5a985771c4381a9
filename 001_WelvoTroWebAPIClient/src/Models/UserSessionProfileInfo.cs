namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The answer to a login: the session opened, with the user's profile; Success false and a
    /// Message when the login is refused.
    /// </summary>
    public partial class UserSessionProfileInfo : UserSessionInfo
    {
        /// <summary>
        /// The profile of the user logged in.
        /// </summary>
        public UserProfile UserProfile { get; set; }
    }
}
