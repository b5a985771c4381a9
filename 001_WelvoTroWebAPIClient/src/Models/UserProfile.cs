namespace WelvoTro.WebAPI.Client.Models
{
    using System.Collections.Generic;

    /// <summary>
    /// A login user's profile.
    /// </summary>
    public partial class UserProfile
    {
        /// <summary>
        /// The user's login ID.
        /// </summary>
        public System.Guid KeystoneIdUserGuid { get; set; }

        /// <summary>
        /// The login user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The email address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The user's roles, e.g. "System Admin".
        /// </summary>
        public IList<string> Roles { get; set; }
    }
}
