/*
 * Sets only the key GridRepeatableContainerPropertyId and the GridRepeatableContainerProperty
 * table name; column types and lengths come from conventions or attributes.
 */
namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using QuareRio.Repository.Domain;

    public class GridRepeatableContainerPropertyConfiguration : EntityTypeConfiguration<GridRepeatableContainerProperty>
    {
        public GridRepeatableContainerPropertyConfiguration()
        {
            HasKey(k => k.GridRepeatableContainerPropertyId);
            ToTable("GridRepeatableContainerProperty");

        }
    }
}
