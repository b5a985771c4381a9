/*
 * Configures the Prop mapping: the DTO has many members that are never filled from the entity,
 * while the reverse map copies everything that matches by name.
 */
using QuareRio.Repository.Domain;
using AutoMapper;
using GenericTrackingSystem.Repository.Model;


namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropProfile : Profile
{
    public PropProfile() 
    {
        // Eleven DTO members are ignored, PropListValues among them, so a freshly mapped PropDTO
        // holds only default values in them. Ignoring them also keeps AutoMapper's configuration
        // validation from reporting them as unmapped.
        CreateMap<Prop, PropDTO>()
            .PreserveReferences()
            .ForMember(dest => dest.GridRepeatableId, opt => opt.Ignore())
            .ForMember(dest => dest.PropListId, opt => opt.Ignore())
            .ForMember(dest => dest.PropCalcActionId, opt => opt.Ignore())
            .ForMember(dest => dest.PropCalcActionValue, opt => opt.Ignore())
            .ForMember(dest => dest.IsTabVertical, opt => opt.Ignore())
            .ForMember(dest => dest.PropCalcPropIds, opt => opt.Ignore())  
            .ForMember(dest => dest.QuestionnaireId, opt => opt.Ignore())
            .ForMember(dest => dest.ScoreId, opt => opt.Ignore())   
            .ForMember(dest => dest.ListOrientation, opt => opt.Ignore())      
            .ForMember(dest => dest.TabId, opt => opt.Ignore())    
            .ForMember(d => d.PropListValues, opt => opt.Ignore());
        
        // With no ignores in this direction, every DTO member whose name matches a Prop member is
        // written onto the entity.
        CreateMap<PropDTO, Prop>()
            .PreserveReferences();
    }
}
