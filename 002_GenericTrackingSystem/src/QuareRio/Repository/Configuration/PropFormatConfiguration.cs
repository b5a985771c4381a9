/*
 * Maps PropFormat to the PropFormats table, plural unlike the other table names, with ShortName
 * and Description both typed varchar(max) and neither marked required.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class PropFormatConfiguration : EntityTypeConfiguration<PropFormat>
    {
        public PropFormatConfiguration()
        {
            this.ToTable("PropFormats");
            this.Property(p => p.ShortName).HasColumnType("varchar(max)");
            this.Property(p => p.Description).HasColumnType("varchar(max)");
        }
    }
}
