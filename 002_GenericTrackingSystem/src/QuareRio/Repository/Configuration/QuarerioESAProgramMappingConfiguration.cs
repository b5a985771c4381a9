/*
 * Applies no fluent settings, so QuareRioEsaProgramMapping's table, key and columns come from
 * conventions and attributes.
 */
namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using QuareRio.Repository.Domain;

    public class QuarerioESAProgramMappingConfiguration : EntityTypeConfiguration<QuareRioEsaProgramMapping>
    {
        public QuarerioESAProgramMappingConfiguration()
        {

        }
    }
}
