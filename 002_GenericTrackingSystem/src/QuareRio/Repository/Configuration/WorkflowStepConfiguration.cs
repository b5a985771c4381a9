/*
 * Maps WorkflowStep to the WorkflowStep table and configures it like Workflow: a required varchar
 * Name capped at 150 characters and a required varchar(max) Description.
 */
using QuareRio.Repository.Domain;
using System.Data.Entity.ModelConfiguration;

namespace QuareRio.Repository.Configuration
{
    public class WorkflowStepConfiguration : EntityTypeConfiguration<WorkflowStep>
    {
        public WorkflowStepConfiguration()
        {
            this.ToTable("WorkflowStep");
            this.Property(p => p.Name).HasColumnType("varchar").HasMaxLength(150).IsRequired();
            this.Property(p => p.Description).HasColumnType("varchar(max)").IsRequired();
        }
    }
}
