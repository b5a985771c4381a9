namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class RemoveColumnSection : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Section", "DisplayOrder");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Section", "DisplayOrder", c => c.Int(nullable: false));
        }
    }
}
