/*
 * Carries a username and a password as plain strings.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class LoginDTO
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
