namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The credentials a login posts.
    /// </summary>
    public partial class LoginUser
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
        /// The Application Code Id the session is opened for.
        /// </summary>
        public System.Guid AppCode { get; set; }
    }
}
