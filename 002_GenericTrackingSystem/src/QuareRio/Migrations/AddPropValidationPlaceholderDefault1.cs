namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddPropValidationPlaceholderDefault1 : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.Prop", "DisplayOrder");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Prop", "DisplayOrder", c => c.Int(nullable: false));
        }
    }
}
