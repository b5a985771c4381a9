using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace GenericTrackingSystem.Repository.Configuration
{
    /// <summary>
    /// This class configures itself as its entity type rather than the domain entity. The empty
    /// constructor adds no mappings, so conventions apply.
    /// </summary>
    public class ApplicationExternalSourceValueConfiguration : EntityTypeConfiguration<ApplicationExternalSourceValueConfiguration>
    {
        public ApplicationExternalSourceValueConfiguration()
        {
        }
    }
}
