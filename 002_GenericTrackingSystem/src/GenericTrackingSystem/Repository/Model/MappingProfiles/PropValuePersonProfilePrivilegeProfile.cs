/*
 * Registers a two-way map between PropValuePersonProfilePrivilege and its DTO, pairing members by
 * name and reusing already mapped instances.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles;

public class PropValuePersonProfilePrivilegeProfile : Profile
{
    public PropValuePersonProfilePrivilegeProfile() 
    {
        CreateMap<PropValuePersonProfilePrivilege, PropValuePersonProfilePrivilegeDTO>()
            .PreserveReferences()
            .ReverseMap(); 
    }
}
