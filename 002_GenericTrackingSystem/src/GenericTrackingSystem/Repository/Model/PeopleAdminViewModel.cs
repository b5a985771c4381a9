/*
 * Gathers the people admin page data: people, profiles, partners, programs and the current user.
 * AssignPartners and EsaPrograms start empty, while the other lists start null.
 */
using System.Collections.Generic;

namespace GenericTrackingSystem.Repository.Model
{
    public class PeopleAdminViewModel
    {
        public List<PeopleDTO> People { get; set; }
        public List<PersonProfileDTO> PersonProfiles { get; set; }
        public List<EsaContractDataDTO> AssignPartners { get; set; } = new List<EsaContractDataDTO>();
        public List<EsaProgramDTO> EsaPrograms { get; set; } = new List<EsaProgramDTO>();
        public PeopleDTO CurrentUser { get; set; }
    }
}
