/*
 * Creates dbo.WorkflowStepRestrictions, a table that links a workflow step to a system, a program
 * and a prop format by their ids, and drops it on rollback.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;

namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddWorkflowStepRestrictions : DbMigration
    {
        public override void Up()
        {
            // All four id columns are non-null ints with no foreign keys or indexes declared, so
            // Down needs only DropTable; WorkflowStepRestrictionId is the identity primary key.
            CreateTable(
                "dbo.WorkflowStepRestrictions",
                c => new
                    {
                        WorkflowStepRestrictionId = c.Int(nullable: false, identity: true),
                        WorkFlowStepId = c.Int(nullable: false),
                        ZENDALIXSystemId = c.Int(nullable: false),
                        ZENDALIXProgramId = c.Int(nullable: false),
                        PropFormatId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.WorkflowStepRestrictionId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.WorkflowStepRestrictions");
        }
    }
}
