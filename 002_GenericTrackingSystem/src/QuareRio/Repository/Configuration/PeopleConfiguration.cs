/*
 * Maps the People entity to the People table for Entity Framework and stores all five text columns
 * as non-Unicode varchar with explicit length caps.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class PeopleConfiguration : EntityTypeConfiguration<People>
    {
        public PeopleConfiguration()
        {
            this.ToTable("People");
            // Email is the only required column, and with HasMaxLength it becomes varchar(150).
            this.Property(p => p.Email).IsRequired().HasMaxLength(150)
                .HasColumnType("varchar");
            this.Property(p => p.FirstName).IsOptional().HasMaxLength(150).HasColumnType("varchar");
            this.Property(p => p.LastName).IsOptional().HasMaxLength(150).HasColumnType("varchar");
            // Phone is capped at 25 characters, while the other columns allow 150.
            this.Property(p => p.Phone).IsOptional().HasMaxLength(25).HasColumnType("varchar");
            this.Property(p => p.ImagePath).IsOptional().HasMaxLength(150).HasColumnType("varchar");
            
        }
    }
}
