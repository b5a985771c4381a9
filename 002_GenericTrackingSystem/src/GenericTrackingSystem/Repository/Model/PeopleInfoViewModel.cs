/*
 * Carries a display summary of one user: email, name, profile name, and flags for admin rights and
 * for having multiple profiles.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class PeopleInfoViewModel
    {
        public string Email { get; set; }
        public string FullName { get; set; }
        public bool IsSystemAdmin { get; set; }
        public string PersonProfileName { get; set; }
        public bool HasMultipleProfiles { get; set; }
        public bool HasAdminAccess { get; set; }
    }
}
