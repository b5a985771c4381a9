using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class QuestionGroupFormatProfile : Profile
{
    public QuestionGroupFormatProfile() 
    {
        // Registers a two-way map between QuestionGroupFormat and QuestionGroupFormatDTO, pairing
        // members by name.
        CreateMap<QuestionGroupFormat, QuestionGroupFormatDTO>()
            .PreserveReferences()
            .ReverseMap(); 
    }
}
