/*
 * Maps Workflow to the Workflow table with a required Name of up to 150 varchar characters and a
 * required Description typed varchar(max).
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class WorkflowConfiguration : EntityTypeConfiguration<Workflow>
    {
        public WorkflowConfiguration()
        {
            this.ToTable("Workflow");
            this.Property(p => p.Name).HasColumnType("varchar").HasMaxLength(150).IsRequired();
            this.Property(p => p.Description).HasColumnType("varchar(max)").IsRequired();
        }
    }
}
