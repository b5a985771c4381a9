/*
 * Registers AutoMapper maps in both directions between AssignPartner and its DTO, as two separate
 * maps, each with reference tracking.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;
    public class AssignPartnerProfile : Profile
    {
        public AssignPartnerProfile()
        {
            // IsUpdated is not filled from the entity and keeps its default on the DTO.
            CreateMap<AssignPartner, AssignPartnerDTO>()
                .ForMember(dest => dest.IsUpdated, opt => opt.Ignore())
                .PreserveReferences();

            CreateMap<AssignPartnerDTO, AssignPartner>()
                .PreserveReferences();

        }
    }
}
