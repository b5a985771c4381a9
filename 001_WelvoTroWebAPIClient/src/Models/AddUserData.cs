namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The data of a user to register.
    /// </summary>
    public partial class AddUserData
    {
        /// <summary>
        /// The login user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The password.
        /// </summary>
        public string Password { get; set; }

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
        /// The mobile phone number.
        /// </summary>
        public string MobilePhoneNumber { get; set; }

        /// <summary>
        /// The Application Code Id to register the user to.
        /// </summary>
        public System.Guid AppCode { get; set; }
    }
}
