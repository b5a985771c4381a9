/*
 * Maps the privilege links between grid repeatable values and person profiles to DTOs and back by
 * member name, with reference tracking.
 */
using QuareRio.Repository.Domain;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class GridRepeatableValuePersonProfilePrivilegeProfile : AutoMapper.Profile
    {
        public GridRepeatableValuePersonProfilePrivilegeProfile()
        {
            CreateMap< GridRepeatableValuePersonProfilePrivilege , GridRepeatableValuePersonProfilePrivilegeDTO >().PreserveReferences().ReverseMap();
        }
    }
}
