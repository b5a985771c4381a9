namespace WelvoTro.WebAPI.Client.Models
{
    /// <summary>
    /// The outcome of a password strength check: Success says whether the password is strong
    /// enough, Message why not.
    /// </summary>
    public partial class PasswordCheckResponse : GeneralResponse
    {
    }
}
