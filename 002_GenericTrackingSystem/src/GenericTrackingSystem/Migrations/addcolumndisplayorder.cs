/*
 * Adds a required integer DisplayOrder column to dbo.ProgramPageFeatureDetails on Up; Down drops
 * it and loses any ordering stored there.
 */
namespace GenericTrackingSystem.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addcolumndisplayorder : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ProgramPageFeatureDetails", "DisplayOrder", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProgramPageFeatureDetails", "DisplayOrder");
        }
    }
}
