namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class WorkflowProgramIdNullFix : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(WorkflowProgramIdNullFix));
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202112211737049_WorkflowProgramIdNullFix"; }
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
            DropIndex("dbo.Workflow", new[] { "ZENDALIXProgramId" });
            AlterColumn("dbo.Workflow", "ZENDALIXProgramId", c => c.Int(nullable: false));
            CreateIndex("dbo.Workflow", "ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Workflow", new[] { "ZENDALIXProgramId" });
            AlterColumn("dbo.Workflow", "ZENDALIXProgramId", c => c.Int());
            CreateIndex("dbo.Workflow", "ZENDALIXProgramId");
        }
    }
}
