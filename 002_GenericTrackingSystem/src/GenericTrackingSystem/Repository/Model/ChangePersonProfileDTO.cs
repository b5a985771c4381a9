/*
 * Carries a person profile id with a flag marking it as default.
 */
using QuareRio.Repository.Model;

namespace GenericTrackingSystem.Repository.Model
{
    public class ChangePersonProfileDTO
    {
        public int PersonProfileId { get; set; }
        public bool IsDefault { get; set; }
    }
}
