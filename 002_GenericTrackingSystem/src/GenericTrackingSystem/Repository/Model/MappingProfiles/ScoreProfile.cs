/*
 * Maps Score to ScoreDTO and back; PropCount on the DTO is not filled from the entity.
 */
using QuareRio.Repository.Domain;
using AutoMapper;


namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class ScoreProfile : Profile
{
    public ScoreProfile() 
    {
        CreateMap<Score, ScoreDTO>()
            .ForMember(d => d.PropCount, opt => opt.Ignore())
            .PreserveReferences();
        
        CreateMap<ScoreDTO, Score>()
            .PreserveReferences();
    }
}
