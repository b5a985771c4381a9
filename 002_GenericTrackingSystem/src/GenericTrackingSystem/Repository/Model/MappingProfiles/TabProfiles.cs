namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    using QuareRio.Repository.Domain;
    using AutoMapper;

    /// <summary>
    /// Two-way Tab mapping with preserved references for cyclic graphs.
    /// </summary>
    public class TabProfile : Profile
    {
        public TabProfile()
        {
            CreateMap<Tab, TabDTO>()
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TabProp mapping with preserved references for cyclic graphs; the DTO-only members are ignored.
    /// </summary>
    public class TabPropProfile : Profile
    {
        public TabPropProfile()
        {
            CreateMap<TabProp, TabPropDTO>()
                .ForMember(d => d.Tab, opt => opt.Ignore())
                .ForMember(d => d.IconClass, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
        }
    }

    /// <summary>
    /// Two-way TabDetail mapping with preserved references for cyclic graphs; the DTO-only members are ignored.
    /// </summary>
    public class TabDetailProfile : Profile
    {
        public TabDetailProfile()
        {
            CreateMap<TabDetail, TabDetailDTO>()
                .ForMember(d => d.Prop, opt => opt.Ignore())
                .ForMember(d => d.ZENDALIXApplication, opt => opt.Ignore())
                .PreserveReferences().ReverseMap();
        }
    }
}
