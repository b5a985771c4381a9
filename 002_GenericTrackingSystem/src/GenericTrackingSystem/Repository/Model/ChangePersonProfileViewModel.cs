/*
 * Lists a person's profiles together with the ids of the default profile and the current one.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class ChangePersonProfileViewModel
    {
        public List<PersonProfileDTO> Profiles { get; set; }
        public int DefaultProfileId { get; set; }
        public int CurrentProfileId { get; set; }
    }
}
