/*
 * Maps the ElementType entity to the ElementType table and stores its required ShortName as
 * varchar(50); its key comes from conventions.
 */
using QuareRio.Repository.Domain;
using QuareRio.Repository.Domain.Enums;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class ElemetTypeConfiguration : EntityTypeConfiguration<ElementType>
    {
        public ElemetTypeConfiguration()
        {
            ToTable("ElementType");
            Property(p => p.ShortName)
            .HasColumnType("varchar")
            .HasMaxLength(50)
            .IsRequired();
        }
    }
}
