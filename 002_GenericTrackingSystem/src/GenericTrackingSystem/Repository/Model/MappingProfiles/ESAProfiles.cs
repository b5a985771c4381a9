/*
 * Defines a one-way map from AssignPartnerDTO to GranteeDetailDTO. It has no ReverseMap or
 * PreserveReferences, so only this direction exists and shared references are not tracked.
 */
namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using AutoMapper;

    public class ESAProfiles : Profile
    {
        public ESAProfiles()
        {

            // Most contact and program fields are ignored and keep their defaults. GranteeName
            // takes the source EntityName, FEIN is copied explicitly, and any destination member
            // not listed is filled by same-name matching.
            CreateMap<AssignPartnerDTO, GranteeDetailDTO>()
                .ForMember(dest => dest.UserEmail, opt => opt.Ignore())
                .ForMember(dest => dest.ContactName, opt => opt.Ignore())
                .ForMember(dest => dest.ContactEmail, opt => opt.Ignore())
                .ForMember(dest => dest.ContactPhone, opt => opt.Ignore())
                .ForMember(dest => dest.ContactTitle, opt => opt.Ignore())
                .ForMember(dest => dest.ContactAddress, opt => opt.Ignore())
                .ForMember(dest => dest.Contact, opt => opt.Ignore())
                .ForMember(dest => dest.EntityName, opt => opt.Ignore())
                .ForMember(dest => dest.ContactPhoneExtension, opt => opt.Ignore())
                .ForMember(dest => dest.ContractNumberInternal, opt => opt.Ignore())
                .ForMember(dest => dest.ProgramName, opt => opt.Ignore())
                .ForMember(dest => dest.FEIN, opt => opt.MapFrom(src => src.FEIN))
                .ForMember(dest => dest.ContractNumber, opt => opt.Ignore())
                .ForMember(dest => dest.GranteeName, opt => opt.MapFrom(src => src.EntityName))
                .ForMember(dest => dest.ContractNumber, opt => opt.MapFrom(src => src.EsaContractNumber));
            
        }
    }
}
