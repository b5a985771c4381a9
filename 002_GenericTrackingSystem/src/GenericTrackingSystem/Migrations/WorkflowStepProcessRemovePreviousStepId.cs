namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed class WorkflowStepProcessRemovePreviousStepId : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(WorkflowStepProcessRemovePreviousStepId));
        
        string IMigrationMetadata.Id
        {
            get { return "202310231730062_WorkflowStepProcessRemovePreviousStepId"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            DropForeignKey("dbo.WorkflowStepProcesses", "PreviousStepId", "dbo.WorkflowStep");
            DropIndex("dbo.WorkflowStepProcesses", new[] { "PreviousStepId" });
            DropColumn("dbo.WorkflowStepProcesses", "PreviousStepId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.WorkflowStepProcesses", "PreviousStepId", c => c.Int(nullable: false));
            CreateIndex("dbo.WorkflowStepProcesses", "PreviousStepId");
            AddForeignKey("dbo.WorkflowStepProcesses", "PreviousStepId", "dbo.WorkflowStep", "WorkflowStepId");
        }
    }
}
