/*
 * Links a person to a profile, with IsDefault marking that profile as the default one.
 */
namespace GenericTrackingSystem.Repository.Model
{
    public class PeoplePersonProfileDTO
    {
        public int PeopleId { get; set; }
        public int PersonProfileId { get; set; }
        public bool IsDefault { get; set; }
    }
}
