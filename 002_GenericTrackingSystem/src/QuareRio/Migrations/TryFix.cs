/*
 * Removes the TrackingSystemId column from the Report table; Down adds it back as a required
 * integer.
 */
namespace QuareRio.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class TryFix : DbMigration
    {
        public override void Up()
        {
            // Existing values in this column are discarded.
            DropColumn("dbo.Report", "TrackingSystemId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Report", "TrackingSystemId", c => c.Int(nullable: false));
        }
    }
}
