/*
 * Holds a list of person profiles, which is null until assigned.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PersonProfileAdminViewModel
    {
        public List<PersonProfileDTO> PersonProfiles { get; set; }
    }
}
