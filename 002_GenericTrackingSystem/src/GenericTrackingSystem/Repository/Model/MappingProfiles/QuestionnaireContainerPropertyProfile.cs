using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class QuestionnaireContainerPropertyProfile : Profile
{
    public QuestionnaireContainerPropertyProfile() 
    {
        // Registers a two-way map between QuestionnaireContainerProperty and
        // QuestionnaireContainerPropertyDTO that pairs members by name and tracks references.
        CreateMap<QuestionnaireContainerProperty, QuestionnaireContainerPropertyDTO>()
            .PreserveReferences()
            .ReverseMap(); 
    }
}
