namespace GenericTrackingSystem.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class WorkflowStepDisplayText : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(WorkflowStepDisplayText));
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202112171335360_WorkflowStepDisplayText"; }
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
            AddColumn("dbo.WorkflowStep", "DisplayText", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.WorkflowStep", "DisplayText");
        }
    }
}
