/*
 * Registers a two-way map between ScorePropListValue and ScorePropListValueDTO, pairing members by
 * name.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class ScorePropListValueProfile : Profile
{
    public ScorePropListValueProfile() 
    {
        CreateMap<ScorePropListValue, ScorePropListValueDTO>()
            .PreserveReferences()
            .ReverseMap();
    }
}
