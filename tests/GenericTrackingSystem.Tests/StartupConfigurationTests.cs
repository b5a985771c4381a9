using System.Linq;
using AutoMapper;
using GenericTrackingSystem.DependencyResolution;
using GenericTrackingSystem.Utilities;
using Xunit;

namespace GenericTrackingSystem.Tests
{
    /// <summary>What the site builds at start: the container with its AutoMapper configuration, and the access attribute's roles.</summary>
    public class StartupConfigurationTests
    {
        [Fact]
        public void TheMapperThatIoCBuildsPassesItsConfigurationCheck()
        {
            var container = IoC.Initialize();

            // The registration asserts the configuration while it builds the mapper.
            var mapper = container.GetInstance<IMapper>();

            Assert.NotNull(mapper.ConfigurationProvider.FindTypeMapFor<QuareRio.Repository.Domain.People, Repository.Model.PeopleDTO>());
        }
    
        [Fact]
        public void AccessRolesParseTheSameFromTheConstructorAndRoleLevel()
        {
            // No roles: null, empty and separator-only lists.
            Assert.Equal("", new GeneralAccessControlAttribute(null).RoleLevel);
            Assert.Equal("", new GeneralAccessControlAttribute().RoleLevel);
            Assert.Equal("", new GeneralAccessControlAttribute { RoleLevel = ",," }.RoleLevel);

            // Empty entries are dropped and names compare without case, as the role check does.
            Assert.Equal("System Admin,Supervisor", new GeneralAccessControlAttribute("System Admin,,system admin,Supervisor").RoleLevel);

            // RoleLevel replaces the roles the constructor gave.
            var attribute = new GeneralAccessControlAttribute("Supervisor", true) { RoleLevel = "System Admin" };
            Assert.Equal("System Admin", attribute.RoleLevel);
        }
    }
}
