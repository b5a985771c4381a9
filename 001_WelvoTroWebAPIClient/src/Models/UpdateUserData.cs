namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The user data to update: email, cellphone number and staying logged in.
    /// </summary>
    public partial class UpdateUserData
    {
        /// <summary>
        /// The user's login ID.
        /// </summary>
        public System.Guid KeystoneIdUserGuid { get; set; }

        /// <summary>
        /// The new email address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The new mobile phone number.
        /// </summary>
        public string MobilePhoneNumber { get; set; }

        /// <summary>
        /// Whether the user stays logged in.
        /// </summary>
        public bool? StayLoggedIn { get; set; }

        /// <summary>
        /// The Application Code Id.
        /// </summary>
        public System.Guid AppCode { get; set; }
    }
}
