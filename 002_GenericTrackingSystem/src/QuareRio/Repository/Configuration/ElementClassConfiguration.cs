/*
 * Maps ElementClass to the ElementClass table keyed on ElementClassId, with ShortName a required
 * varchar(100); other properties follow conventions.
 */
namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;
    using QuareRio.Repository.Domain;

    public class ElementClassConfiguration : EntityTypeConfiguration<ElementClass>
    {
        public ElementClassConfiguration()
        {
            HasKey(k => k.ElementClassId);
            ToTable("ElementClass");
            Property(p => p.ShortName)
                .HasColumnType("varchar")
                .HasMaxLength(100)
                .IsRequired();            
        }        
    }
}
