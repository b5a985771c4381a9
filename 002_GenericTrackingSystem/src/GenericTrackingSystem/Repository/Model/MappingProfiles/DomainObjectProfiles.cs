/*
 * Registers AutoMapper profiles that copy data between the repository's domain entities and their
 * DTO types in both directions. Each profile class only declares maps in its constructor;
 * AutoMapper collects them when the profiles are added to a mapper configuration, and nothing runs
 * until a map is used. Most pairs use one forward map plus ReverseMap. Pairs whose DTO has extra
 * fields, or whose entity has audit fields, get two separately declared maps so each direction can
 * skip its own members.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Model;
using AutoMapper;

namespace GenericTrackingSystem.Repository.Model.MappingProfiles
{
    public class PeopleApplicationProfile : Profile
    {
        public PeopleApplicationProfile()
        {
            // PreserveReferences makes the mapper reuse the destination already built for a source
            // object it has met in the same Map call, so a cycle of references maps to a cycle
            // instead of recursing without end. ReverseMap then adds the DTO-to-entity map with
            // member names matched by convention.
            CreateMap<PeopleApplication, PeopleApplicationDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PeoplePersonProfileProfile : Profile
    {
        public PeoplePersonProfileProfile()
        {
            CreateMap<PeoplePersonProfile, PeoplePersonProfileDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PeopleProfile : Profile
    {
        public PeopleProfile()
        {
            // PeoplePersonProfiles is skipped only on the DTO side, so a mapped PeopleDTO leaves
            // that member at whatever the DTO constructor gives it.
            CreateMap<People, PeopleDTO>()
                .ForMember(d => d.PeoplePersonProfiles, opt => opt.Ignore())
                 .PreserveReferences();

            // This reverse map is declared on its own rather than with ReverseMap, so the Ignore
            // above does not carry over and every matching member is copied back onto the entity.
            CreateMap<PeopleDTO, People>()          
                 .PreserveReferences();
        }
    }
    public class PeopleSessionProfile : Profile
    {
        public PeopleSessionProfile()
        {
            CreateMap<PeopleSession, PeopleSessionDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PersonProfileProfile : Profile
    {
        public PersonProfileProfile()
        {     
            // These DTO members have no counterpart that the mapper fills. They keep their default
            // values unless the caller sets them after mapping, and ignoring them keeps
            // configuration validation from reporting them as unmapped.
            CreateMap<PersonProfile, PersonProfileDTO>()
                .ForMember(d => d.People, opt => opt.Ignore())
                .ForMember(d => d.PeopleCount, opt => opt.Ignore())
                .ForMember(d => d.ProgramCount, opt => opt.Ignore())
                .ForMember(d => d.SelectedProgramIds, opt => opt.Ignore())
                .ForMember(d => d.UserGuid, opt => opt.Ignore())
                .PreserveReferences();

            // Nothing is ignored here, so any DTO member whose name matches an entity member is
            // written back.
            CreateMap<PersonProfileDTO, PersonProfile>()         
                 .PreserveReferences();
        }
    }
    public class PersonProgramAccessProfile : Profile
    {
        public PersonProgramAccessProfile()
        {
            CreateMap<PersonProgramAccess, PersonProgramAccessDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PersonProgramPrivilegeProfile : Profile
    {
        public PersonProgramPrivilegeProfile()
        {
            CreateMap<PersonProgramPrivilege, PersonProgramPrivilegeDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PersonProgramProfile : Profile
    {
        public PersonProgramProfile()
        {
            CreateMap<PersonProgram, PersonProgramDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PersonPropProfile : Profile
    {
        public PersonPropProfile()
        {
            // UserGuid exists only on the DTO side of this pair. It stays unset after mapping from
            // an entity.
            CreateMap<PersonProp, PersonPropDTO>()
                  .ForMember(d => d.UserGuid, opt => opt.Ignore())
                  .PreserveReferences();

            CreateMap<PersonPropDTO, PersonProp>()          
                .PreserveReferences();
        }
    }
    public class PersonRuleProfile : Profile
    {
        public PersonRuleProfile()
        {
            CreateMap<PersonRule, PersonRuleDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PersonSectionProfile : Profile
    {
        public PersonSectionProfile()
        {
            CreateMap<PersonSection, PersonSectionDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class ProgramPageFeatureDetailProfile : Profile
    {
        public ProgramPageFeatureDetailProfile()
        {
            // All of these DTO members describe a prop element and its icon. None of them is
            // copied from the entity, so they stay at their defaults until something else sets
            // them.
            CreateMap<ProgramPageFeatureDetail, ProgramPageFeatureDetailDTO>()
                .ForMember(d => d.PropElementId, opt => opt.Ignore())
                .ForMember(d => d.PropElementTitle, opt => opt.Ignore())
                .ForMember(d => d.PropElementCssClass, opt => opt.Ignore())
                .ForMember(d => d.IconClass, opt => opt.Ignore())
                .ForMember(d => d.IconAlignment, opt => opt.Ignore())
                .ForMember(d => d.PropElementActionFunction, opt => opt.Ignore())
                .ForMember(d => d.PropElementType, opt => opt.Ignore())
                .ForMember(d => d.PropDataType, opt => opt.Ignore())
                .ForMember(d => d.PropDescription, opt => opt.Ignore())
             .PreserveReferences();

            // The four audit members are skipped when mapping back. Mapping a DTO onto an existing
            // entity keeps its stored creator and update stamps, while mapping onto a new entity
            // leaves them at their defaults.
            CreateMap<ProgramPageFeatureDetailDTO, ProgramPageFeatureDetail>()
                .ForMember(d => d.CreatedById, opt => opt.Ignore())
                .ForMember(d => d.CreatedDateTime, opt => opt.Ignore())
                .ForMember(d => d.LastUpdatedById, opt => opt.Ignore())
                .ForMember(d => d.LastUpdatedDateTime, opt => opt.Ignore())
                .PreserveReferences();
        }
    }
    public class ProgramPageFeatureProfile : Profile
    {
        public ProgramPageFeatureProfile()
        {
            // This is the plain two-way pattern, but with reference preservation like the others.
            CreateMap<ProgramPageFeature, ProgramPageFeatureDTO>()
                .PreserveReferences().
                ReverseMap();
        }
    }
    public class ProgramPageProfile : Profile
    {
        public ProgramPageProfile()
        {
            // Program, FeatureCount and FeatureDetailCount are not filled from the entity, so a
            // mapped ProgramPageDTO carries no program object and zero counts until they are set
            // elsewhere.
            CreateMap<ProgramPage, ProgramPageDTO>()
                .ForMember(d => d.Program, opt => opt.Ignore())              
                .ForMember(d => d.FeatureCount, opt => opt.Ignore())
                .ForMember(d => d.FeatureDetailCount, opt => opt.Ignore())
                .PreserveReferences();

            // As with the feature detail map, audit members on ProgramPage are never overwritten
            // from a DTO.
            CreateMap<ProgramPageDTO, ProgramPage>()
                .ForMember(d => d.CreatedById, opt => opt.Ignore())
                .ForMember(d => d.CreatedDateTime, opt => opt.Ignore())
                .ForMember(d => d.LastUpdatedById, opt => opt.Ignore())
                .ForMember(d => d.LastUpdatedDateTime, opt => opt.Ignore())
                .PreserveReferences();
        }
    }
    public class ProgramTypeProfile : Profile
    {
        public ProgramTypeProfile()
        {
            // Programs is mapped explicitly, so each element of the collection goes through
            // whatever map is registered for its element types.
            CreateMap<ProgramType, ProgramTypeDTO>()
                .PreserveReferences()
                .ForMember(dest => dest.Programs,
                           opt => opt.MapFrom(src => src.Programs));

            // The same explicit Programs rule applies going back, so a ProgramTypeDTO rebuilds its
            // entity's Programs collection from the DTO's list.
            CreateMap<ProgramTypeDTO, ProgramType>()
                .PreserveReferences()
                .ForMember(dest => dest.Programs,
                           opt => opt.MapFrom(src => src.Programs));
        }
    }
    public class PropCalcActionConditionProfile : Profile
    {
        public PropCalcActionConditionProfile()
        {
            CreateMap<PropCalcActionCondition, PropCalcActionConditionDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PropCalcActionProfile : Profile
    {
        public PropCalcActionProfile()
        {
            CreateMap<PropCalcAction, PropCalcActionDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }
    public class PropCalcActionValueProfile : Profile
    {
        public PropCalcActionValueProfile()
        {
            // This is the last pair in the file and follows the same forward-plus-ReverseMap
            // pattern, with every member matched by name in both directions.
            CreateMap<PropCalcActionValue, PropCalcActionValueDTO>()
                  .PreserveReferences()
                                .ReverseMap();

        }
    }

}
