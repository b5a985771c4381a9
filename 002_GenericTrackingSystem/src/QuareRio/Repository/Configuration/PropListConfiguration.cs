/*
 * Maps PropList to the PropList table; only ShortName is configured, as a required varchar of at
 * most 150 characters.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public  class PropListConfiguration : EntityTypeConfiguration<PropList>
    {
        public PropListConfiguration()
        {
            this.ToTable("PropList");
            this.Property(p => p.ShortName).HasColumnType("varchar").HasMaxLength(150).IsRequired();
        }
    }
}
