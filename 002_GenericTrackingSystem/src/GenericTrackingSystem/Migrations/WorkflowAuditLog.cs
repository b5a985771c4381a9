namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class WorkflowAuditLog : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(WorkflowAuditLog));
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202112221717105_WorkflowAuditLog"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return ((global::System.Resources.ResourceManager)Resources).GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.WorkflowAuditLogs",
                c => new
                    {
                        WorkflowAuditLogId = c.Int(nullable: false, identity: true),
                        PeopleId = c.Int(nullable: false),
                        WorkflowApplicationId = c.Int(nullable: false),
                        WorkflowStepId = c.Int(nullable: false),
                        StepChangeDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.WorkflowAuditLogId)
                .ForeignKey("dbo.People", t => t.PeopleId)
                .ForeignKey("dbo.WorkflowApplications", t => t.WorkflowApplicationId)
                .ForeignKey("dbo.WorkflowStep", t => t.WorkflowStepId)
                .Index(t => t.PeopleId)
                .Index(t => t.WorkflowApplicationId)
                .Index(t => t.WorkflowStepId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.WorkflowAuditLogs", "WorkflowStepId", "dbo.WorkflowStep");
            DropForeignKey("dbo.WorkflowAuditLogs", "WorkflowApplicationId", "dbo.WorkflowApplications");
            DropForeignKey("dbo.WorkflowAuditLogs", "PeopleId", "dbo.People");
            DropIndex("dbo.WorkflowAuditLogs", new[] { "WorkflowStepId" });
            DropIndex("dbo.WorkflowAuditLogs", new[] { "WorkflowApplicationId" });
            DropIndex("dbo.WorkflowAuditLogs", new[] { "PeopleId" });
            DropTable("dbo.WorkflowAuditLogs");
        }
    }
}
