namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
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
