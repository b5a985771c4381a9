/*
 * Registers the ExternalSource entity with Entity Framework without explicit mappings, so its
 * table and keys follow conventions.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace GenericTrackingSystem.Repository.Configuration
{
    public class ExternalSourceConfiguration : EntityTypeConfiguration<ExternalSource>
    {
        public ExternalSourceConfiguration()
        {
        }
    }
}
