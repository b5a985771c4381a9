using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace GenericTrackingSystem.Repository.Configuration
{
    /// <summary>
    /// This class configures the ApplicationExternalSourceValue domain entity. The empty
    /// constructor adds no mappings, so conventions apply.
    /// </summary>
    public class ApplicationExternalSourceValueConfiguration : EntityTypeConfiguration<ApplicationExternalSourceValue>
    {
        public ApplicationExternalSourceValueConfiguration()
        {
        }
    }
}
