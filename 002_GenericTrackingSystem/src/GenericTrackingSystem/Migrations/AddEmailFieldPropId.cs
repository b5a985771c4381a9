namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class AddEmailFieldPropId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.WorkflowStepProcesses", "EmailFieldPropId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.WorkflowStepProcesses", "EmailFieldPropId");
        }
    }
}
