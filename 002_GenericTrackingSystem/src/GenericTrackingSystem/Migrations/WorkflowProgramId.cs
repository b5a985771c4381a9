namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class WorkflowProgramId : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(WorkflowProgramId));
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202112211714462_WorkflowProgramId"; }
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
            AddColumn("dbo.Workflow", "ZENDALIXProgramId", c => c.Int());
            CreateIndex("dbo.Workflow", "ZENDALIXProgramId");
            AddForeignKey("dbo.Workflow", "ZENDALIXProgramId", "dbo.ZENDALIXProgram", "ZENDALIXProgramId");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Workflow", "ZENDALIXProgramId", "dbo.ZENDALIXProgram");
            DropIndex("dbo.Workflow", new[] { "ZENDALIXProgramId" });
            DropColumn("dbo.Workflow", "ZENDALIXProgramId");
        }
    }
}
