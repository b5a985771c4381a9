/*
 * Creates and removes the schema for workflows: Up adds a Workflow table, a table linking
 * workflows to ZENDALIXApplication, a step table tied to Prop, and a process table that ties a
 * PersonProfile to a current step, a next step and an optional previous step. Down removes the
 * same objects in reverse: foreign keys first, then indexes, then tables. The other half of this
 * partial class, in Workflow.Designer.cs, supplies the migration id, returns null as Source, and
 * reads the target model from the class's resources under the key Target.
 */
namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Workflow : DbMigration
    {
        /// <summary>
        /// Needs dbo.ZENDALIXApplication, dbo.Prop and dbo.PersonProfile to exist already, since the
        /// tables below reference them.
        /// </summary>
        public override void Up()
        {
            // This is the parent of the three tables below, so it is created first. Each workflow
            // has an identity key, a label of at most 150 characters, a required description and a
            // required Active flag.
            CreateTable(
                "dbo.Workflow",
                c => new
                    {
                        WorkflowId = c.Int(nullable: false, identity: true),
                        Label = c.String(nullable: false, maxLength: 150),
                        Description = c.String(nullable: false),
                        Active = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.WorkflowId);
            
            // Links a ZENDALIXApplication to a Workflow. Nothing makes the pair unique, so the same
            // application and workflow can be linked more than once. Both foreign keys need
            // existing rows, and a workflow cannot be deleted while links to it remain.
            CreateTable(
                "dbo.WorkflowApplications",
                c => new
                    {
                        WorkflowApplicationId = c.Int(nullable: false, identity: true),
                        ZENDALIXApplicationId = c.Int(nullable: false),
                        WorkflowId = c.Int(nullable: false),
                        LastModificationUser = c.Int(nullable: false),
                        LastModificationDate = c.DateTime(nullable: false),
                        CreationUser = c.Int(nullable: false),
                        CreationDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.WorkflowApplicationId)
                .ForeignKey("dbo.ZENDALIXApplication", t => t.ZENDALIXApplicationId)
                .ForeignKey("dbo.Workflow", t => t.WorkflowId)
                .Index(t => t.ZENDALIXApplicationId)
                .Index(t => t.WorkflowId);
            
            // Each step belongs to one workflow and one Prop. Nothing makes Label or Count unique
            // within a workflow, and neither a workflow nor a Prop can be deleted while steps
            // still reference it.
            CreateTable(
                "dbo.WorkflowStep",
                c => new
                    {
                        WorkflowStepId = c.Int(nullable: false, identity: true),
                        Label = c.String(nullable: false, maxLength: 150),
                        Description = c.String(nullable: false),
                        Count = c.Int(nullable: false),
                        PropId = c.Int(nullable: false),
                        WorkflowId = c.Int(nullable: false),
                        Explicit = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.WorkflowStepId)
                .ForeignKey("dbo.Prop", t => t.PropId)
                .ForeignKey("dbo.Workflow", t => t.WorkflowId)
                .Index(t => t.PropId)
                .Index(t => t.WorkflowId);
            
            // The key is not an identity column, so each insert must supply WorkflowStepProcessId
            // itself. Three foreign keys point at WorkflowStep, and only PreviousStepId may be
            // null, so a row can name a current and a next step with no previous one. The database
            // does not check that these steps belong to the row's WorkflowId.
            CreateTable(
                "dbo.WorkflowStepProcesses",
                c => new
                    {
                        WorkflowStepProcessId = c.Int(nullable: false),
                        CurrentStepId = c.Int(nullable: false),
                        NextStepId = c.Int(nullable: false),
                        PersonProfileId = c.Int(nullable: false),
                        WorkflowId = c.Int(nullable: false),
                        PreviousStepId = c.Int(),
                    })
                .PrimaryKey(t => t.WorkflowStepProcessId)
                .ForeignKey("dbo.WorkflowStep", t => t.CurrentStepId)
                .ForeignKey("dbo.WorkflowStep", t => t.NextStepId)
                .ForeignKey("dbo.PersonProfile", t => t.PersonProfileId)
                .ForeignKey("dbo.WorkflowStep", t => t.PreviousStepId)
                .ForeignKey("dbo.Workflow", t => t.WorkflowId)
                .Index(t => t.PersonProfileId)
                .Index(t => t.WorkflowId)
                .Index(t => t.CurrentStepId)
                .Index(t => t.PreviousStepId)
                .Index(t => t.NextStepId);
            
        }
        
        /// <summary>
        /// Reverses Up and leaves dbo.ZENDALIXApplication, dbo.Prop and dbo.PersonProfile in place.
        /// </summary>
        public override void Down()
        {
            // All nine foreign keys are dropped before any table, because a table cannot be
            // dropped while another table's foreign key still references it.
            DropForeignKey("dbo.WorkflowStepProcesses", "WorkflowId", "dbo.Workflow");
            DropForeignKey("dbo.WorkflowStepProcesses", "PreviousStepId", "dbo.WorkflowStep");
            DropForeignKey("dbo.WorkflowStepProcesses", "PersonProfileId", "dbo.PersonProfile");
            DropForeignKey("dbo.WorkflowStepProcesses", "NextStepId", "dbo.WorkflowStep");
            DropForeignKey("dbo.WorkflowStepProcesses", "CurrentStepId", "dbo.WorkflowStep");
            DropForeignKey("dbo.WorkflowStep", "WorkflowId", "dbo.Workflow");
            DropForeignKey("dbo.WorkflowStep", "PropId", "dbo.Prop");
            DropForeignKey("dbo.WorkflowApplications", "WorkflowId", "dbo.Workflow");
            DropForeignKey("dbo.WorkflowApplications", "ZENDALIXApplicationId", "dbo.ZENDALIXApplication");
            // Removes the nine indexes that Up created, one on each foreign key column.
            DropIndex("dbo.WorkflowStepProcesses", new[] { "NextStepId" });
            DropIndex("dbo.WorkflowStepProcesses", new[] { "PreviousStepId" });
            DropIndex("dbo.WorkflowStepProcesses", new[] { "CurrentStepId" });
            DropIndex("dbo.WorkflowStepProcesses", new[] { "WorkflowId" });
            DropIndex("dbo.WorkflowStepProcesses", new[] { "PersonProfileId" });
            DropIndex("dbo.WorkflowStep", new[] { "WorkflowId" });
            DropIndex("dbo.WorkflowStep", new[] { "PropId" });
            DropIndex("dbo.WorkflowApplications", new[] { "WorkflowId" });
            DropIndex("dbo.WorkflowApplications", new[] { "ZENDALIXApplicationId" });
            // With every constraint gone, the four tables are dropped in the reverse of their
            // creation order in Up, with Workflow last.
            DropTable("dbo.WorkflowStepProcesses");
            DropTable("dbo.WorkflowStep");
            DropTable("dbo.WorkflowApplications");
            DropTable("dbo.Workflow");
        }
    }
}
