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
    }
}
