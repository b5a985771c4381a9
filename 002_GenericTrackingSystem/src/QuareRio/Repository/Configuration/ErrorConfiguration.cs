/*
 * Maps Error to the Error table with ErrorId as primary key; all columns follow conventions.
 */
using QuareRio.Repository.Domain;

namespace QuareRio.Repository.Configuration
{
    using System.Data.Entity.ModelConfiguration;

    public class ErrorConfiguration : EntityTypeConfiguration<Error>
    {
        public ErrorConfiguration()
        {
            HasKey(k => k.ErrorId);
            ToTable("Error");
        }
    }
}
