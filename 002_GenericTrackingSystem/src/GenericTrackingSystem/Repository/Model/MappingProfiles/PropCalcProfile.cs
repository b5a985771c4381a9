/*
 * Builds the AutoMapper maps between PropCalc and PropCalcDTO as two separate maps, because each
 * direction skips a different set of members.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropCalcProfile : Profile
{
    public PropCalcProfile() 
    {
        // Props, PersonRules and UserGuid are ignored, so a mapped DTO keeps whatever those
        // members already held.
        CreateMap<PropCalc, PropCalcDTO>()
            .ForMember(d => d.Props, opt => opt.Ignore())
            .ForMember(d => d.PersonRules, opt => opt.Ignore())
            .ForMember(d => d.UserGuid, opt => opt.Ignore())
            .PreserveReferences();

        // Prop, PropCalcProps and the CreatedBy/LastUpdated fields are ignored, so mapping a DTO
        // onto an existing entity leaves them unchanged.
        CreateMap<PropCalcDTO, PropCalc>()
            .ForMember(d => d.Prop, opt => opt.Ignore())
            .ForMember(d => d.CreatedById, opt => opt.Ignore())
            .ForMember(d => d.CreatedDateTime, opt => opt.Ignore())
            .ForMember(d => d.LastUpdatedById, opt => opt.Ignore())
            .ForMember(d => d.LastUpdatedDateTime, opt => opt.Ignore())
            .ForMember(d => d.PropCalcProps, opt => opt.Ignore())
            .PreserveReferences();
    }
}
