namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The answer to a profile lookup; Success false when there is no such user.
    /// </summary>
    public partial class UserProfileInfo : GeneralResponse
    {
        /// <summary>
        /// The user's profile.
        /// </summary>
        public UserProfile UserProfile { get; set; }
    }
}
